using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Static setup for story stage 2, the jogging girl in the park: 14 dialogue lines, five faces.
/// Initialize must run before any of these fields are read.
/// </summary>
public class StoryData_2 : MonoBehaviour {
    public static DataManager.CharacterSlot_Info m_Story_Chrarcter;
    public static List<DataManager.Word_Info> m_lstStory_Word;
    public static List<DataManager.FaceSlot_Info> m_lstStoryFace;

    public static DataManager.FaceSlot_Info m_Face_GameClear;
    public static DataManager.FaceSlot_Info m_Face_HealthOver;
    public static DataManager.FaceSlot_Info m_Face_ShameOver;

    /// <summary>
    /// Recreates both lists before filling them, so calling Initialize again replaces the data
    /// instead of appending to it. The strings must already be loaded by LanguageManager.
    /// </summary>
    public static void Initialize()
    {
        m_lstStory_Word = new List<DataManager.Word_Info>();
        m_lstStoryFace = new List<DataManager.FaceSlot_Info>();

        // Must run after the lists are created, because each Init method adds to them.
        Init_Words_Story();
        Init_Character_Story();
        Init_Face_Story();

        // Faces shown when the stage ends: clear, health over and shame over.
        m_Face_GameClear.m_nEye_Num_1 = 6;      m_Face_GameClear.m_nEye_Num_2 = 6;
        m_Face_GameClear.m_nMouth_Num = 3;      m_Face_GameClear.m_nBrows_Num = 2;        m_Face_GameClear.m_nCheek_Num = 2;

        m_Face_HealthOver.m_nEye_Num_1 = 7;      m_Face_HealthOver.m_nEye_Num_2 = 7;
        m_Face_HealthOver.m_nMouth_Num = 8;      m_Face_HealthOver.m_nBrows_Num = 6;        m_Face_HealthOver.m_nCheek_Num = 1;

        m_Face_ShameOver.m_nEye_Num_1 = 4;      m_Face_ShameOver.m_nEye_Num_2 = 7;
        m_Face_ShameOver.m_nMouth_Num = 9;      m_Face_ShameOver.m_nBrows_Num = 3;        m_Face_ShameOver.m_nCheek_Num = 2;
    }

    /// <summary>
    /// Builds the 14 dialogue lines for stage 2. Each line pairs a speaker kind with a
    /// LanguageManager string.
    /// </summary>
    public static void Init_Words_Story()
    {
        // Content - 1
        DataManager.Word_Info temp;
        temp.m_nWordKind = DataManager.WORD_KIND.NARRATION;
        temp.m_strWord = LanguageManager.STR_STORY_2_WORD_1;
        // Content - 2
        DataManager.Word_Info temp1;
        temp1.m_nWordKind = DataManager.WORD_KIND.PLAYER_THINK;
        temp1.m_strWord = LanguageManager.STR_STORY_2_WORD_2;
        // Content - 3
        DataManager.Word_Info temp2;
        temp2.m_nWordKind = DataManager.WORD_KIND.PLAYER_TALK;
        temp2.m_strWord = LanguageManager.STR_STORY_2_WORD_3;
        // Content - 4
        DataManager.Word_Info temp3;
        temp3.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
        temp3.m_strWord = LanguageManager.STR_STORY_2_WORD_4;
        // Content - 5
        DataManager.Word_Info temp4;
        temp4.m_nWordKind = DataManager.WORD_KIND.PLAYER_THINK;
        temp4.m_strWord = LanguageManager.STR_STORY_2_WORD_5;
        // Content - 6
        DataManager.Word_Info temp5;
        temp5.m_nWordKind = DataManager.WORD_KIND.PLAYER_THINK;
        temp5.m_strWord = LanguageManager.STR_STORY_2_WORD_6;
        // Content - 7
        DataManager.Word_Info temp6;
        temp6.m_nWordKind = DataManager.WORD_KIND.NARRATION;
        temp6.m_strWord = LanguageManager.STR_STORY_2_WORD_7;
        // Content - 8
        DataManager.Word_Info temp7;
        temp7.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
        temp7.m_strWord = LanguageManager.STR_STORY_2_WORD_8;
        // Content - 9
        DataManager.Word_Info temp8;
        temp8.m_nWordKind = DataManager.WORD_KIND.PLAYER_TALK;
        temp8.m_strWord = LanguageManager.STR_STORY_2_WORD_9;
        // Content - 10
        DataManager.Word_Info temp9;
        temp9.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
        temp9.m_strWord = LanguageManager.STR_STORY_2_WORD_10;
        // Content - 11
        DataManager.Word_Info temp10;
        temp10.m_nWordKind = DataManager.WORD_KIND.PLAYER_TALK;
        temp10.m_strWord = LanguageManager.STR_STORY_2_WORD_11;
        // Content - 12
        DataManager.Word_Info temp11;
        temp11.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
        temp11.m_strWord = LanguageManager.STR_STORY_2_WORD_12;
        // Content - 13
        DataManager.Word_Info temp12;
        temp12.m_nWordKind = DataManager.WORD_KIND.PLAYER_TALK;
        temp12.m_strWord = LanguageManager.STR_STORY_2_WORD_13;
        // Content - 14
        DataManager.Word_Info temp13;
        temp13.m_nWordKind = DataManager.WORD_KIND.PLAYER_TALK;
        temp13.m_strWord = LanguageManager.STR_STORY_2_WORD_14;

        // The Add order is the playback order; StoryGUI_Ctrl.Progress_Story_2 ties its face and
        // background changes to these indices.
        m_lstStory_Word.Add(temp);
        m_lstStory_Word.Add(temp1);
        m_lstStory_Word.Add(temp2);
        m_lstStory_Word.Add(temp3);
        m_lstStory_Word.Add(temp4);
        m_lstStory_Word.Add(temp5);
        m_lstStory_Word.Add(temp6);
        m_lstStory_Word.Add(temp7);
        m_lstStory_Word.Add(temp8);
        m_lstStory_Word.Add(temp9);
        m_lstStory_Word.Add(temp10);
        m_lstStory_Word.Add(temp11);
        m_lstStory_Word.Add(temp12);
        m_lstStory_Word.Add(temp13);
    }

    /// <summary>
    /// Sets up the girl's outfit, pose, eye colour and reaction faces for stage 2.
    /// </summary>
    public static void Init_Character_Story()
    {
        // Hair
        m_Story_Chrarcter.m_HairInfo.m_CustomKind = DataManager.CUSTOM_PARTS_KIND.HAIR;
        m_Story_Chrarcter.m_HairInfo.m_PartKind = 2;          m_Story_Chrarcter.m_HairInfo.m_Number = 1;
        m_Story_Chrarcter.m_HairInfo.m_Equip = true;
        // Clothes
        m_Story_Chrarcter.m_ClothesInfo.m_CustomKind = DataManager.CUSTOM_PARTS_KIND.CLOTHES;
        m_Story_Chrarcter.m_ClothesInfo.m_PartKind = 2;          m_Story_Chrarcter.m_ClothesInfo.m_Number = 1;
        m_Story_Chrarcter.m_ClothesInfo.m_Equip = true;
        // Socks
        m_Story_Chrarcter.m_SocksInfo.m_CustomKind = DataManager.CUSTOM_PARTS_KIND.SOCKS;
        m_Story_Chrarcter.m_SocksInfo.m_PartKind = 2;          m_Story_Chrarcter.m_SocksInfo.m_Number = 1;
        m_Story_Chrarcter.m_SocksInfo.m_Equip = true;
        // Shoes
        // The stage bonus of story 2 ("Jogging Girl's Shoes") is this part.
        m_Story_Chrarcter.m_ShoesInfo.m_CustomKind = DataManager.CUSTOM_PARTS_KIND.SHOES;
        m_Story_Chrarcter.m_ShoesInfo.m_PartKind = 2;          m_Story_Chrarcter.m_ShoesInfo.m_Number = 1;
        m_Story_Chrarcter.m_ShoesInfo.m_Equip = true;
        // Glasses
        m_Story_Chrarcter.m_GlassesInfo.m_CustomKind = DataManager.CUSTOM_PARTS_KIND.ACC;
        m_Story_Chrarcter.m_GlassesInfo.m_PartKind = 2;          m_Story_Chrarcter.m_GlassesInfo.m_Number = 1;
        m_Story_Chrarcter.m_GlassesInfo.m_Equip = false;
        // Hairpin
        m_Story_Chrarcter.m_HairPinInfo.m_CustomKind = DataManager.CUSTOM_PARTS_KIND.ACC;
        m_Story_Chrarcter.m_HairPinInfo.m_PartKind = 1;          m_Story_Chrarcter.m_HairPinInfo.m_Number = 1;
        m_Story_Chrarcter.m_HairPinInfo.m_Equip = false;

        m_Story_Chrarcter.m_nBackNum = 1;   m_Story_Chrarcter.m_nPoseNum = 1;
        // The name is left empty for the story character.
        m_Story_Chrarcter.m_strName = string.Empty;
        m_Story_Chrarcter.m_nEyeColor = DataManager.COLOR_KIND.GREEN;

        // Normal, Danger, Bitten, then one face per body part that is bitten.
        m_Story_Chrarcter.m_NormalFace.m_nEye_Num_1 = 1;        m_Story_Chrarcter.m_NormalFace.m_nEye_Num_2 = 6;
        m_Story_Chrarcter.m_NormalFace.m_nMouth_Num = 2;        m_Story_Chrarcter.m_NormalFace.m_nBrows_Num = 1;   m_Story_Chrarcter.m_NormalFace.m_nCheek_Num = 1;

        m_Story_Chrarcter.m_DangerFace.m_nEye_Num_1 = 3;        m_Story_Chrarcter.m_DangerFace.m_nEye_Num_2 = 7;
        m_Story_Chrarcter.m_DangerFace.m_nMouth_Num = 8;        m_Story_Chrarcter.m_DangerFace.m_nBrows_Num = 6;   m_Story_Chrarcter.m_DangerFace.m_nCheek_Num = 2;

        m_Story_Chrarcter.m_BittenFace.m_nEye_Num_1 = 9;        m_Story_Chrarcter.m_BittenFace.m_nEye_Num_2 = 9;
        m_Story_Chrarcter.m_BittenFace.m_nMouth_Num = 5;        m_Story_Chrarcter.m_BittenFace.m_nBrows_Num = 3;   m_Story_Chrarcter.m_BittenFace.m_nCheek_Num = 2;

        m_Story_Chrarcter.m_HeadFace.m_nEye_Num_1 = 5;        m_Story_Chrarcter.m_HeadFace.m_nEye_Num_2 = 7;
        m_Story_Chrarcter.m_HeadFace.m_nMouth_Num = 9;        m_Story_Chrarcter.m_HeadFace.m_nBrows_Num = 3;   m_Story_Chrarcter.m_HeadFace.m_nCheek_Num = 1;

        m_Story_Chrarcter.m_BodyFace.m_nEye_Num_1 = 5;        m_Story_Chrarcter.m_BodyFace.m_nEye_Num_2 = 7;
        m_Story_Chrarcter.m_BodyFace.m_nMouth_Num = 8;        m_Story_Chrarcter.m_BodyFace.m_nBrows_Num = 2;   m_Story_Chrarcter.m_BodyFace.m_nCheek_Num = 1;

        m_Story_Chrarcter.m_BreastFace.m_nEye_Num_1 = 2;        m_Story_Chrarcter.m_BreastFace.m_nEye_Num_2 = 6;
        m_Story_Chrarcter.m_BreastFace.m_nMouth_Num = 6;        m_Story_Chrarcter.m_BreastFace.m_nBrows_Num = 6;   m_Story_Chrarcter.m_BreastFace.m_nCheek_Num = 2;

        m_Story_Chrarcter.m_HipFace.m_nEye_Num_1 = 8;        m_Story_Chrarcter.m_HipFace.m_nEye_Num_2 = 8;
        m_Story_Chrarcter.m_HipFace.m_nMouth_Num = 6;        m_Story_Chrarcter.m_HipFace.m_nBrows_Num = 5;   m_Story_Chrarcter.m_HipFace.m_nCheek_Num = 2;

        m_Story_Chrarcter.m_LegFace.m_nEye_Num_1 = 5;        m_Story_Chrarcter.m_LegFace.m_nEye_Num_2 = 7;
        m_Story_Chrarcter.m_LegFace.m_nMouth_Num = 8;        m_Story_Chrarcter.m_LegFace.m_nBrows_Num = 6;   m_Story_Chrarcter.m_LegFace.m_nCheek_Num = 2;
    }

    /// <summary>
    /// Builds the five ordered faces for stage 2; the list index is the position of the Add call.
    /// </summary>
    public static void Init_Face_Story()
    {
        // 0: normal, from the first line
        DataManager.FaceSlot_Info temp;
        temp.m_nEye_Num_1 = 1; temp.m_nEye_Num_2 = 6;
        temp.m_nMouth_Num = 2; temp.m_nBrows_Num = 1;       temp.m_nCheek_Num = 1;

        // 1: embarrassed, "?! Oh......" (line 4)
        DataManager.FaceSlot_Info temp1;
        temp1.m_nEye_Num_1 = 5; temp1.m_nEye_Num_2 = 7;
        temp1.m_nMouth_Num = 2; temp1.m_nBrows_Num = 3;       temp1.m_nCheek_Num = 2;

        // 2: screaming for help (line 8)
        DataManager.FaceSlot_Info temp2;
        temp2.m_nEye_Num_1 = 5; temp2.m_nEye_Num_2 = 7;
        temp2.m_nMouth_Num = 9; temp2.m_nBrows_Num = 3;       temp2.m_nCheek_Num = 1;

        // 3: chased by the mosquitoes (line 10)
        DataManager.FaceSlot_Info temp3;
        temp3.m_nEye_Num_1 = 3; temp3.m_nEye_Num_2 = 7;
        temp3.m_nMouth_Num = 8; temp3.m_nBrows_Num = 6;       temp3.m_nCheek_Num = 1;

        // 4: tearful, telling why she runs (line 12)
        DataManager.FaceSlot_Info temp4;
        temp4.m_nEye_Num_1 = 4; temp4.m_nEye_Num_2 = 7;
        temp4.m_nMouth_Num = 5; temp4.m_nBrows_Num = 6;       temp4.m_nCheek_Num = 2;

        // Reordering these calls changes which face each index refers to.
        m_lstStoryFace.Add(temp);
        m_lstStoryFace.Add(temp1);
        m_lstStoryFace.Add(temp2);
        m_lstStoryFace.Add(temp3);
        m_lstStoryFace.Add(temp4);
    }
}
