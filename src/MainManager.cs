/*
 * Boots the game from Unity's Start callback. It caps the frame rate, runs the static data,
 * language and five story initializers, then the linked components. Finally it requests the main
 * screen and shows a banner unless DataManager.m_ISPRO is true.
 */
using UnityEngine;

public class MainManager : MonoBehaviour
{
    #region 멤버 변수
    [Header("REQUEST/EVENT")]
    public REQUEST m_REQUEST;
    public EVENT m_EVENT;

    [Header("Child Class")]
    public File_Ctrl m_cFileCtrl;
    public GameManager m_cGameManager;
    public GUIManager m_cGUIManager;
    public SoundManager m_cSoundManager;
    #endregion



    void Start()
    {
        Initialize();
    }

    private void Initialize()
    {
        // Unity treats targetFrameRate as a request, and vsync settings can override it on some
        // platforms.
        Application.targetFrameRate = 60;

        DataManager.Initialize();
        LanguageManager.Initialize();
        StoryData_1.Initialize();
        StoryData_2.Initialize();
        StoryData_3.Initialize();
        StoryData_4.Initialize();
        StoryData_5.Initialize();

        m_cFileCtrl.Initialize();
        m_cGameManager.Initialize();
        m_cGUIManager.Initialize();

        // 메인화면 호출
        m_REQUEST.Request(REQUEST.MAIN_REQUEST.MAIN_START, REQUEST.SUB_REQUEST.NONE);

        // 광고 배너 표시
        if (DataManager.m_ISPRO == false)
        {
            ADManager.instance.ShowBanner();
        }
    }
}
