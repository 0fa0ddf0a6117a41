/*
 * Drives one mosquito that wanders the visible screen area, bites a body part it is over, flies
 * back to its ship and removes itself. Initialize must be called first: it stores the ship
 * position, reads the world corners of the main camera view, clones the health bar and picks the
 * first target. FixedUpdate then steps a Lerp between a start and a destination at a speed that is
 * constant in world units, while trigger callbacks record which body part lies under the mosquito.
 * A bite pauses movement for 0.5 s, damages the character and turns the mosquito toward the ship,
 * where arrival calls the ship's Req_Gather_HP and destroys it without an effect.
 */
using UnityEngine;

public class Havestor_Ctrl : MonoBehaviour
{
    /// <summary>
    /// BITTEN has no case in FixedUpdate, so the mosquito holds still in it until End_Sucking
    /// switches to RETURN.
    /// </summary>
    private enum STATE
    {
        MOVE,
        BITTEN,
        RETURN,
    };
	//카메라
	[Header("Main Camera")]
    public Camera               m_MainCamera;
    public Camera               m_GUICamera;
	//참조 클래스
	[Header("Reference Class")]
    public GameGUI_Ctrl         m_cGameGUICtrl;
    public Charater_Ctrl        m_cCharaterCtrl;
    public Mosquito_Ship_Ctrl   m_cMotherShip;
	//이펙트
	[Header("Effect")]
    public GameObject           m_objSuckingEffect;
    public GameObject           m_objKilledEffect;
	//HP바
	[Header("GUI")]
    public UIProgressBar        m_barHealth_Ref;

    //컴포넌트 및 월드의 DownLeft, UpRight
    private Transform           m_cTransform;
    /// <summary>
    /// World corners of the main camera view, read once in Initialize; random targets are drawn
    /// inside them and their diagonal is the reference length for speed.
    /// </summary>
    private Vector3             m_vecWorld_DownLeft, m_vecWorld_UpRight;
    //모기선의 최초 좌표와, 월드 안에서 이동될 좌표, 모기선의 좌표
    private Vector3             m_vecShip_Pos;
    /// <summary>
    /// Ends of the current leg; being Vector2, they drop z, so the Lerp places the mosquito at z 0.
    /// </summary>
    private Vector2             m_vecMove_StartPoint, m_vecMove_DestPoint;
    /// <summary>
    /// Health bar clone owned by this mosquito, destroyed together with it in Killed.
    /// </summary>
    private UIProgressBar       m_barHealth_Int;

    private float               m_fMove_t;
    /// <summary>
    /// Body part kind under the mosquito, or NORMAL when over none; any other value makes bites
    /// possible.
    /// </summary>
    private DataManager.EMOTION_KIND m_BodyPart;

    private STATE               m_State;
    /// <summary>
    /// Screen diagonal divided by the current leg length, scaling the progress added each step.
    /// </summary>
    private float               m_fDist_Rate;
    private bool                m_bNoDamage;
	
	//----------------------------------------------------------
    //아래는 모기의 이벤트 함수입니다
    //----------------------------------------------------------

	//----------------------------------------------------------
    //모기 데이터 초기화 함수
    //----------------------------------------------------------
    public void Initialize(Vector3 posShip)
    {
        m_fMove_t = 0;
        m_vecWorld_DownLeft = m_MainCamera.ScreenToWorldPoint(new Vector3(0, 0, 0));
        m_vecWorld_UpRight = m_MainCamera.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
        m_cTransform = gameObject.transform;
        m_State = STATE.MOVE;
        m_BodyPart = DataManager.EMOTION_KIND.NORMAL;
        m_fDist_Rate = 1.0f;

        m_vecShip_Pos = posShip;

        // Starts protected; the first FixedUpdate recomputes this from the distance to the ship.
        m_bNoDamage = true;

        // The effect objects act as disabled templates; only the clones made by the Create_
        // methods are shown.
        m_objSuckingEffect.SetActive(false);
        m_objKilledEffect.SetActive(false);

        Init_HealthBar();

        Get_RandomPoint();
    }

    //----------------------------------------------------------
    //모기의 이동과 관련된 코드
    //----------------------------------------------------------
    private void FixedUpdate()
    {
        Check_NoDamage();
        switch (m_State)
        {
        case STATE.MOVE:
            if (m_BodyPart != DataManager.EMOTION_KIND.NORMAL)
            {
                // With int arguments the upper bound is excluded, giving 0 to 9, so each fixed
                // step over a body part has a 1 in 10 bite chance.
                int nRandVal = Random.RandomRange(0, 10);
                if (nRandVal == 1)
                {
                    m_State = STATE.BITTEN;

                    // Returning ends this step with no movement applied; nothing further moves
                    // until End_Sucking runs.
                    Sucking_Girl();
                    return;
                }
            }
            // Adding 0.005 times the rate moves the mosquito 0.005 of the screen diagonal per
            // step, whatever the leg length. Example: diagonal 10 and leg 5 give rate 2, so t
            // grows 0.01 per step and the leg takes 100 steps of 0.05 units.
            m_fMove_t += 0.005f * m_fDist_Rate;
            m_cTransform.position = Vector3.Lerp(m_vecMove_StartPoint, m_vecMove_DestPoint, m_fMove_t);
            Move_HealthBar();
            if (m_fMove_t >= 1.0f)
            {
                m_fMove_t = 0;
                // Get_RandomPoint starts the next leg from the current position, which is the old
                // destination.
                Get_RandomPoint();
            }
            break;
        case STATE.RETURN:
            m_fMove_t += 0.005f * m_fDist_Rate;
            m_cTransform.position = Vector3.Lerp(m_vecMove_StartPoint, m_vecMove_DestPoint, m_fMove_t);
            Move_HealthBar();
            if (m_fMove_t >= 1.0f)
            {
                m_fMove_t = 0;

                // Arrival at the ship removes the mosquito without the killed effect.
                m_cMotherShip.Req_Gather_HP();
				Killed(false);
            }
            break;
        }
    }

    //----------------------------------------------------------
    //모기가 Trigger에 들어갈 경우의 이벤트 함수
    //----------------------------------------------------------
    private void OnTriggerEnter2D(Collider2D coll)
    {
        Part_Object part = coll.gameObject.GetComponent<Part_Object>();
        if(part != null)
        {
            // When colliders overlap, the part entered last wins.
            m_BodyPart = part.m_PartKind;
        }
    }

    //----------------------------------------------------------
    //모기가 Trigger에서 나갈 경우의 이벤트 함수
    //----------------------------------------------------------
    private void OnTriggerExit2D(Collider2D coll)
    {
        Part_Object part = coll.gameObject.GetComponent<Part_Object>();
        if (part != null)
        {
            // Only leaving the part recorded last clears it, so exiting an older overlapping part
            // keeps the newer one.
            if (part.m_PartKind == m_BodyPart)
            {
                m_BodyPart = DataManager.EMOTION_KIND.NORMAL;
            }
        }
    }

    public void Req_Hit_Damage()
    {
        // Hits are ignored within 1 unit of the ship; Req_Kill below skips this check.
        if (!m_bNoDamage)
        {
            Killed(true);
        }
    }

    public void Req_Kill()
    {
        Killed(true);
    }

    private void Sucking_Girl()
    {
        Create_Sucking_Effect();
        // Each bite takes one point from the shared health before the GUI refresh shows it.
        DataManager.m_fHealth--;
        m_cGameGUICtrl.Req_UpdateGUI_Status();
        m_cCharaterCtrl.Req_Hit_And_Change_Face(DataManager.EMOTION_KIND.BITTEN);
        // Called by name after 0.5 s; until then the state stays BITTEN.
        Invoke("End_Sucking", 0.5f);
    }

    private void End_Sucking()
    {
        m_fMove_t = 0;
        m_State = STATE.RETURN;
        m_BodyPart = DataManager.EMOTION_KIND.NORMAL;
        m_vecMove_DestPoint = m_vecShip_Pos;
        m_vecMove_StartPoint = m_cTransform.position;
        // Same speed rule as Get_RandomPoint, measured on the leg back to the ship.
        m_fDist_Rate = Vector3.Distance(m_vecWorld_DownLeft, m_vecWorld_UpRight) / Vector3.Distance(m_vecMove_StartPoint, m_vecMove_DestPoint);
        float angle = AngleBetweenVector2(m_vecMove_StartPoint, m_vecMove_DestPoint) - 90;
        m_cTransform.rotation = Quaternion.Euler(0, 0, angle);
    }

    private void Check_NoDamage()
    {
        if (Vector3.Distance(m_vecShip_Pos, m_cTransform.position) <= 1.0f)
        {
            m_bNoDamage = true;
        }
        else
        {
            m_bNoDamage = false;
        }
    }

    private void Create_Sucking_Effect()
    {
        GameObject effect = Instantiate(m_objSuckingEffect);
        effect.SetActive(true);
        // The clone takes the template's parent, scale and position; Auto_EffectDestroyer then
        // schedules its removal from the particle timings.
        effect.transform.parent = m_objSuckingEffect.transform.parent;
        effect.transform.localScale = m_objSuckingEffect.transform.localScale;
        effect.transform.position = m_objSuckingEffect.transform.position;
        effect.GetComponent<Auto_EffectDestroyer>().Initialize();
        // Mirrored around Y when the mosquito is left of world x 0.
        if (m_cTransform.position.x < 0)
        {
            effect.transform.Rotate(new Vector3(0, 180, 0));
        }
    }

    private void Create_Killed_Effect()
    {
        GameObject effect = Instantiate(m_objKilledEffect);
        effect.SetActive(true);
        effect.transform.localScale = m_objKilledEffect.transform.localScale;
        effect.transform.position = m_objKilledEffect.transform.position;
        effect.GetComponent<Auto_EffectDestroyer>().Initialize();
    }

    private void Get_RandomPoint()
    {
        float fRandX = Random.RandomRange(m_vecWorld_DownLeft.x, m_vecWorld_UpRight.x);
        float fRandY = Random.RandomRange(m_vecWorld_DownLeft.y, m_vecWorld_UpRight.y);
        m_vecMove_DestPoint = new Vector2(fRandX, fRandY);
        m_vecMove_StartPoint = m_cTransform.position;
        // If the destination equals the start, the rate becomes infinite and the next step ends
        // the leg at once.
        m_fDist_Rate = Vector3.Distance(m_vecWorld_DownLeft, m_vecWorld_UpRight) / Vector3.Distance(m_vecMove_StartPoint, m_vecMove_DestPoint);
        // Subtracting 90 turns the object's local up axis toward the destination.
        float angle = AngleBetweenVector2(m_vecMove_StartPoint, m_vecMove_DestPoint) - 90;
        m_cTransform.rotation = Quaternion.Euler(0, 0, angle);
    }

    private void Move_HealthBar()
    {
        Vector2 vecScreenPos = m_MainCamera.WorldToScreenPoint(m_cTransform.position);
        // Maps the position from the main camera to the GUI camera through screen space, then
        // lifts the bar 0.05 above the mosquito and flattens z.
        Vector3 vecPos = m_GUICamera.ScreenToWorldPoint(vecScreenPos);
        vecPos.y += 0.05f;
        vecPos.z = 0;
        m_barHealth_Int.transform.position = vecPos;
    }

    private void Killed(bool bEffect)
    {
        if(bEffect)
        {
			Create_Killed_Effect();
        }

        Destroy(m_barHealth_Int.gameObject);
        Destroy(this.gameObject);
        DataManager.Clear_Memory();
    }

    private void Init_HealthBar()
    {
        m_barHealth_Int = Instantiate(m_barHealth_Ref);
        m_barHealth_Int.gameObject.SetActive(true);
        // Placed under the template's parent with its scale so the clone shows in the same GUI
        // hierarchy.
        m_barHealth_Int.transform.parent = m_barHealth_Ref.transform.parent;
        m_barHealth_Int.transform.localScale = m_barHealth_Ref.transform.localScale;
    }

    private float AngleBetweenVector2(Vector2 vec1, Vector2 vec2)
    {
        Vector2 diference = vec2 - vec1;
        // Vector2.Angle is unsigned (0 to 180), so the sign comes from whether the target is
        // lower. Example: a target straight above gives 90, which the callers' minus 90 makes no
        // rotation; straight left gives 180, a rotation of 90.
        float sign = (vec2.y < vec1.y) ? -1.0f : 1.0f;
        return Vector2.Angle(Vector2.right, diference) * sign;
    }
}
