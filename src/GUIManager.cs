/*
 * Owns the seven screen controllers and switches which one is shown in answer to requests and
 * events. Initialize must run first: it prepares every controller and hides it, so each screen
 * stays hidden until a Request or Event call activates it. Request forwards the game mode to the
 * play and game-over screens or opens help. Event opens the main, custom, shop, story and
 * game-over screens. It also routes the Android back key, by DataManager.m_nGameState, to the
 * main-button handler of the screen that matches the current state.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour
{
    [Header("GUI Controls")]
    //메인 메뉴 GUI
    public MainGUI_Ctrl m_cMainGUI_Ctrl;
    //꾸미기 GUI
    public CustomGUI_Ctrl m_cCustomGUI_Ctrl;
    //게임 진행 GUI
    public GameGUI_Ctrl m_cGameGUI_Ctrl;
    //게임 오버 GUI
    public GameOverGUI_Ctrl m_cGameOverGUI_Ctrl;
    //상점 GUI
    public ShopGUI_Ctrl m_cShopGUI_Ctrl;
    //스토리 모드 GUI
    public StoryGUI_Ctrl m_cStoryGUI_Ctrl;
    // 도움말 GUI
    public HelpGUI_Ctrl m_cHelpGUI_Ctrl;
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < Initialize >
    public void Initialize()
    {
        // Each controller is initialized before it is deactivated, so its setup runs while its
        // GameObject is still active; all seven screens end hidden.
        m_cMainGUI_Ctrl.Initialize();
        m_cMainGUI_Ctrl.gameObject.SetActive(false);

        m_cCustomGUI_Ctrl.Initialize();
        m_cCustomGUI_Ctrl.gameObject.SetActive(false);

        m_cGameGUI_Ctrl.Initialize();
        m_cGameGUI_Ctrl.gameObject.SetActive(false);

        m_cGameOverGUI_Ctrl.Initialize();
        m_cGameOverGUI_Ctrl.gameObject.SetActive(false);

        m_cShopGUI_Ctrl.Initialize();
        m_cShopGUI_Ctrl.gameObject.SetActive(false);

        m_cStoryGUI_Ctrl.Initialize();
        m_cStoryGUI_Ctrl.gameObject.SetActive(false);

        m_cHelpGUI_Ctrl.Initialize();
        m_cHelpGUI_Ctrl.gameObject.SetActive(false);

    }
    public void Request(REQUEST.MAIN_REQUEST Main_Request, REQUEST.SUB_REQUEST Sub_Request)
    {
        switch (Main_Request)
        {
            case REQUEST.MAIN_REQUEST.PLAY_GAME:
                {
                    // The same sub request goes to the game-over screen now, so that screen
                    // already knows the mode when GAME_OVER arrives later.
                    m_cGameGUI_Ctrl.Req_ActivateGUI(Sub_Request);
                    m_cGameOverGUI_Ctrl.Req_Set_GameMode(Sub_Request);
                }
                break;
            case REQUEST.MAIN_REQUEST.ACTIVE_HELP:
                {
                    m_cHelpGUI_Ctrl.Req_ActivateGUI(Sub_Request);
                }
                break;
        }
    }
    #endregion
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < Event >
    public void Event(EVENT.MAIN_EVENT Main_Event, EVENT.SUB_EVENT Sub_Event)
    {
        switch(Main_Event)
        {
            case EVENT.MAIN_EVENT.MAIN_START:
                // MAIN_START ignores Sub_Event; only the main screen is activated, and the other
                // screens stay as they are.
                m_cMainGUI_Ctrl.Req_ActivateGUI();
                break;
            case EVENT.MAIN_EVENT.BTN_EVENT:
                {
                    switch (Sub_Event)
                    {
                        case EVENT.SUB_EVENT.BTN_CUSTOM_MODE:
                            m_cCustomGUI_Ctrl.Req_ActivateGUI();
                            break;
                        case EVENT.SUB_EVENT.BTN_SHOP_MODE:
                            m_cShopGUI_Ctrl.Req_Activate_GUI();
                            break;
                        case EVENT.SUB_EVENT.BTN_STORY_MODE:
                            m_cStoryGUI_Ctrl.Req_Activate_GUI();
                            break;
                        case EVENT.SUB_EVENT.BTN_ANDROID_BACK:
                            Evt_Android_BackBtn();
                            break;
                    }
                }
                break;
            case EVENT.MAIN_EVENT.GAME_OVER:
                {
                    // The interstitial is loaded before the game-over screen is shown; Sub_Event
                    // carries the outcome through to that screen.
                    ADManager.instance.LoadIntersTitial();
                    m_cGameOverGUI_Ctrl.Req_Activate_GUI(Sub_Event);
                }
                break;
        }
    }

    void Evt_Android_BackBtn()
    {
        // Each state sends back to the main-button handler of its own screen, the same as pressing
        // that screen's main button; MAIN and any state not listed do nothing.
        switch(DataManager.m_nGameState)
        {
            case DataManager.GAME_STATE.STORY:
                m_cStoryGUI_Ctrl.Evt_Btn_Main();
                break;
            case DataManager.GAME_STATE.PLAY:
                m_cGameGUI_Ctrl.Evt_Btn_Main();
                break;
            case DataManager.GAME_STATE.GAMEOVER:
                m_cGameOverGUI_Ctrl.Evt_Btn_Main();
                break;
            case DataManager.GAME_STATE.CUSTOM:
                m_cCustomGUI_Ctrl.Evt_Btn_Main();
                break;
            case DataManager.GAME_STATE.SHOP:
                m_cShopGUI_Ctrl.Evt_Main_Btn();
                break;
        }
    }
    #endregion
}
