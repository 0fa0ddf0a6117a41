/*
 * Runs the story mode. Req_Activate_GUI opens a girl selection menu whose buttons and markers are
 * unlocked from DataManager.m_nStoryClearNum and then limited by Init_Version. A select handler
 * then loads one of five StoryData sets and shows its first line. After that, Update turns each
 * left click into a call to the matching Progress_Story method, which shows the line at
 * m_nProgress through Active_Word and switches character visibility, background and face at fixed
 * line indices. When the lines run out, or Skip is pressed, Start_StoryGame prepares the play
 * scene and asks REQUEST to start the game.
 */
using UnityEngine;

public class StoryGUI_Ctrl : MonoBehaviour {
	
	//- Reference Class
	[Header("REQUEST/EVENT")]
	public REQUEST 						m_REQUEST;
	public EVENT						m_EVENT;

	[Header("Reference Class")]
	public SoundManager					m_cSoundManager;
	public InAppManager                 m_cInAppManager;

	[Header("Reference Class")]
	public GameManager                  m_cGameManager;
	public Charater_Ctrl				m_cCharacterCtrl;	

	//- Select Menu
	[Header("Select Menu")]
	public GameObject					m_objSelectMenu;
	public UIButton						m_btnGirl_1;
	public UIButton						m_btnGirl_2;
	public UIButton						m_btnGirl_3;
	public UIButton						m_btnGirl_4;
	public UIButton						m_btnGirl_5;
	public GameObject					m_objPurchase_1;
	public GameObject					m_objPurchase_2;
	public GameObject					m_objPurchase_3;
	
	//- Present
	[Header("Present")]
	public GameObject					m_objPresent_1;
	public GameObject					m_objPresent_2;
	public GameObject					m_objPresent_3;
	public GameObject					m_objPresent_4;
	public GameObject					m_objPresent_5;
	public UILabel						m_lbPoint_1;
	public UILabel						m_lbPoint_2;
	public UILabel						m_lbPoint_3;
	public UILabel						m_lbPoint_4;
	public UILabel						m_lbPoint_5;
	
	//- Story GUI
	[Header("Story GUI")]
	public GameObject					m_objStoryGUI;
	public GameObject					m_objNarration;
	public GameObject                   m_objGirlTalk;
	public GameObject					m_objPlayerTalk;
	public GameObject					m_objPlayerThink;
	public UILabel						m_lbNarration;
	public UILabel                      m_lbGirlTalk;
	public UILabel						m_lbPlayerTalk;
	public UILabel						m_lbPlayerThink;
	
	//- ENUM -------------------------------
	enum STORY_MODE {		SELECT,		STORY_1,		STORY_2,		STORY_3,		STORY_4,		STORY_5,	};
	
	//- Story Play Info
	private STORY_MODE                  m_nStoryMode;
	/// <summary>
	/// Index of the next line to show in the current story's word list. Each Progress call shows
	/// that line and then increments it, and only Initialize and Req_Activate_GUI reset it to 0.
	/// </summary>
	private int							m_nProgress;

	//- Initialize -------------------------
	public void Initialize() {
		
		m_nStoryMode = STORY_MODE.SELECT;
		m_nProgress = 0;
		
		// The five point labels get fixed values here, and Req_Activate_GUI and Init_Version only
		// show or hide them.
		m_lbPoint_1.text = 1000.ToString();
		m_lbPoint_2.text = 1500.ToString();
		m_lbPoint_3.text = 2500.ToString();
		m_lbPoint_4.text = 3500.ToString();
		m_lbPoint_5.text = 5500.ToString();
		
		m_objSelectMenu.SetActive( false );
		m_objStoryGUI.SetActive( false );
    }
	
	//- Init version according to version
	private void Init_Version() {
		
		// Runs after the unlock checks in Req_Activate_GUI and overrides them. On the non-pro
		// path, girls 3 to 5 stay disabled and their markers hidden whatever m_nStoryClearNum
		// says, while the pro path only hides the three purchase objects.
		if(DataManager.m_ISPRO == true){	
			m_objPurchase_1.SetActive(false);
			m_objPurchase_2.SetActive(false);
			m_objPurchase_3.SetActive(false);
			
		} else {
			m_btnGirl_3.isEnabled = false;
			m_btnGirl_4.isEnabled = false;
			m_btnGirl_5.isEnabled = false;
			
			m_objPresent_3.SetActive(false);
			m_objPresent_4.SetActive(false);
			m_objPresent_5.SetActive(false);
			
			m_lbPoint_3.gameObject.SetActive(false);
			m_lbPoint_4.gameObject.SetActive(false);
			m_lbPoint_5.gameObject.SetActive(false);
			
		}
	}
	
	void Update() {
		if( this.gameObject.active == false )        return;
		// Nothing advances while the panel is inactive or the menu is showing.
		if( m_nStoryMode == STORY_MODE.SELECT )      return;
		
		// Each left click shows one more line of the current story. Once the list is used up, the
		// same click starts the game through Start_StoryGame.
		if( Input.GetMouseButtonDown(0) ) {
			
			switch( m_nStoryMode ) {
			case STORY_MODE.STORY_1:    Progress_Story_1();        break;
			case STORY_MODE.STORY_2:    Progress_Story_2();        break;
			case STORY_MODE.STORY_3:    Progress_Story_3();        break;
			case STORY_MODE.STORY_4:    Progress_Story_4();        break;
			case STORY_MODE.STORY_5:    Progress_Story_5();        break;
			}
			
			m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );
		}
	}

	//- Request Activate GUI
	public void Req_Activate_GUI() {
		m_nStoryMode = STORY_MODE.SELECT;
		DataManager.m_nGameState = DataManager.GAME_STATE.STORY;
		
		m_nProgress = 0;
		DataManager.m_nStoryNum = 0;
		
		m_objSelectMenu.SetActive( true );
		m_objStoryGUI.SetActive( false );

		// All buttons are locked and all present markers and point labels shown first, then the
		// checks below unlock by clear count.
		m_btnGirl_1.isEnabled = false;
		m_btnGirl_2.isEnabled = false;
		m_btnGirl_3.isEnabled = false;
		m_btnGirl_4.isEnabled = false;
		m_btnGirl_5.isEnabled = false;
		
		m_objPresent_1.SetActive( true );
		m_objPresent_2.SetActive( true );
		m_objPresent_3.SetActive( true );
		m_objPresent_4.SetActive( true );
		m_objPresent_5.SetActive( true );
		
		m_lbPoint_1.gameObject.SetActive( true );
		m_lbPoint_2.gameObject.SetActive( true );
		m_lbPoint_3.gameObject.SetActive( true );
		m_lbPoint_4.gameObject.SetActive( true );
		m_lbPoint_5.gameObject.SetActive( true );
		
		
		// Each cleared story k hides present k and point label k and enables girl k+1. For
		// example, with m_nStoryClearNum at 2, girls 1 to 3 are enabled, presents 1 and 2 are
		// hidden and 3 to 5 still show. A negative value leaves all five disabled.
		if( DataManager.m_nStoryClearNum >= 0 ) {   m_btnGirl_1.isEnabled = true;          }
		if( DataManager.m_nStoryClearNum >= 1 ) {
			m_objPresent_1.SetActive( false );
			m_lbPoint_1.gameObject.SetActive( false );
			m_btnGirl_2.isEnabled = true;
		}
		if( DataManager.m_nStoryClearNum >= 2 ) {
			m_objPresent_2.SetActive( false );
			m_lbPoint_2.gameObject.SetActive( false );
			m_btnGirl_3.isEnabled = true;
		} 
		if( DataManager.m_nStoryClearNum >= 3 ) {
			m_objPresent_3.SetActive( false );
			m_lbPoint_3.gameObject.SetActive( false );
			m_btnGirl_4.isEnabled = true;
		}
		if( DataManager.m_nStoryClearNum >= 4 ) {
			m_objPresent_4.SetActive( false );
			m_lbPoint_4.gameObject.SetActive( false );
			m_btnGirl_5.isEnabled = true;
		}
		if( DataManager.m_nStoryClearNum >= 5 ) {
			m_objPresent_5.SetActive( false );
			m_lbPoint_5.gameObject.SetActive( false );
		}
		
		// Must come after the unlock checks, since on the non-pro path it disables buttons 3 to 5
		// again.
		Init_Version();
		
		this.gameObject.SetActive( true );
	}

	public void Evt_Btn_Main() {
		this.gameObject.SetActive( false );
		m_REQUEST.Request( REQUEST.MAIN_REQUEST.MAIN_START, REQUEST.SUB_REQUEST.NONE );
		
		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );
	} // Evt_Btn_Main

	//- Request Skip
	public void Evt_Btn_Skip() {
		// Goes straight to the game start whatever m_nProgress is. From the menu, m_nStoryNum is
		// still 0, so Start_StoryGame then requests background 0.
		Start_StoryGame();
		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );
	}
	
	//- Event Select Girl
	public void Evt_Select_Girl_Btn_1() {
		m_nStoryMode = STORY_MODE.STORY_1;
		DataManager.m_nStoryNum = 1;

		
		m_objStoryGUI.SetActive( true );
		m_objSelectMenu.SetActive( false );

		m_cCharacterCtrl.transform.position = new Vector3( 1.0f, 0, 0 );
		
		m_cCharacterCtrl.Req_Load_CharacterInfo_From_Story( StoryData_1.m_Story_Chrarcter );
		
		m_cGameManager.Req_Change_Background_In_Strory( 1 );
		
		Progress_Story_1();
		
		m_cSoundManager.Req_Start_Music_Story();
		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );
	}
	
	public void Evt_Select_Girl_Btn_2() {
		m_nStoryMode = STORY_MODE.STORY_2;
		DataManager.m_nStoryNum = 2;
		
		m_objStoryGUI.SetActive( true );
		m_objSelectMenu.SetActive( false );
		
		m_cCharacterCtrl.transform.position = new Vector3( 1.0f, 0, 0 );
		
		m_cCharacterCtrl.Req_Load_CharacterInfo_From_Story( StoryData_2.m_Story_Chrarcter );
		
		m_cGameManager.Req_Change_Background_In_Strory( 3 );
		
		Progress_Story_2();
		
		m_cSoundManager.Req_Start_Music_Story();
		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );
	}
	
	public void Evt_Select_Girl_Btn_3() {
		m_nStoryMode = STORY_MODE.STORY_3;
		DataManager.m_nStoryNum = 3;
		
		m_objStoryGUI.SetActive( true );
		m_objSelectMenu.SetActive( false );
		
		m_cCharacterCtrl.transform.position = new Vector3( 1.0f, 0, 0 );

		m_cCharacterCtrl.Req_Load_CharacterInfo_From_Story( StoryData_3.m_Story_Chrarcter );
		
		m_cGameManager.Req_Change_Background_In_Strory( 5 );
		
		Progress_Story_3();
		
		m_cSoundManager.Req_Start_Music_Story();
		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );
	}
	
	public void Evt_Select_Girl_Btn_4() {
		m_nStoryMode = STORY_MODE.STORY_4;
		DataManager.m_nStoryNum = 4;
		
		m_objStoryGUI.SetActive( true );
		m_objSelectMenu.SetActive( false );
		
		m_cCharacterCtrl.transform.position = new Vector3( 1.0f, 0, 0 );
		
		m_cCharacterCtrl.Req_Load_CharacterInfo_From_Story( StoryData_4.m_Story_Chrarcter );
		
		m_cGameManager.Req_Change_Background_In_Strory( 7 );
		
		Progress_Story_4();
		
		m_cSoundManager.Req_Start_Music_Story();
		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );
	}
	
	public void Evt_Select_Girl_Btn_5() {
		m_nStoryMode = STORY_MODE.STORY_5;
		DataManager.m_nStoryNum = 5;
		
		m_objStoryGUI.SetActive( true );
		m_objSelectMenu.SetActive( false );
		
		m_cCharacterCtrl.transform.position = new Vector3( 1.0f, 0, 0 );
		
		m_cCharacterCtrl.Req_Load_CharacterInfo_From_Story( StoryData_5.m_Story_Chrarcter );
		
		m_cGameManager.Req_Change_Background_In_Strory( 9 );
		
		Progress_Story_5();
		
		m_cSoundManager.Req_Start_Music_Story();
		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );
    }

	//- Event Link Pro App
	public void Evt_Btn_ProLink() {
		m_cInAppManager.Req_Link_Pro();
		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );
	}

	
	//- Story 1
	private void Progress_Story_1() {
		
		// When every line has been shown, the call starts the game instead of showing text.
		// m_nProgress is not incremented here.
		if( m_nProgress >= StoryData_1.m_lstStory_Word.Count ) {
			Start_StoryGame();
			return;
		}

		if( m_nProgress == 1 || m_nProgress == 8 ) {
			m_cCharacterCtrl.gameObject.SetActive( true );

		} else if( m_nProgress == 7 ) {
			m_cCharacterCtrl.gameObject.SetActive( false );
			m_cGameManager.Req_Change_Background_In_Strory( 2 );
		}
		
		// Faces change only at these fixed indices and are read from m_lstStoryFace by position,
		// so StoryData_1 needs at least six faces. These indices must stay matched to the word
		// list if lines are added or removed. Other lines keep the previous face.
		if( m_nProgress == 0  ||  m_nProgress == 4  || m_nProgress == 6 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_1.m_lstStoryFace[ 0 ] );
			
		} else if( m_nProgress == 3 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_1.m_lstStoryFace[ 1 ] );
			
		} else if( m_nProgress == 5 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_1.m_lstStoryFace[ 2 ] );
			
		} else if( m_nProgress == 8 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_1.m_lstStoryFace[ 3 ] );
			
		} else if( m_nProgress == 10 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_1.m_lstStoryFace[ 4 ] );
			
		} else if( m_nProgress == 13 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_1.m_lstStoryFace[ 5 ] );
		} // Change Face Expression
		
		// The line is shown before the increment, so afterwards m_nProgress points at the line the
		// next click shows.
		Active_Word( StoryData_1.m_lstStory_Word[ m_nProgress ] );
		m_nProgress++;
	}

	//- Story 2
	private void Progress_Story_2() {
		
		if( m_nProgress >= StoryData_2.m_lstStory_Word.Count ) {
			Start_StoryGame();
			return;
		}

		if( m_nProgress == 1 || m_nProgress == 7 ) {
			m_cCharacterCtrl.gameObject.SetActive( true );
			
		} else if( m_nProgress == 4 ) {
			m_cCharacterCtrl.gameObject.SetActive( false );

		} else if( m_nProgress == 6 ) {
			m_cGameManager.Req_Change_Background_In_Strory( 4 );
		}
		
		// Five faces are read here, so StoryData_2.m_lstStoryFace needs at least five entries.
		if( m_nProgress == 0 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_2.m_lstStoryFace[ 0 ] );
			
		} else if( m_nProgress == 3 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_2.m_lstStoryFace[ 1 ] );

		} else if( m_nProgress == 7 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_2.m_lstStoryFace[ 2 ] );

		} else if( m_nProgress == 9 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_2.m_lstStoryFace[ 3 ] );

		} else if( m_nProgress == 11 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_2.m_lstStoryFace[ 4 ] );
		} // Change Face Expression
		
		Active_Word( StoryData_2.m_lstStory_Word[ m_nProgress ] );
		m_nProgress++;
	}
	
	
	//- Story 3
	private void Progress_Story_3() {
		
		if( m_nProgress >= StoryData_3.m_lstStory_Word.Count ) {
			Start_StoryGame();
			return;
		}

		if( m_nProgress == 1 || 
		    m_nProgress == 6 ) {
			m_cCharacterCtrl.gameObject.SetActive( true );
			
		} else if( m_nProgress == 5 ) {
			m_cCharacterCtrl.gameObject.SetActive( false );
			m_cGameManager.Req_Change_Background_In_Strory( 6 );
			
		}
		
		if( m_nProgress == 0  ||  m_nProgress == 4  ||  m_nProgress == 6  || m_nProgress == 11 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_3.m_lstStoryFace[ 0 ] );
			
		} else if( m_nProgress == 3 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_3.m_lstStoryFace[ 1 ] );
			
		} else if( m_nProgress == 8 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_3.m_lstStoryFace[ 2 ] );
			
		} else if( m_nProgress == 10 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_3.m_lstStoryFace[ 3 ] );
			
		} else if( m_nProgress == 13 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_3.m_lstStoryFace[ 4 ] );
		} // Change Face Expression

		Active_Word( StoryData_3.m_lstStory_Word[ m_nProgress ] );
		m_nProgress++;
	}

	
	//- Story 4
	private void Progress_Story_4() {
		
		if( m_nProgress >= StoryData_4.m_lstStory_Word.Count ) {
			Start_StoryGame();
			return;
		}

		if( m_nProgress == 2 ) {
			m_cCharacterCtrl.gameObject.SetActive( true );
			
		} else if( m_nProgress == 4 ) {
			m_cGameManager.Req_Change_Background_In_Strory( 8 );
		}
		
		if( m_nProgress == 2 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_4.m_lstStoryFace[ 0 ] );
			
		} else if( m_nProgress == 5 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_4.m_lstStoryFace[ 1 ] );
			
		} else if( m_nProgress == 7 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_4.m_lstStoryFace[ 2 ] );
			
		} else if( m_nProgress == 9 || m_nProgress == 13 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_4.m_lstStoryFace[ 3 ] );
			
		} else if( m_nProgress == 11 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_4.m_lstStoryFace[ 4 ] );
		} // Change Face Expression
		
		Active_Word( StoryData_4.m_lstStory_Word[ m_nProgress ] );
		m_nProgress++;
	}

	
	
	//- Story 5
	private void Progress_Story_5() {
		
		if( m_nProgress >= StoryData_5.m_lstStory_Word.Count ) {
			Start_StoryGame();
			return;
		}

		if( m_nProgress == 1 || 
		    m_nProgress == 20 ) {
			
			m_cCharacterCtrl.gameObject.SetActive( true );
			
		} else if( m_nProgress == 18 ) {
			m_cCharacterCtrl.gameObject.SetActive( false );
			m_cGameManager.Req_Change_Background_In_Strory( 10 );
		}
		
		// Story 5 reads eight faces, indices 0 to 7, and several are reused at more than one line.
		if( m_nProgress == 1  ||  m_nProgress == 19 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_5.m_lstStoryFace[ 0 ] );
			
		} else if( m_nProgress == 3  ||  m_nProgress == 14  || m_nProgress == 22 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_5.m_lstStoryFace[ 1 ] );
			
		} else if( m_nProgress == 4  ||  m_nProgress == 15  || m_nProgress == 23 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_5.m_lstStoryFace[ 2 ] );
			
		} else if( m_nProgress == 6 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_5.m_lstStoryFace[ 3 ] );
			
		} else if( m_nProgress == 7 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_5.m_lstStoryFace[ 4 ] );
			 
		} else if( m_nProgress == 9  ||  m_nProgress == 13 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_5.m_lstStoryFace[ 5 ] );
			
		} else if( m_nProgress == 11 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_5.m_lstStoryFace[ 6 ] );
		
		} else if( m_nProgress == 16 ) {
			m_cCharacterCtrl.Req_Change_Face_In_Story( StoryData_5.m_lstStoryFace[ 7 ] );
		} // Change Face Expression

		Active_Word( StoryData_5.m_lstStory_Word[ m_nProgress ] );
		m_nProgress++;
	}

	//- Active Story Word
	private void Active_Word( DataManager.Word_Info WordInfo ) {
	
		// All four bubbles are hidden first so only the one matching the line's kind is visible. A
		// kind outside these four leaves none shown.
		m_objNarration.SetActive( false );
		m_objGirlTalk.SetActive( false );
		m_objPlayerTalk.SetActive( false);
		m_objPlayerThink.SetActive( false );

		switch( WordInfo.m_nWordKind ) {
		case DataManager.WORD_KIND.NARRATION:
			m_lbNarration.text = WordInfo.m_strWord;
			m_objNarration.SetActive( true );			
			break;
			
		case DataManager.WORD_KIND.GIRL_TALK:
			m_lbGirlTalk.text = WordInfo.m_strWord;
			m_objGirlTalk.SetActive( true );
			break;
			
		case DataManager.WORD_KIND.PLAYER_TALK:
			m_lbPlayerTalk.text = WordInfo.m_strWord;
			m_objPlayerTalk.SetActive( true );			
			break;
			
		case DataManager.WORD_KIND.PLAYER_THINK:
			m_lbPlayerThink.text = WordInfo.m_strWord;
			m_objPlayerThink.SetActive( true );			
			break;
			
		}

	} // Active_Word
	
	
	//- Start Story Game
	private void Start_StoryGame() {

		m_cGameManager.Req_Change_Background_In_Strory( DataManager.m_nStoryNum * 2 );
		// The character is shown and centered for play even if the last story line had it hidden.
		m_cCharacterCtrl.gameObject.SetActive( true );
		m_cGameManager.Req_Move_Character_Center();
		
		m_cCharacterCtrl.Req_Disable_StoryFace();
		
		// Returning to SELECT stops Update from calling a Progress method, and the panel is hidden
		// before the play request.
		m_nStoryMode = STORY_MODE.SELECT;
		this.gameObject.SetActive( false);
		
		// STORY_GAME is the same sub-request kind that HelpGUI_Ctrl.Req_ActivateGUI handles by
		// clearing the story help flag and opening page 1.
		m_REQUEST.Request( REQUEST.MAIN_REQUEST.PLAY_GAME, REQUEST.SUB_REQUEST.STORY_GAME );
	} // Start_StoryGame()
	
		
} // end STORY_GUI Class
