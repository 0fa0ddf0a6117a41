/*
 * Fills one shop list entry for an item kind and handles its buy button. Initialize picks the
 * name, description, icon and price: the pro version and point packs are real-money purchases with
 * a fixed price label, and the rest cost points shown as an X-prefixed amount. Req_Update_GUI
 * refreshes the owned count and enables the button from the point total. Evt_Purchase_Btn either
 * forwards to InAppManager or spends points and adds one to the matching counter. Points and
 * counts are static DataManager fields, so every entry reads the same totals.
 */
using UnityEngine;

//다른 오브젝트들의 상태를 가져와 표시해주는 함수
//setActive 된 경우에는, 스크립트를 인식하지 못하는 버그가 있으므로,
//UI 최초 초기화는 Initialize()를 통해 스크립트가 인식되는 상황으로 잡아줍시다...

public class ShopScroll_Item : MonoBehaviour
{
	//레퍼런스 클래스
	[Header("Reference Class")]
	public SoundManager     m_cSoundManager;
	public InAppManager     m_cInAppManager;
	public ShopGUI_Ctrl     m_cShopGUICtrl;
	//아이템 프로필
	[Header("Item Texture")]
	public UITexture        m_texItem;
    //버튼
    [Header("Btn")]
    public UIButton m_btnBuy;
    //라벨
    [Header("Label")]
    public UILabel          m_lbCnt;
    public UILabel          m_lbBuyPrice;
    public UILabel          m_lbBuyPoint;
    public UILabel          m_lbItemContent;
    public UILabel          m_lbItemName;
    //상품 종류
    private DataManager.ITEM_KIND   m_nKind;
    /// <summary>
    /// Cost in points; 0 for real-money kinds, so the point check in Req_Update_GUI always passes
    /// for them.
    /// </summary>
    private int                     m_nPrice;

	//Scroll View Item Data 초기화
	//----------------------------------------------------------
	public void Initialize( DataManager.ITEM_KIND nKind )
	{
		m_nKind = nKind;
        // Hidden by default and shown only for the real-money kinds below; for point items
        // Initialize does not touch the count and point label visibility.
        m_lbBuyPrice.gameObject.SetActive(false);
        
		string strFolderPath = "Image/GUI/GameGUI/";
		switch( m_nKind )
		{
        case DataManager.ITEM_KIND.PRO_VERSION:
            // Real-money kinds hide the count and point labels and show a fixed price string
            // instead.
            m_lbCnt.gameObject.SetActive(false);
            m_lbBuyPoint.gameObject.SetActive(false);
            m_lbBuyPrice.gameObject.SetActive(true);
            m_nPrice = 0;
            m_lbBuyPrice.text = "2 $";
			m_lbItemName.text = LanguageManager.STR_SHOP_NAME_PRO;
			m_lbItemContent.text = LanguageManager.STR_SHOP_CONTENT_PRO;
            m_texItem.mainTexture = Resources.Load<Texture>(strFolderPath + "Pro_Icon");
            break;
        // The point-pack cases reuse the _1000 and _2000 strings and a Point_5000 icon.
        case DataManager.ITEM_KIND.POINT_50000:
            m_lbCnt.gameObject.SetActive(false);
            m_lbBuyPoint.gameObject.SetActive(false);
            m_lbBuyPrice.gameObject.SetActive(true);
            m_nPrice = 0;
            m_lbBuyPrice.text = "1 $";
			m_lbItemName.text = LanguageManager.STR_SHOP_NAME_POINT_1000;
			m_lbItemContent.text = LanguageManager.STR_SHOP_CONTENT_POINT_1000;
            m_texItem.mainTexture = Resources.Load<Texture>(strFolderPath + "Point_1000_Icon");
            break;
        case DataManager.ITEM_KIND.POINT_500000:
            m_lbCnt.gameObject.SetActive(false);
            m_lbBuyPoint.gameObject.SetActive(false);
            m_lbBuyPrice.gameObject.SetActive(true);
            m_nPrice = 0;
            m_lbBuyPrice.text = "5 $";
			m_lbItemName.text = LanguageManager.STR_SHOP_NAME_POINT_2000;
			m_lbItemContent.text = LanguageManager.STR_SHOP_CONTENT_POINT_2000;
            m_texItem.mainTexture = Resources.Load<Texture>(strFolderPath + "Point_5000_Icon");
            break;
        case DataManager.ITEM_KIND.ELEC_ITEM:
            // Point items only set a price, name, description and an icon from Image/GUI/GameGUI/.
            m_nPrice = 500;
			m_lbItemName.text = LanguageManager.STR_SHOP_NAME_ELECTRO;
			m_lbItemContent.text = LanguageManager.STR_SHOP_CONTENT_ELECTRO;
            m_texItem.mainTexture = Resources.Load<Texture>(strFolderPath + "Electro_Btn");
            break;
        case DataManager.ITEM_KIND.BATT_ITEM:
            m_nPrice = 1000;
			m_lbItemName.text = LanguageManager.STR_SHOP_NAME_BAT;
			m_lbItemContent.text = LanguageManager.STR_SHOP_CONTENT_BAT;
            m_texItem.mainTexture = Resources.Load<Texture>(strFolderPath + "Bat_Btn");
            break;
        case DataManager.ITEM_KIND.MISSILE_ITEM:
            m_nPrice = 50;
			m_lbItemName.text = LanguageManager.STR_SHOP_NAME_MISSILE;
			m_lbItemContent.text = LanguageManager.STR_SHOP_CONTENT_MISSILE;
            m_texItem.mainTexture = Resources.Load<Texture>(strFolderPath + "Missile_Btn");
            break;
        case DataManager.ITEM_KIND.SPRAY_ITEM:
            m_nPrice = 20;
			m_lbItemName.text = LanguageManager.STR_SHOP_NAME_SPRAY;
			m_lbItemContent.text = LanguageManager.STR_SHOP_CONTENT_SPRAY;
            m_texItem.mainTexture = Resources.Load<Texture>(strFolderPath + "Spray_Btn");
            break;
        case DataManager.ITEM_KIND.FLASH_ITEM:
            m_nPrice = 100;
			m_lbItemName.text = LanguageManager.STR_SHOP_NAME_FLASH;
			m_lbItemContent.text = LanguageManager.STR_SHOP_CONTENT_FLASH;
            m_texItem.mainTexture = Resources.Load<Texture>(strFolderPath + "Flash_Btn");
            break;
        case DataManager.ITEM_KIND.MEDIC__ITEM:
            m_nPrice = 100;
			m_lbItemName.text = LanguageManager.STR_SHOP_NAME_MEDIC;
			m_lbItemContent.text = LanguageManager.STR_SHOP_CONTENT_MEDIC;
            m_texItem.mainTexture = Resources.Load<Texture>(strFolderPath + "Medic_Btn");
            break;
		}
        // Runs for every kind, e.g. BATT_ITEM gives X1000; real-money kinds get X0 on a hidden
        // label.
        m_lbBuyPoint.text = "X" + m_nPrice.ToString();
	}

    //Scroll View Item Data 업데이트
    //----------------------------------------------------------
    public void Req_Update_GUI()
    {
        // Every price set in Initialize is non-negative, so the cast to uint keeps its value.
        if (DataManager.m_nPointTotal >= (uint)m_nPrice)
        {
            m_btnBuy.isEnabled = true;
        }
        else
        {
            m_btnBuy.isEnabled = false;
        }
		
        switch (m_nKind)
        {
        // Electro and battery items are disabled while at least one is owned, even with enough
        // points; otherwise the point rule above stands.
        case DataManager.ITEM_KIND.ELEC_ITEM:
            if (DataManager.m_nEletroCnt > 0)
            {
                m_btnBuy.isEnabled = false;
            }
            else if (DataManager.m_nPointTotal >= (uint)m_nPrice)
            {
                m_btnBuy.isEnabled = true;
            }
    
            // Real-money kinds match no case here, so their count label is not written.
            m_lbCnt.text = "X" + DataManager.m_nEletroCnt;
            break;
        case DataManager.ITEM_KIND.BATT_ITEM:
            if (DataManager.m_nBattCnt > 0)
            {
                m_btnBuy.isEnabled = false;
            }
            else if (DataManager.m_nPointTotal >= (uint)m_nPrice)
            {
                m_btnBuy.isEnabled = true;
            }
    
            m_lbCnt.text = "X" + DataManager.m_nBattCnt;
            break;
        case DataManager.ITEM_KIND.MISSILE_ITEM:
            m_lbCnt.text = "X" + DataManager.m_nMissileCnt;
            break;
        case DataManager.ITEM_KIND.SPRAY_ITEM:
            m_lbCnt.text = "X" + DataManager.m_nSprayCnt;
            break;
        case DataManager.ITEM_KIND.FLASH_ITEM:
            m_lbCnt.text = "X" + DataManager.m_nFlashCnt;
            break;
        case DataManager.ITEM_KIND.MEDIC__ITEM:
            m_lbCnt.text = "X" + DataManager.m_nMedicCnt;
            break;
        }
    }
	
    //Scroll View Item 구입 요청 이벤트
    //----------------------------------------------------------
    public void Evt_Purchase_Btn()
    {
        //프로 버전, 포인트 상품일 경우에만 앱스토어 구입을 요청
        if (m_nKind == DataManager.ITEM_KIND.PRO_VERSION || m_nKind == DataManager.ITEM_KIND.POINT_50000 || m_nKind == DataManager.ITEM_KIND.POINT_500000)
        {
            // Only real-money kinds reach here; the request goes to InAppManager and this method
            // adds nothing locally.
            switch (m_nKind)
            {
            case DataManager.ITEM_KIND.PRO_VERSION:
                m_cInAppManager.Req_Purchse_Pro();
                break;
            case DataManager.ITEM_KIND.POINT_50000:
                m_cInAppManager.Req_Purchase_Point_50000();
                break;
            case DataManager.ITEM_KIND.POINT_500000:
                m_cInAppManager.Req_Purchase_Point_500000();
                break;
            }
        }
        else
        {
            //그 외 상품인 경우 포인트 차감. 아이템 구입(지급)
            if (DataManager.m_nPointTotal >= (uint)m_nPrice)
            {
                // The check above keeps this unsigned subtraction from wrapping. Example: 120
                // points buying a missile at 50 leaves 70 and raises the missile count by 1.
                DataManager.m_nPointTotal -= (uint)m_nPrice;
                switch (m_nKind)
                {
                // Only points are checked here; the owned-count limit for electro and battery
                // comes from the button state set in Req_Update_GUI.
                case DataManager.ITEM_KIND.ELEC_ITEM:
                    DataManager.m_nEletroCnt++;
                    break;
                case DataManager.ITEM_KIND.BATT_ITEM:
                    DataManager.m_nBattCnt++;
                    break;
                case DataManager.ITEM_KIND.MISSILE_ITEM:
                    DataManager.m_nMissileCnt++;
                    break;
                case DataManager.ITEM_KIND.SPRAY_ITEM:
                    DataManager.m_nSprayCnt++;					
                    break;
                case DataManager.ITEM_KIND.FLASH_ITEM:
                    DataManager.m_nFlashCnt++;
                    break;
                case DataManager.ITEM_KIND.MEDIC__ITEM:
                    DataManager.m_nMedicCnt++;
                    break;
                }
            }
            // Called after every point-item press, whether or not the points sufficed.
            m_cShopGUICtrl.Evt_Purchase_Item();
        }
        // Plays for both kinds of purchase, and also for a press with too few points.
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.PURCHASE);
    }
}
