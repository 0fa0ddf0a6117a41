/*
 * Builds story 1's fixed data in static fields: the character's parts and per-state faces, the
 * dialogue list, an indexed face list and three ending faces. Initialize makes fresh lists, fills
 * them through Init_Words_Story, Init_Character_Story and Init_Face_Story, then sets the ending
 * faces. Dialogue entries take the LanguageManager strings as they are at that moment. Later
 * changes to those fields, such as switching language, are not seen until Initialize runs again.
 */
using UnityEngine;
using System.Collections.Generic;

public static class StoryData_1
{
	public static DataManager.CharacterSlot_Info m_Story_Chrarcter;
	/// <summary>
	/// Null until Initialize runs; after it, it holds fourteen entries in playback order.
	/// </summary>
	public static List<DataManager.Word_Info> m_lstStory_Word;
	
	/// <summary>
	/// Read by index, so positions matter more than count; Init_Face_Story fills indices 0 to 5.
	/// </summary>
	public static List<DataManager.FaceSlot_Info> m_lstStoryFace;
	/// <summary>
	/// FaceSlot_Info is a struct (locals of it are filled field by field below), so these three
	/// hold default values until Initialize assigns them.
	/// </summary>
	public static DataManager.FaceSlot_Info m_Face_GameClear;
	public static DataManager.FaceSlot_Info m_Face_HealthOver;
	public static DataManager.FaceSlot_Info m_Face_ShameOver;
	
	
	/// <summary>
	/// Each call replaces both lists with new empty ones before filling, so calling it again
	/// rebuilds the data rather than appending duplicates.
	/// </summary>
	public static void Initialize()
	{
		m_lstStory_Word = new List<DataManager.Word_Info>();
		m_lstStoryFace = new List<DataManager.FaceSlot_Info>();
		
		// Init_Words_Story and Init_Face_Story only append, so they rely on the lists created just
		// above. Called alone before Initialize they hit null lists, and called after it they add
		// a second copy.
		Init_Words_Story();
		Init_Character_Story();
		Init_Face_Story();
		
		// The ending faces are set here rather than in Init_Face_Story, so they are not part of
		// the indexed face list.
		m_Face_GameClear.m_nEye_Num_1 = 5;
		m_Face_GameClear.m_nEye_Num_2 = 6;
		m_Face_GameClear.m_nMouth_Num = 3;
		m_Face_GameClear.m_nBrows_Num = 2;
		m_Face_GameClear.m_nCheek_Num = 2;
		
		m_Face_HealthOver.m_nEye_Num_1 = 7;
		m_Face_HealthOver.m_nEye_Num_2 = 7;
		m_Face_HealthOver.m_nMouth_Num = 8;
		m_Face_HealthOver.m_nBrows_Num = 6;
		m_Face_HealthOver.m_nCheek_Num = 1;
		
		m_Face_ShameOver.m_nEye_Num_1 = 4;
		m_Face_ShameOver.m_nEye_Num_2 = 7;
		m_Face_ShameOver.m_nMouth_Num = 9;
		m_Face_ShameOver.m_nBrows_Num = 3;
		m_Face_ShameOver.m_nCheek_Num = 2;
		
	}
	
	/// <summary>
	/// Word_Info is a struct, so each Add stores a copy pairing a kind with the string reference
	/// read now. For example, str1 stores PLAYER_THINK with WORD_2.
	/// </summary>
	public static void Init_Words_Story()
	{
		DataManager.Word_Info str0;
		str0.m_nWordKind = DataManager.WORD_KIND.NARRATION;			
		str0.m_strWord = LanguageManager.STR_STORY_1_WORD_1;
		
		DataManager.Word_Info str1;
		str1.m_nWordKind = DataManager.WORD_KIND.PLAYER_THINK;
		str1.m_strWord = LanguageManager.STR_STORY_1_WORD_2;
		
		DataManager.Word_Info str2;
		str2.m_nWordKind = DataManager.WORD_KIND.PLAYER_TALK;
		str2.m_strWord = LanguageManager.STR_STORY_1_WORD_3;
		
		DataManager.Word_Info str3;
		str3.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
		str3.m_strWord = LanguageManager.STR_STORY_1_WORD_4;
		
		DataManager.Word_Info str4;
		str4.m_nWordKind = DataManager.WORD_KIND.PLAYER_TALK;
		str4.m_strWord = LanguageManager.STR_STORY_1_WORD_5;
		
		DataManager.Word_Info str5;
		str5.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
		str5.m_strWord = LanguageManager.STR_STORY_1_WORD_6;
		
		DataManager.Word_Info str6;
		str6.m_nWordKind = DataManager.WORD_KIND.PLAYER_THINK;
		str6.m_strWord = LanguageManager.STR_STORY_1_WORD_7;
		
		DataManager.Word_Info str7;
		str7.m_nWordKind = DataManager.WORD_KIND.NARRATION;
		str7.m_strWord = LanguageManager.STR_STORY_1_WORD_8;
		
		DataManager.Word_Info str8;
		str8.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
		str8.m_strWord = LanguageManager.STR_STORY_1_WORD_9;
		
		DataManager.Word_Info str9;
		str9.m_nWordKind = DataManager.WORD_KIND.PLAYER_TALK;
		str9.m_strWord = LanguageManager.STR_STORY_1_WORD_10;
				
		DataManager.Word_Info str10;
		str10.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
		str10.m_strWord = LanguageManager.STR_STORY_1_WORD_11;
		
		DataManager.Word_Info str11;
		str11.m_nWordKind = DataManager.WORD_KIND.PLAYER_THINK;
		str11.m_strWord = LanguageManager.STR_STORY_1_WORD_12;
		
		DataManager.Word_Info str12;
		str12.m_nWordKind = DataManager.WORD_KIND.PLAYER_TALK;
		str12.m_strWord = LanguageManager.STR_STORY_1_WORD_13;
		
		DataManager.Word_Info str13;
		str13.m_nWordKind = DataManager.WORD_KIND.GIRL_TALK;
		str13.m_strWord = LanguageManager.STR_STORY_1_WORD_14;
		
		// The Add order fixes playback order: index i holds WORD_(i+1), so reordering these lines
		// reorders the conversation.
		m_lstStory_Word.Add(str0);
		m_lstStory_Word.Add(str1);
		m_lstStory_Word.Add(str2);
		m_lstStory_Word.Add(str3);
		m_lstStory_Word.Add(str4);
		m_lstStory_Word.Add(str5);
		m_lstStory_Word.Add(str6);
		m_lstStory_Word.Add(str7);
		m_lstStory_Word.Add(str8);
		m_lstStory_Word.Add(str9);
		m_lstStory_Word.Add(str10);
		m_lstStory_Word.Add(str11);
		m_lstStory_Word.Add(str12);
		m_lstStory_Word.Add(str13);
	}
	
	/// <summary>
	/// Sets every part slot, the background, the pose, the eye colour and the face shown per state
	/// or touched body area. Each field is overwritten on each call.
	/// </summary>
	public static void Init_Character_Story()
	{
		m_Story_Chrarcter.m_HairInfo.m_CustomKind = DataManager.CUSTOM_PARTS_KIND.HAIR;
		m_Story_Chrarcter.m_HairInfo.m_PartKind = 1;//긴머리
		m_Story_Chrarcter.m_HairInfo.m_Number = 1; //검은색
		m_Story_Chrarcter.m_HairInfo.m_Equip = true;
		
		
		m_Story_Chrarcter.m_ClothesInfo.m_CustomKind = DataManager.CUSTOM_PARTS_KIND.CLOTHES;
		m_Story_Chrarcter.m_ClothesInfo.m_PartKind = 1;
		m_Story_Chrarcter.m_ClothesInfo.m_Number = 1;
		m_Story_Chrarcter.m_ClothesInfo.m_Equip = true;
		
		m_Story_Chrarcter.m_SocksInfo.m_CustomKind = DataManager.CUSTOM_PARTS_KIND.SOCKS;
		m_Story_Chrarcter.m_SocksInfo.m_PartKind = 3;//무릎까지 찬
		m_Story_Chrarcter.m_SocksInfo.m_Number = 4;
		m_Story_Chrarcter.m_SocksInfo.m_Equip = true;
		
		m_Story_Chrarcter.m_ShoesInfo.m_CustomKind = DataManager.CUSTOM_PARTS_KIND.SHOES;
		m_Story_Chrarcter.m_ShoesInfo.m_PartKind = 2;//일반
		m_Story_Chrarcter.m_ShoesInfo.m_Number = 1;
		m_Story_Chrarcter.m_ShoesInfo.m_Equip = true;
		
		// Glasses and hairpin are described fully but marked unequipped, so they exist in the slot
		// without being worn.
		m_Story_Chrarcter.m_GlassesInfo.m_CustomKind = DataManager.CUSTOM_PARTS_KIND.ACC;
		m_Story_Chrarcter.m_GlassesInfo.m_PartKind = 2; // 안경
		m_Story_Chrarcter.m_GlassesInfo.m_Number = 1;
		m_Story_Chrarcter.m_GlassesInfo.m_Equip = false;
		
		m_Story_Chrarcter.m_HairPinInfo.m_CustomKind = DataManager.CUSTOM_PARTS_KIND.ACC;
		m_Story_Chrarcter.m_HairPinInfo.m_PartKind = 1; // 머리핀
		m_Story_Chrarcter.m_HairPinInfo.m_Number = 1;
		m_Story_Chrarcter.m_HairPinInfo.m_Equip = false;
		
		// Background, pose and eye colour complete the slot beside the parts.
		m_Story_Chrarcter.m_nBackNum = 1;
		m_Story_Chrarcter.m_nPoseNum = 1;
		m_Story_Chrarcter.m_strName = string.Empty;
		m_Story_Chrarcter.m_nEyeColor = DataManager.COLOR_KIND.PINK;
		
		
		//----기본
		m_Story_Chrarcter.m_NormalFace.m_nEye_Num_1 = 1;
		m_Story_Chrarcter.m_NormalFace.m_nEye_Num_2 = 6;
		m_Story_Chrarcter.m_NormalFace.m_nMouth_Num = 1;
		m_Story_Chrarcter.m_NormalFace.m_nBrows_Num = 1;
		m_Story_Chrarcter.m_NormalFace.m_nCheek_Num = 1;
		
		//----빈사
		m_Story_Chrarcter.m_DangerFace.m_nEye_Num_1 = 3;
		// Each face is five part indices (two eye numbers, mouth, brows, cheek). The same index
		// means the same part across all faces here.
		m_Story_Chrarcter.m_DangerFace.m_nEye_Num_2 = 7;
		m_Story_Chrarcter.m_DangerFace.m_nMouth_Num = 8;
		m_Story_Chrarcter.m_DangerFace.m_nBrows_Num = 6;
		m_Story_Chrarcter.m_DangerFace.m_nCheek_Num = 2;
		
		//----당함
		m_Story_Chrarcter.m_BittenFace.m_nEye_Num_1 = 9;
		m_Story_Chrarcter.m_BittenFace.m_nEye_Num_2 = 9;
		m_Story_Chrarcter.m_BittenFace.m_nMouth_Num = 5;
		m_Story_Chrarcter.m_BittenFace.m_nBrows_Num = 3;
		m_Story_Chrarcter.m_BittenFace.m_nCheek_Num = 2;
		
		//----머리
		m_Story_Chrarcter.m_HeadFace.m_nEye_Num_1 = 5;
		m_Story_Chrarcter.m_HeadFace.m_nEye_Num_2 = 7;
		m_Story_Chrarcter.m_HeadFace.m_nMouth_Num = 9;
		m_Story_Chrarcter.m_HeadFace.m_nBrows_Num = 3;
		m_Story_Chrarcter.m_HeadFace.m_nCheek_Num = 1;
		
		//----몸
		m_Story_Chrarcter.m_BodyFace.m_nEye_Num_1 = 5;
		m_Story_Chrarcter.m_BodyFace.m_nEye_Num_2 = 7;
		m_Story_Chrarcter.m_BodyFace.m_nMouth_Num = 8;
		m_Story_Chrarcter.m_BodyFace.m_nBrows_Num = 2;
		m_Story_Chrarcter.m_BodyFace.m_nCheek_Num = 1;
		
		//----젖가슴
		m_Story_Chrarcter.m_BreastFace.m_nEye_Num_1 = 2;
		m_Story_Chrarcter.m_BreastFace.m_nEye_Num_2 = 6;
		m_Story_Chrarcter.m_BreastFace.m_nMouth_Num = 6;
		m_Story_Chrarcter.m_BreastFace.m_nBrows_Num = 6;
		m_Story_Chrarcter.m_BreastFace.m_nCheek_Num = 2;
		
		//----히프
		m_Story_Chrarcter.m_HipFace.m_nEye_Num_1 = 8;
		m_Story_Chrarcter.m_HipFace.m_nEye_Num_2 = 8;
		m_Story_Chrarcter.m_HipFace.m_nMouth_Num = 6;
		m_Story_Chrarcter.m_HipFace.m_nBrows_Num = 5;
		m_Story_Chrarcter.m_HipFace.m_nCheek_Num = 2;
		
		//----다리
		m_Story_Chrarcter.m_LegFace.m_nEye_Num_1 = 5;
		m_Story_Chrarcter.m_LegFace.m_nEye_Num_2 = 7;
		m_Story_Chrarcter.m_LegFace.m_nMouth_Num = 8;
		m_Story_Chrarcter.m_LegFace.m_nBrows_Num = 6;
		m_Story_Chrarcter.m_LegFace.m_nCheek_Num = 2;
		
		
	}
	
	
	
	
	
	
	/// <summary>
	/// Fills the face list by index. fs0 matches m_NormalFace. Anything that refers to a face by
	/// index depends on this order.
	/// </summary>
	public static void Init_Face_Story()
	{
		
		//기본 표정
		DataManager.FaceSlot_Info fs0;
		// FaceSlot_Info is a struct and fs0 is a local, so all five fields must be assigned before
		// Add or the code will not compile.
		fs0.m_nEye_Num_1 = 1;
		fs0.m_nEye_Num_2 = 6;
		fs0.m_nMouth_Num = 1;
		fs0.m_nBrows_Num = 1;
		fs0.m_nCheek_Num = 1;
		//클리어 표정
		DataManager.FaceSlot_Info fs1;
		fs1.m_nEye_Num_1 = 6;
		fs1.m_nEye_Num_2 = 6;
		fs1.m_nMouth_Num = 1;
		fs1.m_nBrows_Num = 6;
		fs1.m_nCheek_Num = 1;
		//기쁜 표정
		DataManager.FaceSlot_Info fs2;
		fs2.m_nEye_Num_1 = 6;
		fs2.m_nEye_Num_2 = 6;
		fs2.m_nMouth_Num = 3;
		fs2.m_nBrows_Num = 2;
		fs2.m_nCheek_Num = 1;
		//엄마 아아아
		DataManager.FaceSlot_Info fs3;
		fs3.m_nEye_Num_1 = 5;
		fs3.m_nEye_Num_2 = 7;
		fs3.m_nMouth_Num = 9;
		fs3.m_nBrows_Num = 3;
		fs3.m_nCheek_Num = 2;
		//저주 표정
		DataManager.FaceSlot_Info fs4;
		fs4.m_nEye_Num_1 = 8;
		fs4.m_nEye_Num_2 = 8;
		fs4.m_nMouth_Num = 4;
		fs4.m_nBrows_Num = 6;
		fs4.m_nCheek_Num = 1;
		// fs5 is the last face, at index 5.
		DataManager.FaceSlot_Info fs5;
		fs5.m_nEye_Num_1 = 5;
		fs5.m_nEye_Num_2 = 7;
		fs5.m_nMouth_Num = 2;
		fs5.m_nBrows_Num = 1;
		fs5.m_nCheek_Num = 2;

		// Index order is fixed by these Adds: fs0 at 0 through fs5 at 5.
		m_lstStoryFace.Add(fs0);
		m_lstStoryFace.Add(fs1);
		m_lstStoryFace.Add(fs2);
		m_lstStoryFace.Add(fs3);
		m_lstStoryFace.Add(fs4);
		m_lstStoryFace.Add(fs5);		
	}
}
