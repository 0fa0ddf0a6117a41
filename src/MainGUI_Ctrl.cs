/*
 * Runs the main menu. It shows the title for the current language, shows the buy-pro button when
 * the build is not pro, and turns button presses into EVENT and REQUEST messages. Mode buttons
 * hide the menu before sending their event, while the setup and credit panels hide the main
 * buttons while they are open. The sound and music toggles flip DataManager flags, update their
 * on/off images and ask for game data to be saved. Initialize hides every panel and sets up
 * InAppManager; Req_ActivateGUI picks the title and shows the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainGUI_Ctrl : MonoBehaviour
{
    [Header("REQUEST/EVENT")]
    public REQUEST m_REQUEST;
    public EVENT m_EVENT;

    [Header("Reference Class")]
    public SoundManager m_cSoundManager;
    public InAppManager m_cInAppManager;

    [Header("Buttons")]
    public UIButton m_btnStory;
    public UIButton m_btnCustom;
    public UIButton m_btnShop;
    public UIButton m_btnSetup;
    public UIButton m_btnBuyPro;

    [Header("Credit GUI")]
    public GameObject m_objCreditGUI;
    public UILabel m_lbCopyright;

    [Header("Setup GUI")]
    public GameObject m_objSetupGUI;
    public GameObject m_objMusicON;
    public GameObject m_objMusicOFF;
    public GameObject m_objSoundON;
    public GameObject m_objSoundOFF;
    
    [Header("Titles")]
    public GameObject m_objTitle_K;
    public GameObject m_objTitle_E;
    public GameObject m_objTitle_C;
    public GameObject m_objTitle_J;

    public void Initialize()
    {
        m_lbCopyright.text = "Copyright ⓒ 2017. DalriLio all rights reserved\n" +"Ver "+Application.version;
        m_objSetupGUI.SetActive(false);
        m_objMusicON.SetActive(false);
        m_objMusicOFF.SetActive(false);
        m_objSoundON.SetActive(false);
        m_objSoundOFF.SetActive(false);
        m_objCreditGUI.SetActive(false);
        m_objTitle_K.SetActive(false);
        m_objTitle_E.SetActive(false);
        m_objTitle_C.SetActive(false);
        m_objTitle_J.SetActive(false);
        m_cInAppManager.Initialize();
    }

    /// <summary>
    /// Shows the buy-pro button only when DataManager.m_ISPRO is false.
    /// </summary>
    void Init_Version()
    {
        if(DataManager.m_ISPRO) //Pro버전일경우
        {
            m_btnBuyPro.gameObject.SetActive(false);
        }
        else //Lite버전일 경우
        {
            m_btnBuyPro.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Every title is hidden before one is chosen, so a language change never leaves two titles
    /// visible. A language not listed in the switch leaves no title shown.
    /// </summary>
    public void Req_ActivateGUI()
    {
        Init_Version();
        m_objTitle_K.SetActive(false);
        m_objTitle_E.SetActive(false);
        m_objTitle_C.SetActive(false);
        m_objTitle_J.SetActive(false);
        switch (DataManager.m_nLocalize)
        {
            case DataManager.LOCALIZE.KOREAN:
                m_objTitle_K.SetActive(true);
                break;
            case DataManager.LOCALIZE.CHINEES:
                m_objTitle_C.SetActive(true);
                break;
            case DataManager.LOCALIZE.JAPNEES:
                m_objTitle_J.SetActive(true);
                break;
            case DataManager.LOCALIZE.ENGLISH:
                m_objTitle_E.SetActive(true);
                break;
        }
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Lets other code refresh the buy-pro button after m_ISPRO changes.
    /// </summary>
    public void Req_UpdateProGUI()
    {
        Init_Version();
    }

    /// <summary>
    /// The menu hides itself before sending the event. Help opens only while the mode's help flag
    /// (m_bCustomHelp, m_bStoryHelp) is set.
    /// </summary>
    public void Evt_Btn_CustomMode()
    {
        gameObject.SetActive(false);
        m_EVENT.Event(EVENT.MAIN_EVENT.BTN_EVENT, EVENT.SUB_EVENT.BTN_CUSTOM_MODE);
        if (DataManager.m_bCustomHelp)
        {
            m_REQUEST.Request(REQUEST.MAIN_REQUEST.ACTIVE_HELP, REQUEST.SUB_REQUEST.CUSTOM_GAME);
        }
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    /// <summary>
    /// Unlike story and custom mode, the shop sends no help request.
    /// </summary>
    public void Evt_Btn_Shop()
    {
        gameObject.SetActive(false);
        m_EVENT.Event(EVENT.MAIN_EVENT.BTN_EVENT, EVENT.SUB_EVENT.BTN_SHOP_MODE);
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Story()
    {
        gameObject.SetActive(false);
        m_EVENT.Event(EVENT.MAIN_EVENT.BTN_EVENT, EVENT.SUB_EVENT.BTN_STORY_MODE);
        if (DataManager.m_bStoryHelp)
        {
            m_REQUEST.Request(REQUEST.MAIN_REQUEST.ACTIVE_HELP, REQUEST.SUB_REQUEST.STORY_GAME);
        }
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    /// <summary>
    /// The main buttons are hidden while the setup panel is open. The on/off images are matched to
    /// the stored flags each time the panel opens. Update_MusicImg also starts or stops the main
    /// music, so opening setup reapplies the music setting.
    /// </summary>
    public void Evt_Btn_Setup()
    {
        Enable_MainBtns(false);
        m_objSetupGUI.SetActive(true);
        Update_SoundImg();
        Update_MusicImg();
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Sound()
    {
        // Each toggle is saved at once through a SAVE_FILE request for game data.
        DataManager.m_bSoundON = !DataManager.m_bSoundON;
        Update_SoundImg();
        m_REQUEST.Request(REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.GAME_DATA);
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_Music()
    {
        // Flipped before Update_MusicImg, which starts or stops the music to match the new value.
        DataManager.m_bMusicON = !DataManager.m_bMusicON;
        Update_MusicImg();
        m_REQUEST.Request(REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.GAME_DATA);
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    /// <summary>
    /// Restores the main buttons, with buy-pro following the pro flag through Enable_MainBtns.
    /// </summary>
    public void Evt_Btn_SetupExit()
    {
        Enable_MainBtns(true);
        m_objSetupGUI.SetActive(false);
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_ProLink()
    {
        m_cInAppManager.Req_Link_Pro();
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    /// <summary>
    /// Sends the help request with no sub-request, unlike the mode buttons, which name their mode.
    /// </summary>
    public void Evt_Btn_Help()
    {
        m_REQUEST.Request(REQUEST.MAIN_REQUEST.ACTIVE_HELP, REQUEST.SUB_REQUEST.NONE);
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    /// <summary>
    /// Swaps the setup panel for the credit panel. The main buttons stay hidden until
    /// Evt_Btn_CreditExit restores them, so closing the credits returns to the main menu rather
    /// than to setup.
    /// </summary>
    public void Evt_Btn_Credit()
    {
        m_objSetupGUI.SetActive(false);
        m_objCreditGUI.SetActive(true);
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    public void Evt_Btn_CreditExit()
    {
        Enable_MainBtns(true);
        m_objCreditGUI.SetActive(false);
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }
    /// <summary>
    /// Shows or hides all main buttons together. The buy-pro button comes back only in a non-pro
    /// build, the same rule as Init_Version.
    /// </summary>
    void Enable_MainBtns(bool bEnable)
    {
        m_btnStory.gameObject.SetActive(bEnable);
        m_btnCustom.gameObject.SetActive(bEnable);
        m_btnShop.gameObject.SetActive(bEnable);
        m_btnSetup.gameObject.SetActive(bEnable);
        m_btnBuyPro.gameObject.SetActive(bEnable && !DataManager.m_ISPRO);
    }

    /// <summary>
    /// Exactly one of the two sound images is shown, matching DataManager.m_bSoundON.
    /// </summary>
    void Update_SoundImg()
    {
        if (DataManager.m_bSoundON)
        {
            m_objSoundON.SetActive(true);
            m_objSoundOFF.SetActive(false);
        }
        else
        {
            m_objSoundON.SetActive(false);
            m_objSoundOFF.SetActive(true);
        }
    }

    /// <summary>
    /// Besides swapping the images, this starts or stops the main music, so every call also applies
    /// the setting.
    /// </summary>
    void Update_MusicImg()
    {
        if (DataManager.m_bMusicON)
        {
            m_cSoundManager.Req_Start_Music_Main();
            m_objMusicON.SetActive(true);
            m_objMusicOFF.SetActive(false);
        }
        else
        {
            m_cSoundManager.Req_Stop_Music();
            m_objMusicON.SetActive(false);
            m_objMusicOFF.SetActive(true);
        }
    }
}
