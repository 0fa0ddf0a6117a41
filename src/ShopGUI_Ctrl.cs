/*
 * Builds and refreshes the shop's scrolling item list. Initialize records the scroll view's
 * starting clip offset, then clones a hidden grid template and fills the copy with one cloned item
 * per item kind. Req_Reset_Scroll destroys that copy and builds a new one. Activation refreshes
 * the point label and each item's display, springs the list back to its top and sets the game
 * state to SHOP. A purchase refreshes the labels and requests saves of game and item data.
 */
using UnityEngine;

public class ShopGUI_Ctrl : MonoBehaviour
{
    [Header("REQUEST/EVENT")]
    public REQUEST m_REQUEST;
    public EVENT m_EVENT;

    [Header("Reference Class")]
    public SoundManager m_cSoundManager;
    public ADManager m_cAdManager;

    [Header("GUI")]
    public UILabel m_lbPoint;
    public UILabel m_LbADPoint;

    [Header("ScrollList Ctrl")]
    public GameObject m_ObjScroll_Item;
    public GameObject m_ObjScroll_Grid;
    public GameObject m_ObjScroll_View;

    //Local Instance
    private GameObject m_ObjScroll_Grid_Inst = null;
    /// <summary>
    /// The view's vertical clip offset as read in Initialize; Reset_Position_Scroll adds it to
    /// every scroll target.
    /// </summary>
    private float m_fScrollView_OffsetY = 0.0f;

    public void Initialize()
    {
        m_LbADPoint.text = "+" + 500 + "P";
        m_ObjScroll_Item.SetActive(false);
        m_ObjScroll_Grid.SetActive(false);
        // The offset must be read before Make_ScrollList_Slot, because that method ends with
        // Reset_Position_Scroll.
        m_fScrollView_OffsetY = m_ObjScroll_View.GetComponent<UIPanel>().clipOffset.y;

        Make_ScrollList_Slot();
    }

    public void Req_Activate_GUI()
    {
        Update_GUI();
        Reset_Position_Scroll();
        DataManager.m_nGameState = DataManager.GAME_STATE.SHOP;

        this.gameObject.SetActive(true);
    }

    public void Req_Reset_Scroll()
    {
        DestroyScroll();
        Make_ScrollList_Slot();
    }

    public void Req_Updat_GUI()
    {
        Update_GUI();
    }

    public void Evt_Purchase_Item()
    {
        //아이템 구매시 수행하는 순차작업
        Update_GUI();

        //Save File 요청
        m_REQUEST.Request(REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.GAME_DATA);
        m_REQUEST.Request(REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.ITEM_DATA);
    }

    #region [ScrollControl]

    public void Make_ScrollList_Slot()
    {
        // The clone takes the template's parent, position and scale, so it occupies the template's
        // place in the view.
        m_ObjScroll_Grid_Inst = Instantiate(m_ObjScroll_Grid);
        m_ObjScroll_Grid_Inst.transform.parent = m_ObjScroll_Grid.transform.parent;
        m_ObjScroll_Grid_Inst.transform.position = m_ObjScroll_Grid.transform.position;
        m_ObjScroll_Grid_Inst.transform.localScale = m_ObjScroll_Grid.transform.localScale;

        m_ObjScroll_Grid_Inst.SetActive(true);

        // The loop index is cast to ITEM_KIND, so kinds are taken as the values 0 up to the enum's
        // member count minus one.
        for (int i = 0; i < System.Enum.GetValues(typeof(DataManager.ITEM_KIND)).Length; ++i)
        {
            // Kind 0 gets a slot only when m_ISPRO is false; every other kind always gets one.
            if (i == 0)   //Pro 버전 인 경우 Pro 버전 아이템은 넣지 않는다.
            {
                if(!DataManager.m_ISPRO)
                {
                    GameObject instObj = Instantiate(m_ObjScroll_Item);
                    instObj.GetComponent<ShopScroll_Item>().Initialize((DataManager.ITEM_KIND)i);
                    instObj.transform.parent = m_ObjScroll_Grid_Inst.transform;
                    // Scale is reset to 1 after reparenting so the slot keeps its template size
                    // inside the grid.
                    instObj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

                    instObj.SetActive(true);
                }
            }
            else
            {
                GameObject instObj = Instantiate(m_ObjScroll_Item);
                instObj.GetComponent<ShopScroll_Item>().Initialize((DataManager.ITEM_KIND)i);
                instObj.transform.parent = m_ObjScroll_Grid_Inst.transform;
                instObj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

                instObj.SetActive(true);
            }
        }

        m_ObjScroll_View.SetActive(true);
        Reset_Position_Scroll();
    }

    private void Reset_Position_Scroll()
    {
        //최상단에 ScrollBar 위치시키는 함수.
        float cellHeight = m_ObjScroll_Grid.GetComponent<UIGrid>().cellHeight;                                  //한 기준 Size를 결정 (Grid Height)
        UIPanel bgPanel = m_ObjScroll_View.GetComponent<UIPanel>();                         //최상단으로 가기 위해 순회할 범위 (ScrollView Height/2)
        // offsetValue × cellHeight equals half the clip height, so the target is half the height
        // minus half a cell plus the stored offset: height 400, cell 100, offset 0 gives 150.
        float offsetValue = bgPanel.clipRange.w / cellHeight / 2.0f;                        //오프셋값 (기준Size로 나눔)
        float value = offsetValue * cellHeight - (cellHeight / 2.0f) + m_fScrollView_OffsetY;  //Offset Value 만큼 cell Height Size로 곱해주면 Bg의 최상단으로 이동하게 된다.
        // SpringPanel moves the panel toward the target with strength 6.
        SpringPanel.Begin(bgPanel.cachedGameObject, new Vector3(0.0f, value, 0.0f), 6.0f);  //마지막으로 Spring 형태로 이동하게 해준다.
    }

    private void Update_GUI()
    {
        m_lbPoint.text = "X" + DataManager.m_nPointTotal.ToString("n0");

        //Grid Child로 있는 ScrollView_Item들 순환하면서 Update 요청 수행
        for (int i = 0; i < m_ObjScroll_Grid_Inst.transform.GetChildCount(); i++)
        {
            var objChild = m_ObjScroll_Grid_Inst.transform.GetChild(i).gameObject;
            var scroll = objChild.GetComponent<ShopScroll_Item>();

            if (scroll != null)
            {
                scroll.Req_Update_GUI();
            }
        }
    }

    #endregion

    #region [EvetBtm] 메인버튼, AdPointBtn

    public void Evt_Main_Btn()
    {
        // The shop hides itself before asking for the main scene.
        this.gameObject.SetActive(false);

        //Request : Load TITLE Scene.
        m_REQUEST.Request(REQUEST.MAIN_REQUEST.MAIN_START, REQUEST.SUB_REQUEST.NONE);
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    /// <summary>
    /// AD버튼 : Point 획득
    /// </summary>
    public void Evt_ADBtn_Point()
    {
        m_cAdManager.Req_Point_AD();
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    #endregion

    /// <summary>
    /// 생성 Scroll 객체 해제.
    /// </summary>
    void DestroyScroll()
    {
        if (m_ObjScroll_Grid_Inst != null)
        {
            // Unity's Destroy takes effect at the end of the frame, so during a reset the old grid
            // still exists while Make_ScrollList_Slot builds the new one.
            Destroy(m_ObjScroll_Grid_Inst);
            m_ObjScroll_Grid_Inst = null;
        }
        m_ObjScroll_View.SetActive(false);

        // Called on every teardown, including when no grid existed.
        DataManager.Clear_Memory();
    }
}
