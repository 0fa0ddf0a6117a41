/*
 * Drives one entry of a scrolling customisation list. Which initializer is called decides whether
 * the entry is a body part, a face part, or a character save slot. Each initializer stores the
 * mode and identifying numbers and sets which of the apply, release and purchase buttons are
 * shown. Part entries then call Set_Price and Change_Btn_State, so their buttons match the
 * purchase and equip state. Button events act by mode: they apply or release a part through
 * GameManager or Charater_Ctrl, load a saved character, or spend DataManager points and record the
 * purchase. CustomGUI_Ctrl is then notified and a sound plays.
 */
using UnityEngine;
public class CustomScroll_Item : MonoBehaviour
{
    /// <summary>
    /// Decides which stored fields matter, which price applies and which branch each button handler
    /// takes.
    /// </summary>
    public enum MODE
    {
        CUSTOM,
        CUSTOM_FACE,
        CHARACTER_SLOT,
    }

    [Header("Reference Class")]
    public SoundManager m_cSoundManager;
    public Charater_Ctrl m_cCharacterCtrl;
    public GameManager m_cGameManager;
    public CustomGUI_Ctrl m_cCustomGUICtrl;

    [Header("Button")]
    public UIButton m_btnApply;
    public UIButton m_btnRelease;
    public UIButton m_btnPurchase;

    [Header("Image")]
    public UITexture m_TexImage;
    public UITexture m_TexBack;

    [Header("Label")]
    public UILabel m_LbPoint;
    public UILabel m_LbSlot;

    /// <summary>
    /// Assigned only by Initialize; other initializers leave whatever value it already had.
    /// </summary>
    DataManager.CUSTOM_PARTS_KIND m_CustomKind;
    DataManager.CUSTOM_FACE_KIND m_CustomFacekind;
    int m_nPartKind;
    int m_nNumber;
    /// <summary>
    /// Points needed to buy this entry, set by Set_Price and compared with
    /// DataManager.m_nPointTotal after a cast to ulong.
    /// </summary>
    int m_nPrice;
    MODE m_nMode;
    /// <summary>
    /// Background tint for the entry currently equipped; every initializer sets it from the same
    /// hex value.
    /// </summary>
    Color m_colSelected;

    /// <summary>
    /// Sets up a body-part entry. Every button and label is hidden first, so Change_Btn_State only
    /// has to turn on what the state calls for. Set_Price must run before Change_Btn_State, because
    /// enabling the purchase button compares the point total with m_nPrice.
    /// </summary>
    public void Initialize(DataManager.CUSTOM_PARTS_KIND CustomKind, int PartKind, Texture2D tex, int Number)
    {
        m_nMode = MODE.CUSTOM;
        m_colSelected = DataManager.hexToColor("FF9F9FFF", true);
        m_nPartKind = PartKind;
        m_CustomKind = CustomKind;
        m_nNumber = Number;

        m_btnApply.gameObject.SetActive(false);
        m_btnRelease.gameObject.SetActive(false);
        m_btnPurchase.gameObject.SetActive(false);
        m_LbSlot.gameObject.SetActive(false);
        m_LbPoint.gameObject.SetActive(false);

        m_TexImage.mainTexture = tex;

        Set_Price();
        Change_Btn_State();
    }

    /// <summary>
    /// Same flow as Initialize, for a face part. m_nPartKind is not assigned here, because face
    /// entries are checked by face kind and number alone.
    /// </summary>
    public void InitializeFace(DataManager.CUSTOM_FACE_KIND FaceKind, Texture2D tex, int Number)
    {
        m_nMode = MODE.CUSTOM_FACE;
        m_colSelected = DataManager.hexToColor("FF9F9FFF", true);
        m_CustomFacekind = FaceKind;
        m_nNumber = Number;

        m_btnApply.gameObject.SetActive(false);
        m_btnRelease.gameObject.SetActive(false);
        m_btnPurchase.gameObject.SetActive(false);
        m_LbSlot.gameObject.SetActive(false);
        m_LbPoint.gameObject.SetActive(false);

        m_TexImage.mainTexture = tex;

        Set_Price();
        Change_Btn_State();
    }

    /// <summary>
    /// Sets up the entry that buys a new save slot. It skips Change_Btn_State and enables the
    /// purchase button directly. In CHARACTER_SLOT mode the price is 1000, so a total of 999 points
    /// leaves the button disabled and 1000 enables it.
    /// </summary>
    public void Initialize_AddSlot(MODE nMode)
    {
        m_nMode = nMode;
        m_colSelected = DataManager.hexToColor("FF9F9FFF", true);
        m_LbSlot.text = "SAVE SLOT";
        m_btnPurchase.gameObject.SetActive(true);
        m_btnPurchase.isEnabled = false;
        m_LbSlot.gameObject.SetActive(true);
        m_btnRelease.gameObject.SetActive(false);
        m_btnApply.gameObject.SetActive(false);
        Set_Price();

        if (DataManager.m_nPointTotal >= (ulong)m_nPrice)
        {
            m_btnPurchase.isEnabled = true;
        }
    }

    /// <summary>
    /// Sets up an existing save slot labelled with the character name for Number. Only the apply
    /// button is shown, and it loads this slot. No price is set, because a slot entry is never
    /// bought.
    /// </summary>
    public void Initialize_Slot(MODE nMode, int Number)
    {
        m_nMode = nMode;
        m_colSelected = DataManager.hexToColor("FF9F9FFF", true);
        m_LbSlot.text = DataManager.Get_CharacterName(Number);
        m_nNumber = Number;
        m_btnApply.gameObject.SetActive(true);
        m_LbSlot.gameObject.SetActive(true);
        m_btnRelease.gameObject.SetActive(false);
        m_btnPurchase.gameObject.SetActive(false);
        m_LbPoint.gameObject.SetActive(false);
    }

    /// <summary>
    /// Lets other code refresh this entry's buttons and equipped tint from the current purchase and
    /// equip state.
    /// </summary>
    public void Req_Update_BtnState()
    {
        Change_Btn_State();
    }

    /// <summary>
    /// Applies the entry by mode. For a save slot, the slot number is written to DataManager before
    /// the load request, because that request takes no argument.
    /// </summary>
    public void Evt_Btn_Apply()
    {
        switch (m_nMode)
        {
            case MODE.CUSTOM: //커스텀 파츠
                m_cGameManager.Req_Apply_Custom_Parts(m_CustomKind, m_nPartKind, m_nNumber);
                break;
            case MODE.CHARACTER_SLOT: //저장 슬롯
                DataManager.m_CustomCharacterSlotNum = m_nNumber;
                m_cGameManager.Req_Load_CharacterInfo_From_Slot();
                break;
            case MODE.CUSTOM_FACE: //커스텀 파츠의 표정부분만.. 약간 하드코딩이긴하다.
                m_cCharacterCtrl.Req_Apply_Custom_Face(m_CustomFacekind, m_nNumber);
                break;
        }
        // Runs for every mode after the change has been requested, with the mode passed along.
        m_cCustomGUICtrl.Evt_ScrollBtn_Apply(m_nMode); //stage gui에 바뀐 변화을 알림
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.APPLY);
    }

    /// <summary>
    /// Only CUSTOM entries can be released. In any other mode nothing changes, but the release
    /// sound still plays.
    /// </summary>
    public void Evt_Btn_Release()
    {
        switch (m_nMode)
        {
            case MODE.CUSTOM:
                m_cGameManager.Req_Release_Custom_Parts(m_CustomKind, m_nPartKind);
                m_cCustomGUICtrl.Evt_ScrollBtn_Apply(m_nMode);
                break;
            default:
                break;
        }
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.RELEASE);
    }

    /// <summary>
    /// Does nothing, not even a sound, when the point total is below the price. The check also
    /// keeps the unsigned subtraction from wrapping: 1500 points against a price of 2000 buys
    /// nothing, while 2500 points leaves 500.
    /// </summary>
    public void Evt_Btn_Purchase()
    {
        if (DataManager.m_nPointTotal >= (ulong)m_nPrice)
        {
            DataManager.m_nPointTotal -= (ulong)m_nPrice;
            switch (m_nMode)
            {
                case MODE.CUSTOM:
                case MODE.CUSTOM_FACE:
                    // Both kind fields are copied whatever the mode, so one list holds body and
                    // face purchases.
                    DataManager.PurchasePart_Info l_PuschasedPart;
                    l_PuschasedPart.m_CustomPartKind = m_CustomKind;
                    l_PuschasedPart.m_CustomFacekind = m_CustomFacekind;
                    l_PuschasedPart.m_nPartKind = m_nPartKind;
                    l_PuschasedPart.m_nNumber = m_nNumber;
                    DataManager.m_lstPurchasedPart.Add(l_PuschasedPart);
                    m_cCustomGUICtrl.Evt_ScrollBtn_Purchase(m_nMode);
                    // Refreshes this entry, so it shows apply instead of purchase.
                    Change_Btn_State();
                    break;
                // For a slot, this method only deducts the points; the rest of the purchase is
                // left to the GUI controller.
                case MODE.CHARACTER_SLOT:
                    m_cCustomGUICtrl.Evt_ScrollBtn_Purchase(m_nMode);
                    break;
            }
            m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.PURCHASE);
        }
    }

    /// <summary>
    /// Fixed price table by mode and kind; a CUSTOM kind not listed leaves m_nPrice unchanged. The
    /// label shows the price after an x, so shoes read x500.
    /// </summary>
    void Set_Price()
    {
        switch (m_nMode)
        {
            case MODE.CUSTOM:
                switch (m_CustomKind)
                {
                    case DataManager.CUSTOM_PARTS_KIND.HAIR: m_nPrice = 1000; break;
                    case DataManager.CUSTOM_PARTS_KIND.CLOTHES: m_nPrice = 2000; break;
                    case DataManager.CUSTOM_PARTS_KIND.SHOES: m_nPrice = 500; break;
                    case DataManager.CUSTOM_PARTS_KIND.SOCKS: m_nPrice = 500; break;
                    case DataManager.CUSTOM_PARTS_KIND.ACC: m_nPrice = 500; break;
                    case DataManager.CUSTOM_PARTS_KIND.POSE: m_nPrice = 5000; break;
                    case DataManager.CUSTOM_PARTS_KIND.BACKGROUND: m_nPrice = 2000; break;
                }
                break;
            case MODE.CUSTOM_FACE:
                // Colour face parts cost 1000 and every other face kind costs 500.
                if (m_CustomFacekind == DataManager.CUSTOM_FACE_KIND.COLOR)
                {
                    m_nPrice = 1000;
                }
                else
                {
                    m_nPrice = 500;
                }
                break;
            case MODE.CHARACTER_SLOT:
                m_nPrice = 1000;
                break;
        }
        m_LbPoint.text = "x" + m_nPrice.ToString();
    }

    /// <summary>
    /// Sets buttons and tint for part entries only; slot modes keep what their initializers set. A
    /// bought entry shows apply, except when it is equipped: then the tint marks it and apply is
    /// hidden. An unbought entry shows purchase and the price, enabled only when the points cover
    /// the price.
    /// </summary>
    void Change_Btn_State()
    {
        switch (m_nMode)
        {
            case MODE.CUSTOM_FACE:
                if (DataManager.Req_Is_Purchased(m_CustomFacekind, m_nNumber)) //구매했으면
                {
                    m_btnPurchase.gameObject.SetActive(false);
                    m_btnApply.gameObject.SetActive(true);
                    m_btnApply.isEnabled = true;
                    if (m_cCharacterCtrl.Req_Is_Equiped(m_CustomFacekind, m_nNumber))//상태가 현재 착용중이면
                    {
                        m_TexBack.color = m_colSelected;
                        m_btnApply.gameObject.SetActive(false);
                    }
                    else//현재 착용중이 아니면
                    {
                        m_TexBack.color = Color.white;
                    }
                }
                else//구매를 아직안했으면
                {
                    // Disabled first and re-enabled below only when the points cover the price.
                    m_btnPurchase.isEnabled = false;
                    m_btnPurchase.gameObject.SetActive(true);
                    m_LbPoint.gameObject.SetActive(true);
                    if (DataManager.m_nPointTotal >= (ulong)m_nPrice)
                    {
                        m_btnPurchase.isEnabled = true;
                    }
                }
                break;
            case MODE.CUSTOM:
                if (DataManager.Req_Is_Purchased(m_CustomKind, m_nPartKind, m_nNumber)) //구매했으면
                {
                    m_btnPurchase.gameObject.SetActive(false);
                    m_btnApply.gameObject.SetActive(true);
                    m_btnApply.isEnabled = true;
                    // Only socks, shoes and accessories get a release button. It is hidden again
                    // below when the part is not equipped, so release shows only for a removable
                    // part that is worn.
                    if (m_CustomKind == DataManager.CUSTOM_PARTS_KIND.SOCKS ||
                        m_CustomKind == DataManager.CUSTOM_PARTS_KIND.SHOES ||
                        m_CustomKind == DataManager.CUSTOM_PARTS_KIND.ACC)
                    {
                        m_btnRelease.gameObject.SetActive(true);
                        m_btnRelease.isEnabled = true;
                    }
                    if (m_cGameManager.Req_Is_Equiped(m_CustomKind, m_nPartKind, m_nNumber))//상태가 현재 착용중이면
                    {
                        m_TexBack.color = m_colSelected;
                        m_btnApply.gameObject.SetActive(false);
                    }
                    else//현재 착용중이 아니면
                    {
                        m_TexBack.color = Color.white;
                        m_btnRelease.gameObject.SetActive(false);
                    }
                }
                else//구매를 아직안했으면
                {
                    // Same affordability rule as for face parts: disabled unless the point total
                    // reaches m_nPrice.
                    m_btnPurchase.isEnabled = false;
                    m_btnPurchase.gameObject.SetActive(true);
                    m_LbPoint.gameObject.SetActive(true);
                    if (DataManager.m_nPointTotal >= (ulong)m_nPrice)
                    {
                        m_btnPurchase.isEnabled = true;
                    }
                }
                break;
        }
    }
}
