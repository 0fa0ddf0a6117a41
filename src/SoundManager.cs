/*
 * Plays background music and one-shot sounds, gated by DataManager flags: m_bMusicON for music and
 * m_bSoundON for GUI, effect and girl sounds. Only one music source plays at a time, because each
 * starter that plays a track calls Req_Stop_Music first. Sound requests map an enum value to a
 * clip and a volume scale on one AudioSource per group, so sounds within a group can overlap.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour 
{
	public enum EFFECT_SOUND
	{
		HAND,
		ELECTRO,
		BAT,
		MISSILE,
		MISSILE_LOUD,
		BOOM_TINY,
		BOOM_SMALL,
		BOOM_BIG,
		BLOOD,
		EGO,
		POINT
	}

	public enum GIRL_SOUND
	{
		HEAD,
		BODY,
		BREAST,
		HIP,
		LEG,
		BITTEN
	}

	public enum GUI_SOUND
	{
		BTN_CLICK,
		PURCHASE,
		SAVE_LOAD,
		APPLY,
		RELEASE,
		FLASH,
		CURE,
		SPRAY
	}

	[Header("MUSIC")]
	public AudioSource				m_AudMain						= null;
	public AudioSource				m_AudStageClear					= null;
	public AudioSource				m_AudGameOver					= null;
	/// <summary>
	/// Game tracks; Req_Start_Music_Game only ever picks index 0, 1 or 2, so at least three are
	/// needed.
	/// </summary>
	public AudioSource[]			m_AudGame						= null;
	/// <summary>
	/// Story tracks, indexed by story number minus one, so story 1 uses element 0.
	/// </summary>
	public AudioSource[]			m_AudStory						= null;

	[Header("GUI SOUND")]
	public AudioSource				m_AudGUI						= null;
	public AudioClip				m_clipBtn_Click					= null;
	public AudioClip				m_clipPurchase_Click			= null;
	public AudioClip				m_clipSaveLoad_Click			= null;
	public AudioClip				m_clipApply_Click				= null;
	public AudioClip				m_clipRelease_Click				= null;
	public AudioClip				m_clipCure_Click				= null;
	public AudioClip				m_clipFlash_Click				= null;
	public AudioClip				m_clipSpray_Click				= null;

	[Header("EFFECT SOUND")]
	public AudioSource				m_AudEffect						= null;
	public AudioClip				m_clipHand_Effect				= null;
	public AudioClip				m_clipBat_Effect				= null;
	public AudioClip				m_clipElectro_Effect			= null;
	public AudioClip				m_clipBlood_Effect				= null;
	public AudioClip				m_clipPoint_Effect				= null;
	public AudioClip				m_clipEgo_Effect				= null;
	public AudioClip				m_clipBoom_Small_Effect			= null;
	public AudioClip				m_clipBoom_Big_Effect			= null;
	public AudioClip				m_clipMissile_Effect			= null;
	public AudioClip				m_clipMissileLoud_Effect		= null;

	[Header("GIRL SOUND")]
	public AudioSource				m_AudGirl						= null;
	public AudioClip				m_clipHead_Girl					= null;
	public AudioClip				m_clipBody_Gril					= null;
	public AudioClip				m_clipBreast_Gril				= null;
	public AudioClip				m_clipHip_Gril					= null;
	public AudioClip				m_clipLeg_Gril					= null;
	public AudioSource[]			m_AudBitten						= null;

	public void Initialize()
	{
	}

	//*****************************************************Request*********************************************************//
	public void Req_Start_Music_Main()
	{
		if( DataManager.m_bMusicON == false )
		{
			return;
		}

		// Unlike the other starters, this leaves the main theme running if it is already playing,
		// so it doesn't restart.
		if( m_AudMain.isPlaying == false )
		{
			Req_Stop_Music();
			m_AudMain.Play();
		}
	}

	public void Req_Start_Music_Game()
	{
		if( DataManager.m_bMusicON == false )
		{
			return;
		}

		Req_Stop_Music();
		// Random.Range with ints excludes the maximum, so this picks 0, 1 or 2 however many tracks
		// are assigned.
		int		nChoose				= Random.Range( 0, 3 );
		m_AudGame[nChoose].Play();
	}

	public void Req_Start_Music_Story()
	{
		if( DataManager.m_bMusicON == false )
		{
			return;
		}

		Req_Stop_Music();
		// m_nStoryNum must be between 1 and the number of story tracks.
		m_AudStory[DataManager.m_nStoryNum-1].Play();
	}

	public void Req_Start_StageClear()
	{
		if( DataManager.m_bMusicON == false )
		{
			return;
		}

		Req_Stop_Music();
		m_AudStageClear.Play();
	}

	public void Req_Start_GameOver()
	{
		if( DataManager.m_bMusicON == false )
		{
			return;
		}

		Req_Stop_Music();
		m_AudGameOver.Play();
	}

	/// <summary>
	/// Not gated by m_bMusicON; stops every music source, including each game and story track.
	/// </summary>
	public void Req_Stop_Music()
	{
		m_AudMain.Stop();
		m_AudStageClear.Stop();
		m_AudGameOver.Stop();

		for( int nCnt = 0; nCnt < m_AudGame.Length; nCnt++ )
		{
			m_AudGame[nCnt].Stop();
		}

		for( int nCnt = 0; nCnt < m_AudStory.Length; nCnt++ )
		{
			m_AudStory[nCnt].Stop();
		}
	}

	public void Req_Play_Sound( GUI_SOUND Kind )
	{
		if( DataManager.m_bSoundON == false )
		{
			return;
		}

		// PlayOneShot's second argument scales the source volume: save/load and cure play at half,
		// flash at double, and kinds without a value at 1.
		switch( Kind )
		{
		case GUI_SOUND.BTN_CLICK:
			m_AudGUI.PlayOneShot( m_clipBtn_Click );
			break;
		case GUI_SOUND.PURCHASE:
			m_AudGUI.PlayOneShot( m_clipPurchase_Click );
			break;
		case GUI_SOUND.SAVE_LOAD:
			m_AudGUI.PlayOneShot( m_clipSaveLoad_Click, 0.5f );
			break;
		case GUI_SOUND.APPLY:
			m_AudGUI.PlayOneShot( m_clipApply_Click );
			break;
		case GUI_SOUND.RELEASE:
			m_AudGUI.PlayOneShot( m_clipRelease_Click );
			break;
		case GUI_SOUND.FLASH:
			m_AudGUI.PlayOneShot( m_clipFlash_Click, 2.0f );
			break;
		case GUI_SOUND.CURE:
			m_AudGUI.PlayOneShot( m_clipCure_Click, 0.5f );
			break;
		case GUI_SOUND.SPRAY:
			m_AudGUI.PlayOneShot( m_clipSpray_Click );
			break;
		}
	}

	public void Req_Play_EffectSound( EFFECT_SOUND Kind )
	{
		if( DataManager.m_bSoundON == false )
		{
			return;
		}

		switch( Kind )
		{
		case EFFECT_SOUND.HAND:
			m_AudEffect.PlayOneShot( m_clipHand_Effect, 0.8f );
			break;
		case EFFECT_SOUND.BAT:
			m_AudEffect.PlayOneShot( m_clipBat_Effect, 0.8f );
			break;
		case EFFECT_SOUND.ELECTRO:
			// Electro layers the hand hit with a quieter electric clip on the same source.
			m_AudEffect.PlayOneShot( m_clipHand_Effect, 0.8f );
			m_AudEffect.PlayOneShot( m_clipElectro_Effect, 0.2f );
			break;
		case EFFECT_SOUND.MISSILE:
			m_AudEffect.PlayOneShot( m_clipMissile_Effect, 0.3f );
			break;
		case EFFECT_SOUND.MISSILE_LOUD:
			m_AudEffect.PlayOneShot( m_clipMissileLoud_Effect );
			break;
		// BOOM_TINY and BOOM_SMALL share one clip and differ only in volume scale, 0.4 against
		// 1.0.
		case EFFECT_SOUND.BOOM_TINY:
			m_AudEffect.PlayOneShot( m_clipBoom_Small_Effect, 0.4f );
			break;
		case EFFECT_SOUND.BOOM_SMALL:
			m_AudEffect.PlayOneShot( m_clipBoom_Small_Effect, 1.0f );
			break;
		case EFFECT_SOUND.BOOM_BIG:
			m_AudEffect.PlayOneShot( m_clipBoom_Big_Effect, 0.7f );
			break;
		case EFFECT_SOUND.BLOOD:
			m_AudEffect.PlayOneShot( m_clipBlood_Effect, 0.8f );
			break;
		case EFFECT_SOUND.EGO:
			m_AudEffect.PlayOneShot( m_clipEgo_Effect, 1.5f );
			break;
		case EFFECT_SOUND.POINT:
			m_AudEffect.PlayOneShot( m_clipPoint_Effect, 0.4f );
			break;
		}
	}

	public void Req_Play_GirlSound( GIRL_SOUND Kind )
	{
		if( DataManager.m_bSoundON == false )
		{
			return;
		}

		switch( Kind )
		{
		case GIRL_SOUND.HEAD:
			m_AudGirl.PlayOneShot( m_clipHead_Girl, 1.2f );
			break;
		case GIRL_SOUND.BODY:
			m_AudGirl.PlayOneShot( m_clipBody_Gril, 1.7f );
			break;
		case GIRL_SOUND.BREAST:
			m_AudGirl.PlayOneShot( m_clipBreast_Gril );
			break;
		case GIRL_SOUND.HIP:
			m_AudGirl.PlayOneShot( m_clipHip_Gril );
			break;
		case GIRL_SOUND.LEG:
			m_AudGirl.PlayOneShot( m_clipLeg_Gril );
			break;
		case GIRL_SOUND.BITTEN:
			// Bitten uses its own pool of sources rather than a one-shot clip.
			Play_BittenSound();
			break;
		}
	}

	//***********************************************Other Function******************************************************//
	private void Play_BittenSound()
	{
		// A bitten sound starts only when no bitten source is playing, so bites never overlap. The
		// source to play is picked at random from the whole pool.
		bool	bPlay				= false;

		for( int nCnt = 0; nCnt < m_AudBitten.Length; nCnt++ )
		{
			if( m_AudBitten[nCnt].isPlaying == true )
			{
				bPlay					= true;
				break;
			}
		}

		if( bPlay == false )
		{
			int		nChoose				= Random.Range( 0, m_AudBitten.Length );
			m_AudBitten[nChoose].Play();
		}
	}
}
