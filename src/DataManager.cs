using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Game state and rules shared by every script: settings, points, items, character slots and
/// purchased parts. The file values are written here by File_Ctrl after Initialize has run.
/// </summary>
public static class DataManager
{
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < Enum >

    public enum LOCALIZE { KOREAN, ENGLISH, CHINEES, JAPNEES }

    public enum GAME_STATE { MAIN, STORY, PLAY, GAMEOVER, CUSTOM, SHOP }

    public enum ATTACK_KIND { HAND, BATT, ELECTRO }

    // Contiguous from 0: ShopGUI_Ctrl makes one item per value and skips 0 once the full version
    // is owned.
    public enum ITEM_KIND
    {
        PRO_VERSION = 0,
        POINT_50000,
        POINT_500000,
        ELEC_ITEM,
        BATT_ITEM,
        MISSILE_ITEM,
        SPRAY_ITEM,
        FLASH_ITEM,
        MEDIC__ITEM,
    }

    // The names are folder names in the resource paths.
    public enum CUSTOM_PARTS_KIND { HAIR, CLOTHES, SOCKS, SHOES, ACC, POSE, BACKGROUND }

    public enum CUSTOM_FACE_KIND { EYE_1, EYE_2, MOUTH, BROWS, CHEEK, COLOR }

    public enum EMOTION_KIND { NORMAL, DANGER, BITTEN, HEAD, BODY, BREAST, HIP, LEG }

    // Eye colours (folder names); item n of the COLOR list is value n-1.
    public enum COLOR_KIND { PINK, GREEN, RED }

    public enum WORD_KIND { NARRATION, GIRL_TALK, PLAYER_TALK, PLAYER_THINK }

    #endregion
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < Struct >

    // One worn part. m_PartKind is the numbered folder (HAIR_n, CLOTHES_n ..., for ACC 1 is the
    // hair pin and 2 the glasses, 0 for pose and background) and m_Number the item inside it.
    public struct Part_Info
    {
        public CUSTOM_PARTS_KIND m_CustomKind;
        public int m_PartKind;
        public int m_Number;
        public bool m_Equip;
    }

    public struct FaceSlot_Info
    {
        public int m_nEye_Num_1;
        public int m_nEye_Num_2;
        public int m_nMouth_Num;
        public int m_nBrows_Num;
        public int m_nCheek_Num;
    }

    public struct CharacterSlot_Info
    {
        public Part_Info m_HairInfo;
        public Part_Info m_ClothesInfo;
        public Part_Info m_SocksInfo;
        public Part_Info m_ShoesInfo;
        public Part_Info m_GlassesInfo;
        public Part_Info m_HairPinInfo;

        public int m_nBackNum;
        public int m_nPoseNum;
        public string m_strName;
        public COLOR_KIND m_nEyeColor;

        public FaceSlot_Info m_NormalFace;
        public FaceSlot_Info m_DangerFace;
        public FaceSlot_Info m_BittenFace;
        public FaceSlot_Info m_HeadFace;
        public FaceSlot_Info m_BodyFace;
        public FaceSlot_Info m_BreastFace;
        public FaceSlot_Info m_HipFace;
        public FaceSlot_Info m_LegFace;
    }

    // A bought part (m_CustomPartKind, m_nPartKind, m_nNumber) or face part (m_CustomFacekind,
    // m_nNumber); the kind that does not apply keeps whatever the scroll item held.
    public struct PurchasePart_Info
    {
        public CUSTOM_PARTS_KIND m_CustomPartKind;
        public CUSTOM_FACE_KIND m_CustomFacekind;
        public int m_nPartKind;
        public int m_nNumber;
    }

    public struct Word_Info
    {
        public WORD_KIND m_nWordKind;
        public string m_strWord;
    }

    #endregion
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < Data >

    // Full version owned
    public static bool m_ISPRO;

    // Points
    public static ulong m_nPointTotal;
    public static ulong m_nPointPlay;
    public static ulong m_nBestScore;

    // Character slots
    public static int m_CustomCharacterSlotCnt;
    public static int m_CustomCharacterSlotNum;
    public static List<CharacterSlot_Info> m_lstCustomCharacterSlot;
    public static List<PurchasePart_Info> m_lstPurchasedPart;

    // Story
    public static int m_nStoryClearNum;
    public static int m_nStoryNum;

    // Item counts
    public static int m_nEletroCnt;
    public static int m_nBattCnt;
    public static int m_nMissileCnt;
    public static int m_nSprayCnt;
    public static int m_nFlashCnt;
    public static int m_nMedicCnt;

    // Settings and flags
    public static bool m_bMusicON;
    public static bool m_bSoundON;
    public static bool m_bStoryHelp;
    public static bool m_bCustomHelp;
    public static bool m_bPAUSE;

    // Play state (0..100)
    public static float m_fHealth;
    public static float m_fShame;

    public static ATTACK_KIND m_nAttatcKind;
    public static GAME_STATE m_nGameState;
    public static LOCALIZE m_nLocalize;

    #endregion
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < Initialize >

    /// <summary>
    /// State before the save files are read: lite version, no points, no items, music and sound
    /// on, a fresh round on the main screen and empty lists.
    /// </summary>
    public static void Initialize()
    {
        m_ISPRO = false;

        m_nPointTotal = 0;
        m_nPointPlay = 0;
        m_nBestScore = 0;

        m_CustomCharacterSlotCnt = 0;
        m_CustomCharacterSlotNum = 0;
        m_lstCustomCharacterSlot = new List<CharacterSlot_Info>();
        m_lstPurchasedPart = new List<PurchasePart_Info>();

        m_nStoryClearNum = 0;
        m_nStoryNum = 0;

        m_nEletroCnt = 0;
        m_nBattCnt = 0;
        m_nMissileCnt = 0;
        m_nSprayCnt = 0;
        m_nFlashCnt = 0;
        m_nMedicCnt = 0;

        m_bMusicON = true;
        m_bSoundON = true;
        m_bStoryHelp = false;
        m_bCustomHelp = false;
        m_bPAUSE = false;

        m_fHealth = 100;
        m_fShame = 0;

        m_nAttatcKind = ATTACK_KIND.HAND;
        m_nGameState = GAME_STATE.MAIN;
    }

    // A fresh round.
    public static void Initialize_Replay()
    {
        m_fHealth = 100;
        m_fShame = 0;
        m_nPointPlay = 0;
        m_nAttatcKind = ATTACK_KIND.HAND;
    }

    // Continue after game over: the points of the round are kept.
    public static void Initialize_Continue()
    {
        m_fHealth = 100;
        m_fShame = 0;
    }

    #endregion
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < Character Slot >

    /// <summary>
    /// Appends the basic character: hair 1-1, clothes 1-2, pose 1, background 1, pink eyes, each
    /// emotion's default face; socks, shoes, glasses and hair pin not worn.
    /// </summary>
    public static void Add_Basic_CustomCharacterSlot()
    {
        CharacterSlot_Info Info = new CharacterSlot_Info();

        Info.m_HairInfo = Get_Part(CUSTOM_PARTS_KIND.HAIR, 1, 1, true);
        Info.m_ClothesInfo = Get_Part(CUSTOM_PARTS_KIND.CLOTHES, 1, 2, true);
        Info.m_SocksInfo = Get_Part(CUSTOM_PARTS_KIND.SOCKS, 1, 1, false);
        Info.m_ShoesInfo = Get_Part(CUSTOM_PARTS_KIND.SHOES, 1, 1, false);
        Info.m_GlassesInfo = Get_Part(CUSTOM_PARTS_KIND.ACC, 2, 1, false);
        Info.m_HairPinInfo = Get_Part(CUSTOM_PARTS_KIND.ACC, 1, 1, false);

        Info.m_nBackNum = 1;
        Info.m_nPoseNum = 1;
        Info.m_strName = string.Empty;
        Info.m_nEyeColor = COLOR_KIND.PINK;

        Info.m_NormalFace = Get_Default_Face(EMOTION_KIND.NORMAL);
        Info.m_DangerFace = Get_Default_Face(EMOTION_KIND.DANGER);
        Info.m_BittenFace = Get_Default_Face(EMOTION_KIND.BITTEN);
        Info.m_HeadFace = Get_Default_Face(EMOTION_KIND.HEAD);
        Info.m_BodyFace = Get_Default_Face(EMOTION_KIND.BODY);
        Info.m_BreastFace = Get_Default_Face(EMOTION_KIND.BREAST);
        Info.m_HipFace = Get_Default_Face(EMOTION_KIND.HIP);
        Info.m_LegFace = Get_Default_Face(EMOTION_KIND.LEG);

        m_lstCustomCharacterSlot.Add(Info);
        m_CustomCharacterSlotCnt = m_lstCustomCharacterSlot.Count;
    }

    // Names the current slot Misa.
    public static void Set_Name_Misa()
    {
        CharacterSlot_Info Info = m_lstCustomCharacterSlot[m_CustomCharacterSlotNum];
        Info.m_strName = "Misa";
        m_lstCustomCharacterSlot[m_CustomCharacterSlotNum] = Info;
    }

    public static string Get_CharacterName(int nSlotNum)
    {
        return m_lstCustomCharacterSlot[nSlotNum].m_strName;
    }

    /// <summary>
    /// Default face of each emotion (eyes and mouths 1-9, brows 1-6, cheeks 1-2).
    /// </summary>
    public static FaceSlot_Info Get_Default_Face(EMOTION_KIND nKind)
    {
        switch (nKind)
        {
            case EMOTION_KIND.DANGER: return Get_Face(3, 7, 8, 6, 2);
            case EMOTION_KIND.BITTEN: return Get_Face(9, 9, 5, 3, 2);
            case EMOTION_KIND.HEAD: return Get_Face(5, 7, 9, 3, 1);
            case EMOTION_KIND.BODY: return Get_Face(5, 7, 8, 2, 1);
            case EMOTION_KIND.BREAST: return Get_Face(2, 6, 6, 6, 2);
            case EMOTION_KIND.HIP: return Get_Face(8, 8, 6, 5, 2);
            case EMOTION_KIND.LEG: return Get_Face(5, 7, 8, 6, 2);
            default: return Get_Face(1, 6, 1, 1, 1);
        }
    }

    static Part_Info Get_Part(CUSTOM_PARTS_KIND CustomKind, int PartKind, int Number, bool Equip)
    {
        Part_Info Info;
        Info.m_CustomKind = CustomKind;
        Info.m_PartKind = PartKind;
        Info.m_Number = Number;
        Info.m_Equip = Equip;
        return Info;
    }

    static FaceSlot_Info Get_Face(int Eye_1, int Eye_2, int Mouth, int Brows, int Cheek)
    {
        FaceSlot_Info Info;
        Info.m_nEye_Num_1 = Eye_1;
        Info.m_nEye_Num_2 = Eye_2;
        Info.m_nMouth_Num = Mouth;
        Info.m_nBrows_Num = Brows;
        Info.m_nCheek_Num = Cheek;
        return Info;
    }

    #endregion
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < Purchase >

    /// <summary>
    /// Owned: the basic character's worn parts (hair 1-1, clothes 1-2, pose 1, background 1) or a
    /// bought one.
    /// </summary>
    public static bool Req_Is_Purchased(CUSTOM_PARTS_KIND CustomKind, int PartKind, int Number)
    {
        switch (CustomKind)
        {
            case CUSTOM_PARTS_KIND.HAIR:
                if (PartKind == 1 && Number == 1) { return true; }
                break;
            case CUSTOM_PARTS_KIND.CLOTHES:
                if (PartKind == 1 && Number == 2) { return true; }
                break;
            case CUSTOM_PARTS_KIND.POSE:
            case CUSTOM_PARTS_KIND.BACKGROUND:
                if (Number == 1) { return true; }
                break;
        }

        for (int i = 0; i < m_lstPurchasedPart.Count; i++)
        {
            if (m_lstPurchasedPart[i].m_CustomPartKind == CustomKind &&
                m_lstPurchasedPart[i].m_nPartKind == PartKind &&
                m_lstPurchasedPart[i].m_nNumber == Number)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Owned: a part a default face uses, pink eyes (COLOR 1), or a bought face part. Only entries
    /// whose part fields are at their defaults are face purchases.
    /// </summary>
    public static bool Req_Is_Purchased(CUSTOM_FACE_KIND FaceKind, int Number)
    {
        if (FaceKind == CUSTOM_FACE_KIND.COLOR)
        {
            if ((COLOR_KIND)(Number - 1) == COLOR_KIND.PINK) { return true; }
        }
        else
        {
            for (int i = 0; i <= (int)EMOTION_KIND.LEG; i++)
            {
                FaceSlot_Info Face = Get_Default_Face((EMOTION_KIND)i);
                int nDefault = 0;
                switch (FaceKind)
                {
                    case CUSTOM_FACE_KIND.EYE_1: nDefault = Face.m_nEye_Num_1; break;
                    case CUSTOM_FACE_KIND.EYE_2: nDefault = Face.m_nEye_Num_2; break;
                    case CUSTOM_FACE_KIND.MOUTH: nDefault = Face.m_nMouth_Num; break;
                    case CUSTOM_FACE_KIND.BROWS: nDefault = Face.m_nBrows_Num; break;
                    case CUSTOM_FACE_KIND.CHEEK: nDefault = Face.m_nCheek_Num; break;
                }
                if (nDefault == Number) { return true; }
            }
        }

        for (int i = 0; i < m_lstPurchasedPart.Count; i++)
        {
            if (m_lstPurchasedPart[i].m_CustomPartKind == default(CUSTOM_PARTS_KIND) &&
                m_lstPurchasedPart[i].m_nPartKind == 0 &&
                m_lstPurchasedPart[i].m_CustomFacekind == FaceKind &&
                m_lstPurchasedPart[i].m_nNumber == Number)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// First clear of story n: the points the game-over screen shows and the story girl's own part
    /// named by LanguageManager.m_lstBonusItem[n-1].
    /// </summary>
    public static void Req_Give_Stage_Bonus(int nStage)
    {
        PurchasePart_Info Bonus = new PurchasePart_Info();

        switch (nStage)
        {
            case 1: // Teacher's sweater
                m_nPointTotal += 1000;
                Bonus.m_CustomPartKind = CUSTOM_PARTS_KIND.CLOTHES; Bonus.m_nPartKind = 1; Bonus.m_nNumber = 1;
                break;
            case 2: // Jogging girl's shoes
                m_nPointTotal += 1500;
                Bonus.m_CustomPartKind = CUSTOM_PARTS_KIND.SHOES; Bonus.m_nPartKind = 2; Bonus.m_nNumber = 1;
                break;
            case 3: // Friend's stockings
                m_nPointTotal += 2500;
                Bonus.m_CustomPartKind = CUSTOM_PARTS_KIND.SOCKS; Bonus.m_nPartKind = 1; Bonus.m_nNumber = 2;
                break;
            case 4: // Android senior's school dress
                m_nPointTotal += 3500;
                Bonus.m_CustomPartKind = CUSTOM_PARTS_KIND.CLOTHES; Bonus.m_nPartKind = 3; Bonus.m_nNumber = 1;
                break;
            case 5: // Doctorate course's bikini
                m_nPointTotal += 5500;
                Bonus.m_CustomPartKind = CUSTOM_PARTS_KIND.CLOTHES; Bonus.m_nPartKind = 4; Bonus.m_nNumber = 8;
                break;
            default:
                return;
        }

        m_lstPurchasedPart.Add(Bonus);
    }

    #endregion
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    //-----------------------------------------------------------------------//
    #region < Util >

    /// <summary>
    /// "RRGGBBAA" to a colour; alpha comes from the last two digits. The flag does not change the
    /// result.
    /// </summary>
    public static Color hexToColor(string hex, bool bFlag)
    {
        float r = System.Convert.ToInt32(hex.Substring(0, 2), 16) / 255.0f;
        float g = System.Convert.ToInt32(hex.Substring(2, 2), 16) / 255.0f;
        float b = System.Convert.ToInt32(hex.Substring(4, 2), 16) / 255.0f;
        float a = System.Convert.ToInt32(hex.Substring(6, 2), 16) / 255.0f;
        return new Color(r, g, b, a);
    }

    // Frees unused assets and collects garbage.
    public static void Clear_Memory()
    {
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    #endregion
}
