/*
 * Runs the end-of-round screen in two steps. Req_Activate_GUI(subEvent) records how the round
 * ended, shows a speech-balloon line and starts the matching music; one second later, Update
 * accepts a tap that hides the balloon, requests an ad and calls the parameterless
 * Req_Activate_GUI. That call fades in the matching background through a repeating invoke, and at
 * full opacity shows stage-clear bonuses, scores, points and the buttons. Req_Set_GameMode should
 * be called before activation, because balloon text, scores, replay target and the continue rule
 * read the stored mode.
 */
using UnityEngine;

public class GameOverGUI_Ctrl : MonoBehaviour
{
    [Header("REQUEST/EVENT")]
    public REQUEST m_REQUEST;
    public EVENT m_EVENT;

    [Header("Reference Class")]
    public SoundManager m_cSoundManager;
    public Mosquito_Generator m_cMosquitoGenerator;
    public Charater_Ctrl m_cCharacterCtrl;
    public ADManager m_cAdManager;
    public LBManager m_cLBManager;

    [Header("Back Sprite")]
    public UITexture m_texHealthOver;
    public UITexture m_texShameOver;
    public UITexture m_texGameClear;
    public UITexture m_texOverBalloon;

    [Header("Bonus Item Object")]
    public GameObject m_objBonusItem;
    public GameObject[] m_arrBonusItemTex;

    [Header("Btns")]
    public UIButton m_btnMain;
    public UIButton m_btnReplay;
    public UIButton m_btnRank;
    public UIButton m_btnContinue;

    [Header("Labels")]
    public UILabel m_Lb_GameOver;
    public UILabel m_Lb_GameOver_Word;
    public UILabel m_Lb_BonusPoint;
    public UILabel m_Lb_BonusItem;
    public UILabel m_Lb_PlayPoint;
    public UILabel m_Lb_BestScore;
    public UILabel m_Lb_Score;

    //Local variable
    private float m_fAlpha;
    /// <summary>
    /// Set to true one second after activation by Invoke_Enable_Touch; Update clears it on the
    /// first click so that click's handling runs only once.
    /// </summary>
    private bool m_bTouch;
    /// <summary>
    /// Continues used in the current run: Main and Replay reset it, custom mode zeroes it each time
    /// the buttons appear, and story mode disables Continue once it reaches 2.
    /// </summary>
    private int m_nContinueCnt;
    private REQUEST.SUB_REQUEST m_GameMode;
    private EVENT.SUB_EVENT m_OverMode;

    //초기설정 함수. 
    public void Initialize()
    {
        m_Lb_GameOver.text = "GAME OVER";
        m_Lb_PlayPoint.text = "+ GET";
        m_bTouch = false;
        m_OverMode = EVENT.SUB_EVENT.GAME_CLEAR;
        m_GameMode = REQUEST.SUB_REQUEST.STORY_GAME;
        m_nContinueCnt = 0;

        // Every piece starts hidden; the balloon step, the fade and the continue check turn pieces
        // back on as the sequence advances.
        m_texOverBalloon.gameObject.SetActive(false);
        m_texHealthOver.gameObject.SetActive(false);
        m_texShameOver.gameObject.SetActive(false);
        m_texGameClear.gameObject.SetActive(false);
        m_btnMain.gameObject.SetActive(false);
        m_btnReplay.gameObject.SetActive(false);
        m_btnContinue.gameObject.SetActive(false);
        m_btnRank.gameObject.SetActive(false);
        m_Lb_GameOver.gameObject.SetActive(false);
        m_Lb_PlayPoint.gameObject.SetActive(false);
        m_Lb_GameOver_Word.gameObject.SetActive(false);
        m_Lb_BonusPoint.gameObject.SetActive(false);
        m_Lb_BestScore.gameObject.SetActive(false);
        m_Lb_Score.gameObject.SetActive(false);
        m_objBonusItem.SetActive(false);

        m_fAlpha = 0.0f;

        m_cLBManager.Initialize();
    }

    void Update()
    {
        if (!this.gameObject.active)
            return;

        // The flag is cleared before anything else, so clicks that follow during the fade do not
        // restart the activation.
        if(m_bTouch && Input.GetMouseButtonDown(0))
        {
            m_bTouch = false;

            m_texOverBalloon.gameObject.SetActive(false);
            m_Lb_GameOver_Word.gameObject.SetActive(false);
            m_cAdManager.Req_GameOver_AD();
            m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);

            // The parameterless overload starts the background fade; the balloon hidden just above
            // is not shown again in this round.
            Req_Activate_GUI();
        }
    }

    /// <summary>
    /// GameOverGUI Activate 요청 함수 (Game Over 모드에 따라서 조건처리)
    /// </summary>
    /// <param name="subEvent"> [GAME_CLEAR/HEALTH_OVER/SHAME_OVER] </param>
    public void Req_Activate_GUI(EVENT.SUB_EVENT subEvent)
    {
        // The mode must be stored before Update_BalloonWord_GameOver, which picks its text list
        // from m_OverMode.
        m_OverMode = subEvent;

        this.gameObject.SetActive(true);
        Update_BalloonWord_GameOver();

        // Clicks are ignored for 1.0 s, until Invoke_Enable_Touch sets m_bTouch.
        Invoke("Invoke_Enable_Touch", 1.0f);

        // Health and shame endings share the game-over music, a clear plays the stage-clear music,
        // and any other value plays nothing.
        if(m_OverMode == EVENT.SUB_EVENT.HEALTH_OVER)
        {
            m_cSoundManager.Req_Start_GameOver();
        }
        else if(m_OverMode == EVENT.SUB_EVENT.SHAME_OVER)
        {
            m_cSoundManager.Req_Start_GameOver();
        }
        else if (m_OverMode == EVENT.SUB_EVENT.GAME_CLEAR)
        {
            m_cSoundManager.Req_Start_StageClear();
        }
    }

    /// <summary>
    /// GameOverGUI Activate 요청 함수
    /// </summary>
    public void Req_Activate_GUI()
    {
        // All bonus item pictures are hidden first, so only the one for the newly cleared stage
        // can be switched on later.
        Disable_BonusItemTex();

        //알파값을 서서히 올리기 위해 InvokeRepeating 사용.
        if (m_OverMode == EVENT.SUB_EVENT.HEALTH_OVER)
        {
            m_Lb_GameOver.text = "GAME OVER";
            m_texHealthOver.gameObject.SetActive(true);
        }
        else if (m_OverMode == EVENT.SUB_EVENT.SHAME_OVER)
        {
            m_Lb_GameOver.text = "GAME OVER";
            m_texShameOver.gameObject.SetActive(true);
        }
        else if (m_OverMode == EVENT.SUB_EVENT.GAME_CLEAR)
        {
            m_Lb_GameOver.text = "STAGE CLEAR";
            m_texGameClear.gameObject.SetActive(true);
        }
        // Ticks every 0.033 s starting now; with a 0.04 step, alpha reaches 1.0 after 25 or 26
        // ticks depending on float rounding, about 0.8–0.9 s.
        InvokeRepeating("Invoke_Activate_GameOver", 0.0f, 0.033f);
    }

    /// <summary>
    /// GameOverGUI Activate에서 사용할 Gamemode 설정 함수
    /// </summary>
    /// <param name="GameMode"> [STORY_GAME/CUSTOM_GAME] </param>
    public void Req_Set_GameMode(REQUEST.SUB_REQUEST GameMode)
    {
        // Read later by the balloon text, the fade-completion step, Replay, Continue and the
        // continue-limit check.
        m_GameMode = GameMode;
    }

    /// <summary>
    /// Continue 모드로 인한 GameOver GUI 비활성화 함수
    /// </summary>
    public void Req_Disable_GUI_by_Continue()
    {
        // The count goes up before hiding, and Update_Continue_Btn compares it with 2 the next
        // time the buttons appear in story mode.
        m_nContinueCnt++;

        Disable_GUI();

        //Play Time Clear.
        DataManager.Initialize_Continue();

        //Rise Character Clear.
        m_cCharacterCtrl.Req_Disable_StoryFace();
    }

    //알파값 : 0.0 -> 1.0
    void Invoke_Activate_GameOver()
    {
        m_fAlpha += 0.04f;

        //UITexture에서는 Alpha값을 바로 사용하기 곤란해서 Color형 변수에 넣어줌.
        Color color = Color.white;
        color.a = m_fAlpha;

        //Image 적용
        m_texHealthOver.color = color;
        m_texShameOver.color = color;
        m_texGameClear.color = color;

        //Image Alpha 0.0 >> 1.0 되면 버튼, Score 등을 활성화.
        if (m_fAlpha >= 1.0f)
        {
            // Both modes call the bonus step, which returns at once when the story number is 0 or
            // less; only custom mode shows the score labels.
            if(m_GameMode == REQUEST.SUB_REQUEST.STORY_GAME)
            {
                Update_Story_GameClear();
                m_Lb_BestScore.gameObject.SetActive(false);
                m_Lb_Score.gameObject.SetActive(false);
            }
            else if(m_GameMode == REQUEST.SUB_REQUEST.CUSTOM_GAME)
            {
                Update_Story_GameClear();
                m_Lb_BestScore.gameObject.SetActive(true);
                m_Lb_Score.gameObject.SetActive(true);
                m_Lb_BestScore.text = "BEST SCORE : " + DataManager.m_nBestScore.ToString("n0");
                // The score is play points times 11 as an unsigned long, grouped by "n0": 1,234
                // points gives "SCORE : 13,574" with comma separators.
                m_Lb_Score.text = "SCORE : " + (DataManager.m_nPointPlay * 11ul).ToString("n0");
            }

            m_Lb_GameOver.gameObject.SetActive(true);
            m_btnMain.gameObject.SetActive(true);
            m_btnReplay.gameObject.SetActive(true);
            m_btnRank.gameObject.SetActive(true);
            m_Lb_PlayPoint.gameObject.SetActive(true);

            Update_Continue_Btn();

            //Play Point 출력.
            m_Lb_PlayPoint.text = "x " + DataManager.m_nPointPlay.ToString("n0");

            // Stopping the repeat here makes the completion block run once per activation.
            CancelInvoke("Invoke_Activate_GameOver");
        }
    }

    #region [EventButton] 메인으로, 리플레이, 컨티뉴

    /// <summary>
    /// 버튼 Evt : 메인 화면으로
    /// </summary>
    public void Evt_Btn_Main()
    {
        // Leaving resets the continue count, clears replay data in DataManager and the generator,
        // then requests the main scene.
        m_nContinueCnt = 0;
        Disable_GUI();

        DataManager.Initialize_Replay();
        m_cMosquitoGenerator.Initialize_Replay();
        m_cCharacterCtrl.Req_Disable_StoryFace();

        //Request : Load PlayGameScene To MainScene.
        m_REQUEST.Request(REQUEST.MAIN_REQUEST.MAIN_START, REQUEST.SUB_REQUEST.NONE);
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    /// <summary>
    /// 버튼 Evt : 리플레이 (게임모드에 따라서 달라짐)
    /// </summary>
    public void Evt_Btn_Replay()
    {
        m_nContinueCnt = 0;
        Disable_GUI();

        DataManager.Initialize_Replay();
        m_cMosquitoGenerator.Initialize_Replay();
        m_cCharacterCtrl.Req_Disable_StoryFace();

        // Modes other than story and custom still reset and hide everything here but send no scene
        // request.
        switch (m_GameMode)
        {
            case REQUEST.SUB_REQUEST.STORY_GAME:
                m_REQUEST.Request(REQUEST.MAIN_REQUEST.PLAY_GAME, REQUEST.SUB_REQUEST.STORY_GAME);
                break;
            case REQUEST.SUB_REQUEST.CUSTOM_GAME:
                m_REQUEST.Request(REQUEST.MAIN_REQUEST.PLAY_GAME, REQUEST.SUB_REQUEST.CUSTOM_GAME);
                break;
        }
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    /// <summary>
    /// 버튼 Evt : 컨티뉴 (게임모드에 따라서 달라짐)
    /// </summary>
    public void Evt_Btn_Continue()
    {
        // The screen stays up here; hiding and counting happen in Req_Disable_GUI_by_Continue.
        switch (m_GameMode)
        {
            case REQUEST.SUB_REQUEST.STORY_GAME:
                m_cAdManager.Req_ContinueStory_AD();
                break;
            case REQUEST.SUB_REQUEST.CUSTOM_GAME:
                m_cAdManager.Req_ContinueCustom_AD();
                break;
        }
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }

    /// <summary>
    /// 버튼 Evt : 리더보드
    /// </summary>
    public void Evt_Btn_LeaderBoard()
    {
        m_cLBManager.Req_Activate_LeaderBoard();
        m_cSoundManager.Req_Play_Sound(SoundManager.GUI_SOUND.BTN_CLICK);
    }
    
    /// <summary>
    /// Continue 버튼 제어 함수
    /// </summary>
    void Update_Continue_Btn()
    {
        // The button is always shown, and isEnabled decides whether it can be pressed.
        m_btnContinue.gameObject.SetActive(true);

        switch (m_GameMode)
        {
            case REQUEST.SUB_REQUEST.STORY_GAME:  //스토리모드는 Continue 제한 있음. 제한 이후 비활성화
                // Story continues are allowed at counts 0 and 1, and never after a clear: after
                // two continues the count is 2 and the button is greyed out.
                if (m_nContinueCnt < 2 && m_OverMode != EVENT.SUB_EVENT.GAME_CLEAR)
                {
                    m_btnContinue.isEnabled = true;
                }
                else
                {
                    m_btnContinue.isEnabled = false;
                }
                break;

            case REQUEST.SUB_REQUEST.CUSTOM_GAME:  //무한 Game Mode는 Continue에 제한이 없다.
                // Custom mode zeroes the count on every showing, so it never limits continues.
                m_nContinueCnt = 0;
                m_btnContinue.isEnabled = true;
                break;
        }
    }
    #endregion

    /// <summary>
    /// 게임 클리어 시 보너스 관련 GUI 출력 및 갱신 함수
    /// </summary>
    void Update_Story_GameClear()
    {
        // The method is reached in both game modes, so a custom round with a positive story number
        // can also receive the bonus.
        if (DataManager.m_nStoryNum <= 0) { return; }

        switch (m_OverMode)
        {
            case EVENT.SUB_EVENT.GAME_CLEAR:
                // A bonus is given only the first time a stage above the highest cleared stage is
                // cleared; replaying stage 2 after clearing 3 skips it.
                if (DataManager.m_nStoryNum > DataManager.m_nStoryClearNum)   //현재 Stage == Story All Stage가 아님. 초기 Stage == 1
                {
                    // The clear number is updated first because the bonus call receives it as the
                    // stage number.
                    DataManager.m_nStoryClearNum = DataManager.m_nStoryNum;
                    DataManager.Req_Give_Stage_Bonus(DataManager.m_nStoryClearNum);

                    // Only stages 1–5 have bonus texts; any other stage number keeps whatever text
                    // the label already had.
                    switch (DataManager.m_nStoryNum)
                    {
                        case 1:
                            m_Lb_BonusPoint.text = "X " + (1000).ToString() + " BONUS!";
                            break;
                        case 2:
                            m_Lb_BonusPoint.text = "X " + (1500).ToString() + " BONUS!";
                            break;
                        case 3:
                            m_Lb_BonusPoint.text = "X " + (2500).ToString() + " BONUS!";
                            break;
                        case 4:
                            m_Lb_BonusPoint.text = "X " + (3500).ToString() + " BONUS!";
                            break;
                        case 5:
                            m_Lb_BonusPoint.text = "X " + (5500).ToString() + " BONUS!";
                            break;
                    }

                    // Stage numbers start at 1, so stage 3 reads element 2 of both the text list
                    // and the picture array; each needs at least as many entries as stages.
                    m_Lb_BonusItem.text = LanguageManager.m_lstBonusItem[DataManager.m_nStoryNum - 1];
                    m_arrBonusItemTex[DataManager.m_nStoryNum - 1].SetActive(true);

                    m_Lb_BonusPoint.gameObject.SetActive(true);
                    m_objBonusItem.SetActive(true);

                    // Game data and parts data are both saved right after the bonus is granted.
                    m_REQUEST.Request(REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.GAME_DATA);
                    m_REQUEST.Request(REQUEST.MAIN_REQUEST.SAVE_FILE, REQUEST.SUB_REQUEST.PARTS_DATA);
                }
                break;
        }
    }

    /// <summary>
    /// 말풍선 텍스트 갈아 끼우는 함수. (STORY 모드 진행이 완료 된 경우 >> 스토리 모드로 돌아감)
    /// </summary>
    void Update_BalloonWord_GameOver()
    {
        // In story mode the current stage selects the line; a stage number of 0 or less leaves the
        // balloon hidden.
        int nIndex = DataManager.m_nStoryNum;
        //story mode & 비정상 접속일 때는 무시(버그로 인해)
        if (m_GameMode == REQUEST.SUB_REQUEST.STORY_GAME && nIndex <= 0) { return; }

        //custom mode <랜덤>
        if (m_GameMode == REQUEST.SUB_REQUEST.CUSTOM_GAME)
        {
            // Range with int arguments excludes the upper bound, giving 0–4; after the increment,
            // custom mode picks a line for stage 1–5 at random.
            nIndex = UnityEngine.Random.Range(0, 5);
            nIndex++;
        }

        switch (m_OverMode)
        {
            case EVENT.SUB_EVENT.GAME_CLEAR:
                // The list index is nIndex − 1, so stage 1 reads element 0.
                m_Lb_GameOver_Word.text = LanguageManager.m_lstClear[nIndex - 1];
                break;
            case EVENT.SUB_EVENT.SHAME_OVER:
                m_Lb_GameOver_Word.text = LanguageManager.m_lstShameOver[nIndex - 1];
                break;
            case EVENT.SUB_EVENT.HEALTH_OVER:
                m_Lb_GameOver_Word.text = LanguageManager.m_lstHealthOver[nIndex - 1];
                break;
        }

        m_texOverBalloon.gameObject.SetActive(true);
        m_Lb_GameOver_Word.gameObject.SetActive(true);
    }


    /// <summary>
    /// GameOver GUI 비활성화 공통 함수.
    /// </summary>
    void Disable_GUI()
    {
        // Alpha goes back to 0 so the next fade starts from transparent.
        m_fAlpha = 0.0f;
        Color color = Color.white;
        color.a = m_fAlpha;
        m_texHealthOver.color = color;
        m_texShameOver.color = color;

        m_texHealthOver.gameObject.SetActive(false);
        m_texShameOver.gameObject.SetActive(false);
        m_texGameClear.gameObject.SetActive(false);

        m_btnContinue.gameObject.SetActive(false);
        m_btnMain.gameObject.SetActive(false);
        m_btnRank.gameObject.SetActive(false);
        m_btnReplay.gameObject.SetActive(false);
        m_Lb_GameOver.gameObject.SetActive(false);
        m_Lb_PlayPoint.gameObject.SetActive(false);
        m_Lb_GameOver_Word.gameObject.SetActive(false);
        m_Lb_BonusPoint.gameObject.SetActive(false);
        m_Lb_BestScore.gameObject.SetActive(false);
        m_Lb_Score.gameObject.SetActive(false);
        m_objBonusItem.SetActive(false);
 
        // Deactivating the object hides the whole screen.
        this.gameObject.SetActive(false);
    }

    void Invoke_Enable_Touch()
    {
        m_bTouch = true;
    }

    /// <summary>
    /// Hides every bonus item picture.
    /// </summary>
    void Disable_BonusItemTex()
    {
        for(int i = 0; i < m_arrBonusItemTex.Length; i++)
        {
            m_arrBonusItemTex[i].SetActive(false);
        }
    }
}
