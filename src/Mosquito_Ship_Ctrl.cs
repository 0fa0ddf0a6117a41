/*
 * Runs a mosquito ship: it enters from just outside a random corner and flies to a point near the
 * left or right edge. Once there it switches to GATHER and stays still, spawning three
 * Havestor_Ctrl copies every 5 s unless stunned. It has 100 health and can be stunned for 5 s.
 * Req_LockOn sends one homing missile at a time from another off-screen corner, which hits for 55.
 * Killed removes any pending missile and target marker, awards 20 points unless called from
 * Req_Kill, notifies the generator, and kills every Havestor in the group.
 */
using UnityEngine;

public class Mosquito_Ship_Ctrl : MonoBehaviour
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
    public GameObject m_objGatherEffect;
    public GameObject m_objPointEffect_Ref;
    public GameObject m_objStunEffect;
    [Header("GUI")]
	public UIProgressBar m_barHealth_Ref;

    [Header("Havestor")]
    public Havestor_Ctrl m_cHavestor;
    public GameObject m_ObjHavestorGroup;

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
    // Missile
    GameObject m_objTarget;
    GameObject m_objMissile;
    GameObject m_objExplosion_Ref;
    private Vector3 m_vecMissileStart;
    private float m_Missile_t;
    private bool m_bLockOn;
    private float m_fMove_t;

    private enum STATE
    {
        MOVE = 0,
        GATHER,
    }
    private STATE m_State;
    private float m_fHealth;

    private float m_fDist_Rate;

    private bool m_bStun;
    /// <summary>
    /// Stun time counts down by 0.033 per fixed step, so 5.0 lasts 152 steps.
    /// </summary>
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
        m_State = STATE.MOVE;
        // On the 0 to 100 scale, two missile hits (110) kill a ship that has not gathered health
        // in between.
        m_fHealth = 100.0f;
        m_fDist_Rate = 1.0f;
        m_bLockOn = false;

        m_cHavestor.gameObject.SetActive(false);
        m_objKilledEffect.SetActive(false);
        m_objGatherEffect.SetActive(false);
        m_objStunEffect.SetActive(false);
        

        // This must run before Get_RandomPoint, which picks the edge side from the current x.
        m_cTransform.position = Get_StartPoint();
        Init_HealthBar();
        Get_RandomPoint();
    }

    void FixedUpdate()
    {
        if(m_bStun)
        {
            // While stunned, movement stops, but the missile block below still runs, so a lock-on
            // can still hit.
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
            
            // GATHER has no case, so the ship holds still after arriving.
            switch (m_State)
            {
                case STATE.MOVE:
                    // The 0.01 step is twice the mosquito's speed: a full screen diagonal takes
                    // 100 steps.
                    m_fMove_t += 0.01f * m_fDist_Rate;
                    m_cTransform.position = Vector3.Lerp(m_vecMove_StartPoint, m_vecMove_DestPoint, m_fMove_t);
                    Move_HealthBar();
                    // State changes to GATHER here, so Send_Havestor runs only once.
                    if (m_fMove_t >= 1.0f)
                    {
                        Send_Havestor();
                    }
                    break;
             
            }
        }

        if(m_bLockOn)
        {
            if (m_objTarget != null)
            {
                // The target marker tracks the ship every step.
                m_objTarget.transform.position = m_cTransform.position;
            }
            if(m_objMissile!= null)
            {
                // Speed is recomputed against the ship's current position, so the missile still
                // covers a full diagonal in about 50 steps even if the ship moves. If the ship is
                // exactly at the missile start, the distance is zero.
                float fTimeChange = Vector3.Distance(m_vecWorld_DownLeft, m_vecWorld_UpRight) / Vector3.Distance(m_vecMissileStart, m_cTransform.position);
                m_Missile_t += 0.02f * fTimeChange;

                float angle = AngleBetweenVector2(m_vecMissileStart, m_cTransform.position) - 90;
                m_objMissile.transform.rotation = Quaternion.Euler(0, 0, angle);
                // The lerp runs from the fixed launch corner toward the ship's latest position.
                m_objMissile.transform.position = Vector3.Lerp(m_vecMissileStart, m_cTransform.position, m_Missile_t);
                
                if(m_Missile_t >= 1.0f)
                {
                    m_Missile_t = 0.0f;
                    m_bLockOn = false;
                    // Explosion Effect
                    Create_Explosion_Effect();
                    m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.BOOM_BIG);
                   
                    Destroy(m_objMissile);
                    Destroy(m_objTarget);
                    // The damage is applied after cleanup, because reaching zero health calls
                    // Killed, which destroys this ship.
                    Req_Hit_Damage(55);
                }
            }
        }
    }

    public void Req_Hit_Damage( int nDamage)
    {
        m_fHealth -= nDamage;
        // The bar fraction is health over the 100 maximum.
        m_barHealth_Int.value = m_fHealth / 100.0f;
        if (m_fHealth <= 0.0f)
        {
            Killed();
        }
    }
    public void Req_Hit_Stun()
    {
        m_objStunEffect.SetActive(true);
        // A new stun restarts the full 5 s instead of adding to the time left.
        m_fStunTime = 5.0f;
        m_bStun = true;
    }
    public void Req_Kill()
    {
        Killed(false);
    }
    public void Req_Gather_HP()
    {
        // Each call heals 1, capped at 100.
        m_fHealth += 1.0f;
        if (m_fHealth > 100.0f)
        {
            m_fHealth = 100.0f;
        }
        m_barHealth_Int.value = m_fHealth / 100.0f;
        Enable_GatherEffect();
    }

        public void Req_LockOn(GameObject objTarget, GameObject objMissile , GameObject objExplosion)
        {
        // This is ignored while a missile is already in flight or the ship is off screen.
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
            // The missile launches from a random off-screen corner, chosen the same way as the
            // ship's spawn.
            m_vecMissileStart = Get_StartPoint();
            m_objMissile.transform.position = m_vecMissileStart;
            m_objExplosion_Ref = objExplosion;
        }    
    }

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
        // A ship kill is worth 20 points in both counters.
        Point_Label.text = "X" + 20.ToString();

        DataManager.m_nPointTotal += 20;
        DataManager.m_nPointPlay += 20;
        m_cGameGUICtrl.Req_UpdateGUI_Point();
    }

    void Create_Explosion_Effect()
    {
        // The explosion template is only stored by Req_LockOn.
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

    void Enable_GatherEffect()
    {
        if(m_objGatherEffect.active == false)
        {
            m_objGatherEffect.SetActive(true);
        }
        // Restarting the timer keeps the effect on until 1 s after the last gather. Gathers at 0 s
        // and 0.5 s hide it at 1.5 s.
        CancelInvoke("Disable_GatherEffect");
        Invoke("Disable_GatherEffect", 1.0f);
    }
    void Disable_GatherEffect()
    {
        if (m_objGatherEffect.active == true)
        {
            m_objGatherEffect.SetActive(false);
        }
    }

   
   
    void Get_RandomPoint()
    {
        float xPoint = 0.0f;
        // A ship left of world x = 0 stops 0.8 inside the left edge. Otherwise it stops 0.4 inside
        // the right edge.
        if (m_cTransform.position.x < 0.0f)
        {
            xPoint = m_vecWorld_DownLeft.x + 0.8f;
        }
        else
        {
            xPoint = m_vecWorld_UpRight.x - 0.4f;
        }

        // The height is random, keeping 1.0 above the bottom and 1.5 below the top.
        float yPoint = Random.RandomRange(m_vecWorld_DownLeft.y+1.0f, m_vecWorld_UpRight.y-1.5f);

        m_vecMove_DestPoint = new Vector2(xPoint, yPoint);
        m_vecMove_StartPoint = m_cTransform.position;

        m_fDist_Rate = Vector3.Distance(m_vecWorld_DownLeft, m_vecWorld_UpRight) / Vector3.Distance(m_vecMove_StartPoint, m_vecMove_DestPoint);
    }

    void Move_HealthBar()
    {
        Vector2 vec = m_MainCamera.WorldToScreenPoint(m_cTransform.position);
        Vector3 to = m_GUICamera.ScreenToWorldPoint(vec);
        to.y += 0.05f;
        to.z = 0.0f;
        
        m_barHealth_Int.transform.position = to;
    }

    void Send_Havestor()
    {
        m_State = STATE.GATHER;
        // The first wave spawns at once, then one every 5 s until the ship is destroyed.
        InvokeRepeating("Invoke_Create_Havestor", 0.0f, 5.0f);
    }

    void Invoke_Create_Havestor()
    {
        // A wave that falls during a stun is skipped, not delayed.
        if(m_bStun)
        {
            return;
        }
        for (int i =0; i< 3; i++)
        {
            Create_Havestor();
        }
    }

    void Create_Havestor()
    {
        Havestor_Ctrl cHavestor = Instantiate(m_cHavestor);
        cHavestor.gameObject.SetActive(true);
        cHavestor.transform.parent = m_ObjHavestorGroup.transform;
        cHavestor.transform.localScale = m_cHavestor.transform.localScale;
        cHavestor.transform.position = this.transform.position;
        cHavestor.Initialize(this.transform.position);
    }

    void Killed(bool bPoint = true)
    {
        // The in-flight missile and marker are removed here, because FixedUpdate stops with the
        // ship.
        if (m_objTarget != null)
        {
            Destroy(m_objTarget);
        }
        if (m_objMissile != null)
        {
            Destroy(m_objMissile);
        }

        Create_Killed_Effect();
        if (bPoint == true)
        {
            Create_Point_Effect();
        }
       
        m_cMosquitoGenerator.Evt_Killed_Mousquito_Ship(this);
        Havestor_Killed();

       
        // Destory Object
        Destroy(m_barHealth_Int.gameObject);
        Destroy(this.gameObject);
         DataManager.Clear_Memory();
    }

    void Havestor_Killed()
    {
        // This kills every Havestor_Ctrl child of the group, not only the ones this ship spawned.
        for(int i =0 ; i < m_ObjHavestorGroup.transform.childCount; i++ )
        {
            Havestor_Ctrl cHavestor = m_ObjHavestorGroup.transform.GetChild(i).gameObject.GetComponent<Havestor_Ctrl>();
            if(cHavestor != null)
            {
                cHavestor.Req_Kill();
            }
        }
    }

    // Utility
    Vector3 Get_StartPoint()
    {
        // Returns one of four corners, each 1 unit outside the camera view. Used for both the ship
        // spawn and the missile launch.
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

    public bool IS_inScreen()
    {
        Vector3 vec = m_MainCamera.WorldToScreenPoint(m_cTransform.position);
        if ((vec.y > 0) && (vec.y < Screen.height) && (vec.x >0) && (vec.x < Screen.width))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the signed angle from +x to the path. The sign is negative only when y decreases.
    /// </summary>
    float AngleBetweenVector2(Vector2 vec1, Vector2 vec2)
    {
        Vector2 diference = vec2 - vec1;
        float sign = (vec2.y < vec1.y) ? -1.0f : 1.0f;
        return Vector2.Angle(Vector2.right, diference) * sign;
    }
}
