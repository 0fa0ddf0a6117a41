using UnityEngine;

/// <summary>
/// Routes a main/sub request pair (screen changes and saves) to the file, game and GUI managers;
/// pairs with no case here are dropped silently.
/// </summary>
public class REQUEST : MonoBehaviour
{
    public enum MAIN_REQUEST
    {
        NONE = 0,
        MAIN_START,
        SAVE_FILE,
        PLAY_GAME,
        ACTIVE_HELP,
    }

    public enum SUB_REQUEST
    {
        NONE = 0,
        GAME_DATA,
        ITEM_DATA,
        PARTS_DATA,
        CHARACTER_SLOT,
        STORY_GAME,
        CUSTOM_GAME,
    }

    [Header("File Class")]
    public File_Ctrl m_cFileCtrl;

    [Header("Game Class")]
    public GameManager m_cGameManager;

    [Header("GUI Class")]
    public GUIManager m_cGUIManager;

    public void Request(MAIN_REQUEST Main_Request, SUB_REQUEST Sub_Request)
    {
        switch (Main_Request)
        {
            // The saved game and item data are reloaded before the game manager enters main mode.
            case MAIN_REQUEST.MAIN_START:
                m_cFileCtrl.Request(Main_Request, Sub_Request);
                m_cGameManager.Request(Main_Request, Sub_Request);
                break;

            // The game manager first copies the background and the character into the slot list,
            // then the file control writes the files.
            case MAIN_REQUEST.SAVE_FILE:
                m_cGameManager.Request(Main_Request, Sub_Request);
                m_cFileCtrl.Request(Main_Request, Sub_Request);
                break;

            // PLAY_GAME goes to the GUI manager alone; the game screen's start effect raises
            // EVENT PLAY_GAME for the game manager when it ends.
            case MAIN_REQUEST.PLAY_GAME:
            case MAIN_REQUEST.ACTIVE_HELP:
                m_cGUIManager.Request(Main_Request, Sub_Request);
                break;
        }
    }
}
