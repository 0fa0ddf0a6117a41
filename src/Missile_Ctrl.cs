/*
 * Flies a missile in a straight line at a steady speed from where it is placed to a given point,
 * then blows it up. Initialize must run before the first FixedUpdate, because it captures the
 * start point, speed factor, heading and transform that FixedUpdate uses. Arrival calls
 * Explosion(true), which damages any Part_Object under the missile and plays a sound.
 * Req_Hit_Damage calls Explosion(false), which only shows the effect. Both paths destroy the
 * missile, the Target object passed to Initialize, and call DataManager.Clear_Memory.
 */
using UnityEngine;

public class Missile_Ctrl : MonoBehaviour
{
    [Header("Main Camera")]
    public Camera m_MainCamera;

    [Header("Reference Class")]
    public SoundManager m_cSoundManager;
    public GameGUI_Ctrl m_cGameGUICtrl;
    public Charater_Ctrl m_cCharaterCtrl;

    [Header("Effect")]
    public GameObject m_objExploEffect;


    // Movement
    Transform m_cTransform;
    Transform m_cTargetTransform;
    private Vector3 m_vecWorld_DownLeft;
    private Vector3 m_vecWorld_UpRight;
    private Vector2 m_vecMove_StartPoint;
    private Vector2 m_vecMove_DestPoint;
    private float m_fDist_Rate;
    
    private float m_fMove_t;
    private float m_fAngle;

    public void Initialize(Vector2 Dest_Point, Transform Target)
    {
        m_vecWorld_DownLeft = m_MainCamera.ScreenToWorldPoint(new Vector3(0, 0, 0));
        m_vecWorld_UpRight = m_MainCamera.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));

        m_vecMove_StartPoint = this.gameObject.transform.position;
        m_vecMove_DestPoint = Dest_Point;
        // The speed factor is the screen diagonal divided by the trip length, so every trip moves
        // at the same world speed. A full diagonal takes 200 fixed steps. For example, with a
        // diagonal of 10 and a trip of 5, the rate is 2, the step is 0.01, and the trip takes 100
        // steps. A zero-length trip gives an infinite rate, so the missile explodes on its first
        // step.
        m_fDist_Rate = Vector3.Distance(m_vecWorld_DownLeft, m_vecWorld_UpRight) / Vector3.Distance(m_vecMove_StartPoint, m_vecMove_DestPoint);

        m_fMove_t = 0.0f;
        // Effect
        m_cTargetTransform = Target;
        m_cTransform = this.gameObject.transform;
        m_objExploEffect.SetActive(false);
        // This must come after m_cTransform is assigned, because Rotate_Missile rotates that
        // transform.
        Rotate_Missile();
    }

    void FixedUpdate()
    {
        m_fMove_t += 0.005f * m_fDist_Rate;
        m_cTransform.position = Vector3.Lerp(m_vecMove_StartPoint, m_vecMove_DestPoint, m_fMove_t);
        // The Target object is pinned to the destination on every step.
        m_cTargetTransform.position = m_vecMove_DestPoint;
        // This absolute rotation overrides the relative Rotate done in Rotate_Missile.
        m_cTransform.rotation = Quaternion.Euler(0, 0, m_fAngle);

        if (m_fMove_t >= 1.0f)
        {
            m_fMove_t = 0.0f;
            // 폭발 이펙트
            Explosion(true);
            // 소리
            m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.BOOM_TINY);
        }
    }

    public void Req_Hit_Damage()
    {
        // 폭발 이펙트
        Explosion(false);
    }

    void Explosion(bool bDamage)
    {
        if(bDamage)
        {
            // Each collider within 0.1 units that has a Part_Object subtracts 10 health, so
            // overlapping parts each count once.
            Collider2D[] hitColliders = Physics2D.OverlapCircleAll(m_cTransform.position, 0.1f);
            foreach (Collider2D coll in hitColliders)
            {
                Part_Object cNewPart = coll.GetComponent<Part_Object>();
                if (cNewPart != null)
                {
                    //Hit & Emotion
                    DataManager.m_fHealth -= 10.0f;
                    m_cGameGUICtrl.Req_UpdateGUI_Status();
                    m_cCharaterCtrl.Req_Hit_And_Change_Face(DataManager.EMOTION_KIND.BITTEN);
                }
            }
        }

        Create_Killed_Effect();
        Destroy(m_cTargetTransform.gameObject);
        Destroy(this.gameObject);
        DataManager.Clear_Memory();
    }

    void Create_Killed_Effect()
    {
        GameObject objKilled_Effect = Instantiate(m_objExploEffect);
        objKilled_Effect.SetActive(true);
        objKilled_Effect.transform.localScale = m_objExploEffect.transform.localScale;
        objKilled_Effect.transform.position = m_cTransform.position;
		objKilled_Effect.GetComponent<Auto_EffectDestroyer> ().Initialize ();
    }

    void Rotate_Missile()
    {
        // This is the signed angle of the path from +x, shifted by -90. A path straight up gives
        // 0, and a path to the right gives -90.
        m_fAngle = AngleBetweenVector2(m_vecMove_StartPoint, m_vecMove_DestPoint) - 90;
        m_cTransform.Rotate(0, 0, m_fAngle);
    }

    // Utility
    float AngleBetweenVector2(Vector2 vec1, Vector2 vec2)
    {
        Vector2 diference = vec2 - vec1;
        // The sign comes only from whether y decreases. A purely leftward path gives +180.
        float sign = (vec2.y < vec1.y) ? -1.0f : 1.0f;
        return Vector2.Angle(Vector2.right, diference) * sign;
    }
   
}
