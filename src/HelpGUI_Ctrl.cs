/*
 * Drives a four-page help panel. Initialize hides every page and language block and fills the
 * labels with localized text once. Req_ActivateGUI later opens the panel on page 1 or 2, depending
 * on the requesting game mode. The current page lives in m_nHelpNum, which Evt_Next and Evt_Prev
 * step through 1 to 4 with wrap-around, and every change goes through Activate_Help. Initialize
 * has to run before the first request, because it is the only place the label texts and the
 * language block are set.
 */
using UnityEngine;

public class HelpGUI_Ctrl : MonoBehaviour {

	//- Reference Class
	[Header("Reference Class")]
	public SoundManager					m_cSoundManager;

	//- HELP
	[Header("HELP OBJECT")]
	public GameObject                   m_objHelp_1;
	public GameObject                   m_objHelp_2;
	public GameObject                   m_objHelp_3;
	public GameObject                   m_objHelp_4;

	//- Localize
	[Header("MESSAGE OBJECT")]
	public GameObject                   m_objKorea;
	public GameObject                   m_objChina;
	public GameObject                   m_objJapan;
	public GameObject                   m_objEnglish;
	
	//- HELP 1
	[Header("HELP 1 LABES")]
	public UILabel                      m_LbHelp_STAGE_BAR;
	public UILabel                      m_LbHelp_1_HP;
	public UILabel                      m_LbHelp_1_SHAME;
	public UILabel                      m_LbHelp_1_PAUSE;
	public UILabel                      m_LbHelp_1_ITEM;
	
	//- HELP 2
	[Header("HELP 2 LABES")]
	public UILabel                      m_LbHelp_2_CUSTOM_MODE;
	public UILabel                      m_LbHelp_2_NAME;
	public UILabel                      m_LbHelp_2_PLAY;
	public UILabel                      m_LbHelp_2_AD;
	public UILabel                      m_LbHelp_2_PART_LIST;
	public UILabel                      m_LbHelp_2_PART_APPLY;
	public UILabel                      m_LbHelp_2_PART_BUY;
	public UILabel                      m_LbHelp_2_PART_CANCEL;
	
	//- HELP 3
	[Header("HELP 3 LABES")]
	public UILabel                      m_LbHelp_3_FACE_MODE;
	public UILabel                      m_LbHelp_3_EMOTION;
	public UILabel                      m_LbHelp_3_EYE_COLOR;
	public UILabel                      m_LbHelp_3_DEFAULT;
	
	//- HELP 4
	[Header("HELP 4 LABES")]
	public UILabel                      m_LbHelp_4_MOS_NORMAL;
	public UILabel                      m_LbHelp_4_MOS_SPEED;
	public UILabel                      m_LbHelp_4_MOS_EGO; 
	public UILabel                      m_LbHelp_4_MOS_ROBOT;
	public UILabel                      m_LbHelp_4_MOS_SHIP;
	
	//- Help Info
	private int 						m_nHelpNum;
	
	
	//- Initialize ---------------------
	public void Initialize() {
		
		// Zero is outside the 1 to 4 page range, so until a request sets a page, Activate_Help
		// would leave every page hidden.
		m_nHelpNum = 0;
		m_objHelp_1.SetActive( false );
		m_objHelp_2.SetActive( false );
		m_objHelp_3.SetActive( false );
		m_objHelp_4.SetActive( false );

		// All four language blocks are hidden here because Init_Language only switches one on, so
		// without this reset a block already active would stay visible next to it.
		m_objKorea.SetActive( false );
		m_objChina.SetActive( false );
		m_objJapan.SetActive( false );
		m_objEnglish.SetActive( false );
		
		Init_Language();
	}

	//- Request Activate GUI
	public void Req_ActivateGUI( REQUEST.SUB_REQUEST Kind ) {
		
		// Picks the starting page from the request kind. Any kind other than these three leaves
		// m_nHelpNum as it was, for example 0 right after Initialize, which shows no page.
		switch( Kind ) {
		case REQUEST.SUB_REQUEST.NONE:
			m_nHelpNum = 1;
			break;
			
		case REQUEST.SUB_REQUEST.STORY_GAME:
			// The story request clears DataManager.m_bStoryHelp and the custom request clears
			// m_bCustomHelp, while NONE changes neither flag.
			DataManager.m_bStoryHelp = false;
			m_nHelpNum = 1;
			break;
			
		case REQUEST.SUB_REQUEST.CUSTOM_GAME:
			DataManager.m_bCustomHelp = false;
			m_nHelpNum = 2;
			break;

		}
		
		

		// The page is switched before the panel is activated, so the panel does not open on the
		// previously shown page.
		Activate_Help();

		this.gameObject.SetActive( true );
	}
	
	//- Event Function -------------------
	public void Evt_Next() {
		
		m_nHelpNum++;
		
		// Wraps forward: from page 4 the increment gives 5, which is reset to 1.
		if( m_nHelpNum > 4 )        m_nHelpNum = 1;
		
		
		Activate_Help();
		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );

	} // Evt_Next
	
	
	public void Evt_Prev() {
		
		m_nHelpNum--;
		
		// Wraps backward: from page 1 the decrement gives 0, which becomes 4.
		if( m_nHelpNum < 1 )        m_nHelpNum = 4;

		
		Activate_Help();
		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );

	} // Evt_Prev
	
	
	public void Evt_Exit_Btn() {
		
		// Hides the pages and then the panel. m_nHelpNum keeps its value, and the next
		// Req_ActivateGUI overwrites it only for the three kinds it handles.
		m_objHelp_1.SetActive( false );
		m_objHelp_2.SetActive( false );
		m_objHelp_3.SetActive( false );
		m_objHelp_4.SetActive( false );
		
		this.gameObject.SetActive( false );
		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );
	} // Evt_Exit_Btn
	
	
	//- Internal Function -------------------
	
	//- Activate Help
	private void Activate_Help() {
		
		// Clears every page first so the switch below leaves at most one active, and a value
		// outside 1 to 4 leaves all four hidden.
		m_objHelp_1.SetActive( false );
		m_objHelp_2.SetActive( false );
		m_objHelp_3.SetActive( false );
		m_objHelp_4.SetActive( false );

		switch( m_nHelpNum ) {
		case 1:	m_objHelp_1.SetActive( true );		break;
		case 2:	m_objHelp_2.SetActive( true );		break;
		case 3:	m_objHelp_3.SetActive( true );		break;
		case 4:	m_objHelp_4.SetActive( true );		break;
		}
	} // Activate_Help

	
	//- Init Language
	private void Init_Language() {
		// Copies the static LanguageManager strings into the labels. This only happens from
		// Initialize, so later changes to those strings do not reach the labels.
		m_LbHelp_STAGE_BAR.text  = LanguageManager.HELP_1_STAGE_BAR;
		m_LbHelp_1_HP.text       = LanguageManager.HELP_1_HP;
		m_LbHelp_1_SHAME.text    = LanguageManager.HELP_1_SHAME;
		m_LbHelp_1_PAUSE.text    = LanguageManager.HELP_1_PAUSE;
		m_LbHelp_1_ITEM.text     = LanguageManager.HELP_1_ITEM;
		
		m_LbHelp_2_CUSTOM_MODE.text      = LanguageManager.HELP_2_CUSTOM_MODE;
		m_LbHelp_2_NAME.text             = LanguageManager.HELP_2_NAME;
		m_LbHelp_2_PLAY.text             = LanguageManager.HELP_2_PLAY;
		m_LbHelp_2_AD.text               = LanguageManager.HELP_2_AD;
		m_LbHelp_2_PART_LIST.text        = LanguageManager.HELP_2_PART_LIST;
		m_LbHelp_2_PART_APPLY.text       = LanguageManager.HELP_2_PART_APPLY;
		m_LbHelp_2_PART_BUY.text         = LanguageManager.HELP_2_PART_BUY;
		m_LbHelp_2_PART_CANCEL.text      = LanguageManager.HELP_2_PART_CANCEL;
		
		m_LbHelp_3_FACE_MODE.text        = LanguageManager.HELP_3_FACE_MODE;
		m_LbHelp_3_EMOTION.text          = LanguageManager.HELP_3_EMOTION;
		m_LbHelp_3_EYE_COLOR.text        = LanguageManager.HELP_3_EYE_COLOR;
		m_LbHelp_3_DEFAULT.text          = LanguageManager.HELP_3_DEFAULT;
	
		m_LbHelp_4_MOS_NORMAL.text       = LanguageManager.HELP_4_MOS_NORMAL;
		m_LbHelp_4_MOS_SPEED.text        = LanguageManager.HELP_4_MOS_SPEED;
		m_LbHelp_4_MOS_EGO.text          = LanguageManager.HELP_4_MOS_EGO;
		m_LbHelp_4_MOS_ROBOT.text        = LanguageManager.HELP_4_MOS_ROBOT;
		m_LbHelp_4_MOS_SHIP.text         = LanguageManager.HELP_4_MOS_SHIP;
		
		// Shows the block for the current DataManager.m_nLocalize, and a value outside these four
		// cases leaves every language block hidden.
		switch( DataManager.m_nLocalize ) {
		case DataManager.LOCALIZE.KOREAN:   m_objKorea.SetActive( true );   break;
		case DataManager.LOCALIZE.CHINEES:  m_objChina.SetActive( true );   break;
		case DataManager.LOCALIZE.JAPNEES:  m_objJapan.SetActive( true );   break;
		case DataManager.LOCALIZE.ENGLISH:  m_objEnglish.SetActive( true ); break;
		} // switch
		
	} // Init_Language
	
} // end HELP_GUI Class
