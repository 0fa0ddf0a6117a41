/*
 * Runs a fast, one-hit mosquito that starts one unit outside a random screen corner and flies from
 * point to point anywhere on screen. Each fixed step covers 1% of the screen diagonal. While it
 * overlaps a body part, each step has a 1-in-30 chance of a bite that takes 2 from the shared
 * DataManager health. It keeps moving during a bite, and the tint clears on the next step. When it
 * dies it awards 2 points unless killed by Req_Kill, and it always notifies the generator.
 */
using UnityEngine;

public class Mosquito_Speed_Ctrl : MonoBehaviour
{
    //※ Main Camera
    [Header("Main Camera")]
    public Camera m_MainCamera;
    public Camera m_GUICamera;

    //※ 클래스 레퍼런스
    [Header("Reference Class")]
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
    /// <summary>
    /// This mosquito's own clone of the reference bar, destroyed along with it.
    /// </summary>
    private UIProgressBar m_barHealth_Int;
    private GameObject m_objPointEffect_Int;

    //※ 스프라이트 그래픽
    private SpriteRenderer m_spRenderer;

    //※ 이동 관련
    private Transform m_cTransform;                                //현재 위치
    private Vector3 m_vecWorld_DownLeft, m_vecWorld_UpRight;     //스크린 좌하단, 우상단 월드 좌표
    /// <summary>
    /// Lerp parameter of the current leg, from 0 to 1.
    /// </summary>
    private float m_fMove_t;                                           //이동 변수(Lerp)
    private Vector2 m_vecMove_StartPoint, m_vecMove_DestPoint;    //이동 위치

    //※ 피 흡입 관련
    private DataManager.EMOTION_KIND m_BodyPart;  //흡혈 부위
    private Color m_colBitten;

    //※ 피격 관련
    private float m_fHealth;    //체력

    //※ 이동 횟수 관련
    private float m_fDist_Rate;                                       //속도 조절




    //1. 초기 세팅
    public void Initialize()
    {
        m_fMove_t = 0.0f;
        m_vecWorld_DownLeft = m_MainCamera.ScreenToWorldPoint(new Vector3(0, 0, 0));
        m_vecWorld_UpRight = m_MainCamera.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
        m_cTransform = gameObject.transform;

        m_spRenderer = gameObject.GetComponent<SpriteRenderer>();
        m_spRenderer.color = Color.white;

        m_BodyPart = DataManager.EMOTION_KIND.NORMAL;
        m_fHealth = 1.0f;
        m_colBitten = DataManager.hexToColor("FFB0B0FF", false);
        m_fDist_Rate = 1.0f;

        //이펙트 숨기기
        m_objSuckingEffect.SetActive(false);
        m_objKilledEffect.SetActive(false);

        // The start position must be set before Get_RandomPoint, which reads it as the start of
        // the first leg.
        Init_StartPoint();
        Init_HealthBar();
        Get_RandomPoint();
    }


    //2. 이동
    void FixedUpdate()
    {
        // Undoes the tint of a bite from the previous step, so the tint shows for a single fixed
        // step.
        if (m_spRenderer.color != Color.white)
        {
            m_spRenderer.color = Color.white;
        }

        //피 빨기
        if (m_BodyPart != DataManager.EMOTION_KIND.NORMAL)
        {
            // The integer overload gives 0..29, so a bite has a 1-in-30 chance per step while over
            // a body part.
            int nBitten = Random.RandomRange(0, 30);
            if (nBitten == 1)
            {
                Sucking_Girl();
            }
        }

        //이동
        m_fMove_t += (0.01f * m_fDist_Rate);
        m_cTransform.position = Vector3.Lerp(m_vecMove_StartPoint, m_vecMove_DestPoint, m_fMove_t);
        Move_HealthBar();

        //엔드포인트 도달
        if (m_fMove_t >= 1.0f)
        {
            m_fMove_t = 0.0f;
            Get_RandomPoint();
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
            // Clears only when leaving the recorded part, so an older overlapping part cannot
            // cancel a newer one.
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
        m_barHealth_Int.value = m_fHealth / 1.0f;

        if (m_fHealth <= 0.0f)
        {
            Killed();
        }
    }
    public void Req_Kill()
    {
        Killed(false);
    }

    /// <summary>
    /// Has an effect only on screen. The 3 damage always takes health from 1 to -2, so an on-screen
    /// call kills it and returns true.
    /// </summary>
    public bool Req_Spray_Damage()
    {
        if (IS_inScreen())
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


    //i. 피 흡입 【 물린게 틀림 제목이 틀림 】
    private void Sucking_Girl()
    {
        m_spRenderer.color = m_colBitten;
        Create_Sucking_Effect();
        DataManager.m_fHealth -= 2.0f;

        m_cGameGUICtrl.Req_UpdateGUI_Status();
        m_cCharaterCtrl.Req_Hit_And_Change_Face(DataManager.EMOTION_KIND.BITTEN);
        m_BodyPart = DataManager.EMOTION_KIND.NORMAL;
    }
    //ii. Sucking Effect 생성
    private void Create_Sucking_Effect()
    {
        GameObject SuckingEffect = Instantiate(m_objSuckingEffect);
        SuckingEffect.SetActive(true);
        SuckingEffect.transform.localScale = m_objSuckingEffect.transform.localScale;
        SuckingEffect.transform.position = m_objSuckingEffect.transform.position;
        SuckingEffect.GetComponent<Auto_EffectDestroyer>().Initialize();

        if (m_cTransform.position.x < 0.0f)
        {
            SuckingEffect.transform.Rotate(new Vector3(0.0f, 180.0f, 0.0f));
        }
    }
    //iii. Killed Effect 생성
    private void Create_Killed_Effect()
    {
        GameObject KilledEffect = Instantiate(m_objKilledEffect);
        KilledEffect.SetActive(true);
        KilledEffect.transform.localScale = m_objKilledEffect.transform.localScale;
        KilledEffect.transform.position = m_objKilledEffect.transform.position;
        KilledEffect.GetComponent<Auto_EffectDestroyer>().Initialize();
    }
    //iv. PointEffect 생성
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
        FX_Point.text = "X" + 2.ToString();

        DataManager.m_nPointTotal += 2;
        DataManager.m_nPointPlay += 2;
        m_cGameGUICtrl.Req_UpdateGUI_Point();
    }


    //■ 헬퍼 함수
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
    private void Move_HealthBar()
    {
        Vector2 vecScreenPos = m_MainCamera.WorldToScreenPoint(m_cTransform.position);
        Vector3 vecPos = m_GUICamera.ScreenToWorldPoint(vecScreenPos);
        vecPos.y += 0.08f;
        vecPos.z = 0.0f;
        m_barHealth_Int.transform.position = vecPos;
    }
    /// <summary>
    /// Destroy is deferred to the end of the frame, so the generator is notified while the object
    /// still exists.
    /// </summary>
    private void Killed(bool bPoint = true)
    {
        Create_Killed_Effect();
        if (bPoint == true)
        {
            Create_Point_Effect();
        }
        m_cMosquitoGenerator.Evt_Killed_Mousquito_Speed(this);
        Destroy(m_barHealth_Int.gameObject);
        Destroy(gameObject);
        DataManager.Clear_Memory();
    }
    /// <summary>
    /// Picks one of the four corners one unit outside the screen.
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
    /// Edges count as off screen because the comparisons are strict.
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
    /// Gives the angle from +x in degrees, negative when vec2 is below vec1.
    /// </summary>
    float AngleBetweenVector2(Vector2 vec1, Vector2 vec2)
    {
        Vector2 diference = vec2 - vec1;
        float sign = (vec2.y < vec1.y) ? -1.0f : 1.0f;
        return Vector2.Angle(Vector2.right, diference) * sign;
    }
}
