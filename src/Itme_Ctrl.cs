/*
 * Plays the visual and sound feedback for player actions by cloning inactive effect templates at a
 * position. It passes missile and spray items on to Mosquito_Generator, which does the targeting
 * and damage. Initialize must run first so the templates stay hidden and only their clones appear.
 * The screen flash is a timed alpha ramp run by two repeating invokes that hand off to each other
 * through the shared m_fAlpha.
 */
using UnityEngine;

// Class Itme_Ctrl -> 사용되는 시각효과 관련 따른 
public class Itme_Ctrl : MonoBehaviour
{
	[Header("Reference Class")]
	public SoundManager m_cSoundManager;
	public Mosquito_Generator m_cMosquitoGenerator;
	public GameGUI_Ctrl m_cGameGUICtrl;
	
	[Header("Effects")]
	public GameObject m_objHandEffect;
	public GameObject m_objBattEffect;
	public GameObject m_objElectroEffect;
	public GameObject m_objSprayEffect;
	public GameObject m_objHealthEffect;
	public GameObject m_objHealthEffect_2;
	public SpriteRenderer m_sprFlash;
	
	[Header("Missile")]
	public GameObject m_objTarget;
	public GameObject m_objMissileEffect;
	public GameObject m_objExplosionEffect;
	
	/// <summary>
	/// Current flash alpha, shared by both flash invokes and reset to 0 whenever a flash starts.
	/// </summary>
	float m_fAlpha;
	
	public void Initialize()
	{
		m_objHandEffect.SetActive(false);
		m_objBattEffect.SetActive(false);
		m_objElectroEffect.SetActive(false);
		m_objTarget.SetActive(false);
		m_objMissileEffect.SetActive(false);
		m_objExplosionEffect.SetActive(false);
		m_objSprayEffect.SetActive(false);
		m_objHealthEffect.SetActive(false);
		m_objHealthEffect_2.SetActive(false);
		m_sprFlash.gameObject.SetActive(false);
		
		m_fAlpha = 0;
	}
	
	/// <summary>
	/// Picks the effect and sound from the global attack kind; any other kind shows and plays
	/// nothing.
	/// </summary>
	public void Req_Activate_AttackEffect(Vector2 Pos)
	{
		switch(DataManager.m_nAttatcKind)
		{
		case DataManager.ATTACK_KIND.HAND :
			Create_Effect(m_objHandEffect, Pos);
			m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.HAND);
			break;
		case DataManager.ATTACK_KIND.BATT :
			Create_Effect(m_objBattEffect, Pos);
			m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.BAT);
			break;
		case DataManager.ATTACK_KIND.ELECTRO :
			Create_Effect(m_objElectroEffect, Pos);
			m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.ELECTRO);
			break;
		}
	}
	
	public bool Req_Activate_Missile()
	{
		return m_cMosquitoGenerator.Req_LockOn_Missile(m_objTarget, m_objMissileEffect, m_objExplosionEffect);
	}
	
	public void Req_Activate_Spray()
	{
		Create_Effect(m_objSprayEffect, new Vector2(0, 0));
		m_cMosquitoGenerator.Req_Attack_Spray();
	}
	
	public void Req_Activate_Flash()
	{
		// Cancelling both ramps first lets a new flash restart from transparent even while an
		// earlier one is still rising or fading.
		CancelInvoke("Invoke_Flash_On");
		CancelInvoke("Invoke_Flash_Off");
		m_fAlpha = 0;
		m_sprFlash.gameObject.SetActive(true);
		InvokeRepeating("Invoke_Flash_On", 0.0f, 0.033f);
	}
	
	public void Req_Activate_Heath()
	{
		Create_Effect(m_objHealthEffect, m_objHealthEffect.transform.position);
		Create_Effect(m_objHealthEffect_2, m_objHealthEffect_2.transform.position);
	}
	
	/// <summary>
	/// The clone keeps the template's parent and scale but is placed at Pos with z set to 0. The
	/// template needs an Auto_EffectDestroyer, or GetComponent returns null and the last line
	/// throws.
	/// </summary>
	void Create_Effect(GameObject objEffect, Vector2 Pos)
	{
		// effect 생성
		GameObject effect = Instantiate(objEffect);
		effect.SetActive(true);
		effect.transform.parent = objEffect.transform.parent;
		effect.transform.localScale = objEffect.transform.localScale;
		effect.transform.position = Pos;
		effect.GetComponent<Auto_EffectDestroyer>().Initialize();
	}
	
	void Invoke_Flash_On()
	{
		// At 0.4 per 0.033 s tick the alpha goes 0.4, 0.8, 1.2. The fade-out ramp then steps down
		// from 1.2 until it reaches 0 or below, so a flash lasts roughly six ticks.
		m_fAlpha += 0.4f;
		Color cNewColor = m_sprFlash.color;
		cNewColor.a = m_fAlpha;
		m_sprFlash.color = cNewColor;
		
		if(m_fAlpha >= 1.0f)
		{
			CancelInvoke("Invoke_Flash_On");
			InvokeRepeating("Invoke_Flash_Off", 0.0f, 0.033f);
		}
	}
	
	void Invoke_Flash_Off()
	{
		m_fAlpha -= 0.4f;
		Color cNewColor = m_sprFlash.color;
		cNewColor.a = m_fAlpha;
		m_sprFlash.color = cNewColor;
		
		if(m_fAlpha <= 0.0f)
		{
			m_sprFlash.gameObject.SetActive(false);
			CancelInvoke("Invoke_Flash_Off");
		}
	}
};
