/*
 * Shows a character face from five sprite renderers and keeps the worn part numbers in a
 * FaceSlot_Info, plus the eye color. Every part change (a saved slot, a single part pick or a
 * color change) goes through Load_Face_Parts. It writes the number into m_FaceInfo and then loads
 * the matching sprite from Resources, so Req_Get_FaceInfo and Req_Is_Equiped report what was last
 * loaded. Initialize must run first: it resets the stored info to a fresh slot with pink eyes and
 * starts the repeating blink timer that swaps the two eye renderers.
 */
using UnityEngine;

//다른 오브젝트들의 상태를 가져와 표시해주는 함수
//setActive 된 경우에는, 스크립트를 인식하지 못하는 버그가 있으므로,
//UI 최초 초기화는 Initialize()를 통해 스크립트가 인식되는 상황으로 잡아줍시다...

public class Face_Ctrl : MonoBehaviour
{
	//스프라이트 객체
	[Header("Face Sprite Objects")]
    public SpriteRenderer   m_sprEye_1;
    public SpriteRenderer   m_sprEye_2;
    public SpriteRenderer   m_sprMouth;
    public SpriteRenderer   m_sprBrows;
    public SpriteRenderer   m_sprCheek;

	//현재 착용중인 파트 리스트(저장된)
    private DataManager.COLOR_KIND      m_nEyeColorKind;
    /// <summary>
    /// Worn part numbers; Load_Face_Parts overwrites the matching field on each load, and
    /// Req_Get_FaceInfo hands this out for saving.
    /// </summary>
    private DataManager.FaceSlot_Info   m_FaceInfo;
    
    
	//m_sprEye_1과 m_sprEye_2를 교체하여
	//눈 깜빡임 애니메이션을 재생한다.
    private int                         m_nEyeCloseTiming;
	
    //----------------------------------------------------------
    //UI 초기화 함수
    //----------------------------------------------------------
    public void Initialize()
    {
        m_nEyeColorKind = DataManager.COLOR_KIND.PINK;
        m_FaceInfo = new DataManager.FaceSlot_Info();
        // Blink tick counter; because the first timed call is immediate, the first swap to the
        // second eye comes on the tenth tick, about 1.8 s after Initialize.
        m_nEyeCloseTiming = 0;
        // Only the open-eye renderer starts visible; from here on the blink routine toggles these
        // two objects.
        m_sprEye_2.gameObject.SetActive(false);

        // Calls Invoke_EyeClose_Ani by name now and then every 0.2 seconds; each further call to
        // Initialize adds another repeating call alongside it.
        InvokeRepeating("Invoke_EyeClose_Ani", 0.0f, 0.2f);
    }
	
    //----------------------------------------------------------
    //저장된 파트로 얼굴 파츠를 제작하는 함수
    //----------------------------------------------------------
    public void Req_Set_FaceInfo(DataManager.FaceSlot_Info FaceInfo, DataManager.COLOR_KIND nEyeColorKind)
    {
        // The color is stored before the eye loads below, because both eye paths are built from
        // m_nEyeColorKind.
        m_FaceInfo = FaceInfo;
        m_nEyeColorKind = nEyeColorKind;
        //DataManager에 저장되어 있던 파츠 정보를 얼굴에 표시해줍니다.
        Load_Face_Parts(DataManager.CUSTOM_FACE_KIND.EYE_1, FaceInfo.m_nEye_Num_1);
        Load_Face_Parts(DataManager.CUSTOM_FACE_KIND.EYE_2, FaceInfo.m_nEye_Num_2);
        Load_Face_Parts(DataManager.CUSTOM_FACE_KIND.MOUTH, FaceInfo.m_nMouth_Num);
        Load_Face_Parts(DataManager.CUSTOM_FACE_KIND.BROWS, FaceInfo.m_nBrows_Num);
        Load_Face_Parts(DataManager.CUSTOM_FACE_KIND.CHEEK, FaceInfo.m_nCheek_Num);
    }
	
    //----------------------------------------------------------
    //요청한 파츠가 착용중인 파츠인지 확인하는 함수
    //착용중인 파츠면 true, 착용중이지 않다면 false
    //----------------------------------------------------------
    public bool Req_Is_Equiped(DataManager.CUSTOM_FACE_KIND kind, int Number)
    {
        // For the five sprite kinds, Number is compared with the stored part number; any kind not
        // listed returns false.
        switch (kind)
        {
        case DataManager.CUSTOM_FACE_KIND.EYE_1:
            if (m_FaceInfo.m_nEye_Num_1 == Number)
            {
                return true;
            }
            return false;
        case DataManager.CUSTOM_FACE_KIND.EYE_2:
            if (m_FaceInfo.m_nEye_Num_2 == Number)
            {
                return true;
            }
            return false;
        case DataManager.CUSTOM_FACE_KIND.MOUTH:
            if (m_FaceInfo.m_nMouth_Num == Number)
            {
                return true;
            }
            return false;
        case DataManager.CUSTOM_FACE_KIND.BROWS:
            if (m_FaceInfo.m_nBrows_Num == Number)
            {
                return true;
            }
            return false;
        case DataManager.CUSTOM_FACE_KIND.CHEEK:
            if (m_FaceInfo.m_nCheek_Num == Number)
            {
                return true;
            }
            return false;
        case DataManager.CUSTOM_FACE_KIND.COLOR:
            // Here Number is read as a 1-based color index: Number 1 matches the enum value 0,
            // Number 2 the value 1.
            if (m_nEyeColorKind == (DataManager.COLOR_KIND)(Number - 1))
            {
                return true;
            }
            return false;
        }
        return false;
    }
	
	//----------------------------------------------------------
    //현재 얼굴 파츠 정보를 요청하는 경우(데이터 매니저에 저장하는 경우)
    //----------------------------------------------------------
	public DataManager.FaceSlot_Info Req_Get_FaceInfo()
	{
		return m_FaceInfo;
	}

    //----------------------------------------------------------
    //요청한 사용자 파츠로 교체하는 함수
    //----------------------------------------------------------
    public void Req_Apply_Custom_Face_Part(DataManager.CUSTOM_FACE_KIND FaceKind, int Number)
    {
        // Passes straight to Load_Face_Parts, which also records the number; a COLOR kind matches
        // no case there and changes nothing.
        Load_Face_Parts(FaceKind, Number);
    }
    //----------------------------------------------------------
    //요청한 색으로 눈의 색을 변경하는 함수
    //----------------------------------------------------------
    public void Req_Apply_Color(DataManager.COLOR_KIND nColor)
    {
        m_nEyeColorKind = nColor;
        // Eye sprites sit in one folder per color, so both eyes are reloaded with their current
        // numbers to pick up the new color; mouth, brows and cheek are untouched.
        Load_Face_Parts(DataManager.CUSTOM_FACE_KIND.EYE_1, m_FaceInfo.m_nEye_Num_1);
        Load_Face_Parts(DataManager.CUSTOM_FACE_KIND.EYE_2, m_FaceInfo.m_nEye_Num_2);
    }
    //----------------------------------------------------------
    //Resources 폴더에서 파츠 스프라이트를 불러와 스프라이트 렌더러에
    //적용(착용)시킵니다.
    //----------------------------------------------------------
    private void Load_Face_Parts(DataManager.CUSTOM_FACE_KIND FaceKind, int Number)
    {
        // Builds a Resources path per kind; eyes go through a color subfolder, e.g. PINK and
        // Number 3 give Image/Game/Character/FACE_PARTS/EYE/PINK/EYE_3, while mouth 2 gives
        // .../MOUTH/MOUTH_2. Resources.Load returns null when no asset exists at the path, leaving
        // the renderer without a sprite.
        string strFolderPath = string.Empty;
        //종류에 맞는 스프라이트 객체로 파츠를 변경합니다.
        switch (FaceKind)
        {
        case DataManager.CUSTOM_FACE_KIND.EYE_1:
            // The number is stored before loading, so it is recorded even if the sprite load finds
            // nothing.
            m_FaceInfo.m_nEye_Num_1 = Number;
            strFolderPath = "Image/Game/Character/FACE_PARTS/EYE/" + m_nEyeColorKind.ToString() + "/EYE_" + Number.ToString();
            m_sprEye_1.sprite = Resources.Load<Sprite>(strFolderPath);
            break;
        case DataManager.CUSTOM_FACE_KIND.EYE_2:
            m_FaceInfo.m_nEye_Num_2 = Number;
            strFolderPath = "Image/Game/Character/FACE_PARTS/EYE/" + m_nEyeColorKind.ToString() + "/EYE_" + Number.ToString();
            m_sprEye_2.sprite = Resources.Load<Sprite>(strFolderPath);
            break;
        case DataManager.CUSTOM_FACE_KIND.MOUTH:
            m_FaceInfo.m_nMouth_Num = Number;
            strFolderPath = "Image/Game/Character/FACE_PARTS/MOUTH/MOUTH_" + Number.ToString();
            m_sprMouth.sprite = Resources.Load<Sprite>(strFolderPath);
            break;
        case DataManager.CUSTOM_FACE_KIND.BROWS:
            m_FaceInfo.m_nBrows_Num = Number;
            strFolderPath = "Image/Game/Character/FACE_PARTS/BROWS/BROWS_" + Number.ToString();
            m_sprBrows.sprite = Resources.Load<Sprite>(strFolderPath);
            break;
        case DataManager.CUSTOM_FACE_KIND.CHEEK:
            m_FaceInfo.m_nCheek_Num = Number;
            strFolderPath = "Image/Game/Character/FACE_PARTS/CHEEK/CHEEK_" + Number.ToString();
            m_sprCheek.sprite = Resources.Load<Sprite>(strFolderPath);
            break;
        }
    }
    //----------------------------------------------------------
    //Invoke되는 눈 깜빡임의 핵심 조건문
    //----------------------------------------------------------
    private void Invoke_EyeClose_Ani()
    {
        // Skips the tick while the face object is inactive, so the counter does not advance while
        // hidden.
        if (!gameObject.active)
        {
            return;
        }
        m_nEyeCloseTiming++;
        // Ticks 1 to 9 show the open eye; the tenth shows the second eye and resets the counter,
        // so the second eye stays up for one 0.2 s tick in every ten.
        if (m_nEyeCloseTiming < 10)
        {
            m_sprEye_1.gameObject.SetActive(true);
            m_sprEye_2.gameObject.SetActive(false);
        }
        else
        {
            m_sprEye_2.gameObject.SetActive(true);
            m_sprEye_1.gameObject.SetActive(false);
            m_nEyeCloseTiming = 0;
        }
    }
}
