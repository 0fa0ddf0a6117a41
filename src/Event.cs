/*
 * Routes a main and sub event pair to the game and GUI managers according to the main event.
 * MAIN_START goes only to the GUI manager and PLAY_GAME only to the game manager. GAME_OVER and
 * the listed button events go to both, game manager first, and NONE is ignored.
 */
using UnityEngine;

public class EVENT : MonoBehaviour
{
    public enum MAIN_EVENT
    {
        NONE = 0,
        MAIN_START,
        PLAY_GAME,
        BTN_EVENT,
        GAME_OVER,
    }

    public enum SUB_EVENT
    {
        NONE = 0,
        STORY_GAME,
        CUSTOM_GAME,
        HEALTH_OVER,
        SHAME_OVER,
        GAME_CLEAR,
        BTN_CUSTOM_MODE,
        BTN_SHOP_MODE,
        BTN_STORY_MODE,
        BTN_ANDROID_BACK,
    }

    [Header("Main Class")]
    public MainManager m_cMainManager;

    [Header("Game Class")]
    public GameManager m_cGameManager;

    [Header("GUI Class")]
    public GUIManager m_cGUIManager;

    /// <summary>
    /// Sub events pass through unchanged and are checked only under BTN_EVENT, so any sub event
    /// reaches the chosen manager.
    /// </summary>
    public void Event(MAIN_EVENT Main_Event, SUB_EVENT Sub_Event)
    {
        switch (Main_Event)
        {
            case MAIN_EVENT.MAIN_START:
                m_cGUIManager.Event(Main_Event, Sub_Event);
                break;

            // The three mode buttons and the back key are forwarded; any other sub event under
            // BTN_EVENT does nothing.
            case MAIN_EVENT.BTN_EVENT:
                switch (Sub_Event)
                {
                    case SUB_EVENT.BTN_CUSTOM_MODE:
                    case SUB_EVENT.BTN_SHOP_MODE:
                    case SUB_EVENT.BTN_STORY_MODE:
                    case SUB_EVENT.BTN_ANDROID_BACK:
                        m_cGameManager.Event(Main_Event, Sub_Event);
                        m_cGUIManager.Event(Main_Event, Sub_Event);
                        break;
                }
                break;

            case MAIN_EVENT.PLAY_GAME:
                m_cGameManager.Event(Main_Event, Sub_Event);
                break;

            case MAIN_EVENT.GAME_OVER:
                m_cGameManager.Event(Main_Event, Sub_Event);
                m_cGUIManager.Event(Main_Event, Sub_Event);
                break;
        }
    }
}
