/*
 * Spawns mosquito clones from five inactive template kinds on repeating timers and keeps one list
 * of live clones per kind. It turns player touches and item uses into damage on whatever is under
 * them. Story mode spawns only the kind chosen by DataManager.m_nStoryNum and drives two progress
 * bars: a 100-kill normal phase, then a 50-kill rush phase that ends in game clear. Custom mode
 * mixes kinds according to the player's points. Each mosquito reports its death through an
 * Evt_Killed_ handler, which removes it from its list. Initialize must run before either mode
 * starts.
 */
using UnityEngine;
using System.Collections.Generic;

// Class Mosquito_Generator -> 모기 생성 및 모기의 관리 메니져
public class Mosquito_Generator : MonoBehaviour {
	
	[Header("Reference Class")]
	public SoundManager m_cSoundManager;
	public GameGUI_Ctrl m_GameGUICtrl;
	
	[Header("Mosquito Kinds")]
	public Mosquito_Ctrl m_cMosquito_Normal;
	public Mosquito_Speed_Ctrl m_cMosquito_Speed;
	public Mosquito_Ego_Ctrl m_cMosquito_Ego;
	public Mosquito_Robot_Ctrl m_cMosquito_Robot;
	public Mosquito_Ship_Ctrl m_cMosquito_Ship;
	
	[Header("Mosquitos")]
	public GameObject m_objMosquitos;
	
	[Header("Attack_Range")]
	public GameObject m_objHandRange;
	public GameObject m_objElectroRange;
	
	[Header("GUI")]
	public UIProgressBar m_barNormal;
	public UIProgressBar m_barRush;
	
	/// <summary>
	/// Live clones per kind. An entry stays until its Evt_Killed_ handler removes it, and the spawn
	/// caps count these lists.
	/// </summary>
	List<Mosquito_Ctrl> m_lstMosquito_Normal;
	List<Mosquito_Speed_Ctrl> m_lstMosquito_Speed;
	List<Mosquito_Ego_Ctrl> m_lstMosquito_Ego;
	List<Mosquito_Robot_Ctrl> m_lstMosquito_Robot;
	List<Mosquito_Ship_Ctrl> m_lstMosquito_Ship;
		
	/// <summary>
	/// m_bStoryPlay gates progress bar updates, and m_bGameOver stops kills from scoring or playing
	/// sounds once the game has ended.
	/// </summary>
	bool m_bStoryPlay;
	bool m_bGameOver;
	
	// 게임 시 진행도 관련 변수
	int m_nKillCnt;
	int m_nTotalCnt;
	int m_nScreenMaxCnt;
	
	public void Initialize()
	{
		m_bStoryPlay = false;
		
		m_nKillCnt = 0;
		m_nTotalCnt = 0;
		m_nScreenMaxCnt = 0;
		
		m_barNormal.value = 0;
		m_barRush.value = 0;
		
		m_lstMosquito_Normal = new List<Mosquito_Ctrl>();
		m_lstMosquito_Speed = new List<Mosquito_Speed_Ctrl>();
		m_lstMosquito_Ego = new List<Mosquito_Ego_Ctrl>();
		m_lstMosquito_Robot = new List<Mosquito_Robot_Ctrl>();
		m_lstMosquito_Ship = new List<Mosquito_Ship_Ctrl>();
		
		// Templates stay inactive so only clones act. Instantiate copies that inactive state,
		// which the Create_ methods rely on.
		m_cMosquito_Normal.gameObject.SetActive(false);
		m_cMosquito_Speed.gameObject.SetActive(false);
		m_cMosquito_Ego.gameObject.SetActive(false);
		m_cMosquito_Robot.gameObject.SetActive(false);
		m_cMosquito_Ship.gameObject.SetActive(false);
		
		m_objElectroRange.SetActive(false);
		m_objHandRange.SetActive(false);
	}
	
	/// <summary>
	/// Resets progress only; the story counts are set again by Req_GenerateMosquito_StoryMode.
	/// </summary>
	public void Initialize_Replay()
	{
		m_nKillCnt = 0;
		m_barNormal.value = 0;
		m_barRush.value = 0;
	}
	
	public void Req_GenerateMosquito_StoryMode()
	{
		m_bGameOver = false;
		m_bStoryPlay = true;
		m_nTotalCnt = 100;
		m_nScreenMaxCnt = 5;
		// A spawn is tried every 0.3 s from now on, and Update_StageBar shows the bar at the
		// current kill count.
		InvokeRepeating("Invoke_Generate_Mosquito_Story_Play", 0.0f, 0.3f);
		
		Update_StageBar();
	}
	
	public void Req_GenerateMosquito_CustomMode()
	{
		m_bGameOver = false;
		m_bStoryPlay = false;
		InvokeRepeating("Invoke_Generate_Mosquito_Custom", 0.0f, 0.5f);
	}
	
	public void Req_GameOver()
	{
		// m_bGameOver is set before the kill loops so the resulting Evt_Killed_ calls remove
		// entries without scoring or sound.
		m_bGameOver = true;
		m_bStoryPlay = false;
		m_nTotalCnt = 0;
		m_nScreenMaxCnt = 0;
		CancelInvoke();
		
		// Each loop relies on Req_Kill removing element 0 from its list, as the Evt_Killed_
		// handlers do, in order to make progress.
		while(m_lstMosquito_Normal.Count > 0)
		{
			m_lstMosquito_Normal[0].Req_Kill();
		}
		while(m_lstMosquito_Speed.Count > 0)
		{
			m_lstMosquito_Speed[0].Req_Kill();
		}
		while(m_lstMosquito_Ego.Count > 0)
		{
			m_lstMosquito_Ego[0].Req_Kill();
		}
		while(m_lstMosquito_Robot.Count > 0)
		{
			m_lstMosquito_Robot[0].Req_Kill();
		}
		while(m_lstMosquito_Ship.Count > 0)
		{
			m_lstMosquito_Ship[0].Req_Kill();
		}
		
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Hand hits every collider in a circle for 1, and the bat hits only the raycast results for
	/// 20. The electric weapon hits a circle for 2 and stuns robots and ships. Any other attack
	/// kind hits nothing and returns false.
	/// </summary>
	public bool Req_Hit_Check(RaycastHit2D[] hit, Vector2 Pos)
	{
		bool bResult = false;
		
		switch(DataManager.m_nAttatcKind)
		{
		case DataManager.ATTACK_KIND.HAND :
			bResult = Check_Bound_Touch_Hand(Pos);
			break;
		case DataManager.ATTACK_KIND.BATT :
			bResult = Check_Hit_Touch(hit, 20);
			break;
		case DataManager.ATTACK_KIND.ELECTRO :
			bResult = Check_Bound_Touch_Elec(Pos);
			break;
		}
		
		return bResult;
	}
	
	/// <summary>
	/// Every live robot and ship gets the same target, missile and explosion objects. The result
	/// says whether any existed, and the sound plays once rather than once per target.
	/// </summary>
	public bool Req_LockOn_Missile(GameObject objTarget, GameObject objMissile, GameObject objExplosion)
	{
		bool bResult = false;
		
		for(int i=0;i<m_lstMosquito_Robot.Count;i++)
		{
			m_lstMosquito_Robot[i].Req_LockOn(objTarget, objMissile, objExplosion);
			bResult = true;
		}
		
		for(int i=0;i<m_lstMosquito_Ship.Count;i++)
		{
			m_lstMosquito_Ship[i].Req_LockOn(objTarget, objMissile, objExplosion);
			bResult = true;
		}
		
		if(bResult)
		{
			m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.MISSILE_LOUD);
		}
		
		return bResult;
	}
	
	/// <summary>
	/// Only normal, speed and ego mosquitoes take spray damage. Stepping i back when the call
	/// returns true assumes that entry was just removed from the list, so the next one now sits at
	/// slot i and is not skipped.
	/// </summary>
	public void Req_Attack_Spray()
	{
		for(int i=0;i<m_lstMosquito_Normal.Count;i++)
		{
			bool bResult = m_lstMosquito_Normal[i].Req_Spray_Damage();
			if(bResult)
			{
				i--;
			}
		}
		
		for(int i=0;i<m_lstMosquito_Speed.Count;i++)
		{
			bool bResult = m_lstMosquito_Speed[i].Req_Spray_Damage();
			if(bResult)
			{
				i--;
			}
		}
		
		for(int i=0;i<m_lstMosquito_Ego.Count;i++)
		{
			bool bResult = m_lstMosquito_Ego[i].Req_Spray_Damage();
			if(bResult)
			{
				i--;
			}
		}
	}
	
	// 모기 처치되는 이벤트 콜됨
	// 점수및 스테이지 진행도 상승
	public void Evt_Killed_Mousquito_Normal(Mosquito_Ctrl Mos)
	{
		if(!m_bGameOver)
		{
			m_nKillCnt++;
			Update_StageBar();
			
			m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.BLOOD);
			m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.POINT);
		}
		
		// Removal runs even after game over, which is what lets Req_GameOver drain the lists.
		m_lstMosquito_Normal.Remove(Mos);
	}
	
	// 모기 처치되는 이벤트 콜됨
	// 점수및 스테이지 진행도 상승
	public void Evt_Killed_Mousquito_Speed(Mosquito_Speed_Ctrl Mos)
	{
		if(!m_bGameOver)
		{
			m_nKillCnt++;
			Update_StageBar();
			
			m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.BLOOD);
			m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.POINT);
		}
		
		m_lstMosquito_Speed.Remove(Mos);
	}
	
	public void Evt_Killed_Mousquito_Ego(Mosquito_Ego_Ctrl Mos)
	{
		if(!m_bGameOver)
		{
			m_nKillCnt++;
			Update_StageBar();
			
			m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.BLOOD);
			m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.POINT);
		}
		
		m_lstMosquito_Ego.Remove(Mos);
	}
	
	// 모기 처치되는 이벤트 콜됨
	// 점수및 스테이지 진행도 상승
	public void Evt_Killed_Mousquito_Robot(Mosquito_Robot_Ctrl Mos)
	{
		if(!m_bGameOver)
		{
			m_nKillCnt++;
			Update_StageBar();
			
			// Robots and ships play explosion sounds instead of blood, but every kind still adds
			// one kill.
			m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.BOOM_SMALL);
			m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.POINT);
		}
		
		m_lstMosquito_Robot.Remove(Mos);
	}
	
	// 모기 처치되는 이벤트 콜됨
	// 점수및 스테이지 진행도 상승
	public void Evt_Killed_Mousquito_Ship(Mosquito_Ship_Ctrl Mos)
	{
		if(!m_bGameOver)
		{
			m_nKillCnt++;
			Update_StageBar();
			
			m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.BOOM_BIG);
			m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.POINT);
		}
		
		m_lstMosquito_Ship.Remove(Mos);
	}
	
	/// <summary>
	/// Each hit object is checked for every kind of component on its own, so an object carrying
	/// several takes damage through each. Missiles and harvesters take a hit without a damage
	/// amount. The result is true if any hit object had one of these components.
	/// </summary>
	bool Check_Hit_Touch(RaycastHit2D[] hit, int nDamage)
	{
		bool bResult = false;
		
		for(int i=0;i<hit.Length;i++)
		{
			Mosquito_Ctrl cMosquito = hit[i].transform.gameObject.GetComponent<Mosquito_Ctrl>();
			if(cMosquito != null)
			{
				cMosquito.Req_Hit_Damage(nDamage);
				bResult = true;
			}
			
			Mosquito_Speed_Ctrl cMosquito_Speed = hit[i].transform.gameObject.GetComponent<Mosquito_Speed_Ctrl>();
			if(cMosquito_Speed != null)
			{
				cMosquito_Speed.Req_Hit_Damage(nDamage);
				bResult = true;
			}
			
			Mosquito_Ego_Ctrl cMosquito_Ego = hit[i].transform.gameObject.GetComponent<Mosquito_Ego_Ctrl>();
			if(cMosquito_Ego != null)
			{
				cMosquito_Ego.Req_Hit_Damage(nDamage);
				bResult = true;
			}
			
			Mosquito_Robot_Ctrl cMosquito_Robot = hit[i].transform.gameObject.GetComponent<Mosquito_Robot_Ctrl>();
			if(cMosquito_Robot != null)
			{
				cMosquito_Robot.Req_Hit_Damage(nDamage);
				bResult = true;
			}
			
			Mosquito_Ship_Ctrl cMosquito_Ship = hit[i].transform.gameObject.GetComponent<Mosquito_Ship_Ctrl>();
			if(cMosquito_Ship != null)
			{
				cMosquito_Ship.Req_Hit_Damage(nDamage);
				bResult = true;
			}
			
			Missile_Ctrl cMissile = hit[i].transform.gameObject.GetComponent<Missile_Ctrl>();
			if(cMissile != null)
			{
				cMissile.Req_Hit_Damage();
				bResult = true;
			}
			
			Havestor_Ctrl cHavestor = hit[i].transform.gameObject.GetComponent<Havestor_Ctrl>();
			if(cHavestor != null)
			{
				cHavestor.Req_Hit_Damage();
				bResult = true;
			}
		}
		
		return bResult;
	}
	
	/// <summary>
	/// Does the same lookup as Check_Hit_Touch for overlapped colliders, and also stuns robots and
	/// ships when the current attack is electric.
	/// </summary>
	bool Check_ColliderArray(Collider2D[] ColArry, int nDamage)
	{
		bool bResult = false;
		
		for(int i=0;i<ColArry.Length;i++)
		{
			Mosquito_Ctrl cMosquito = ColArry[i].gameObject.GetComponent<Mosquito_Ctrl>();
			if(cMosquito != null)
			{
				cMosquito.Req_Hit_Damage(nDamage);
				bResult = true;
			}
			
			Mosquito_Speed_Ctrl cMosquito_Speed = ColArry[i].gameObject.GetComponent<Mosquito_Speed_Ctrl>();
			if(cMosquito_Speed != null)
			{
				cMosquito_Speed.Req_Hit_Damage(nDamage);
				bResult = true;
			}
			
			Mosquito_Ego_Ctrl cMosquito_Ego = ColArry[i].gameObject.GetComponent<Mosquito_Ego_Ctrl>();
			if(cMosquito_Ego != null)
			{
				cMosquito_Ego.Req_Hit_Damage(nDamage);
				bResult = true;
			}
			
			Mosquito_Robot_Ctrl cMosquito_Robot = ColArry[i].gameObject.GetComponent<Mosquito_Robot_Ctrl>();
			if(cMosquito_Robot != null)
			{
				cMosquito_Robot.Req_Hit_Damage(nDamage);
				bResult = true;
				
				if(DataManager.m_nAttatcKind == DataManager.ATTACK_KIND.ELECTRO)
				{
					cMosquito_Robot.Req_Hit_Stun();
				}
			}
			
			Mosquito_Ship_Ctrl cMosquito_Ship = ColArry[i].gameObject.GetComponent<Mosquito_Ship_Ctrl>();
			if(cMosquito_Ship != null)
			{
				cMosquito_Ship.Req_Hit_Damage(nDamage);
				bResult = true;
				
				if(DataManager.m_nAttatcKind == DataManager.ATTACK_KIND.ELECTRO)
				{
					cMosquito_Ship.Req_Hit_Stun();
				}
			}
			
			Missile_Ctrl cMissile = ColArry[i].gameObject.GetComponent<Missile_Ctrl>();
			if(cMissile != null)
			{
				cMissile.Req_Hit_Damage();
				bResult = true;
			}
			
			Havestor_Ctrl cHavestor = ColArry[i].gameObject.GetComponent<Havestor_Ctrl>();
			if(cHavestor != null)
			{
				cHavestor.Req_Hit_Damage();
				bResult = true;
			}
		}
		
		return bResult;
	}
	
	bool Check_Bound_Touch_Elec(Vector2 Pos)
	{
		bool bResult = false;
		
		// The world radius is the collider radius scaled by the range object's x scale only; for
		// example, radius 0.5 at scale 3 gives 1.5 units. The circle is centred on the touch
		// point.
		float fRadius = m_objElectroRange.GetComponent<CircleCollider2D>().radius * m_objElectroRange.transform.localScale.x;
		
		// 원 안에 포함된 콜라이더들 배열 받아옴
		Collider2D[] targets = Physics2D.OverlapCircleAll(Pos, fRadius);
		
		// 배열분류
		bResult = Check_ColliderArray(targets, 2);
		
		return bResult;
	}
	
	bool Check_Bound_Touch_Hand(Vector2 Pos)
	{
		bool bResult = false;
		
		float fRadius = m_objHandRange.GetComponent<CircleCollider2D>().radius * m_objHandRange.transform.localScale.x;
		
		// 원 안에 포함된 콜라이더들 배열 받아옴
		Collider2D[] targets = Physics2D.OverlapCircleAll(Pos, fRadius);
		
		// 배열분류
		bResult = Check_ColliderArray(targets, 1);
		
		return bResult;
	}
	
	/// <summary>
	/// Initialize runs while the clone is still inactive, before SetActive(true) starts its Unity
	/// callbacks. The clone is then parented under m_objMosquitos and tracked in its kind's list.
	/// </summary>
	void Create_Normal_Mosquito()
	{
		Mosquito_Ctrl cMosquito;
		cMosquito = Instantiate(m_cMosquito_Normal);
		cMosquito.transform.parent = m_objMosquitos.transform;
		cMosquito.Initialize();
		cMosquito.gameObject.SetActive(true);
		m_lstMosquito_Normal.Add(cMosquito);
	}
	
	void Create_Speed_Mosquito()
	{
		Mosquito_Speed_Ctrl cMosquito;
		cMosquito = Instantiate(m_cMosquito_Speed);
		cMosquito.transform.parent = m_objMosquitos.transform;
		cMosquito.Initialize();
		cMosquito.gameObject.SetActive(true);
		m_lstMosquito_Speed.Add(cMosquito);
	}
	
	void Create_Ego_Mosquito()
	{
		Mosquito_Ego_Ctrl cMosquito;
		cMosquito = Instantiate(m_cMosquito_Ego);
		cMosquito.transform.parent = m_objMosquitos.transform;
		cMosquito.Initialize();
		cMosquito.gameObject.SetActive(true);
		m_lstMosquito_Ego.Add(cMosquito);
	}
	
	void Create_Robot_Mosquito()
	{
		Mosquito_Robot_Ctrl cMosquito;
		cMosquito = Instantiate(m_cMosquito_Robot);
		cMosquito.transform.parent = m_objMosquitos.transform;
		cMosquito.Initialize();
		cMosquito.gameObject.SetActive(true);
		m_lstMosquito_Robot.Add(cMosquito);
	}
	
	void Create_Ship_Mosquito()
	{
		Mosquito_Ship_Ctrl cMosquito;
		cMosquito = Instantiate(m_cMosquito_Ship);
		cMosquito.transform.parent = m_objMosquitos.transform;
		cMosquito.Initialize();
		cMosquito.gameObject.SetActive(true);
		m_lstMosquito_Ship.Add(cMosquito);
	}
	
	// 스테이지 진행도 업데이트
	void Update_StageBar()
	{
		// Custom mode has no stage bars.
		if(!m_bStoryPlay)
		{
			return;
		}
		
		// A normal bar below 1 means the first phase: 37 kills shows 0.37, and the 100th kill
		// switches to the rush phase. Once the normal bar reaches 1 it stays there, so later calls
		// fill the rush bar instead.
		if(m_barNormal.value < 1.0f)
		{
			m_barNormal.value = (float)m_nKillCnt/100;
			
			if(m_barNormal.value >= 1.0f)
			{
				m_GameGUICtrl.Req_Activate_RushEffet();
				// The rush phase counts from 0 again, with a 50-kill spawn limit and up to 10 on
				// screen. The repeating spawn is restarted on a fresh 0.3 s schedule.
				m_nKillCnt = 0;
				m_nTotalCnt = 50;
				m_nScreenMaxCnt = 10;
				CancelInvoke("Invoke_Generate_Mosquito_Story_Play");
				InvokeRepeating("Invoke_Generate_Mosquito_Story_Play", 0.0f, 0.3f);
			}
		}
		else
		{
			// The rush bar is kills out of 50, so 25 shows 0.5, and at 50 the game is reported
			// cleared.
			m_barRush.value = (float)m_nKillCnt/50;
			
			if(m_barRush.value >= 1.0f)
			{
				m_GameGUICtrl.Req_GameClear();
			}
		}
	}
	
	// 스토리 진행에서 현재 필요한 장벌 생성
	void Invoke_Generate_Mosquito_Story_Play()
	{
		// Spawning stops once kills reach m_nTotalCnt. At most one clone is added per tick, and
		// only while that kind's list is below m_nScreenMaxCnt. Story numbers outside 1 to 5 spawn
		// nothing.
		if(m_nTotalCnt > m_nKillCnt)
		{	
			switch(DataManager.m_nStoryNum)
			{
			case 1 :
				if(m_lstMosquito_Normal.Count < m_nScreenMaxCnt)
					Create_Normal_Mosquito();
				break;
			case 2 :
				if(m_lstMosquito_Speed.Count < m_nScreenMaxCnt)
					Create_Speed_Mosquito();
				break;
			case 3 :
				if(m_lstMosquito_Ego.Count < m_nScreenMaxCnt)
					Create_Ego_Mosquito();
				break;
			case 4 :
				if(m_lstMosquito_Robot.Count < m_nScreenMaxCnt)
					Create_Robot_Mosquito();
				break;
			case 5 :
				if(m_lstMosquito_Ship.Count < m_nScreenMaxCnt)
					Create_Ship_Mosquito();
				break;
			}
		}
	}
	
	// 점수에 따라 증가되는 모기 생성
	void Invoke_Generate_Mosquito_Custom()
	{
		// Points are grouped by hundreds and wrap every thousand: 450 gives step 4 and 1230 gives
		// step 2, while zero or negative points give step 0.
		int nPointStep = 0;
		
		if(DataManager.m_nPointPlay <= 0)
		{
			nPointStep = 0;
		}
		else
		{
			nPointStep = (int)(DataManager.m_nPointPlay / 100);
			nPointStep %= 10;
		}
		
		int nScreenTotalCnt = m_lstMosquito_Normal.Count +
							  m_lstMosquito_Speed.Count +
							  m_lstMosquito_Ego.Count +
							  m_lstMosquito_Robot.Count +
							  m_lstMosquito_Ship.Count;
		int nMaxCnt = 0;

		// Steps 0 to 2 allow 10 live mosquitoes, and higher steps allow only 5.
		if(nPointStep < 3)
		{
			nMaxCnt = 10;
		}
		else
		{
			nMaxCnt = 5;
		}
		
		// The check is <=, so a spawn still happens when the count equals the cap, and the total
		// can reach cap plus one.
		if(nScreenTotalCnt <= nMaxCnt)
		{
			// Random.Range with int bounds excludes the upper one, so kinds 0 to step are
			// possible; step 2 allows normal, speed or ego. Kinds above 4, possible from step 5,
			// match no branch, so that tick spawns nothing.
			int nKind = Random.Range(0, nPointStep+1);
			if(nKind == 0)
			{
				Mosquito_Ctrl cMosquito;
				cMosquito = Instantiate(m_cMosquito_Normal);
				cMosquito.transform.parent = m_objMosquitos.transform;
				cMosquito.Initialize();
				cMosquito.gameObject.SetActive(true);
				m_lstMosquito_Normal.Add(cMosquito);
			}
			else if(nKind == 1)
			{
				Mosquito_Speed_Ctrl cMosquito;
				cMosquito = Instantiate(m_cMosquito_Speed);
				cMosquito.transform.parent = m_objMosquitos.transform;
				cMosquito.Initialize();
				cMosquito.gameObject.SetActive(true);
				m_lstMosquito_Speed.Add(cMosquito);
			}
			else if(nKind == 2)
			{
				Mosquito_Ego_Ctrl cMosquito;
				cMosquito = Instantiate(m_cMosquito_Ego);
				cMosquito.transform.parent = m_objMosquitos.transform;
				cMosquito.Initialize();
				cMosquito.gameObject.SetActive(true);
				m_lstMosquito_Ego.Add(cMosquito);
			}
			else if(nKind == 3)
			{
				Mosquito_Robot_Ctrl cMosquito;
				cMosquito = Instantiate(m_cMosquito_Robot);
				cMosquito.transform.parent = m_objMosquitos.transform;
				cMosquito.Initialize();
				cMosquito.gameObject.SetActive(true);
				m_lstMosquito_Robot.Add(cMosquito);
			}
			else if(nKind == 4)
			{
				Mosquito_Ship_Ctrl cMosquito;
				cMosquito = Instantiate(m_cMosquito_Ship);
				cMosquito.transform.parent = m_objMosquitos.transform;
				cMosquito.Initialize();
				cMosquito.gameObject.SetActive(true);
				m_lstMosquito_Ship.Add(cMosquito);
			}
		}
	}
}
