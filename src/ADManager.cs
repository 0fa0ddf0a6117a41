using UnityEngine;
using Ads;

/// <summary>
/// Ad manager: banner and interstitial in the lite version, rewarded ads for points and for
/// continue after a game over.
/// </summary>
public class ADManager : MonoBehaviour
{
    //----Controll Value----//
    // MainManager and GUIManager reach the manager through this, set in Awake.
    public static ADManager instance;

    [Header("REQUEST")]
    public REQUEST m_REQUEST;

    [Header("Reference Class")]
    public ShopGUI_Ctrl m_cShopGUICtrl;
    public CustomGUI_Ctrl m_cCustomGUICtrl;
    public GameOverGUI_Ctrl m_cGameOverGUICtrl;

    //----Private Value----//
    // Placement ids of the ad network (placeholders).
    const string BANNER_ID = "YOUR_BANNER_ID";
    const string INTERSTITIAL_ID = "YOUR_INTERSTITIAL_ID";
    const string REWARDED_ID = "YOUR_REWARDED_ID";

    void Awake()
    {
        instance = this;
    }

    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < Banner / Interstitial >

    // The banner, lite version only.
    public void ShowBanner()
    {
        if (!DataManager.m_ISPRO)
            AdNetwork.ShowBanner(BANNER_ID);
    }

    // Loads the interstitial at game over, lite version only.
    public void LoadIntersTitial()
    {
        if (!DataManager.m_ISPRO)
            AdNetwork.LoadInterstitial(INTERSTITIAL_ID);
    }

    // Shows the interstitial when the game-over balloon is tapped, lite version only.
    public void Req_GameOver_AD()
    {
        if (!DataManager.m_ISPRO)
            AdNetwork.ShowInterstitial(INTERSTITIAL_ID);
    }

    #endregion
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < Rewarded >

    // Shop and dress-up "+500P" button.
    public void Req_Point_AD()
    {
        AdNetwork.ShowRewarded(REWARDED_ID, Evt_Point_AD);
    }

    // Continue buttons of the game-over screen.
    public void Req_ContinueStory_AD()
    {
        AdNetwork.ShowRewarded(REWARDED_ID, Evt_ContinueStory_AD);
    }

    public void Req_ContinueCustom_AD()
    {
        AdNetwork.ShowRewarded(REWARDED_ID, Evt_ContinueCustom_AD);
    }

    // Watched through: 500 points, saved, and both point labels refreshed.
    void Evt_Point_AD(bool bWatched)
    {
        if (!bWatched)
            return;

        DataManager.m_nPointTotal += 500;
        m_REQUEST.Request(REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.GAME_DATA);
        m_cShopGUICtrl.Req_Updat_GUI();
        m_cCustomGUICtrl.Req_Update_GUI();
    }

    // Watched through: the game-over screen closes and the round goes on.
    void Evt_ContinueStory_AD(bool bWatched)
    {
        if (!bWatched)
            return;

        m_cGameOverGUICtrl.Req_Disable_GUI_by_Continue();
        m_REQUEST.Request(REQUEST.MAIN_REQUEST.PLAY_GAME, REQUEST.SUB_REQUEST.STORY_GAME);
    }

    void Evt_ContinueCustom_AD(bool bWatched)
    {
        if (!bWatched)
            return;

        m_cGameOverGUICtrl.Req_Disable_GUI_by_Continue();
        m_REQUEST.Request(REQUEST.MAIN_REQUEST.PLAY_GAME, REQUEST.SUB_REQUEST.CUSTOM_GAME);
    }

    #endregion
}
