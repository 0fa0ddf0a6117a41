/*
 * Drives the scene side of the game: the character, the attack item, the mosquito generator, the
 * title balloon and the background sprite. Request and Event switch DataManager.m_nGameState
 * between MAIN, CUSTOM, PLAY and GAMEOVER, each time telling the character through
 * Req_Change_GameState. Update turns taps into attacks, hitting mosquitoes first and the character
 * only when no mosquito was hit. The background number is held here while the rest of the look is
 * handled by the character, and both are read from and written to the current custom character
 * slot in DataManager. Initialize puts every child into a reset, hidden state.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    //----Controll Value----//
    [Header("REQUEST/EVENT")]  // enum type들을 모아놓은 클래스
    public REQUEST m_REQUEST;
    public EVENT m_EVENT;

    [Header("Reference Class")] // SoundManager 설정
    public SoundManager m_cSoundManager;

    [Header("Child Class")]
    public Charater_Ctrl m_cCharacter;      // 캐릭터
    public Itme_Ctrl m_cItem_Ctrl;           // 공격 아이템
    [Header("Mosquito Class")]
    public Mosquito_Generator m_cMosquitoGenerator; // 모기 생성기

    [Header("Balloon Objects")]
    public GameObject m_objTitleBalloon;    // 메인화면 들어가면 나오는 말풍선
    [Header("Background Sprite")]
    public SpriteRenderer m_sprBackground;  // 꾸미기에서 변경하는 배경화면

    //----Private Value----//
    EVENT.SUB_EVENT m_GameMode;
    /// <summary>
    /// m_t is the 0-to-1 progress of the move to the centre, advanced 0.06 per tick by
    /// Invoke_Move_Character_Center. It must be 0 when a move starts, which is why it is reset when
    /// a move ends and in Initialize and Activate_Main_Mode. m_GameMode, above, holds the mode
    /// given to Activate_PlayGame so Activate_GameOver can pick a face set.
    /// </summary>
    float m_t = 0;
    /// <summary>
    /// Background number chosen in customizing; Req_Change_Background_In_Strory changes only the
    /// image, so this keeps the customized number for saving and for Req_Is_Equiped.
    /// </summary>
    int m_nBackgroundNum = 0;
    /// <summary>
    /// Character position captured when a move to the centre starts; it stays the Lerp start for
    /// every tick of that move.
    /// </summary>
    Vector3 m_vecCharPos;

    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < Initialize >

    public void Initialize()
    {
        // Defaults to STORY_GAME, so a game over before any Activate_PlayGame call still picks the
        // story face set.
        m_GameMode = EVENT.SUB_EVENT.STORY_GAME;

        m_t = 0;
        m_nBackgroundNum = 0;

        // The Animator stays off until Activate_Main_Mode enables it.
        GetComponent<Animator>().enabled = false;
        m_cCharacter.Initialize();
        m_cCharacter.gameObject.SetActive(false);
        m_cItem_Ctrl.Initialize();
        m_cMosquitoGenerator.Initialize();
        m_cMosquitoGenerator.gameObject.SetActive(false);
        m_objTitleBalloon.SetActive(false);

        // Needs DataManager.m_lstCustomCharacterSlot filled and m_CustomCharacterSlotNum pointing
        // at a valid entry, since the slot is indexed directly.
        Load_Background_From_Slot();
    }

    public void Request(REQUEST.MAIN_REQUEST Main_Request, REQUEST.SUB_REQUEST Sub_Request)
    {
        // Only MAIN_START and SAVE_FILE are handled; other requests are ignored here.
        switch (Main_Request)
        {
            case REQUEST.MAIN_REQUEST.MAIN_START:
                Activate_Main_Mode();
                break;
            case REQUEST.MAIN_REQUEST.SAVE_FILE:
                Save_File(Sub_Request);
                break;
        }
    }
    public void Event(EVENT.MAIN_EVENT Main_Event, EVENT.SUB_EVENT Sub_Event)
    {
        switch (Main_Event)
        {
            case EVENT.MAIN_EVENT.BTN_EVENT:
                {
                    switch (Sub_Event)
                    {
                        case EVENT.SUB_EVENT.BTN_CUSTOM_MODE:
                            Activate_Custom_Mode();
                            break;
                        case EVENT.SUB_EVENT.BTN_STORY_MODE:
                        // Story and shop buttons hide the character and the title balloon; they
                        // change no game state in this method.
                        case EVENT.SUB_EVENT.BTN_SHOP_MODE:
                            m_cCharacter.gameObject.SetActive(false);
                            m_objTitleBalloon.SetActive(false);
                            break;
                    }
                }
                break;
            case EVENT.MAIN_EVENT.PLAY_GAME:
                {
                    Activate_PlayGame(Sub_Event);
                }
                break;
            case EVENT.MAIN_EVENT.GAME_OVER:
                {
                    Activate_GameOver(Sub_Event);
                }
                break;
        }
    }

    #endregion
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < Update >
    void Update()
    {
        // While paused nothing runs, not even the Android back key.
        if (DataManager.m_bPAUSE == true)
            return;

        if(Application.platform == RuntimePlatform.Android)
        {
            // Escape is the Android back key; it is raised as BTN_ANDROID_BACK through m_EVENT,
            // and the frame ends so no tap is processed with it.
            if(Input.GetKeyUp(KeyCode.Escape))
            {
                m_EVENT.Event(EVENT.MAIN_EVENT.BTN_EVENT, EVENT.SUB_EVENT.BTN_ANDROID_BACK);
                return;
            }
        }

        // Taps only count while the character is shown, and only in the CUSTOM or PLAY state.
        if (m_cCharacter.gameObject.active == false)
            return;

        if (DataManager.m_nGameState == DataManager.GAME_STATE.CUSTOM || DataManager.m_nGameState == DataManager.GAME_STATE.PLAY)
        {
            if (Input.GetMouseButtonDown(0) == true)
            {
                // A tap over any UI object except the one named GUIManager belongs to the UI and
                // is dropped.
                if (UICamera.hoveredObject != null && UICamera.hoveredObject.gameObject.name != "GUIManager")
                    return;

                // The screen point is turned into world space, keeping x and y; a RaycastAll with
                // zero direction and zero distance returns every 2D collider under that point.
                Vector2 vecMousePos = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                RaycastHit2D[] objRaycastHit = Physics2D.RaycastAll(vecMousePos, Vector2.zero, 0f);

                //공격 활성화
                m_cItem_Ctrl.Req_Activate_AttackEffect(vecMousePos);

                //모기가 눌렸는지 확인
                bool bMosquitoHit = m_cMosquitoGenerator.Req_Hit_Check(objRaycastHit, vecMousePos);
                // A mosquito hit takes the tap, so one tap never hits both a mosquito and the
                // character; the attack effect plays either way.
                if (bMosquitoHit == false)
                {
                    //캐릭터 클릭 확인
                    m_cCharacter.Req_Hit_Check(objRaycastHit);
                }
            }
        }
    }

    #endregion
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < APPLY CUSTOM >
    public void Req_Apply_Custom_Parts(DataManager.CUSTOM_PARTS_KIND CustomKind, int PartKind, int Number)
    {
        // For BACKGROUND, PartKind is unused: the number is kept here and the image loaded; every
        // other kind goes to the character.
        if (CustomKind == DataManager.CUSTOM_PARTS_KIND.BACKGROUND)
        {
            m_nBackgroundNum = Number;
            Load_Background_Img(Number);
        }
        else
        {
            m_cCharacter.Req_Apply_Custom_Parts(CustomKind, PartKind, Number);
        }
    }

    public void Req_Release_Custom_Parts(DataManager.CUSTOM_PARTS_KIND CustomKind, int PartKind)
    {
        m_cCharacter.Req_Release_Custom_Parts(CustomKind, PartKind);
    }

    public void Req_Load_CharacterInfo_From_Slot()
    {
        Load_Background_From_Slot();
        m_cCharacter.Req_Load_CharacterInfo_From_Slot();        
    }

    /// <summary>
    /// Shows story background Num without changing m_nBackgroundNum, so the customized background
    /// stays what is saved and reported as equipped.
    /// </summary>
    public void Req_Change_Background_In_Strory(int Num)
    {
        Load_Background_Img(Num);
    }

    public bool Req_Is_Equiped(DataManager.CUSTOM_PARTS_KIND kind, int PartKind, int Number)
    {
        if(kind == DataManager.CUSTOM_PARTS_KIND.BACKGROUND)
        {
            // For backgrounds only Number is compared with m_nBackgroundNum; PartKind plays no
            // part.
            if (m_nBackgroundNum == Number)
                return true;
            else
                return false;
        }

        return m_cCharacter.Req_Is_Equiped(kind, PartKind, Number);
    }
    
    public void Req_Move_Character_Center()
    {
        // Same start as in Activate_Custom_Mode: capture the start position, then tick every
        // 0.0165 s, beginning at once.
        m_vecCharPos = m_cCharacter.gameObject.transform.position;
        InvokeRepeating("Invoke_Move_Character_Center", 0, 0.0165f);
    }
    #endregion
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < Function >

    public void Evt_MainAni_End()
    {
        // Rebind returns the Animator to its default state and disabling it stops it, undoing the
        // enable in Activate_Main_Mode, before MAIN_START is raised.
        GetComponent<Animator>().Rebind();
        GetComponent<Animator>().enabled = false;

        m_EVENT.Event(EVENT.MAIN_EVENT.MAIN_START, EVENT.SUB_EVENT.NONE);
    }

    public void Activate_Main_Mode()
    {
        DataManager.m_nGameState = DataManager.GAME_STATE.MAIN;

        //모기가 눌려있을 지 모르니 지움
        m_cMosquitoGenerator.Req_GameOver();
        m_cMosquitoGenerator.gameObject.SetActive(false);

        // The shown background becomes the slot's, so a background chosen but not saved through
        // Save_File is dropped here.
        Load_Background_From_Slot();
        m_cCharacter.Req_Load_CharacterInfo_From_Slot();
        m_cCharacter.Req_Change_GameState();

        // Stops a move to the centre that may still be running and resets its progress, since
        // CancelInvoke alone leaves m_t where it stopped.
        m_t = 0;
        CancelInvoke("Invoke_Move_Character_Center");

        // The Animator runs again from here until Evt_MainAni_End disables it.
        GetComponent<Animator>().enabled = true;

        //음악 출력
        m_cSoundManager.Req_Start_Music_Main();
    }

    public void Activate_Custom_Mode()
    {
        DataManager.m_nGameState = DataManager.GAME_STATE.CUSTOM;
        m_cCharacter.Req_Change_GameState();

        m_objTitleBalloon.SetActive(false);

        // Starts moving the character from where it stands to the origin; the first tick runs at
        // once.
        m_vecCharPos = m_cCharacter.gameObject.transform.position;
        InvokeRepeating("Invoke_Move_Character_Center", 0, 0.0165f);
    }

    public void Activate_PlayGame(EVENT.SUB_EVENT subRequest)
    {
        // Kept for Activate_GameOver, which chooses faces by this mode rather than by its own
        // event.
        m_GameMode = subRequest;

        DataManager.m_nGameState = DataManager.GAME_STATE.PLAY;
        
        m_cCharacter.Req_Change_GameState();
        
        m_cMosquitoGenerator.gameObject.SetActive(true);
        // Only STORY_GAME and CUSTOM_GAME spawn mosquitoes; any other mode shows the generator
        // without spawning.
        switch (m_GameMode)
        {
            case EVENT.SUB_EVENT.STORY_GAME:
                m_cMosquitoGenerator.Req_GenerateMosquito_StoryMode();
                break;
            case EVENT.SUB_EVENT.CUSTOM_GAME:
                m_cMosquitoGenerator.Req_GenerateMosquito_CustomMode();
                break;
        }
    }

    public void Activate_GameOver(EVENT.SUB_EVENT Sub_Event)
    {
        DataManager.m_nGameState = DataManager.GAME_STATE.GAMEOVER;
        m_cCharacter.Req_Change_GameState();
        m_cMosquitoGenerator.Req_GameOver();

        // The face set follows the stored play mode; the outcome in Sub_Event picks which face
        // within it.
        switch (m_GameMode)
        {
            case EVENT.SUB_EVENT.STORY_GAME:
                Change_Face_GameOver_Story(Sub_Event);
                break;
            case EVENT.SUB_EVENT.CUSTOM_GAME:
                Change_Face_GameOver_Custom(Sub_Event);
                break;
        }
    }
    
    public void Save_File(REQUEST.SUB_REQUEST subRequest)
    {            
        // Only CHARACTER_SLOT saves: the background number is written first, then the character's
        // own parts, both into the current slot.
        switch (subRequest)
        {
            case REQUEST.SUB_REQUEST.CHARACTER_SLOT:
                Save_Background_To_Slot();

                m_cCharacter.Req_Save_CharacterInfo_to_Slot();
                break;
        }
    }

    #endregion
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < ETC >

    void Load_Background_From_Slot()
    {
        m_nBackgroundNum = DataManager.m_lstCustomCharacterSlot[DataManager.m_CustomCharacterSlotNum].m_nBackNum;
        Load_Background_Img(m_nBackgroundNum);
    }

    void Save_Background_To_Slot()
    {
        // The slot entry is read, changed and assigned back at the same index, so the list holds
        // the new background number whether or not reading the entry copies it.
        DataManager.CharacterSlot_Info Info = DataManager.m_lstCustomCharacterSlot[DataManager.m_CustomCharacterSlotNum];
        Info.m_nBackNum = m_nBackgroundNum;
        DataManager.m_lstCustomCharacterSlot[DataManager.m_CustomCharacterSlotNum] = Info;
    }

    void Load_Background_Img(int Number)
    {
        // For Number 3 the path is Image/Game/BACKGROUND/BACKGROUND_3 under a Resources folder; if
        // no sprite is there, Resources.Load returns null and the background is left with no
        // sprite.
        string strBackgroundImg = "Image/Game/" + DataManager.CUSTOM_PARTS_KIND.BACKGROUND.ToString() + "/" + DataManager.CUSTOM_PARTS_KIND.BACKGROUND.ToString() + "_" + Number.ToString() ;
        m_sprBackground.sprite = Resources.Load<Sprite>(strBackgroundImg);
    }

    void Change_Face_GameOver_Story(EVENT.SUB_EVENT Sub_Event)
    {
        // Stories 1 to 5 each map the outcome to the faces of their own StoryData class; any other
        // story number, or an outcome other than the three listed, leaves the face unchanged.
        switch (DataManager.m_nStoryNum)
        {
            case 1:
                {
                    switch (Sub_Event)
                    {
                        case EVENT.SUB_EVENT.GAME_CLEAR:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_1.m_Face_GameClear);
                            break;
                        case EVENT.SUB_EVENT.SHAME_OVER:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_1.m_Face_ShameOver);
                            break;
                        case EVENT.SUB_EVENT.HEALTH_OVER:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_1.m_Face_HealthOver);
                            break;
                    }
                }
                break;
            case 2:
                {
                    switch (Sub_Event)
                    {
                        case EVENT.SUB_EVENT.GAME_CLEAR:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_2.m_Face_GameClear);
                            break;
                        case EVENT.SUB_EVENT.SHAME_OVER:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_2.m_Face_ShameOver);
                            break;
                        case EVENT.SUB_EVENT.HEALTH_OVER:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_2.m_Face_HealthOver);
                            break;
                    }
                }
                break;
            case 3:
                {
                    switch (Sub_Event)
                    {
                        case EVENT.SUB_EVENT.GAME_CLEAR:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_3.m_Face_GameClear);
                            break;
                        case EVENT.SUB_EVENT.SHAME_OVER:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_3.m_Face_ShameOver);
                            break;
                        case EVENT.SUB_EVENT.HEALTH_OVER:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_3.m_Face_HealthOver);
                            break;
                    }
                }
                break;
            case 4:
                {
                    switch (Sub_Event)
                    {
                        case EVENT.SUB_EVENT.GAME_CLEAR:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_4.m_Face_GameClear);
                            break;
                        case EVENT.SUB_EVENT.SHAME_OVER:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_4.m_Face_ShameOver);
                            break;
                        case EVENT.SUB_EVENT.HEALTH_OVER:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_4.m_Face_HealthOver);
                            break;
                    }
                }
                break;
            case 5:
                {
                    switch (Sub_Event)
                    {
                        case EVENT.SUB_EVENT.GAME_CLEAR:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_5.m_Face_GameClear);
                            break;
                        case EVENT.SUB_EVENT.SHAME_OVER:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_5.m_Face_ShameOver);
                            break;
                        case EVENT.SUB_EVENT.HEALTH_OVER:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_5.m_Face_HealthOver);
                            break;
                    }
                }
                break;
        }
    }

    void Change_Face_GameOver_Custom(EVENT.SUB_EVENT Sub_Event)
    {
        // Random.Range with ints excludes the upper bound, so nRandom is 0 to 4, one value per
        // StoryData class: 2 picks StoryData_3.
        int nRandom = Random.Range(0, 5);

        // Only SHAME_OVER and HEALTH_OVER change the face in custom mode; GAME_CLEAR and other
        // outcomes leave it as it is.
        switch (Sub_Event)
        {
            case EVENT.SUB_EVENT.SHAME_OVER:
                {
                    switch(nRandom)
                        {
                        case 0:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_1.m_Face_ShameOver);
                            break;
                         case 1:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_2.m_Face_ShameOver);
                            break;
                         case 2:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_3.m_Face_ShameOver);
                            break;
                         case 3:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_4.m_Face_ShameOver);
                            break;
                         case 4:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_5.m_Face_ShameOver);
                            break;
                    }
                }
                break;
            case EVENT.SUB_EVENT.HEALTH_OVER:
                {
                    switch (nRandom)
                    {
                        case 0:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_1.m_Face_HealthOver);
                            break;
                        case 1:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_2.m_Face_HealthOver);
                            break;
                        case 2:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_3.m_Face_HealthOver);
                            break;
                        case 3:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_4.m_Face_HealthOver);
                            break;
                        case 4:
                            m_cCharacter.Req_Change_Face_In_Story(StoryData_5.m_Face_HealthOver);
                            break;                            
                    }
                }
                break;
        }
    }

    public void Invoke_Move_Character_Center()
    {
        // Each tick adds 0.06, so after 16 ticks m_t is 0.96 and the 17th reaches about 1.02. With
        // ticks 0.0165 s apart starting at once, the move takes about 0.26 s.
        m_t += 0.06f;
        // Lerp clamps t to 1, so the last tick puts the character exactly at the origin.
        m_cCharacter.gameObject.transform.position = Vector3.Lerp(m_vecCharPos, new Vector3(0, 0, 0), m_t);

        //끝
        if(m_t >= 1)
        {
            m_t = 0;
            CancelInvoke("Invoke_Move_Character_Center");
        }
    }
    #endregion
}
