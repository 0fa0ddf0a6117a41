/*
 * Fills static fields with the fixed data for story 5: a 24-line dialogue script, a preset
 * character with parts, pose, eye color and per-body-part faces, a list of 8 face presets, and
 * faces for the clear, health-over and shame-over outcomes. It has the same members as StoryData_4
 * with different values. Initialize creates the two lists, calls the three Init_ methods in turn,
 * and then sets the outcome faces. The lists are null until it runs.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Only static members, so the data belongs to the class rather than to any component instance.
/// </summary>
public class StoryData_5 : MonoBehaviour {
    /// <summary>
    /// Assigned member by member in Init_Character_Story; any member it doesn't set keeps whatever
    /// it held before.
    /// </summary>
    public static DataManager.CharacterSlot_Info m_Story_Chrarcter;
    /// <summary>
    /// 24 lines in Add order: index n holds STR_STORY_5_WORD_(n+1).
    /// </summary>
    public static List<DataManager.Word_Info> m_lstStory_Word;
    /// <summary>
    /// Eight face presets, index 0 to 7.
    /// </summary>
    public static List<DataManager.FaceSlot_Info> m_lstStoryFace;

    /// <summary>
    /// As struct statics, these fields begin zeroed until Initialize writes all five members of
    /// each.
    /// </summary>
    public static DataManager.FaceSlot_Info m_Face_GameClear;
    public static DataManager.FaceSlot_Info m_Face_HealthOver;
    public static DataManager.FaceSlot_Info m_Face_ShameOver;

    /// <summary>
    /// Entry point for this story's data. Repeated calls build new lists instead of growing the old
    /// ones.
    /// </summary>
    public static void Initialize()
    {
        // Both lists must exist before the Init_ calls below add to them, since their static
        // fields start null.
        m_lstStory_Word = new List<DataManager.Word_Info>();
        m_lstStoryFace = new List<DataManager.FaceSlot_Info>();

        // Init_Character_Story uses neither list, so only the word and face fillers depend on the
        // allocation above.
        Init_Words_Story();
        Init_Character_Story();
        Init_Face_Story();

        // The shame-over face (eye 1, eye 2, mouth, brows, cheek = 4,7,9,3,2) is identical to
        // m_LegFace and to face index 1. The clear and health-over faces match no list entry.
        m_Face_GameClear.m_nEye_Num_1 = 4;      m_Face_GameClear.m_nEye_Num_2 = 6;
        m_Face_GameClear.m_nMouth_Num = 3;      m_Face_GameClear.m_nBrows_Num = 2;        m_Face_GameClear.m_nCheek_Num = 2;

        m_Face_HealthOver.m_nEye_Num_1 = 9; m_Face_HealthOver.m_nEye_Num_2 = 9;
        m_Face_HealthOver.m_nMouth_Num = 6; m_Face_HealthOver.m_nBrows_Num = 3;   m_Face_HealthOver.m_nCheek_Num = 1;

        m_Face_ShameOver.m_nEye_Num_1 = 4;      m_Face_ShameOver.m_nEye_Num_2 = 7;
        m_Face_ShameOver.m_nMouth_Num = 9;      m_Face_ShameOver.m_nBrows_Num = 3;         m_Face_ShameOver.m_nCheek_Num = 2;
    }

    /// <summary>
    /// Each line is a local Word_Info set field by field, and all lines are appended in one block.
    /// Every field of the struct must be assigned before its Add, or compilation fails.
    /// </summary>
    public static void Init_Words_Story()
    {
        // Index 0 is a NARRATION line. Across the 24 lines the kinds mix NARRATION, GIRL_TALK,
        // PLAYER_TALK and PLAYER_THINK.
        DataManager.Word_Info temp;
        temp.m_nWordKind = DataManager.WORD_KIND.NARRATION;
        temp.m_strWord = LanguageManager.STR_STORY_5_WORD_1;

        DataManager.Word_Info temp1;
        temp1.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
        temp1.m_strWord = LanguageManager.STR_STORY_5_WORD_2;

        DataManager.Word_Info temp2;
        temp2.m_nWordKind = DataManager.WORD_KIND.PLAYER_TALK;
        temp2.m_strWord = LanguageManager.STR_STORY_5_WORD_3;

        DataManager.Word_Info temp3;
        temp3.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
        temp3.m_strWord = LanguageManager.STR_STORY_5_WORD_4;

        DataManager.Word_Info temp4;
        temp4.m_nWordKind = DataManager.WORD_KIND.PLAYER_THINK;
        temp4.m_strWord = LanguageManager.STR_STORY_5_WORD_5;

        DataManager.Word_Info temp5;
        temp5.m_nWordKind = DataManager.WORD_KIND.PLAYER_TALK;
        temp5.m_strWord = LanguageManager.STR_STORY_5_WORD_6;

        DataManager.Word_Info temp6;
        temp6.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
        temp6.m_strWord = LanguageManager.STR_STORY_5_WORD_7;

        DataManager.Word_Info temp7;
        temp7.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
        temp7.m_strWord = LanguageManager.STR_STORY_5_WORD_8;

        DataManager.Word_Info temp8;
        temp8.m_nWordKind = DataManager.WORD_KIND.PLAYER_TALK;
        temp8.m_strWord = LanguageManager.STR_STORY_5_WORD_9;

        DataManager.Word_Info temp9;
        temp9.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
        temp9.m_strWord = LanguageManager.STR_STORY_5_WORD_10;

        DataManager.Word_Info temp10;
        temp10.m_nWordKind = DataManager.WORD_KIND.PLAYER_THINK;
        temp10.m_strWord = LanguageManager.STR_STORY_5_WORD_11;

        DataManager.Word_Info temp11;
        temp11.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
        temp11.m_strWord = LanguageManager.STR_STORY_5_WORD_12;

        DataManager.Word_Info temp12;
        temp12.m_nWordKind = DataManager.WORD_KIND.PLAYER_TALK;
        temp12.m_strWord = LanguageManager.STR_STORY_5_WORD_13;

        DataManager.Word_Info temp13;
        temp13.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
        temp13.m_strWord = LanguageManager.STR_STORY_5_WORD_14;

        DataManager.Word_Info temp14;
        temp14.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
        temp14.m_strWord = LanguageManager.STR_STORY_5_WORD_15;

        DataManager.Word_Info temp15;
        temp15.m_nWordKind = DataManager.WORD_KIND.PLAYER_THINK;
        temp15.m_strWord = LanguageManager.STR_STORY_5_WORD_16;

        DataManager.Word_Info temp16;
        temp16.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
        temp16.m_strWord = LanguageManager.STR_STORY_5_WORD_17;

        DataManager.Word_Info temp17;
        temp17.m_nWordKind = DataManager.WORD_KIND.PLAYER_TALK;
        temp17.m_strWord = LanguageManager.STR_STORY_5_WORD_18;

        //--------------------------- 19 ~ 24 

        DataManager.Word_Info temp18;
        // A second NARRATION line opens the last six words (19 to 24) and lands at list index 18.
        temp18.m_nWordKind = DataManager.WORD_KIND.NARRATION;
        temp18.m_strWord = LanguageManager.STR_STORY_5_WORD_19;

        DataManager.Word_Info temp19;
        temp19.m_nWordKind = DataManager.WORD_KIND.PLAYER_TALK;
        temp19.m_strWord = LanguageManager.STR_STORY_5_WORD_20;

        DataManager.Word_Info temp20;
        temp20.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
        temp20.m_strWord = LanguageManager.STR_STORY_5_WORD_21;

        DataManager.Word_Info temp21;
        temp21.m_nWordKind = DataManager.WORD_KIND.PLAYER_TALK;
        temp21.m_strWord = LanguageManager.STR_STORY_5_WORD_22;

        DataManager.Word_Info temp22;
        temp22.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
        temp22.m_strWord = LanguageManager.STR_STORY_5_WORD_23;

        DataManager.Word_Info temp23;
        temp23.m_nWordKind = DataManager.WORD_KIND.PLAYER_TALK;
        temp23.m_strWord = LanguageManager.STR_STORY_5_WORD_24;
        

        // The blank-line grouping of these calls (5, 5, 5, 3, 3, 3) has no effect; only call order
        // sets the index. For example, temp18 with STR_STORY_5_WORD_19 ends up at index 18.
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
        m_lstStory_Word.Add(temp14);

        m_lstStory_Word.Add(temp15);
        m_lstStory_Word.Add(temp16);
        m_lstStory_Word.Add(temp17);

        m_lstStory_Word.Add(temp18);
        m_lstStory_Word.Add(temp19);
        m_lstStory_Word.Add(temp20);

        m_lstStory_Word.Add(temp21);
        m_lstStory_Word.Add(temp22);
        m_lstStory_Word.Add(temp23);
    }

    /// <summary>
    /// Assigns the story character in place. Besides the part slots, it sets background, pose, eye
    /// color and eight faces.
    /// </summary>
    public static void Init_Character_Story()
    {
        // Hair
        m_Story_Chrarcter.m_HairInfo.m_CustomKind = DataManager.CUSTOM_PARTS_KIND.HAIR;
        m_Story_Chrarcter.m_HairInfo.m_PartKind = 5;          m_Story_Chrarcter.m_HairInfo.m_Number = 4;
        m_Story_Chrarcter.m_HairInfo.m_Equip = true;
        // Clothes
        m_Story_Chrarcter.m_ClothesInfo.m_CustomKind = DataManager.CUSTOM_PARTS_KIND.CLOTHES;
        m_Story_Chrarcter.m_ClothesInfo.m_PartKind = 4;       m_Story_Chrarcter.m_ClothesInfo.m_Number = 8;
        m_Story_Chrarcter.m_ClothesInfo.m_Equip = true;
        // Socks
        m_Story_Chrarcter.m_SocksInfo.m_CustomKind = DataManager.CUSTOM_PARTS_KIND.SOCKS;
        m_Story_Chrarcter.m_SocksInfo.m_PartKind = 3;          m_Story_Chrarcter.m_SocksInfo.m_Number = 4;
        // Socks, shoes and glasses get m_Equip false here, while hair, clothes and hairpin get
        // true. The part numbers are filled in either way.
        m_Story_Chrarcter.m_SocksInfo.m_Equip = false;
        // Shoes
        m_Story_Chrarcter.m_ShoesInfo.m_CustomKind = DataManager.CUSTOM_PARTS_KIND.SHOES;
        m_Story_Chrarcter.m_ShoesInfo.m_PartKind = 2;          m_Story_Chrarcter.m_ShoesInfo.m_Number = 1;
        m_Story_Chrarcter.m_ShoesInfo.m_Equip = false;
        // Glasses
        m_Story_Chrarcter.m_GlassesInfo.m_CustomKind = DataManager.CUSTOM_PARTS_KIND.ACC;
        m_Story_Chrarcter.m_GlassesInfo.m_PartKind = 2;      m_Story_Chrarcter.m_GlassesInfo.m_Number = 1;
        m_Story_Chrarcter.m_GlassesInfo.m_Equip = false;
        // Hairpin
        m_Story_Chrarcter.m_HairPinInfo.m_CustomKind = DataManager.CUSTOM_PARTS_KIND.ACC;
        m_Story_Chrarcter.m_HairPinInfo.m_PartKind = 1;          m_Story_Chrarcter.m_HairPinInfo.m_Number = 5;
        // The hairpin shares CUSTOM_PARTS_KIND.ACC with the glasses and is told apart by its slot
        // and by m_PartKind, 1 versus 2.
        m_Story_Chrarcter.m_HairPinInfo.m_Equip = true;

        // Pose 1 and red eyes set this character apart from story 4, which uses pose 2 and green
        // eyes.
        m_Story_Chrarcter.m_nBackNum = 1;    m_Story_Chrarcter.m_nPoseNum = 1;
        m_Story_Chrarcter.m_strName = string. Empty;
        m_Story_Chrarcter.m_nEyeColor = DataManager.COLOR_KIND.RED ;

        // The Normal face (4,7,8,6,2) is identical to list index 3.
        m_Story_Chrarcter.m_NormalFace.m_nEye_Num_1 = 4;        m_Story_Chrarcter.m_NormalFace.m_nEye_Num_2 = 7;
        m_Story_Chrarcter.m_NormalFace.m_nMouth_Num = 8;      m_Story_Chrarcter.m_NormalFace.m_nBrows_Num = 6; m_Story_Chrarcter.m_NormalFace.m_nCheek_Num = 2;

        // The Danger face differs from Normal only in the first eye, 3 instead of 4.
        m_Story_Chrarcter.m_DangerFace.m_nEye_Num_1 = 3;        m_Story_Chrarcter.m_DangerFace.m_nEye_Num_2 = 7;
        m_Story_Chrarcter.m_DangerFace.m_nMouth_Num = 8;      m_Story_Chrarcter.m_DangerFace.m_nBrows_Num = 6; m_Story_Chrarcter.m_DangerFace.m_nCheek_Num = 2;

        // The Bitten face matches face index 0 below exactly.
        m_Story_Chrarcter.m_BittenFace.m_nEye_Num_1 = 9;      m_Story_Chrarcter.m_BittenFace.m_nEye_Num_2 = 9;
        m_Story_Chrarcter.m_BittenFace.m_nMouth_Num = 9;      m_Story_Chrarcter.m_BittenFace.m_nBrows_Num = 3;   m_Story_Chrarcter.m_BittenFace.m_nCheek_Num = 2;

        // The Head face (4,7,9,3,1) is close to list index 7 (5,7,9,3,1) but not equal, because
        // the first eye differs.
        m_Story_Chrarcter.m_HeadFace.m_nEye_Num_1 = 4;        m_Story_Chrarcter.m_HeadFace.m_nEye_Num_2 = 7;
        m_Story_Chrarcter.m_HeadFace.m_nMouth_Num = 9;        m_Story_Chrarcter.m_HeadFace.m_nBrows_Num = 3;   m_Story_Chrarcter.m_HeadFace.m_nCheek_Num = 1;

        // The Body face equals list index 6 (4,7,2,3,2).
        m_Story_Chrarcter.m_BodyFace.m_nEye_Num_1 = 4;        m_Story_Chrarcter.m_BodyFace.m_nEye_Num_2 = 7;
        m_Story_Chrarcter.m_BodyFace.m_nMouth_Num = 2;        m_Story_Chrarcter.m_BodyFace.m_nBrows_Num = 3;   m_Story_Chrarcter.m_BodyFace.m_nCheek_Num = 2;

        m_Story_Chrarcter.m_BreastFace.m_nEye_Num_1 = 4;         m_Story_Chrarcter.m_BreastFace.m_nEye_Num_2 = 7;
        m_Story_Chrarcter.m_BreastFace.m_nMouth_Num = 6;        m_Story_Chrarcter.m_BreastFace.m_nBrows_Num = 6;     m_Story_Chrarcter.m_BreastFace.m_nCheek_Num = 2;

        // The Hip face uses 6 for both eyes, the mouth and the brows, and equals list index 4.
        m_Story_Chrarcter.m_HipFace.m_nEye_Num_1 = 6;      m_Story_Chrarcter.m_HipFace.m_nEye_Num_2 = 6;
        m_Story_Chrarcter.m_HipFace.m_nMouth_Num = 6;      m_Story_Chrarcter.m_HipFace.m_nBrows_Num = 6;     m_Story_Chrarcter.m_HipFace.m_nCheek_Num = 2;

        // The Leg face equals list index 1 and the shame-over face.
        m_Story_Chrarcter.m_LegFace.m_nEye_Num_1 = 4;       m_Story_Chrarcter.m_LegFace.m_nEye_Num_2 = 7;
        m_Story_Chrarcter.m_LegFace.m_nMouth_Num = 9;       m_Story_Chrarcter.m_LegFace.m_nBrows_Num = 3;    m_Story_Chrarcter.m_LegFace.m_nCheek_Num = 2;
    }

    /// <summary>
    /// Builds eight presets as local structs and adds them in declaration order, from temp at index
    /// 0 to temp7 at index 7.
    /// </summary>
    public static void Init_Face_Story()
    {
        DataManager.FaceSlot_Info temp;
        temp.m_nEye_Num_1 = 9; temp.m_nEye_Num_2 = 9;
        temp.m_nMouth_Num = 9; temp.m_nBrows_Num = 3;       temp.m_nCheek_Num = 2;

        // Index 1 differs from index 0 in both eyes (4 and 7 instead of 9 and 9) and in nothing
        // else.
        DataManager.FaceSlot_Info temp1;
        temp1.m_nEye_Num_1 = 4; temp1.m_nEye_Num_2 = 7;
        temp1.m_nMouth_Num = 9; temp1.m_nBrows_Num = 3;     temp1.m_nCheek_Num = 2;

        // Index 2 is the only preset with mouth 5, and it matches none of the character's faces.
        DataManager.FaceSlot_Info temp2;
        temp2.m_nEye_Num_1 = 4; temp2.m_nEye_Num_2 = 7;
        temp2.m_nMouth_Num = 5; temp2.m_nBrows_Num = 3;     temp2.m_nCheek_Num = 2;

        // Index 3 equals m_NormalFace.
        DataManager.FaceSlot_Info temp3;
        temp3.m_nEye_Num_1 = 4; temp3.m_nEye_Num_2 = 7;
        temp3.m_nMouth_Num = 8; temp3.m_nBrows_Num = 6;       temp3.m_nCheek_Num = 2;

        // Index 4 equals m_HipFace.
        DataManager.FaceSlot_Info temp4;
        temp4.m_nEye_Num_1 = 6; temp4.m_nEye_Num_2 = 6;
        temp4.m_nMouth_Num = 6; temp4.m_nBrows_Num = 6;       temp4.m_nCheek_Num = 2;

        // Index 5 is the only preset using mouth 7, and it matches no character face.
        DataManager.FaceSlot_Info temp5;
        temp5.m_nEye_Num_1 = 5; temp5.m_nEye_Num_2 = 6;
        temp5.m_nMouth_Num = 7; temp5.m_nBrows_Num = 6;       temp5.m_nCheek_Num = 2;

        // Index 6 equals m_BodyFace.
        DataManager.FaceSlot_Info temp6;
        temp6.m_nEye_Num_1 = 4; temp6.m_nEye_Num_2 = 7;
        temp6.m_nMouth_Num = 2; temp6.m_nBrows_Num = 3;       temp6.m_nCheek_Num = 2;

        // Index 7 is the only preset with cheek 1.
        DataManager.FaceSlot_Info temp7;
        temp7.m_nEye_Num_1 = 5; temp7.m_nEye_Num_2 = 7;
        temp7.m_nMouth_Num = 9; temp7.m_nBrows_Num = 3;       temp7.m_nCheek_Num = 1;

        // Add order fixes the indices, so swapping two calls changes which face a given index
        // returns.
        m_lstStoryFace.Add(temp);
        m_lstStoryFace.Add(temp1);
        m_lstStoryFace.Add(temp2);
        m_lstStoryFace.Add(temp3);
        m_lstStoryFace.Add(temp4);
        m_lstStoryFace.Add(temp5);
        m_lstStoryFace.Add(temp6);
        m_lstStoryFace.Add(temp7);
    }
}
