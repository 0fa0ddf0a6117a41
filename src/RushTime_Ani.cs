/*
 * Fades the rush background by stepping the texture's alpha on a repeating timer, and passes the
 * end of the rush effect on to GameGUI_Ctrl.
 */
using UnityEngine;

public class RushTime_Ani : MonoBehaviour 
{
	[Header("Reference Class")]
	public GameGUI_Ctrl		m_cGameGUI_Ctrl							= null;
	[Header("Back Texture")]
	public UITexture		m_texBack								= null;

	private float			m_fAlphaOffset							= 0.0f;
	//***************************************Event*************************************//
	public void Evt_ChangeAlpha_Up_Start()
	{
		Set_Alpha( 0.0f );
		// Each 0.0165 s tick adds 0.033, so alpha reaches about 1 after roughly 30 ticks, about
		// half a second. This class doesn't clamp alpha, so the fade keeps going until a stop or
		// end event cancels it.
		m_fAlphaOffset										= 0.033f;
		this.InvokeRepeating( "Invoke_Back_Transparent", 0.0f, 0.0165f );
	}

	public void Evt_ChangeAlpha_Stop()
	{
		this.CancelInvoke( "Invoke_Back_Transparent" );
	}

	public void Evt_ChangeAlpha_Down_Start()
	{
		// Starts at full and steps down to about zero in roughly 30 steps.
		Set_Alpha( 1.0f );
		m_fAlphaOffset										= -0.033f;
		this.InvokeRepeating( "Invoke_Back_Transparent", 0.0f, 0.0165f );
	}

	public void Evt_End_RushEffect()
	{
		this.CancelInvoke( "Invoke_Back_Transparent" );
		m_cGameGUI_Ctrl.Evt_End_RushEffect();
	}

	//***************************************Other Function*************************************//
	private void Set_Alpha( float a )
	{
		Color			Col					= m_texBack.color;
		Col.a										= a;
		m_texBack.color								= Col;
	}

	private void Invoke_Back_Transparent()
	{
		float			a					= m_texBack.color.a + m_fAlphaOffset;

		Set_Alpha( a );

	}
}
