/*
 * Drives the character customization screen: it shows the point and name labels, switches button
 * groups between outfit mode and face mode, and builds a scrolling list of items from textures
 * under Resources. Button handlers do one of three things: rebuild that list through one of the
 * Make_ScrollList methods, change the character's face through m_cCharacterCtrl, or send save and
 * screen requests through m_REQUEST. m_ObjScroll_Grid_Inst holds the current cloned grid, and
 * every list build calls DestroyScroll on the previous one first. Initialize must run before the
 * other methods, because it caches the scroll offset and highlight color they use.
 */
using UnityEngine;

public class CustomGUI_Ctrl : MonoBehaviour
{
    /// <summary>
    /// Chooses which group Activate_Btns shows next to the right-hand buttons: CUSTOM shows
    /// m_objLeftBtns and FACE shows m_objFaceBtns.
    /// </summary>
    enum MODE
    {
        CUSTOM = 0,
        FACE  = 1,
    }

    [Header("Reference Class")]
    //! Sound Manager
    public SoundManager m_cSoundManager = null;
    //! Character Ctrl
    public Charater_Ctrl m_cCharacterCtrl = null;
    //! AD Manager
    public ADManager m_cAdManager = null;

    [Header("REQUEST/EVENT")]
    //! Request class
    public REQUEST m_REQUEST;
    //! Event class
    public EVENT m_EVENT;

    [Header("Buttons")]
    //! Left Button object
    public GameObject m_objLeftBtns = null;
    //! Right Button object
    public GameObject m_objRightBtns = null;
    //! Face Button object
    public GameObject m_objFaceBtns = null;
    //! Hide texture object
    public GameObject m_objHideTex = null;

    [Header("Face Modify")]
    //! Face Modify Buttons object
    public GameObject m_objFaceModify = null;

    [Header("Background")]
    //! Normal background button
    public UIButton m_btnNormal = null;
    //! Danger background button
    public UIButton m_btnDanger = null;
    //! Bitten background button
    public UIButton m_btnBitten = null;
    //! Head background button
    public UIButton m_btnHead = null;
    //! Body background button
    public UIButton m_btnBody = null;
    //! Breast background button
    public UIButton m_btnBreast = null;
    //! Hip background button
    public UIButton m_btnHip = null;
    //! Leg background button
    public UIButton m_btnLeg = null;

    [Header("Custom Labels")]
    //! Points label
    public UILabel m_LbPoints = null;
    //! Character name
    public UILabel m_LbName = null;
    //! Success Save
    public UILabel m_LbSuccess = null;
    //! AD Point label
    public UILabel m_LbADPoint = null;

    [Header("ScrollList Ctrl")]
    //! Scroll List Item prefab object
    public GameObject m_ObjScroll_Item = null;
    //! Scroll List grid object
    public GameObject m_ObjScroll_Grid = null;
    //! Scroll List view object
    public GameObject m_ObjScroll_View = null;

    //! Instatiated Scroll Grid object
    private GameObject m_ObjScroll_Grid_Inst = null;
    //! Selected button color
    private Color m_colSelected;
    //! Scroll list view offset
    private float m_fScrollView_OffsetY;
    //! Btn view on/off flag
    private bool m_bBtnView;
    //! CharacterName
    private string m_strName;
    //! CUSTOM_MODE
    private MODE m_nMode;

    //! EMOTION_KIND
    private DataManager.EMOTION_KIND m_nFaceKind;

    /// <summary>
    /// Must run once before the other methods. It caches the scroll view's starting clip offset for
    /// Reset_Position_Scroll and the highlight color for Mark_FaceKind_Btn. It also deactivates the
    /// item and grid templates, so only their clones are ever shown.
    /// </summary>
    public void Initialize()
    {
        // The n0 format adds group separators and no decimals, so a total of 12345 shows as "x
        // 12,345" under a culture that groups with commas.
        m_LbPoints.text = "x " + DataManager.m_nPointTotal.ToString("n0");
        m_LbADPoint.text = "+" + 500 + "P";
        m_bBtnView = true;
        // Read before any list is built, so it holds the view's resting offset;
        // Reset_Position_Scroll adds it to every scroll target.
        m_fScrollView_OffsetY = m_ObjScroll_View.GetComponent<UIPanel>().clipOffset.y;
        m_nMode = MODE.CUSTOM;
        m_nFaceKind = DataManager.EMOTION_KIND.NORMAL;
        m_colSelected = DataManager.hexToColor("FF9F9FFF", true);
        m_ObjScroll_Grid_Inst = null;
        m_ObjScroll_Item.SetActive(false);
        m_ObjScroll_Grid.SetActive(false);
        m_ObjScroll_View.SetActive(false);
        m_LbSuccess.gameObject.SetActive(false);
    }

    /// <summary>
    /// Re-entry point for the screen. It always returns to outfit mode with buttons visible and
    /// reloads the name from the current slot, so DataManager.m_CustomCharacterSlotNum must index
    /// an existing entry of m_lstCustomCharacterSlot.
    /// </summary>
    public void Req_ActivateGUI()
    {
        m_nMode = MODE.CUSTOM;
        m_bBtnView = true;
        m_strName = DataManager.m_lstCustomCharacterSlot[DataManager.m_CustomCharacterSlotNum].m_strName;
        m_LbName.text = m_strName;

        m_LbPoints.text = "x " + DataManager.m_nPointTotal.ToString("n0");
        m_LbSuccess.gameObject.SetActive(false);
        m_objHideTex.SetActive(false);
        Activate_Btns();
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Delegates to Update_ScrollItemBtns, which refreshes the points label and each item of the
    /// list that is open, if any.
    /// </summary>
    public void Req_Update_GUI()
    {
        Update_ScrollItemBtns();
    }

    /// <summary>
    /// All eight emotion buttons follow the same order: close any open list, store the kind,
    /// highlight its button (which also shows the face modify panel), then apply the face. Later
    /// face-part lists and Evt_Btn_FaceDefault then act on this kind.
    /// </summary>
    public void Evt_Btn_Normal()
    {
        DestroyScroll();
        m_nFaceKind = DataManager.EMOTION_KIND.NORMAL;
        Mark_FaceKind_Btn();
        m_cCharacterCtrl.Req_Change_Face(m_nFaceKind);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Danger()
    {
        DestroyScroll();
        m_nFaceKind = DataManager.EMOTION_KIND.DANGER;
        Mark_FaceKind_Btn();
        m_cCharacterCtrl.Req_Change_Face(m_nFaceKind);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Bitten()
    {
        DestroyScroll();
        m_nFaceKind = DataManager.EMOTION_KIND.BITTEN;
        Mark_FaceKind_Btn();
        m_cCharacterCtrl.Req_Change_Face(m_nFaceKind);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Head()
    {
        DestroyScroll();
        m_nFaceKind = DataManager.EMOTION_KIND.HEAD;
        Mark_FaceKind_Btn();
        m_cCharacterCtrl.Req_Change_Face(m_nFaceKind);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Body()
    {
        DestroyScroll();
        m_nFaceKind = DataManager.EMOTION_KIND.BODY;
        Mark_FaceKind_Btn();
        m_cCharacterCtrl.Req_Change_Face(m_nFaceKind);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Breast()
    {
        DestroyScroll();
        m_nFaceKind = DataManager.EMOTION_KIND.BREAST;
        Mark_FaceKind_Btn();
        m_cCharacterCtrl.Req_Change_Face(m_nFaceKind);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Hip()
    {
        DestroyScroll();
        m_nFaceKind = DataManager.EMOTION_KIND.HIP;
        Mark_FaceKind_Btn();
        m_cCharacterCtrl.Req_Change_Face(m_nFaceKind);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Leg()
    {
        DestroyScroll();
        m_nFaceKind = DataManager.EMOTION_KIND.LEG;
        Mark_FaceKind_Btn();
        m_cCharacterCtrl.Req_Change_Face(m_nFaceKind);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    /// <summary>
    /// m_nMode is reset before Activate_Btns runs, so the left group comes back and the face group
    /// hides.
    /// </summary>
    public void Evt_Btn_FaceMode_Close()
    {
        m_nMode = MODE.CUSTOM;
        DestroyScroll();
        Activate_Btns();
        m_cCharacterCtrl.Req_Close_FaceModify_Mode();

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    /// <summary>
    /// The six face-part buttons each build a list for one part; unlike the emotion buttons, they
    /// leave m_nFaceKind unchanged.
    /// </summary>
    public void Evt_Btn_Color()
    {
        Make_ScrollList_Face(DataManager.CUSTOM_FACE_KIND.COLOR);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Eye_1()
    {
        Make_ScrollList_Face(DataManager.CUSTOM_FACE_KIND.EYE_1);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Eye_2()
    {
        Make_ScrollList_Face(DataManager.CUSTOM_FACE_KIND.EYE_2);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Mouth()
    {
        Make_ScrollList_Face(DataManager.CUSTOM_FACE_KIND.MOUTH);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Brows()
    {
        Make_ScrollList_Face(DataManager.CUSTOM_FACE_KIND.BROWS);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Cheek()
    {
        Make_ScrollList_Face(DataManager.CUSTOM_FACE_KIND.CHEEK);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    /// <summary>
    /// Uses the emotion chosen last to look up and apply that kind's default face; right after
    /// entering face mode this is NORMAL.
    /// </summary>
    public void Evt_Btn_FaceDefault()
    {
        DataManager.FaceSlot_Info nFaceInfo = DataManager.Get_Default_Face(m_nFaceKind);
        m_cCharacterCtrl.Req_Set_Default_Face(m_nFaceKind, nFaceInfo);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    /// <summary>
    /// Toggles the button groups. While they are hidden, Activate_Btns also closes any open list
    /// and the hide texture is shown instead.
    /// </summary>
    public void Evt_Btn_Hide()
    {
        m_bBtnView = !(m_bBtnView);
        Activate_Btns();

        if(m_bBtnView)
        {
            m_objHideTex.SetActive(false);
        }
        else
        {
            m_objHideTex.SetActive(true);
        }

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    /// <summary>
    /// Writes the typed name into the in-memory slot before the screen hides and the main start
    /// request is sent.
    /// </summary>
    public void Evt_Btn_Main()
    {
        DestroyScroll();
        Save_Name_To_Slot();
        gameObject.SetActive(false);
        m_REQUEST.Request(REQUEST.MAIN_REQUEST.MAIN_START, REQUEST.SUB_REQUEST.NONE);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    /// <summary>
    /// Order matters here. The name is written into the slot list before the CHARACTER_SLOT save
    /// request, so the saved slot holds it, and the screen is hidden before the play request is
    /// sent.
    /// </summary>
    public void Evt_Btn_Start()
    {
        DestroyScroll();
        Save_Name_To_Slot();
        m_REQUEST.Request(REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.CHARACTER_SLOT);
        gameObject.SetActive(false);
        m_REQUEST.Request(REQUEST.MAIN_REQUEST.PLAY_GAME, REQUEST.SUB_REQUEST.CUSTOM_GAME);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_CharacterSlot()
    {
        Make_ScrollList_Slot(CustomScroll_Item.MODE.CHARACTER_SLOT);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Hair()
    {
        Make_ScrollList(DataManager.CUSTOM_PARTS_KIND.HAIR);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Clothes()
    {
        Make_ScrollList(DataManager.CUSTOM_PARTS_KIND.CLOTHES);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Socks()
    {
        Make_ScrollList(DataManager.CUSTOM_PARTS_KIND.SOCKS);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Shoes()
    {
        Make_ScrollList(DataManager.CUSTOM_PARTS_KIND.SHOES);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Acc()
    {
        Make_ScrollList(DataManager.CUSTOM_PARTS_KIND.ACC);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Pose()
    {
        Make_ScrollList(DataManager.CUSTOM_PARTS_KIND.POSE);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Background()
    {
        Make_ScrollList(DataManager.CUSTOM_PARTS_KIND.BACKGROUND);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    /// <summary>
    /// Saves the current slot, including the typed name, and shows the success label for 0.7
    /// seconds.
    /// </summary>
    public void Evt_Btn_Save()
    {
        Save_Name_To_Slot();
        m_REQUEST.Request(REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.CHARACTER_SLOT);

        // Cancelling any pending call first makes repeated clicks restart the timer, so an earlier
        // invoke cannot hide the label before the latest 0.7 seconds pass.
        CancelInvoke("Invoke_Disable_SuccessLb");
        Invoke("Invoke_Disable_SuccessLb", 0.7f);
        m_LbSuccess.gameObject.SetActive(true);

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.SAVE_LOAD);
    }

    /// <summary>
    /// Entering face mode sets the kind to NORMAL but hides the face modify panel and clears every
    /// emotion highlight. The panel comes back only when an emotion button calls Mark_FaceKind_Btn.
    /// </summary>
    public void Evt_Btn_Face()
    {
        m_cCharacterCtrl.Req_Open_FaceModify_Mode();
        m_nMode = MODE.FACE;
        m_nFaceKind = DataManager.EMOTION_KIND.NORMAL;
        Enable_FaceModify_Btns(false);
        DestroyScroll();
        Activate_Btns();

        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    /// <summary>
    /// Copies only the label text; the slot itself is updated later by Save_Name_To_Slot.
    /// </summary>
    public void Evt_Input_Name()
    {
        m_strName = m_LbName.text;
    }

    /// <summary>
    /// Outfit and face items only refresh the points and item states. A character slot reloads the
    /// name from the slot at m_CustomCharacterSlotNum, which replaces any unsaved typed name, and
    /// requests a game data save. Any other mode does nothing.
    /// </summary>
    public void Evt_ScrollBtn_Apply(CustomScroll_Item.MODE Mode)
    {
        switch(Mode)
        {
            case CustomScroll_Item.MODE.CUSTOM:
            case CustomScroll_Item.MODE.CUSTOM_FACE:
                Update_ScrollItemBtns();
                return;

            case CustomScroll_Item.MODE.CHARACTER_SLOT:
                m_strName = DataManager.m_lstCustomCharacterSlot[DataManager.m_CustomCharacterSlotNum].m_strName;
                m_LbName.text = m_strName;
                m_REQUEST.Request(REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.GAME_DATA);
                return;
        }
    }

    /// <summary>
    /// Both branches request saves and then reach Update_ScrollItemBtns, which refreshes the points
    /// label and item states. Any other mode only gets that refresh.
    /// </summary>
    public void Evt_ScrollBtn_Purchase(CustomScroll_Item.MODE Mode)
    {
        switch (Mode)
        {
            case CustomScroll_Item.MODE.CUSTOM:
            case CustomScroll_Item.MODE.CUSTOM_FACE:
                m_REQUEST.Request(REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.GAME_DATA);
                m_REQUEST.Request(REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.PARTS_DATA);
                break;

            case CustomScroll_Item.MODE.CHARACTER_SLOT:
                // A new slot is appended, the slot count is synced to the list size, and the list
                // is rebuilt so the new slot appears; for example, three slots become four items
                // plus the add item.
                DataManager.Add_Basic_CustomCharacterSlot();
                DataManager.m_CustomCharacterSlotCnt = DataManager.m_lstCustomCharacterSlot.Count;
                Make_ScrollList_Slot(Mode);
                m_REQUEST.Request(REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.GAME_DATA);
                m_REQUEST.Request(REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.CHARACTER_SLOT);
                break;
        }

        Update_ScrollItemBtns();
    }

    public void Evt_ADBtn_Point()
    {
        m_cAdManager.Req_Point_AD();
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    /// <summary>
    /// The right-hand buttons follow m_bBtnView in either mode. The left and face groups exclude
    /// each other: only the one matching m_nMode can show, and only while m_bBtnView is true.
    /// </summary>
    public void Activate_Btns()
    {
        m_objRightBtns.SetActive(m_bBtnView);

        switch (m_nMode)
        {
            case MODE.CUSTOM:
                m_objLeftBtns.SetActive(m_bBtnView);
                m_objFaceBtns.SetActive(false);
                break;

            case MODE.FACE:
                m_objFaceBtns.SetActive(m_bBtnView);
                m_objLeftBtns.SetActive(false);
                break;
        }

        // Hiding the buttons also closes the scroll list, so no list stays open without its
        // controls.
        if(!m_bBtnView)
        {
            DestroyScroll();
        }
    }

    /// <summary>
    /// Builds one list item per texture. POSE and BACKGROUND load a single folder and pass 0 as the
    /// kind number; other kinds walk numbered subfolders 1 to Get_KindCount.
    /// </summary>
    public void Make_ScrollList(DataManager.CUSTOM_PARTS_KIND Kind)
    {
        DestroyScroll();

        // The grid is cloned from the inactive template and given the template's parent, position
        // and scale, so each rebuild starts from an empty grid in the same place.
        m_ObjScroll_Grid_Inst = Instantiate(m_ObjScroll_Grid);
        m_ObjScroll_Grid_Inst.transform.parent = m_ObjScroll_Grid.transform.parent;
        m_ObjScroll_Grid_Inst.transform.position = m_ObjScroll_Grid.transform.position;
        m_ObjScroll_Grid_Inst.transform.localScale = m_ObjScroll_Grid.transform.localScale;
        m_ObjScroll_Grid_Inst.SetActive(true);

        //Background
        if (Kind == DataManager.CUSTOM_PARTS_KIND.POSE || Kind == DataManager.CUSTOM_PARTS_KIND.BACKGROUND)
        {
            string strPath = "Image/GUI/CustomGUI/" + Kind.ToString();

            Texture2D[] txtInfo = Resources.LoadAll<Texture2D>(strPath);
            if (txtInfo.Length > 0)
            {
                for (int nItemNum = 0; nItemNum < txtInfo.Length; nItemNum++)
                {
                    GameObject objScrollItem = Instantiate(m_ObjScroll_Item);
                    // Item numbers are 1-based, so the first texture loaded gets 1.
                    objScrollItem.GetComponent<CustomScroll_Item>().Initialize(Kind, 0, txtInfo[nItemNum], nItemNum + 1);
                    objScrollItem.transform.parent = m_ObjScroll_Grid_Inst.transform;
                    // Assigning transform.parent keeps world scale, so local scale is reset to 1
                    // to match the grid.
                    objScrollItem.transform.localScale = new Vector3(1, 1, 1);
                    objScrollItem.SetActive(true);
                }
            }
        }
        else
        {
            // For HAIR this is 5, so folders HAIR/HAIR_1 through HAIR/HAIR_5 load in turn. A kind
            // that returns 0 adds no items, but the view still opens.
            int nKindCount = Get_KindCount(Kind);
            for (int nKindNum = 1; nKindNum <= nKindCount; nKindNum++)
            {
                string strPath = "Image/GUI/CustomGUI/BODY_PARTS/" + Kind.ToString() + "/" + Kind.ToString() + "_" + nKindNum.ToString();

                Texture2D[] txtInfo = Resources.LoadAll<Texture2D>(strPath);
                // A subfolder with no textures adds nothing, and the loop moves on to the next
                // number.
                if (txtInfo.Length > 0)
                {
                    for (int nItemNum = 0; nItemNum < txtInfo.Length; nItemNum++)
                    {
                        GameObject objScrollItem = Instantiate(m_ObjScroll_Item);
                        objScrollItem.GetComponent<CustomScroll_Item>().Initialize(Kind, nKindNum, txtInfo[nItemNum], nItemNum + 1);
                        objScrollItem.transform.parent = m_ObjScroll_Grid_Inst.transform;
                        objScrollItem.transform.localScale = new Vector3(1, 1, 1);
                        objScrollItem.SetActive(true);
                    }
                }
            }
        }
        m_ObjScroll_View.SetActive(true);

        Reset_Position_Scroll();
    }

    /// <summary>
    /// EYE_1 and EYE_2 share the EYE folder, so both lists show the same textures and differ only
    /// in the kind each item receives.
    /// </summary>
    public void Make_ScrollList_Face(DataManager.CUSTOM_FACE_KIND FaceKind)
    {
        DestroyScroll();

        m_ObjScroll_Grid_Inst = Instantiate(m_ObjScroll_Grid);
        m_ObjScroll_Grid_Inst.transform.parent = m_ObjScroll_Grid.transform.parent;
        m_ObjScroll_Grid_Inst.transform.position = m_ObjScroll_Grid.transform.position;
        m_ObjScroll_Grid_Inst.transform.localScale = m_ObjScroll_Grid.transform.localScale;
        m_ObjScroll_Grid_Inst.SetActive(true);

        string strPath = string.Empty;
        if (FaceKind == DataManager.CUSTOM_FACE_KIND.EYE_1 || FaceKind == DataManager.CUSTOM_FACE_KIND.EYE_2)
        {
            strPath = "Image/GUI/CustomGUI/FACE_PARTS/EYE";
        }
        else
        {
            strPath = "Image/GUI/CustomGUI/FACE_PARTS/" + FaceKind.ToString();
        }

        Texture2D[] txtInfo = Resources.LoadAll<Texture2D>(strPath);
        if (txtInfo.Length > 0)
        {
            for (int nItemNum = 0; nItemNum < txtInfo.Length; nItemNum++)
            {
                GameObject objScrollItem = Instantiate(m_ObjScroll_Item);
                objScrollItem.GetComponent<CustomScroll_Item>().InitializeFace(FaceKind, txtInfo[nItemNum], nItemNum + 1);
                objScrollItem.transform.parent = m_ObjScroll_Grid_Inst.transform;
                objScrollItem.transform.localScale = new Vector3(1, 1, 1);
                objScrollItem.SetActive(true);
            }
        }

        m_ObjScroll_View.SetActive(true);

        Reset_Position_Scroll();
    }

    /// <summary>
    /// The first child is always the add-slot item, followed by one item per saved slot. Any mode
    /// other than CHARACTER_SLOT leaves the count at 0, so only the add item appears.
    /// </summary>
    public void Make_ScrollList_Slot(CustomScroll_Item.MODE ScrollMode)
    {
        DestroyScroll();
        int nTotalCount = 0;
        if (ScrollMode == CustomScroll_Item.MODE.CHARACTER_SLOT)
            nTotalCount = DataManager.m_lstCustomCharacterSlot.Count;

        m_ObjScroll_Grid_Inst = Instantiate(m_ObjScroll_Grid);
        m_ObjScroll_Grid_Inst.transform.parent = m_ObjScroll_Grid.transform.parent;
        m_ObjScroll_Grid_Inst.transform.position = m_ObjScroll_Grid.transform.position;
        m_ObjScroll_Grid_Inst.transform.localScale = m_ObjScroll_Grid.transform.localScale;
        m_ObjScroll_Grid_Inst.SetActive(true);


        GameObject objScrollItem_AddSlot = Instantiate(m_ObjScroll_Item);
        objScrollItem_AddSlot.GetComponent<CustomScroll_Item>().Initialize_AddSlot(ScrollMode);
        objScrollItem_AddSlot.transform.parent = m_ObjScroll_Grid_Inst.transform;
        objScrollItem_AddSlot.transform.localScale = new Vector3(1, 1, 1);
        objScrollItem_AddSlot.SetActive(true);
        for (int nSlotNum = 0; nSlotNum < nTotalCount; nSlotNum++)
        {
            GameObject objScrollItem = Instantiate(m_ObjScroll_Item);
            objScrollItem.GetComponent<CustomScroll_Item>().Initialize_Slot(ScrollMode, nSlotNum);
            objScrollItem.transform.parent = m_ObjScroll_Grid_Inst.transform;
            objScrollItem.transform.localScale = new Vector3(1, 1, 1);
            objScrollItem.SetActive(true);
        }

        m_ObjScroll_View.SetActive(true);

        Reset_Position_Scroll();
    }

    /// <summary>
    /// Scroll target is half the clip height, minus half a cell, plus the cached offset. With clip
    /// height 400, cell height 100 and offset 0, that is 400 / 100 / 2 = 2, then 2 * 100 - 50 + 0 =
    /// 150.
    /// </summary>
    void Reset_Position_Scroll()
    {
        float CellHeight = m_ObjScroll_Grid.GetComponent<UIGrid>().cellHeight;
        UIPanel ScrollPanel = m_ObjScroll_View.GetComponent<UIPanel>();

        float fVisibleCount = ScrollPanel.clipRange.w / CellHeight / 2.0f;
        float fScrollPos = fVisibleCount * CellHeight - (CellHeight / 2.0f) + m_fScrollView_OffsetY;

        // SpringPanel moves the panel toward that position with strength 6 rather than setting it
        // at once.
        SpringPanel.Begin(ScrollPanel.cachedGameObject, new Vector3(0, fScrollPos, 0.0f), 6);
    }

    /// <summary>
    /// With no list open, this only hides the view and calls Clear_Memory. Unity's Destroy takes
    /// effect at the end of the frame, so when a rebuild follows in the same frame, the old grid
    /// still exists until then.
    /// </summary>
    void DestroyScroll()
    {
        if (m_ObjScroll_Grid_Inst != null)
        {
            Destroy(m_ObjScroll_Grid_Inst);
            m_ObjScroll_Grid_Inst = null;
        }

        m_ObjScroll_View.SetActive(false);
        DataManager.Clear_Memory();
    }

    /// <summary>
    /// The entry is read, changed and written back. This updates the list whether the slot info is
    /// a class or a struct, since a struct read from the list is a copy.
    /// </summary>
    void Save_Name_To_Slot()
    {
        DataManager.CharacterSlot_Info nSlotInfo = DataManager.m_lstCustomCharacterSlot[DataManager.m_CustomCharacterSlotNum];
        nSlotInfo.m_strName = m_strName;
        DataManager.m_lstCustomCharacterSlot[DataManager.m_CustomCharacterSlotNum] = nSlotInfo;
    }

    /// <summary>
    /// Resets all eight emotion buttons to white, highlights the one matching m_nFaceKind, then
    /// shows the face modify panel.
    /// </summary>
    void Mark_FaceKind_Btn()
    {
        m_btnNormal.defaultColor = Color.white;
        m_btnDanger.defaultColor = Color.white;
        m_btnBitten.defaultColor = Color.white;
        m_btnHead.defaultColor = Color.white;
        m_btnBody.defaultColor = Color.white;
        m_btnBreast.defaultColor = Color.white;
        m_btnHip.defaultColor = Color.white;
        m_btnLeg.defaultColor = Color.white;

        switch(m_nFaceKind)
        {
            case DataManager.EMOTION_KIND.NORMAL:
                m_btnNormal.defaultColor = m_colSelected;
                break;

            case DataManager.EMOTION_KIND.DANGER:
                m_btnDanger.defaultColor = m_colSelected;
                break;

            case DataManager.EMOTION_KIND.BITTEN:
                m_btnBitten.defaultColor = m_colSelected;
                break;

            case DataManager.EMOTION_KIND.HEAD:
                m_btnHead.defaultColor = m_colSelected;
                break;

            case DataManager.EMOTION_KIND.BODY:
                m_btnBody.defaultColor = m_colSelected;
                break;

            case DataManager.EMOTION_KIND.BREAST:
                m_btnBreast.defaultColor = m_colSelected;
                break;

            case DataManager.EMOTION_KIND.HIP:
                m_btnHip.defaultColor = m_colSelected;
                break;

            case DataManager.EMOTION_KIND.LEG:
                m_btnLeg.defaultColor = m_colSelected;
                break;
        }

        Enable_FaceModify_Btns(true);
    }

    /// <summary>
    /// The points label is refreshed even when no list is open. The null check covers the state
    /// left by DestroyScroll.
    /// </summary>
    public void Update_ScrollItemBtns()
    {
        m_LbPoints.text = "x " + DataManager.m_nPointTotal.ToString("n0");

        if (m_ObjScroll_Grid_Inst != null)
        {
            for (int nItemNum = 0; nItemNum < m_ObjScroll_Grid_Inst.transform.GetChildCount(); nItemNum++)
            {
                GameObject objScrollItem = m_ObjScroll_Grid_Inst.transform.GetChild(nItemNum).gameObject;
                objScrollItem.GetComponent<CustomScroll_Item>().Req_Update_BtnState();
            }
        }
    }

    /// <summary>
    /// Rebind runs on both show and hide, before the Animator is enabled or disabled. Hiding also
    /// clears every emotion highlight.
    /// </summary>
    void Enable_FaceModify_Btns(bool bEnable)
    {
        m_objFaceModify.SetActive(bEnable);
        m_objFaceModify.GetComponent<Animator>().Rebind();

        m_objFaceModify.GetComponent<Animator>().enabled = bEnable;

        if(!bEnable)
        {
            m_btnNormal.defaultColor = Color.white;
            m_btnDanger.defaultColor = Color.white;
            m_btnBitten.defaultColor = Color.white;
            m_btnHead.defaultColor = Color.white;
            m_btnBody.defaultColor = Color.white;
            m_btnBreast.defaultColor = Color.white;
            m_btnHip.defaultColor = Color.white;
            m_btnLeg.defaultColor = Color.white;
        }
    }

    /// <summary>
    /// Number of numbered subfolders that Make_ScrollList walks for each kind; POSE, BACKGROUND and
    /// any other kind return 0.
    /// </summary>
    private int Get_KindCount(DataManager.CUSTOM_PARTS_KIND nKind)
    {
        switch(nKind)
        {
            case DataManager.CUSTOM_PARTS_KIND.ACC:
                return 2;

            case DataManager.CUSTOM_PARTS_KIND.CLOTHES:
                return 4;

            case DataManager.CUSTOM_PARTS_KIND.HAIR:
                return 5;

            case DataManager.CUSTOM_PARTS_KIND.SHOES:
                return 2;

            case DataManager.CUSTOM_PARTS_KIND.SOCKS:
                return 3;

            default:
                return 0;
        }
    }

    /// <summary>
    /// Target of the string-named Invoke and CancelInvoke calls in Evt_Btn_Save, so renaming it
    /// breaks those calls.
    /// </summary>
    void Invoke_Disable_SuccessLb()
    {
        m_LbSuccess.gameObject.SetActive(false);
    }
}
