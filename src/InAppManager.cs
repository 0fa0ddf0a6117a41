using UnityEngine;
using Store;

/// <summary>
/// In-app purchases: the full version and two point packs through the store, and the link to the
/// full version's store page.
/// </summary>
public class InAppManager : MonoBehaviour
{
    //----Controll Value----//
    [Header("REQUEST")]
    public REQUEST m_REQUEST;

    [Header("Reference Class")]
    public MainGUI_Ctrl m_cMainGUICtrl;
    public ShopGUI_Ctrl m_cShopGUICtrl;

    //----Private Value----//
    // Store product ids and the full version's package id (placeholders).
    const string PRODUCT_PRO = "YOUR_PRO_PRODUCT_ID";
    const string PRODUCT_POINT_50000 = "YOUR_POINT_50000_PRODUCT_ID";
    const string PRODUCT_POINT_500000 = "YOUR_POINT_500000_PRODUCT_ID";
    const string PRO_PACKAGE_ID = "YOUR_PRO_PACKAGE_ID";

    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < Initialize >

    // Registers the three products with the store.
    public void Initialize()
    {
        Billing.RegisterProduct(PRODUCT_PRO);
        Billing.RegisterProduct(PRODUCT_POINT_50000);
        Billing.RegisterProduct(PRODUCT_POINT_500000);
    }

    #endregion
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < Purchase >

    public void Req_Purchse_Pro()
    {
        Billing.Purchase(PRODUCT_PRO, Evt_Purchase_Result);
    }

    public void Req_Purchase_Point_50000()
    {
        Billing.Purchase(PRODUCT_POINT_50000, Evt_Purchase_Result);
    }

    public void Req_Purchase_Point_500000()
    {
        Billing.Purchase(PRODUCT_POINT_500000, Evt_Purchase_Result);
    }

    // The store's answer; an unpaid purchase changes nothing.
    void Evt_Purchase_Result(string strProductId, bool bPaid)
    {
        if (!bPaid)
            return;

        switch (strProductId)
        {
            case PRODUCT_PRO:
                // Full version with its 100,000 points: saved, the buy button hidden and the item removed from the shop list.
                DataManager.m_ISPRO = true;
                DataManager.m_nPointTotal += 100000;
                m_REQUEST.Request(REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.GAME_DATA);
                m_cMainGUICtrl.Req_UpdateProGUI();
                m_cShopGUICtrl.Req_Reset_Scroll();
                m_cShopGUICtrl.Req_Updat_GUI();
                break;
            case PRODUCT_POINT_50000:
                DataManager.m_nPointTotal += 50000;
                m_REQUEST.Request(REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.GAME_DATA);
                m_cShopGUICtrl.Req_Updat_GUI();
                break;
            case PRODUCT_POINT_500000:
                DataManager.m_nPointTotal += 500000;
                m_REQUEST.Request(REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.GAME_DATA);
                m_cShopGUICtrl.Req_Updat_GUI();
                break;
        }
    }

    #endregion
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < Link >

    // Opens the full version's store page.
    public void Req_Link_Pro()
    {
        Application.OpenURL("market://details?id=" + PRO_PACKAGE_ID);
    }

    #endregion
}
