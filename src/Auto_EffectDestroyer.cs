using UnityEngine;

public class Auto_EffectDestroyer : MonoBehaviour
{
    private ParticleSystem m_Ps;

    //----------------------------------------------------------
    //Effect를 파괴하기까지 지속시간을 계산하는 함수
    //----------------------------------------------------------
    public void Initialize()
    {
        m_Ps = gameObject.GetComponent<ParticleSystem>();
        if (m_Ps != null)
        {
            // Lifetime covers the emission duration plus how long the last particle lives, e.g. 1
            // s + 0.5 s is removed after 1.5 s.
            Destroy(gameObject, m_Ps.duration + m_Ps.startLifetime);
        }
    }

    //----------------------------------------------------------
    //Effect가 끝났을 시 Effect를 파괴하기 위해
    //애니메이션의 끝 프레임에 Evt_End_Ani함수를 삽입하여 사용
    //----------------------------------------------------------
    public void Evt_End_Ani()
    {
        // For animation-based effects with no ParticleSystem, called from an animation event on
        // the last frame.
        Destroy(gameObject);
    }
}
