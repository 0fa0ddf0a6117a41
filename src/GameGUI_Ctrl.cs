/*
 * Runs the in-game HUD: health and shame bars, point and score labels, attack and item buttons,
 * the start and rush effects, and the pause menu. Game values live in static DataManager fields,
 * and each handler changes them and then calls the refresh methods so the widgets match.
 * Req_ActivateGUI shows the HUD and stores the game mode. Evt_End_StartEffect later turns that
 * mode into a PLAY_GAME event, and Update_BestScore uses it to limit leaderboard work to custom
 * games. Losing or clearing saves game and item data through m_REQUEST, removes leftover point
 * effects, hides this object and raises GAME_OVER through m_EVENT.
 */
using UnityEngine;

public class GameGUI_Ctrl : MonoBehaviour 
{
	[Header("REQUEST/EVENT")]
	public REQUEST			m_REQUEST					= null;
	public EVENT			m_EVENT						= null;

	[Header("Reference Class")]
	public Mosquito_Generator		m_cMosquitoGenerator	= null;
	public SoundManager				m_cSoundManager			= null;
	public Itme_Ctrl				m_cItemCtrl				= null;
	public LBManager				m_cLBManager			= null;

	[Header("GUI Effects")]
	public Animator					m_aniStartEffect		= null;
	public Animator					m_aniRushEffect			= null;
	public GameObject				m_objPointEffect		= null;

	[Header("GUI")]
	public GameObject				m_objMainMenuGUI		= null;
	public UIProgressBar			m_barHealth				= null;
	public UIProgressBar			m_barShame				= null;
	public GameObject				m_objMosquitoHealth		= null;
	public GameObject				m_objStageBar			= null;

	public UIButton					m_btnHand				= null;
	public UIButton					m_btnElectro			= null;
	public UIButton					m_btnBatt				= null;

	public UIButton					m_btnMissile			= null;
	public UIButton					m_btnSpray				= null;
	public UIButton					m_btnFlash				= null;
	public UIButton					m_btnMedic				= null;

	[Header("Labels")]
	public UILabel					m_Lb_Point				= null;
	public UILabel					m_Lb_Score				= null;

	public UILabel					m_Lb_MissileCnt			= null;
	public UILabel					m_Lb_SprayCnt			= null;
	public UILabel					m_Lb_FlashCnt			= null;
	public UILabel					m_Lb_MedicCnt			= null;

	/// <summary>
	/// Mode of the current run, set by Req_ActivateGUI and read when the start effect ends and when
	/// the best score is checked.
	/// </summary>
	private REQUEST.SUB_REQUEST		m_GameMode;
	/// <summary>
	/// Highlight tint for the selected attack button, built once in Initialize.
	/// </summary>
	private Color					m_colSelected;

	//***************************************Initialize*************************************//
	public void Initialize()
	{
		// Resets the HUD to idle: the mode defaults to story, the bars mirror DataManager values
		// on a 0 to 1 scale, and the effects, stage bar, mosquito health widget and pause menu all
		// start hidden.
		m_GameMode			= REQUEST.SUB_REQUEST.STORY_GAME;
		m_colSelected		= DataManager.hexToColor("FF9F9FFF", false);
		//Labels
		m_Lb_Point.text		= "x" + DataManager.m_nPointTotal.ToString("n0");
		
		//GUI Effects
		m_barHealth.value	= DataManager.m_fHealth / 100.0f;
		m_barShame.value	= DataManager.m_fShame / 100.0f;
		m_objStageBar.SetActive( false );

		m_aniStartEffect.enabled			= false;
		m_aniStartEffect.gameObject.SetActive( false );

		m_aniRushEffect.enabled				= false;
		m_aniRushEffect.gameObject.SetActive( false );

		m_objPointEffect.SetActive( false );

		//GUI
		m_objMosquitoHealth.SetActive( false );
		m_objMainMenuGUI.SetActive( false );
	}

	//***************************************Request*************************************//
	public void Req_ActivateGUI( REQUEST.SUB_REQUEST subRequest )
	{
		// Story mode shows the stage bar and hides the score label, and custom mode does the
		// reverse. Any other value leaves both unchanged but is still stored as the mode.
		switch( subRequest )
		{
		case REQUEST.SUB_REQUEST.STORY_GAME:
			m_objStageBar.SetActive( true );
			m_Lb_Score.gameObject.SetActive( false );
			break;
		case REQUEST.SUB_REQUEST.CUSTOM_GAME:
			m_objStageBar.SetActive( false );
			m_Lb_Score.gameObject.SetActive( true );
			break;
		}

		// The mode must be stored before the start effect plays, because Evt_End_StartEffect reads
		// it to choose the PLAY_GAME sub event.
		m_GameMode											= subRequest;
		m_aniStartEffect.enabled							= true;
		m_aniStartEffect.gameObject.SetActive( true );

		m_objMainMenuGUI.SetActive( false );
		Req_UpdateGUI_Status();
		Req_UpdateGUI_Point();
		Update_ItemBtn_State();
		Update_ItemSelect_State();

		this.gameObject.SetActive( true );

		m_cSoundManager.Req_Start_Music_Game();
	}

	/// <summary>
	/// Ends a won run: saves game and item data, removes point effects and hides the HUD before
	/// raising GAME_OVER with GAME_CLEAR.
	/// </summary>
	public void Req_GameClear()
	{
		//저장되지 않은 화폐 저장
		m_REQUEST.Request( REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.GAME_DATA );
		m_REQUEST.Request( REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.ITEM_DATA );

		//Point 이펙트를 남겨져 있다면 다 없앤다
		Destroy_PointEffect();

		this.gameObject.SetActive( false );
		m_EVENT.Event( EVENT.MAIN_EVENT.GAME_OVER, EVENT.SUB_EVENT.GAME_CLEAR );
	}

	/// <summary>
	/// Checks for a loss, then refreshes the bars. Health is tested first, so if health is at most
	/// 0 and shame is at least 100 at the same time, only HEALTH_OVER is raised. Both loss branches
	/// update the best score, save, clear point effects, hide the HUD and raise GAME_OVER.
	/// </summary>
	public void Req_UpdateGUI_Status()
	{
		if( DataManager.m_fHealth <= 0.0f )
		{
			Update_BestScore();
			//저장되지 않은 화폐 저장
			m_REQUEST.Request( REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.GAME_DATA );
			m_REQUEST.Request( REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.ITEM_DATA );

			//Replay를 위해서 여기서 정지
			Destroy_PointEffect();
			this.gameObject.SetActive( false );
			m_EVENT.Event( EVENT.MAIN_EVENT.GAME_OVER, EVENT.SUB_EVENT.HEALTH_OVER );
		}
		else if( DataManager.m_fShame >= 100 )
		{
			Update_BestScore();
			//저장되지 않은 화폐 저장
			m_REQUEST.Request( REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.GAME_DATA );
			m_REQUEST.Request( REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.ITEM_DATA );

			//Replay를 위해서 여기서 정지
			Destroy_PointEffect();
			this.gameObject.SetActive( false );
			m_EVENT.Event( EVENT.MAIN_EVENT.GAME_OVER, EVENT.SUB_EVENT.SHAME_OVER );
		}

		// Bars take values from 0 to 1, so each value is divided by 100; shame 40 shows as 0.4.
		m_barHealth.value =  DataManager.m_fHealth / 100.0f;
		m_barShame.value = DataManager.m_fShame / 100.0f;
	}

	public void Req_UpdateGUI_Point()
	{
		m_Lb_Point.text = "x" + DataManager.m_nPointTotal.ToString("n0");
		// "n0" adds group separators and drops decimals. The score is the play points times 11, so
		// 25 points read "SCORE : 275".
		m_Lb_Score.text = "SCORE : " + (DataManager.m_nPointPlay*11).ToString("n0");
	}

	public void Req_Activate_RushEffet()
	{
		m_aniRushEffect.enabled				= true;
		m_aniRushEffect.gameObject.SetActive( true );
	}

	//***************************************Event*************************************//
	public void Evt_End_StartEffect()
	{
		// Hides the start effect, then raises PLAY_GAME for the stored mode. A mode other than
		// story or custom raises nothing.
		m_aniStartEffect.enabled			= false;
		m_aniStartEffect.gameObject.SetActive( false );

		switch( m_GameMode )
		{
		case REQUEST.SUB_REQUEST.STORY_GAME:
			m_EVENT.Event( EVENT.MAIN_EVENT.PLAY_GAME, EVENT.SUB_EVENT.STORY_GAME );
			break;
		case REQUEST.SUB_REQUEST.CUSTOM_GAME:
			m_EVENT.Event( EVENT.MAIN_EVENT.PLAY_GAME, EVENT.SUB_EVENT.CUSTOM_GAME );
			break;
		}
	}

	public void Evt_End_RushEffect()
	{
		m_aniRushEffect.enabled				= false;
		m_aniRushEffect.gameObject.SetActive( false );
	}

	/// <summary>
	/// Opens the pause menu. It hides the item buttons so they can't be pressed, freezes time with
	/// timeScale 0, sets the DataManager pause flag and stops the music. Evt_Btn_MainOK or
	/// Evt_Btn_MainExit undoes this.
	/// </summary>
	public void Evt_Btn_Main()
	{
		Enable_ItemBtn( false );

		Time.timeScale = 0.0f;
		DataManager.m_bPAUSE	= true;

		m_objMainMenuGUI.SetActive( true );

		m_cSoundManager.Req_Stop_Music();
		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );
	}

	/// <summary>
	/// Leaves for the main screen. It restores time and the buttons, resets run data in DataManager
	/// and the mosquito generator for a replay, hides the HUD and requests MAIN_START.
	/// </summary>
	public void Evt_Btn_MainOK()
	{
		Enable_ItemBtn( true );

		Time.timeScale = 1.0f;
		DataManager.m_bPAUSE	= false;

		m_objMainMenuGUI.SetActive( false );

		DataManager.Initialize_Replay();
		m_cMosquitoGenerator.Initialize_Replay();

		this.gameObject.SetActive( false );
		m_REQUEST.Request( REQUEST.MAIN_REQUEST.MAIN_START, REQUEST.SUB_REQUEST.NONE );

		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );
	}

	/// <summary>
	/// Resumes play. Req_Start_Music_Game picks a track at random, so it may differ from the one
	/// stopped on pause.
	/// </summary>
	public void Evt_Btn_MainExit()
	{
		Enable_ItemBtn( true );

		Time.timeScale = 1.0f;
		DataManager.m_bPAUSE	= false;

		m_objMainMenuGUI.SetActive( false );
		m_cSoundManager.Req_Start_Music_Game();

		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );
	}

	public void Evt_Item_Hand()
	{
		// The attack choice is shared through DataManager; each attack handler sets it and then
		// re-tints the three attack buttons.
		DataManager.m_nAttatcKind		= DataManager.ATTACK_KIND.HAND;
		Update_ItemSelect_State();
		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );
	}

	public void Evt_Item_Batt()
	{
		DataManager.m_nAttatcKind		= DataManager.ATTACK_KIND.BATT;
		Update_ItemSelect_State();
		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );
	}

	public void Evt_Item_Electro()
	{
		DataManager.m_nAttatcKind		= DataManager.ATTACK_KIND.ELECTRO;
		Update_ItemSelect_State();
		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );
	}

	public void Evt_Item_Missile()
	{
		// The missile count drops only when the item controller reports a launch; the click sound
		// plays either way.
		if( m_cItemCtrl.Req_Activate_Missile() == true )
		{
			DataManager.m_nMissileCnt--;
			Update_ItemBtn_State();
		}

		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.BTN_CLICK );
	}

	public void Evt_Item_Spray()
	{
		m_cItemCtrl.Req_Activate_Spray();
		DataManager.m_nSprayCnt--;
		Update_ItemBtn_State();

		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.SPRAY );
	}

	public void Evt_Item_Flash()
	{
		m_cItemCtrl.Req_Activate_Flash();
		DataManager.m_nFlashCnt--;
		// Flash empties shame completely, and the status refresh below redraws the shame bar as
		// empty.
		DataManager.m_fShame = 0.0f;
		Req_UpdateGUI_Status();
		Update_ItemBtn_State();

		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.FLASH );
	}

	public void Evt_Item_Health()
	{
		m_cItemCtrl.Req_Activate_Heath();
		DataManager.m_nMedicCnt--;
		// Health is capped at 100, the bar's full value.
		DataManager.m_fHealth += 50.0f;
		if( DataManager.m_fHealth > 100.0f )
		{
			DataManager.m_fHealth = 100.0f;
		}
		// For example, 70 health becomes 120, is capped to 100 and shows as a full bar.
		Req_UpdateGUI_Status();
		Update_ItemBtn_State();

		m_cSoundManager.Req_Play_Sound( SoundManager.GUI_SOUND.CURE );
	}

	//***************************************Other Function*************************************//
	private void Update_ItemBtn_State()
	{
		// Each button is enabled only while its count is above 0. Hand has no count and is never
		// disabled here, and only the four consumables have count labels.
		if( DataManager.m_nEletroCnt > 0 )
		{
			m_btnElectro.isEnabled							= true;
		}
		else
		{
			m_btnElectro.isEnabled							= false;
		}

		if( DataManager.m_nBattCnt > 0 )
		{
			m_btnBatt.isEnabled								= true;
		}
		else
		{
			m_btnBatt.isEnabled								= false;
		}

		if( DataManager.m_nMissileCnt > 0 )
		{
			m_btnMissile.isEnabled							= true;
		}
		else
		{
			m_btnMissile.isEnabled							= false;
		}

		if( DataManager.m_nSprayCnt > 0 )
		{
			m_btnSpray.isEnabled							= true;
		}
		else
		{
			m_btnSpray.isEnabled							= false;
		}

		if( DataManager.m_nFlashCnt > 0 )
		{
			m_btnFlash.isEnabled							= true;
		}
		else
		{
			m_btnFlash.isEnabled							= false;
		}

		if( DataManager.m_nMedicCnt > 0 )
		{
			m_btnMedic.isEnabled								= true;
		}
		else
		{
			m_btnMedic.isEnabled								= false;
		}

		m_Lb_MissileCnt.text								= DataManager.m_nMissileCnt.ToString();
		m_Lb_SprayCnt.text									= DataManager.m_nSprayCnt.ToString();
		m_Lb_FlashCnt.text									= DataManager.m_nFlashCnt.ToString();
		m_Lb_MedicCnt.text									= DataManager.m_nMedicCnt.ToString();
	}

	private void Update_ItemSelect_State()
	{
		// All three buttons return to white first so that only the current attack kind is tinted.
		// Any other attack kind leaves all three white.
		m_btnHand.defaultColor								= Color.white;
		m_btnElectro.defaultColor							= Color.white;
		m_btnBatt.defaultColor								= Color.white;

		switch( DataManager.m_nAttatcKind )
		{
		case DataManager.ATTACK_KIND.HAND:
			m_btnHand.defaultColor							= m_colSelected;
			break;

		case DataManager.ATTACK_KIND.ELECTRO:
			m_btnElectro.defaultColor						= m_colSelected;
			break;

		case DataManager.ATTACK_KIND.BATT:
			m_btnBatt.defaultColor							= m_colSelected;
			break;
		}
	}

	private void Destroy_PointEffect()
	{
		// Point effects sit as siblings of the m_objPointEffect template under its parent. Only
		// active children are destroyed, so the template, left inactive by Initialize, survives.
		// Destroy is deferred to the end of the frame, so child indices don't shift during the
		// loop.
		Transform		parentTrans						= m_objPointEffect.transform.parent;

		for( int nCnt = 0; nCnt < parentTrans.childCount; nCnt++ )
		{
			if( parentTrans.GetChild( nCnt ).gameObject.active == true )
			{
				Destroy( parentTrans.GetChild( nCnt ).gameObject);
			}
		}

		DataManager.Clear_Memory();
	}

	/// <summary>
	/// Shows or hides all seven attack and item buttons; the pause menu uses this to block input.
	/// </summary>
	public void Enable_ItemBtn( bool bEnable )
	{
		m_btnHand.gameObject.SetActive( bEnable );
		m_btnElectro.gameObject.SetActive( bEnable );
		m_btnBatt.gameObject.SetActive( bEnable );

		m_btnMissile.gameObject.SetActive( bEnable );
		m_btnSpray.gameObject.SetActive( bEnable );
		m_btnFlash.gameObject.SetActive( bEnable );
		m_btnMedic.gameObject.SetActive( bEnable );
	}

	//LB
	private void Update_BestScore()
	{
		// Only custom games touch the leaderboard. The stored best is first raised to the board's
		// value, then replaced by the play score if that is higher, and only that second case
		// updates the board. For example, with a board of 500, a stored best of 300 and 60 play
		// points (660), the best becomes 500, then 660, and 660 is sent. With 40 points (440), the
		// best stays 500 and nothing is sent.
		if( m_GameMode == REQUEST.SUB_REQUEST.CUSTOM_GAME )
		{
			ulong	nPlayScore			= DataManager.m_nPointPlay * 11;
			ulong	nBoardScore			= m_cLBManager.Req_Get_BestScore();

			if( nBoardScore > DataManager.m_nBestScore )
			{
				DataManager.m_nBestScore		= nBoardScore;
			}

			if( nPlayScore > DataManager.m_nBestScore )
			{
				DataManager.m_nBestScore		= nPlayScore;
				m_cLBManager.Req_Update_BestScore( DataManager.m_nBestScore ); 
			}
		}
	}
}
