/*
 * Runs one mosquito that acts either as a main mosquito or as one of its decoy copies; the
 * m_bIsDummy flag picks the behaviour. A main mosquito starts one unit outside a random screen
 * corner and flies into the screen on its first leg. When that leg ends it clones three decoys
 * from the hidden m_DummyCtrl template, waits half a second, then wanders between random points.
 * While it overlaps a body part, each fixed step may start a bite that drains the shared
 * DataManager health and freezes it for half a second. When the main mosquito dies it tells the
 * generator and kills every child of m_ObjDummyGroup.
 */
using UnityEngine;

public class Mosquito_Ego_Ctrl : MonoBehaviour
{
    //※ Main Camera
    [Header("Main Camera")]
    public Camera m_MainCamera;
    public Camera m_GUICamera;

    //※ 클래스 레퍼런스
    [Header("Reference Class")]
    public SoundManager m_cSoundManager;
    public GameGUI_Ctrl m_cGameGUICtrl;
    public Charater_Ctrl m_cCharaterCtrl;
    public Mosquito_Generator m_cMosquitoGenerator;

    //※ 이펙트
    [Header("Effect")]
    public GameObject m_objSuckingEffect;
    public GameObject m_objKilledEffect;
    public GameObject m_objPointEffect_Ref;

    //※ GUI
    [Header("GUI")]
    public UIProgressBar m_barHealth_Ref;
    private UIProgressBar m_barHealth_Int;
    private GameObject m_objPointEffect_Int;

    //※ 더미모기
    [Header("Dummy")]
    public Mosquito_Ego_Ctrl m_DummyCtrl;
    public GameObject m_ObjDummyGroup;

    //※ 상태
    enum STATE
    {
        START,                    //생성, 대기상태
        MAKE_DUMMY,           //더미 생성 
        MOVE,                     //랜덤 위치 이동
        BITTEN                   //물기
    };
    private STATE m_State;

    //※ 스프라이트 그래픽
    private SpriteRenderer m_spRenderer;
    private Color m_colBitten;

    //※ 이동 관련
    private Transform m_cTransform;                                //현재 위치
    private Vector3 m_vecWorld_DownLeft, m_vecWorld_UpRight;     //스크린 좌하단, 우상단 월드 좌표
    /// <summary>
    /// Lerp parameter for the current leg: it runs from 0 to 1 and goes back to 0 each time a new
    /// leg is chosen.
    /// </summary>
    private float m_fMove_t;                                           //이동 변수(Lerp)
    private Vector2 m_vecMove_StartPoint, m_vecMove_DestPoint;    //이동 위치
    /// <summary>
    /// Equals the screen diagonal divided by the leg length, so each step covers 0.5% of the
    /// diagonal whatever the leg's length. With a diagonal of 10 that is 0.05 units per fixed step.
    /// </summary>
    private float m_fDist_Rate;                                        //속도 조절

    //※ 피 흡입 관련
    private DataManager.EMOTION_KIND m_BodyPart;  //흡혈 부위

    //※ 피격 관련
    private float m_fHealth;    //체력


    //※ 더미 변수
    private bool m_bIsDummy;   //더미 유무




    //1. 초기 세팅
    public void Initialize()
    {
        m_fMove_t = 0.0f;
        m_vecWorld_DownLeft = m_MainCamera.ScreenToWorldPoint(new Vector3(0, 0, 0));
        m_vecWorld_UpRight = m_MainCamera.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
        m_cTransform = gameObject.transform;
        m_State = STATE.START;

        m_BodyPart = DataManager.EMOTION_KIND.NORMAL;
        m_fHealth = 5.0f;
        m_bIsDummy = false;
        m_fDist_Rate = 1.0f;

        m_spRenderer = gameObject.GetComponent<SpriteRenderer>();
        m_spRenderer.color = Color.white;
        m_colBitten = DataManager.hexToColor("FFB0B0FF", false);

        //더미 모기 오브젝트 숨기기
        m_DummyCtrl.gameObject.SetActive(false);

        //이펙트 숨기기
        m_objSuckingEffect.SetActive(false);
        m_objKilledEffect.SetActive(false);

        // Init_StartPoint must come first, because Get_CreateDummy_Point reads the current
        // position as the start of the leg.
        Init_StartPoint();
        Init_HealthBar();
        Get_CreateDummy_Point();
    }
    /// <summary>
    /// Sets up a decoy clone near its parent's position with 1 health. It starts in MAKE_DUMMY, so
    /// it stays still until Start_Move runs half a second later.
    /// </summary>
    public void Initialize_Dummy(Vector3 CenterPos)
    {
        m_fMove_t = 0.0f;
        m_vecWorld_DownLeft = m_MainCamera.ScreenToWorldPoint(new Vector3(0, 0, 0));
        m_vecWorld_UpRight = m_MainCamera.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
        m_cTransform = gameObject.transform;
        m_State = STATE.MAKE_DUMMY;

        m_BodyPart = DataManager.EMOTION_KIND.NORMAL;
        m_fHealth = 1.0f;
        m_bIsDummy = true;
        m_fDist_Rate = 1.0f;

        //이펙트 숨기기
        m_objKilledEffect.SetActive(false);

        Init_HealthBar();
        Get_RandomPoint_By_Parent(CenterPos);
        Create_Killed_Effect();
        // Invoke finds the method by its name string, so renaming Start_Move silently stops decoys
        // from ever moving.
        Invoke("Start_Move", 0.5f);
    }


    //2. 이동
    void FixedUpdate()
    {
        //기본 이동
        if (m_bIsDummy == false && m_State == STATE.START)
        {
            m_fMove_t += (0.005f * m_fDist_Rate);
            m_cTransform.position = Vector3.Lerp(m_vecMove_StartPoint, m_vecMove_DestPoint, m_fMove_t);
            Move_HealthBar();

            // On arrival the decoys are spawned and the state becomes MAKE_DUMMY. Get_RandomPoint
            // already picks the next leg, but movement waits for Start_Move.
            if (m_fMove_t >= 1.0f)
            {
                m_fMove_t = 0.0f;
                Make_Dummy();
                Get_RandomPoint();
            }
        }
        //랜덤 위치
        else if (m_State == STATE.MOVE)
        {
            //피 빨기
            if (m_bIsDummy == false && m_BodyPart != DataManager.EMOTION_KIND.NORMAL)
            {
                // The integer overload excludes 20, giving values 0..19: a 1-in-20 chance per
                // fixed step while over a body part.
                int nBitten = Random.RandomRange(0, 20);
                if (nBitten == 1)
                {
                    m_State = STATE.BITTEN;
                    Sucking_Girl();
                    // Returning skips the movement below, so the mosquito stays frozen on the spot
                    // of the bite.
                    return;
                }
            }

            //이동
            m_fMove_t += (0.005f * m_fDist_Rate);
            m_cTransform.position = Vector3.Lerp(m_vecMove_StartPoint, m_vecMove_DestPoint, m_fMove_t);
            Move_HealthBar();


            //엔드포인트 도달
            if (m_fMove_t >= 1.0f)
            {
                // Any overshoot past 1 is dropped, so each leg ends exactly on its destination
                // before the next one starts.
                m_fMove_t = 0.0f;
                Get_RandomPoint();
            }

            //더미일 때 이동 방향 조절
            if (m_bIsDummy == true)
            {
                float angle = AngleBetweenVector2(m_vecMove_StartPoint, m_vecMove_DestPoint) - 90.0f;
                m_cTransform.rotation = Quaternion.Euler(0, 0, angle);
            }
        }
    }

    //3. Body_Part 충돌 체크
    void OnTriggerEnter2D(Collider2D coll)
    {
        Part_Object CollPart = coll.gameObject.GetComponent<Part_Object>();
        if (CollPart != null)
        {
            m_BodyPart = CollPart.m_PartKind;
        }
    }
    void OnTriggerExit2D(Collider2D coll)
    {
        Part_Object CollPart = coll.gameObject.GetComponent<Part_Object>();
        if (CollPart != null)
        {
            // Clears only when leaving the recorded part, so exiting an older overlapping part
            // does not cancel the newer one.
            if (CollPart.m_PartKind == m_BodyPart)
            {
                m_BodyPart = DataManager.EMOTION_KIND.NORMAL;
            }
        }
    }

    //4. 피격
    public void Req_Hit_Damage(int nDamage)
    {
        m_fHealth -= nDamage;
        if (m_bIsDummy == true)
            m_barHealth_Int.value = m_fHealth / 1.0f;
        else
            m_barHealth_Int.value = m_fHealth / 5.0f;

        if (m_fHealth <= 0.0f)
        {
            Killed();
        }
    }

    //5. 스프레이 피격
    public bool Req_Spray_Damage()
    {
        if (IS_inScreen())
        {
            m_fHealth -= 3.0f;
            m_barHealth_Int.value = m_fHealth / 5.0f;
            if (m_fHealth <= 0.0f)
            {
                Killed();
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Kills without awarding points; the main mosquito uses this on its decoys.
    /// </summary>
    public void Req_Kill()
    {
        Killed(false);
    }

    //i. 피 흡입 【 물린게 틀림 제목이 틀림 】
    private void Sucking_Girl()
    {
        m_spRenderer.color = m_colBitten;
        Create_Sucking_Effect();

        DataManager.m_fHealth -= 5.0f;

        m_cGameGUICtrl.Req_UpdateGUI_Status();
        m_cCharaterCtrl.Req_Hit_And_Change_Face(DataManager.EMOTION_KIND.BITTEN);

        Invoke("End_Sucking", 0.5f);
    }
    private void End_Sucking()
    {
        m_spRenderer.color = Color.white;
        m_State = STATE.MOVE;
        // Resetting the part means another bite needs a fresh trigger-enter event.
        m_BodyPart = DataManager.EMOTION_KIND.NORMAL;
    }

    //ii. 더미 생성 【 여분 3마리 생성 】
    private void Make_Dummy()
    {
        m_State = STATE.MAKE_DUMMY;

        for (int i = 0; i < 3; ++i)
        {
            Mosquito_Ego_Ctrl MosquitoCtrl = Instantiate(m_DummyCtrl);
            // Parenting the clones under the group is what lets Dummy_Killed find them; the scale
            // is reset after reparenting.
            MosquitoCtrl.transform.parent = m_ObjDummyGroup.transform;
            MosquitoCtrl.transform.localScale = new Vector3(1, 1, 1);
            MosquitoCtrl.Initialize_Dummy(m_cTransform.position);
            MosquitoCtrl.gameObject.SetActive(true);
        }

        Invoke("Start_Move", 0.5f);
        m_cSoundManager.Req_Play_EffectSound(SoundManager.EFFECT_SOUND.EGO);
    }

    //iii. Sucking Effect 생성
    private void Create_Sucking_Effect()
    {
        GameObject SuckingEffect = Instantiate(m_objSuckingEffect);
        SuckingEffect.SetActive(true);
        SuckingEffect.transform.parent = m_objSuckingEffect.transform.parent;
        SuckingEffect.transform.localScale = m_objSuckingEffect.transform.localScale;
        SuckingEffect.transform.position = m_objSuckingEffect.transform.position;
        SuckingEffect.GetComponent<Auto_EffectDestroyer>().Initialize();

        if (m_cTransform.position.x < 0.0f)
        {
            SuckingEffect.transform.Rotate(new Vector3(0.0f, 180.0f, 0.0f));
        }
    }

    //iv. Killed Effect 생성
    private void Create_Killed_Effect()
    {
        GameObject KilledEffect = Instantiate(m_objKilledEffect);
        KilledEffect.SetActive(true);
        KilledEffect.transform.localScale = m_objKilledEffect.transform.localScale;
        KilledEffect.transform.position = m_objKilledEffect.transform.position;
        KilledEffect.GetComponent<Auto_EffectDestroyer>().Initialize();
    }

    //v. PointEffect 생성
    private void Create_Point_Effect()
    {
        m_objPointEffect_Int = Instantiate(m_objPointEffect_Ref);
        m_objPointEffect_Int.gameObject.SetActive(true);
        m_objPointEffect_Int.transform.parent = m_objPointEffect_Ref.transform.parent;
        m_objPointEffect_Int.transform.localScale = m_objPointEffect_Ref.transform.localScale;

        Vector2 vecScreenPos = m_MainCamera.WorldToScreenPoint(m_cTransform.position);
        Vector3 vecPos = m_GUICamera.ScreenToWorldPoint(vecScreenPos);
        vecPos.z = 0.0f;
        m_objPointEffect_Int.transform.position = vecPos;

        UILabel FX_Point = m_objPointEffect_Int.transform.GetChild(0).GetComponent<UILabel>();
        FX_Point.text = "X" + 3.ToString();

        DataManager.m_nPointTotal += 3;
        DataManager.m_nPointPlay += 3;
        m_cGameGUICtrl.Req_UpdateGUI_Point();
    }


    //■ 헬퍼 함수
    private void Start_Move()
    {
        m_State = STATE.MOVE;
    }
    /// <summary>
    /// Insets the target by 0.5 from every edge, so the first leg from off-screen ends fully
    /// inside.
    /// </summary>
    private void Get_CreateDummy_Point()
    {
        float fX = Random.RandomRange(m_vecWorld_DownLeft.x + 0.5f, m_vecWorld_UpRight.x - 0.5f);
        float fY = Random.RandomRange(m_vecWorld_DownLeft.y + 0.5f, m_vecWorld_UpRight.y - 0.5f);
        m_vecMove_DestPoint = new Vector2(fX, fY);
        m_vecMove_StartPoint = m_cTransform.position;

        m_fDist_Rate = Vector3.Distance(m_vecWorld_DownLeft, m_vecWorld_UpRight) / Vector3.Distance(m_vecMove_StartPoint, m_vecMove_DestPoint);
        float angle = AngleBetweenVector2(m_vecMove_StartPoint, m_vecMove_DestPoint) - 90.0f;
        m_cTransform.rotation = Quaternion.Euler(0, 0, angle);
    }
    private void Get_RandomPoint()
    {
        float fX = Random.RandomRange(m_vecWorld_DownLeft.x, m_vecWorld_UpRight.x);
        float fY = Random.RandomRange(m_vecWorld_DownLeft.y, m_vecWorld_UpRight.y);
        m_vecMove_DestPoint = new Vector2(fX, fY);
        m_vecMove_StartPoint = m_cTransform.position;

        m_fDist_Rate = Vector3.Distance(m_vecWorld_DownLeft, m_vecWorld_UpRight) / Vector3.Distance(m_vecMove_StartPoint, m_vecMove_DestPoint);
        float angle = AngleBetweenVector2(m_vecMove_StartPoint, m_vecMove_DestPoint) - 90.0f;
        m_cTransform.rotation = Quaternion.Euler(0, 0, angle);
    }
    /// <summary>
    /// Draws a start within ±1 of the centre, then pushes any coordinate lying in (-0.5, 0.5) out
    /// to ±0.5. For example, fX 0.2 becomes 0.5, while 0.0 and -0.3 both become -0.5. The
    /// destination can be anywhere on screen.
    /// </summary>
    private void Get_RandomPoint_By_Parent(Vector3 CenterPos)
    {
        float fX = Random.RandomRange(CenterPos.x - 1.0f, CenterPos.x + 1.0f);
        float fY = Random.RandomRange(CenterPos.y - 1.0f, CenterPos.y + 1.0f);

        if (fX > -0.5f && fX <= 0.0f)
        {
            fX = -0.5f;
        }
        else if (fX > 0.0f && fX < 0.5f)
        {
            fX = 0.5f;
        }
        if (fY > -0.5f && fY <= 0.0f)
        {
            fY = -0.5f;
        }
        else if (fY > 0.0f && fY < 0.5f)
        {
            fY = 0.5f;
        }

        m_vecMove_StartPoint = new Vector2(fX, fY);
        m_cTransform.position = m_vecMove_StartPoint;

        float fDestX = Random.RandomRange(m_vecWorld_DownLeft.x, m_vecWorld_UpRight.x);
        float fDestY = Random.RandomRange(m_vecWorld_DownLeft.y, m_vecWorld_UpRight.y);
        m_vecMove_DestPoint = new Vector2(fDestX, fDestY);

        m_fDist_Rate = Vector3.Distance(m_vecWorld_DownLeft, m_vecWorld_UpRight) / Vector3.Distance(m_vecMove_StartPoint, m_vecMove_DestPoint);
    }

    /// <summary>
    /// Keeps the bar 0.08 GUI units above the mosquito.
    /// </summary>
    private void Move_HealthBar()
    {
        Vector2 vecScreenPos = m_MainCamera.WorldToScreenPoint(m_cTransform.position);
        Vector3 vecPos = m_GUICamera.ScreenToWorldPoint(vecScreenPos);
        vecPos.y += 0.08f;
        vecPos.z = 0.0f;
        m_barHealth_Int.transform.position = vecPos;
    }
    /// <summary>
    /// Destroy only takes effect at the end of the frame, so the calls after it still run. A main
    /// mosquito may award points, notifies the generator and kills its decoys without points.
    /// </summary>
    private void Killed(bool bPoint = true)
    {
        Create_Killed_Effect();
        if (m_bIsDummy == true)
        {
            Destroy(m_barHealth_Int.gameObject);
            Destroy(gameObject);
            DataManager.Clear_Memory();
        }
        else
        {
            if (bPoint == true)
            {
                Create_Point_Effect();
            }
            m_cMosquitoGenerator.Evt_Killed_Mousquito_Ego(this);
            Dummy_Killed();
            Destroy(m_barHealth_Int.gameObject);
            Destroy(gameObject);
            DataManager.Clear_Memory();
        }
    }
    /// <summary>
    /// Children destroyed here stay in place until the frame ends, so childCount and the indices
    /// hold steady through the loop.
    /// </summary>
    private void Dummy_Killed()
    {
        for (int i = 0; i < m_ObjDummyGroup.transform.childCount; ++i)
        {
            Mosquito_Ego_Ctrl dummy = m_ObjDummyGroup.transform.GetChild(i).gameObject.GetComponent<Mosquito_Ego_Ctrl>();
            if (dummy != null)
            {
                dummy.Req_Kill();
            }
        }
    }
    /// <summary>
    /// Picks one of four corners one unit outside the screen; for example, nX 0 and nY 1 gives the
    /// top-left corner.
    /// </summary>
    private void Init_StartPoint()
    {
        int nX = Random.RandomRange(0, 2);
        int nY = Random.RandomRange(0, 2);
        float fX = 0.0f;
        float fY = 0.0f;

        if (nX == 0)
        {
            fX = m_vecWorld_DownLeft.x - 1.0f;
        }
        else
        {
            fX = m_vecWorld_UpRight.x + 1.0f;
        }
        if (nY == 0)
        {
            fY = m_vecWorld_DownLeft.y - 1.0f;
        }
        else
        {
            fY = m_vecWorld_UpRight.y + 1.0f;
        }

        m_cTransform.position = new Vector3(fX, fY, 0.0f);
    }
    private void Init_HealthBar()
    {
        m_barHealth_Int = Instantiate(m_barHealth_Ref);
        m_barHealth_Int.gameObject.SetActive(true);
        m_barHealth_Int.transform.parent = m_barHealth_Ref.transform.parent;
        m_barHealth_Int.transform.localScale = m_barHealth_Ref.transform.localScale;
    }
    /// <summary>
    /// Strict comparisons, so a mosquito exactly on a screen edge counts as off screen.
    /// </summary>
    public bool IS_inScreen()
    {
        Vector3 screenPos = m_MainCamera.WorldToScreenPoint(m_cTransform.position);

        if (screenPos.y > 0.0f && screenPos.y < Screen.height && screenPos.x > 0.0f && screenPos.x < Screen.width)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Vector2.Angle gives 0..180 degrees from +x, and the sign makes it negative when vec2 is
    /// below vec1. Going from (0,0) to (0,-1) gives -90.
    /// </summary>
    float AngleBetweenVector2(Vector2 vec1, Vector2 vec2)
    {
        Vector2 diference = vec2 - vec1;
        float sign = (vec2.y < vec1.y) ? -1.0f : 1.0f;
        return Vector2.Angle(Vector2.right, diference) * sign;
    }
}
