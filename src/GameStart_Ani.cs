using UnityEngine;

/// <summary>
/// Fades the opening backdrop texture in or out and passes the end of the opening effect on to
/// GameGUI_Ctrl.
/// </summary>
public class GameStart_Ani : MonoBehaviour {    
    [Header( "Reference Class" )]
    public GameGUI_Ctrl m_cGameGUI_Ctrl;

    [Header( "Back Texture" )]
    public UITexture m_texBack;

    float m_fAlphaOffset;

    /// <summary>
    /// Each tick adds 0.033 every 0.0165 s, about 2 alpha per second, so the backdrop goes from 0
    /// to 1 in roughly 31 ticks, about half a second.
    /// </summary>
    public void Evt_ChangeAlpha_Up_Start( )         // Alpha 값을 증가시켜주는 Invoke를 주는 함수
    {
        Set_Alpha( 0.0f );
        m_fAlphaOffset = 0.033f;
        // Repeats until Evt_ChangeAlpha_Stop or Evt_End_StartEffect cancels it. Nothing here
        // limits the alpha value, so the stop has to come from outside.
        InvokeRepeating("Invoke_Back_Transparent", 0.0f, 0.0165f );
    }    
    public void Evt_ChangeAlpha_Stop( )                   // Alpha 값을 변경시켜주는 Invoke를 중단해주는 함수
    {
        // CancelInvoke by name stops every pending repeat of Invoke_Back_Transparent on this
        // component.
        CancelInvoke("Invoke_Back_Transparent");
    }
    public void Evt_ChangeAlpha_Down_Start( )             // Alpha 값을 감소시켜주는 Invoke를 주는 함수
    {
        Set_Alpha( 1.0f );
        m_fAlphaOffset = -0.033f;
        InvokeRepeating("Invoke_Back_Transparent", 0.0f, 0.0165f );
    }

    // 게임 초기 연출이 끝났음을 알려주는 이벤트 함수
    public void Evt_End_StartEffect( )
    {
        // Stops the fade before reporting the end, so the alpha stops changing once GameGUI_Ctrl
        // takes over.
        CancelInvoke("Invoke_Back_Transparent");

        m_cGameGUI_Ctrl. Evt_End_StartEffect( );
    }

    //==================================================================
    // < 함 수 > - Invoke함수로 호출되는 함수들
    //------------------------------------------------------------------
    void Set_Alpha( float a )
    {
        // Color is a struct, so the value must be copied out, changed, and assigned back. Setting
        // m_texBack.color.a directly does not compile.
        Color cl = m_texBack.color;
        cl.a = a;
        m_texBack.color = cl;
    }
    void Invoke_Back_Transparent( )
    {
        // Reads the current alpha each tick, so the fade continues from wherever the texture
        // currently is.
        float alpha = m_texBack.color.a;
        alpha += m_fAlphaOffset;
        Set_Alpha( alpha );
    }
}
