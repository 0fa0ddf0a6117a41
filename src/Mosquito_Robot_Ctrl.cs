using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Robot mosquito that flies in from an off-screen corner and wanders between random on-screen
/// points. At each point it reaches it fires 2 missiles at body parts of the girl. It never bites.
/// Initialize must run before the first FixedUpdate, since it sets the transform and screen bounds.
/// </summary>
public class Mosquito_Robot_Ctrl : MonoBehaviour
{
	[Header("Main Camera")]
	public Camera m_MainCamera;
	public Camera m_GUICamera;

	[Header("Reference Class")]
	public SoundManager m_cSoundManager;
	public GameGUI_Ctrl m_cGameGUICtrl;
	public Charater_Ctrl m_cCharaterCtrl;
	public Mosquito_Generator m_cMosquitoGenerator;

	[Header("Effect")]
    public GameObject m_objKilledEffect;
    public GameObject m_objPointEffect_Ref;
    public GameObject m_objStunEffect;
    [Header("GUI")]
	public UIProgressBar m_barHealth_Ref;

    [Header("Missile")]
    public Missile_Ctrl m_cMissile;
    public GameObject m_objMissileTarget;

    // Movement
    Transform m_cTransform;
    private Vector3 m_vecWorld_DownLeft;
    private Vector3 m_vecWorld_UpRight;
    private Vector2 m_vecMove_StartPoint;
    private Vector2 m_vecMove_DestPoint;

    // Health
    UIProgressBar m_barHealth_Int;
    // Point Effect
    private GameObject m_objPointEffect_Int;
    // Player's missile (item)
    GameObject m_objTarget;
    GameObject m_objMissile;
    GameObject m_objExplosion_Ref;
    private Vector3 m_vecMissileStart;
    private float m_Missile_t;
    private bool m_bLockOn;
    private float m_fMove_t;
    // Own missiles and their target markers, kept so Killed can remove those still in flight
    List<GameObject> m_lstMissile;
    List<GameObject> m_lstMissileTarget;

    private float m_fHealth;

    private float m_fDist_Rate;

    private bool m_bStun;
    private float m_fStunTime;

    public void Initialize()
    {
        m_fMove_t = 0.0f;
        m_Missile_t = 0.0f;

        m_fStunTime = 0.0f;
        m_bStun = false;

        m_vecWorld_DownLeft = m_MainCamera.ScreenToWorldPoint(new Vector3(0,0,0));
        m_vecWorld_UpRight = m_MainCamera.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));

        m_cTransform = this.gameObject.transform;
        // Between the clone mosquito's 5 and the carrier's 100.
        m_fHealth = 50.0f;
        m_fDist_Rate = 1.0f;
        m_bLockOn = false;
        m_lstMissile = new List<GameObject>();
        m_lstMissileTarget = new List<GameObject>();

        m_objKilledEffect.SetActive(false);
        m_objStunEffect.SetActive(false);
        // The templates stay inactive so only their clones fly.
        m_cMissile.gameObject.SetActive(false);
        m_objMissileTarget.SetActive(false);

        m_cTransform.position = Get_StartPoint();
        Init_HealthBar();
        Get_RandomPoint();
    }

    void FixedUpdate()
    {
        if(m_bStun)
        {
            // Same fixed 0.033 per tick as the carrier, so a 5.0 stun lasts about 152 ticks.
            m_fStunTime -= 0.033f;
            if(m_fStunTime <= 0.0f)
            {
                m_objStunEffect.SetActive(false);
                m_bStun = false;
                m_fStunTime = 0.0f;
            }
        }
        else
        {
            // Normal speed: every leg takes about 200 ticks, as for Mosquito_Ctrl.
            m_fMove_t += 0.005f * m_fDist_Rate;
            m_cTransform.position = Vector3.Lerp(m_vecMove_StartPoint, m_vecMove_DestPoint, m_fMove_t);
            Move_HealthBar();
            if (m_fMove_t >= 1.0f)
            {
                m_fMove_t = 0.0f;
                Launch_Missile();
                Get_RandomPoint();
            }
        }

        // The player's missile keeps homing while the robot is stunned, as for the carrier.
        if(m_bLockOn)
        {
            if (m_objTarget != null)
            {
                m_objTarget.transform.position = m_cTransform.position;
            }
            if(m_objMissile!= null)
            {
                float fTimeChange = Vector3.Distance(m_vecWorld_DownLeft, m_vecWorld_UpRight) / Vector3.Distance(m_vecMissileStart, m_cTransform.position);
                m_Missile_t += 0.02f * fTimeChange;

                float angle = AngleBetweenVector2(m_vecMissileStart, m_cTransform.position) - 90;
                m_objMissile.transform.rotation = Quaternion.Euler(0, 0, angle);
                m_objMissile.transform.position = Vector3.Lerp(m_vecMissileStart, m_cTransform.position, m_Missile_t);

                if(m_Missile_t >= 1.0f)
                {
                    // Reset before the damage call, because Req_Hit_Damage may destroy this object
                    // through Killed.
                    m_Missile_t = 0.0f;
                    m_bLockOn = false;
                    Create_Explosion_Effect();
                    m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.BOOM_BIG);

                    Destroy(m_objMissile);
                    Destroy(m_objTarget);
                    // 55 is more than the robot's full 50, so one missile kills it.
                    Req_Hit_Damage(55);
                }
            }
        }
    }

    public void Req_Hit_Damage( int nDamage)
    {
        m_fHealth -= nDamage;
        // Health is 0..50, and the bar expects 0..1.
        m_barHealth_Int.value = m_fHealth / 50.0f;
        if (m_fHealth <= 0.0f)
        {
            Killed();
        }
    }
    public void Req_Hit_Stun()
    {
        m_objStunEffect.SetActive(true);
        // A new stun resets the timer to 5 instead of adding to it.
        m_fStunTime = 5.0f;
        m_bStun = true;
    }
    public void Req_Kill()
    {
        Killed(false);
    }

    public void Req_LockOn(GameObject objTarget, GameObject objMissile , GameObject objExplosion)
    {
        // One player missile per robot at a time, and only while the robot is visible.
        if (m_bLockOn == false && IS_inScreen() == true)
        {
            m_bLockOn = true;
            m_objTarget = Instantiate(objTarget);
            m_objTarget.SetActive(true);
            m_objTarget.transform.parent = objTarget.transform.parent;
            m_objTarget.transform.localScale = objTarget.transform.localScale;
            m_objTarget.transform.position = m_cTransform.position;

            m_objMissile = Instantiate(objMissile);
            m_objMissile.SetActive(true);
            m_objMissile.transform.parent = objMissile.transform.parent;
            m_objMissile.transform.localScale = objMissile.transform.localScale;
            // The missile starts at a random off-screen corner, not at the launcher.
            m_vecMissileStart = Get_StartPoint();
            m_objMissile.transform.position = m_vecMissileStart;
            m_objExplosion_Ref = objExplosion;
        }
    }

    /// <summary>
    /// Fires 2 missiles from the robot, each at a random body part of the girl's current pose.
    /// </summary>
    void Launch_Missile()
    {
        // Only the body-collider group of the current pose is active; its children are the
        // Part_Object colliders, one per body part.
        Transform cParts = m_cCharaterCtrl.m_objCollider_Body_1.active ? m_cCharaterCtrl.m_objCollider_Body_1.transform : m_cCharaterCtrl.m_objCollider_Body_2.transform;
        for (int i = 0; i < 2; i++)
        {
            Vector3 vecDest = cParts.GetChild(Random.RandomRange(0, cParts.childCount)).position;

            // Clones stay at the scene root, so they do not follow the robot.
            GameObject objTarget = Instantiate(m_objMissileTarget);
            objTarget.SetActive(true);
            objTarget.transform.localScale = m_objMissileTarget.transform.localScale;
            objTarget.transform.position = vecDest;

            Missile_Ctrl cMissile = Instantiate(m_cMissile);
            cMissile.transform.localScale = m_cMissile.transform.localScale;
            cMissile.transform.position = m_cTransform.position;
            cMissile.Initialize(vecDest, objTarget.transform);
            cMissile.gameObject.SetActive(true);

            m_lstMissile.Add(cMissile.gameObject);
            m_lstMissileTarget.Add(objTarget);
        }
        m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.MISSILE);
    }

    /// <summary>
    /// The effect spawns at the template's own position, not the robot's.
    /// </summary>
    void Create_Killed_Effect()
    {
        GameObject objKilled_Effect = Instantiate(m_objKilledEffect);
        objKilled_Effect.SetActive(true);
        objKilled_Effect.transform.localScale = m_objKilledEffect.transform.localScale;
        objKilled_Effect.transform.position = m_objKilledEffect.transform.position;
		objKilled_Effect.GetComponent<Auto_EffectDestroyer> ().Initialize ();
    }

    void Create_Point_Effect()
    {
        m_objPointEffect_Int = Instantiate(m_objPointEffect_Ref);
        m_objPointEffect_Int.gameObject.SetActive(true);
        m_objPointEffect_Int.transform.parent = m_objPointEffect_Ref.transform.parent;
        m_objPointEffect_Int.transform.localScale = m_objPointEffect_Ref.transform.localScale;
        Vector2 vec = m_MainCamera.WorldToScreenPoint(m_cTransform.position);
        Vector3 to = m_GUICamera.ScreenToWorldPoint(vec);
        to.z = 0.0f;
        m_objPointEffect_Int.transform.position = to;

        UILabel Point_Label = m_objPointEffect_Int.transform.GetChild(0).GetComponent<UILabel>();
        Point_Label.text = "X" + 10.ToString();

        // A robot kill is worth 10 points to both totals. Req_Kill passes false and awards nothing.
        DataManager.m_nPointTotal += 10;
        DataManager.m_nPointPlay += 10;
        m_cGameGUICtrl.Req_UpdateGUI_Point();
    }

    void Create_Explosion_Effect()
    {
        if(m_objExplosion_Ref != null)
        {
            GameObject objBoom = Instantiate(m_objExplosion_Ref);
            objBoom.SetActive(true);
            objBoom.transform.parent = m_objExplosion_Ref.transform.parent;
            objBoom.transform.localScale = m_objExplosion_Ref.transform.localScale;
            objBoom.transform.position = m_cTransform.position;
			objBoom.GetComponent<Auto_EffectDestroyer> ().Initialize ();
        }
    }

    void Get_RandomPoint()
    {
        // Any point within the visible screen.
        float xPoint = Random.RandomRange(m_vecWorld_DownLeft.x, m_vecWorld_UpRight.x);
        float yPoint = Random.RandomRange(m_vecWorld_DownLeft.y, m_vecWorld_UpRight.y);
        m_vecMove_DestPoint = new Vector2(xPoint, yPoint);
        m_vecMove_StartPoint = m_cTransform.position;
        // Fit Time
        m_fDist_Rate = Vector3.Distance(m_vecWorld_DownLeft, m_vecWorld_UpRight) / Vector3.Distance(m_vecMove_StartPoint, m_vecMove_DestPoint);
        // Faces the travel direction once per leg; the sprite art points up, hence the -90.
        float angle = AngleBetweenVector2(m_vecMove_StartPoint, m_vecMove_DestPoint) - 90;
        m_cTransform.rotation = Quaternion.Euler(0, 0, angle);
    }

    void Move_HealthBar()
    {
        Vector2 vec = m_MainCamera.WorldToScreenPoint(m_cTransform.position);
        Vector3 to = m_GUICamera.ScreenToWorldPoint(vec);
        to.y += 0.08f;
        to.z = 0.0f;

        m_barHealth_Int.transform.position = to;
    }

    void Killed(bool bPoint = true)
    {
        // The player's missile and the robot's own missiles in flight are removed with it.
        if (m_objTarget != null)
        {
            Destroy(m_objTarget);
        }
        if (m_objMissile != null)
        {
            Destroy(m_objMissile);
        }
        // Missiles that already exploded destroyed themselves and their markers, and compare
        // equal to null.
        for (int i = 0; i < m_lstMissile.Count; i++)
        {
            if (m_lstMissile[i] != null)
            {
                Destroy(m_lstMissile[i]);
            }
            if (m_lstMissileTarget[i] != null)
            {
                Destroy(m_lstMissileTarget[i]);
            }
        }

        Create_Killed_Effect();
        if (bPoint == true)
        {
            Create_Point_Effect();
        }

        m_cMosquitoGenerator.Evt_Killed_Mousquito_Robot(this);

        // Destory Object
        Destroy(m_barHealth_Int.gameObject);
        Destroy(this.gameObject);
        DataManager.Clear_Memory();
    }

    // Utility
    Vector3 Get_StartPoint()
    {
        // Int RandomRange excludes the maximum. This picks one of the four corners, 1 unit outside
        // the screen.
        int nRandX = Random.RandomRange(0, 2);
        int nRandY = Random.RandomRange(0, 2);
        float xPoint = 0.0f;
        float yPoint = 0.0f;
        if (nRandX == 0)
        {
            xPoint = m_vecWorld_DownLeft.x - 1.0f;
        }
        else
        {
            xPoint = m_vecWorld_UpRight.x + 1.0f;
        }

        if (nRandY == 0)
        {
            yPoint = m_vecWorld_DownLeft.y - 1.0f;
        }
        else
        {
            yPoint = m_vecWorld_UpRight.y + 1.0f;
        }
        return new Vector3(xPoint, yPoint, 0);
    }

    void Init_HealthBar()
    {
        m_barHealth_Int = Instantiate(m_barHealth_Ref);
        m_barHealth_Int.gameObject.SetActive(true);
        m_barHealth_Int.transform.parent = m_barHealth_Ref.transform.parent;
        m_barHealth_Int.transform.localScale = m_barHealth_Ref.transform.localScale;
    }

    bool IS_inScreen()
    {
        Vector3 vec = m_MainCamera.WorldToScreenPoint(m_cTransform.position);
        if ((vec.y > 0) && (vec.y < Screen.height) && (vec.x >0) && (vec.x < Screen.width))
        {
            return true;
        }
        return false;
    }

    float AngleBetweenVector2(Vector2 vec1, Vector2 vec2)
    {
        Vector2 diference = vec2 - vec1;
        float sign = (vec2.y < vec1.y) ? -1.0f : 1.0f;
        return Vector2.Angle(Vector2.right, diference) * sign;
    }
}
