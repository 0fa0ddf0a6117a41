/*
 * Runs one wandering mosquito: it starts just outside a random corner of the camera view and keeps
 * moving in straight lines to random points inside the view. While its trigger overlaps a
 * Part_Object, each physics step has a 1-in-30 chance to start a bite. A bite freezes the
 * mosquito, tints it, spawns an effect and takes 2 from the global health until End_Sucking runs
 * 0.5 s later. It has 1.0 health, and a health bar on the GUI camera follows it. Killed spawns
 * effects, awards a point unless called from Req_Kill, notifies the Mosquito_Generator and
 * destroys the bar and the mosquito.
 */
using UnityEngine;

public class Mosquito_Ctrl : MonoBehaviour
{

	[Header("Main Camera")]
	public Camera m_MainCamera;
	public Camera m_GUICamera;

	[Header("Reference Class")]
	
	public GameGUI_Ctrl m_cGameGUICtrl;
	public Charater_Ctrl m_cCharaterCtrl;
	public Mosquito_Generator m_cMosquitoGenerator;
	[Header("Effect")]
    public GameObject m_objSuckingEffect;
    public GameObject m_objKilledEffect;
    public GameObject m_objPointEffect_Ref;	
	[Header("GUI")]
	public UIProgressBar m_barHealth_Ref;
	// Movement
	SpriteRenderer m_spRenderer;
	Transform m_cTransform;
    private Vector3 m_vecWorld_DownLeft;
    private Vector3 m_vecWorld_UpRight;
    private Vector2 m_vecMove_StartPoint;
    private Vector2 m_vecMove_DestPoint;

    // Health
    UIProgressBar m_barHealth_Int;
    // Point Effect
    private GameObject m_objPointEffect_Int;

    private float m_fMove_t;
    /// <summary>
    /// This is the body part currently under the mosquito. NORMAL means none, which disables
    /// biting.
    /// </summary>
    private DataManager.EMOTION_KIND m_BodyPart;
    private enum STATE
    {
        MOVE = 0,
        BITTEN ,
    }
    /// <summary>
    /// MOVE wanders and may bite. BITTEN does nothing until the Invoke of End_Sucking returns the
    /// mosquito to MOVE.
    /// </summary>
    private STATE m_State;
    private Color m_colBitten;

    private float m_fHealth;

    private float m_fDist_Rate;

    public void Initialize()
    {
        m_fMove_t = 0.0f;
        m_vecWorld_DownLeft = m_MainCamera.ScreenToWorldPoint(new Vector3(0, 0, 0));
        m_vecWorld_UpRight = m_MainCamera.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));

        m_spRenderer = this.gameObject.GetComponent("SpriteRenderer") as SpriteRenderer;
        m_spRenderer.color = Color.white;
        m_cTransform = this.gameObject.transform;
        m_State = STATE.MOVE;
        m_BodyPart = DataManager.EMOTION_KIND.NORMAL;
        // At 1.0 health, any integer hit of 1 or more and any single spray kill the mosquito.
        m_fHealth = 1.0f;

        // Tint shown while biting.
        m_colBitten = DataManager.hexToColor("FFB0B0FF", false);

        m_fDist_Rate = 1.0f;

        m_objSuckingEffect.SetActive(false);
        m_objKilledEffect.SetActive(false);

        // The start point must be set before Get_RandomPoint, which takes the current position as
        // the path start.
        Init_StartPoint();
        Init_HealthBar();
        Get_RandomPoint();
       
    }

    void FixedUpdate()
    {
        switch(m_State)
        {
            case STATE.MOVE:
                if(m_BodyPart != DataManager.EMOTION_KIND.NORMAL)
                {
                    // This picks an integer from 0 to 29, so a bite starts with a 1-in-30 chance
                    // on each step.
                    int nRand = Random.RandomRange(0, 30);
                    if (nRand == 1)
                    {
                        m_State = STATE.BITTEN;
                        Sucking_Girl();
                        // This break leaves the switch, so the mosquito does not move on the step
                        // the bite starts.
                        break;
                    }
                }
                // A full screen diagonal takes 200 steps, the same pacing as the rate recomputed
                // in Get_RandomPoint.
                m_fMove_t += 0.005f * m_fDist_Rate;
                m_cTransform.position = Vector3.Lerp(m_vecMove_StartPoint, m_vecMove_DestPoint, m_fMove_t);
                Move_HealthBar();
                if (m_fMove_t >= 1.0f) // Change destination
                {
                    m_fMove_t = 0.0f;
                    Get_RandomPoint();
                }
                break;
            case STATE.BITTEN:
                break;
        }
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        Part_Object cNewPart = coll.gameObject.GetComponent("Part_Object") as Part_Object;
        if(cNewPart != null)
        {
            // The latest part entered wins when trigger areas overlap.
            m_BodyPart = cNewPart.m_PartKind;
        }
    }

    void OnTriggerExit2D(Collider2D coll)
    {
        Part_Object cNewPart = coll.gameObject.GetComponent("Part_Object") as Part_Object;
        if (cNewPart != null)
        {
            // Only leaving the current part clears it. If the mosquito enters B and then leaves A,
            // B stays set.
            if (cNewPart.m_PartKind == m_BodyPart)
            {
                m_BodyPart = DataManager.EMOTION_KIND.NORMAL;
            }
        }
    }

	public void Req_Hit_Damage( int nDamage)
	{
        m_fHealth -= nDamage;
        // The bar fraction is health over the 1.0 maximum.
        m_barHealth_Int.value = m_fHealth / 1.0f;
        if(m_fHealth <= 0.0f)
        {
            Killed();
        }
    }

	public void Req_Kill()
	{
		// This kill awards no point.
		Killed (false);
	}

    public bool Req_Spray_Damage()
    {
        // Off-screen mosquitoes ignore spray. The true result reports only a kill.
        if(IS_inScreen() == true)
        {
            m_fHealth -= 3.0f;
            m_barHealth_Int.value = m_fHealth / 1.0f;
            if (m_fHealth <= 0.0f)
            {
                Killed();
                return true;
            }
        }
        return false;
    }

    void Sucking_Girl()
    {
        // Color / Effect
        m_spRenderer.color = m_colBitten;
        Create_Sucking_Effect();
        DataManager.m_fHealth -= 2.0f;
        m_cGameGUICtrl.Req_UpdateGUI_Status();
        m_cCharaterCtrl.Req_Hit_And_Change_Face(DataManager.EMOTION_KIND.BITTEN);

        // The bite lasts 0.5 s. During that time FixedUpdate is idle and the health bar is not
        // moved.
        Invoke("End_Sucking", 0.5f);
    }
    void End_Sucking()
    {
        m_spRenderer.color = Color.white;
        m_State = STATE.MOVE;
        // Clearing the part here means another bite needs a new trigger enter, even if the
        // mosquito is still over the same part.
        m_BodyPart = DataManager.EMOTION_KIND.NORMAL;
    }

    void Create_Sucking_Effect()
    {
        GameObject objEffect = Instantiate (m_objSuckingEffect) as GameObject;
        objEffect.SetActive(true);
        // The copy takes the template's parent, scale and position rather than the mosquito's.
        objEffect.transform.parent = m_objSuckingEffect.transform.parent;
        objEffect.transform.localScale = m_objSuckingEffect.transform.localScale;
        objEffect.transform.position = m_objSuckingEffect.transform.position;
		objEffect.GetComponent<Auto_EffectDestroyer> ().Initialize ();
        // The effect is mirrored on the y axis when the mosquito is left of world x = 0.
        if (m_cTransform.position.x < 0.0f)
        {
            objEffect.transform.Rotate(new Vector3(0, 180.0f, 0));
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
        m_objPointEffect_Int = Instantiate (m_objPointEffect_Ref) as GameObject;
        m_objPointEffect_Int.gameObject.SetActive(true);
        m_objPointEffect_Int.transform.parent = m_objPointEffect_Ref.transform.parent;
        m_objPointEffect_Int.transform.localScale = m_objPointEffect_Ref.transform.localScale;
        // The world position goes to screen space through the main camera, then back to world
        // space through the GUI camera, so the label lands over the mosquito in the GUI layer.
        Vector2 vec = m_MainCamera.WorldToScreenPoint(m_cTransform.position);
        Vector3 to = m_GUICamera.ScreenToWorldPoint(vec);
        to.z = 0.0f;
        m_objPointEffect_Int.transform.position = to;

        UILabel Point_Label = m_objPointEffect_Int.transform.GetChild(0).GetComponent<UILabel>();
        // A kill is worth 1, added to both point counters below.
        Point_Label.text = "X" + 1.ToString();

        DataManager.m_nPointTotal++;
        DataManager.m_nPointPlay++;
        m_cGameGUICtrl.Req_UpdateGUI_Point();
    }

    void Get_RandomPoint()
    {
        float xPoint = Random.RandomRange(m_vecWorld_DownLeft.x, m_vecWorld_UpRight.x);
        float yPoint = Random.RandomRange(m_vecWorld_DownLeft.y, m_vecWorld_UpRight.y);
        // The destination is uniform over the camera view rectangle captured in Initialize. The
        // next path starts from wherever the mosquito is now.
        m_vecMove_DestPoint = new Vector2(xPoint, yPoint);
        m_vecMove_StartPoint = m_cTransform.position;
        // Fit Time
        m_fDist_Rate = Vector3.Distance(m_vecWorld_DownLeft, m_vecWorld_UpRight) / Vector3.Distance(m_vecMove_StartPoint, m_vecMove_DestPoint);
        // Rotate
        float angle = AngleBetweenVector2(m_vecMove_StartPoint, m_vecMove_DestPoint) - 90;
        m_cTransform.rotation = Quaternion.Euler(0, 0, angle);
    }

    void Move_HealthBar()
    {
        Vector2 vec = m_MainCamera.WorldToScreenPoint(m_cTransform.position);
        Vector3 to = m_GUICamera.ScreenToWorldPoint(vec);
        // Lifts the bar 0.08 GUI-world units above the mosquito.
        to.y += 0.08f;
        to.z = 0.0f;
        
        m_barHealth_Int.transform.position = to;
    }

    void Killed(bool bPoint = true)
    {
        Create_Killed_Effect();
        if(bPoint == true)
        {
            Create_Point_Effect();
        }
        // The generator is notified before Destroy, while this reference is still valid.
        m_cMosquitoGenerator.Evt_Killed_Mousquito_Normal(this);
        // Destory Object
        Destroy(m_barHealth_Int.gameObject);
        Destroy(this.gameObject);
        DataManager.Clear_Memory();
    }

    void Init_StartPoint()
    {
        // The two coin flips pick one of four corners, each pushed 1 unit outside the view. For
        // example, X = 0 and Y = 1 gives (left - 1, top + 1).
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
        m_cTransform.position = new Vector3(xPoint, yPoint, 0);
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
        // Edges are excluded, and depth behind the camera is not checked.
        if((vec.y > 0) && (vec.y < Screen.height) && (vec.x >0) && (vec.x < Screen.width))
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
