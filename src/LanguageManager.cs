/*
 * Picks a display language from the device's system language and fills every public static string
 * field through the matching language class. It then gathers each story's four end texts into
 * lists ordered by story. Initialize is the only method, and the fields and lists stay null until
 * it runs, so any reader must run after it. Control passes from Application.systemLanguage to
 * DataManager.m_nLocalize, then through a switch that calls one class's seven init methods, and
 * last to building the four lists from the fields just set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds only static state and has no instance. Every other part reads its text from these fields
/// or lists after Initialize has run.
/// </summary>
public static class LanguageManager {

    // ▣ START STORY
    // ▣ UI WORD
    // The STR_STORY_n_WORD_k fields hold the dialogue lines of story n, in the order they are
    // numbered. Stories do not all have the same number of lines.
    public static string STR_STORY_1_WORD_1       ;
    /// <summary>
    /// Story fields stay null until a language branch in Initialize assigns them. Reading them
    /// earlier yields null, not an empty string.
    /// </summary>
    public static string STR_STORY_1_WORD_2       ;
    public static string STR_STORY_1_WORD_3       ;
    public static string STR_STORY_1_WORD_4       ;
    public static string STR_STORY_1_WORD_5       ;
    public static string STR_STORY_1_WORD_6       ;
    public static string STR_STORY_1_WORD_7       ;
    public static string STR_STORY_1_WORD_8       ;
    public static string STR_STORY_1_WORD_9       ;
    public static string STR_STORY_1_WORD_10      ;
    public static string STR_STORY_1_WORD_11      ;
    public static string STR_STORY_1_WORD_12      ;
    public static string STR_STORY_1_WORD_13      ;
    public static string STR_STORY_1_WORD_14      ;

    // ▣ INGAME CLEAR STORY
    // Each story has the same four end fields: clear, health over, shame over and bonus item.
    // Initialize copies these into the matching lists.
    public static string STR_STORY_CLEAR_1        ;
    /// <summary>
    /// Each of these is copied into a list by Initialize. Later reads should go through the lists,
    /// which are indexed by story.
    /// </summary>
    public static string STR_STORY_HEALTH_OVER_1  ;
    public static string STR_STORY_SHAME_OVER_1   ;
    public static string STR_STORY_BONUS_ITEM_1  ;

    // ▣ UI WORD
    public static string STR_STORY_2_WORD_1 ;
    public static string STR_STORY_2_WORD_2 ;
    public static string STR_STORY_2_WORD_3 ;
    public static string STR_STORY_2_WORD_4 ;
    public static string STR_STORY_2_WORD_5 ;
    public static string STR_STORY_2_WORD_6 ;
    public static string STR_STORY_2_WORD_7 ;
    public static string STR_STORY_2_WORD_8 ;
    public static string STR_STORY_2_WORD_9 ;
    public static string STR_STORY_2_WORD_10;
    public static string STR_STORY_2_WORD_11;
    public static string STR_STORY_2_WORD_12;
    public static string STR_STORY_2_WORD_13;
    public static string STR_STORY_2_WORD_14;

    // ▣ INGAME CLEAR STORY
    public static string STR_STORY_CLEAR_2         ;
    public static string STR_STORY_HEALTH_OVER_2   ;
    public static string STR_STORY_SHAME_OVER_2    ;
    public static string STR_STORY_BONUS_ITEM_2    ;

    // ▣ UI WORD
    public static string STR_STORY_3_WORD_1        ;
    public static string STR_STORY_3_WORD_2        ;
    public static string STR_STORY_3_WORD_3        ;
    public static string STR_STORY_3_WORD_4        ;
    public static string STR_STORY_3_WORD_5        ;
    public static string STR_STORY_3_WORD_6        ;
    public static string STR_STORY_3_WORD_7        ;
    public static string STR_STORY_3_WORD_8        ;
    public static string STR_STORY_3_WORD_9        ;
    public static string STR_STORY_3_WORD_10       ;
    public static string STR_STORY_3_WORD_11       ;
    public static string STR_STORY_3_WORD_12       ;
    public static string STR_STORY_3_WORD_13       ;
    public static string STR_STORY_3_WORD_14       ;
    public static string STR_STORY_3_WORD_15       ;

    // ▣ INGAME CLEAR STORY
    public static string STR_STORY_CLEAR_3         ;
    public static string STR_STORY_HEALTH_OVER_3   ;
    public static string STR_STORY_SHAME_OVER_3    ;
    public static string STR_STORY_BONUS_ITEM_3    ;

    // ▣ UI WORD
    public static string STR_STORY_4_WORD_1        ;
    public static string STR_STORY_4_WORD_2        ;
    public static string STR_STORY_4_WORD_3        ;
    public static string STR_STORY_4_WORD_4        ;
    public static string STR_STORY_4_WORD_5        ;
    public static string STR_STORY_4_WORD_6        ;
    public static string STR_STORY_4_WORD_7        ;
    public static string STR_STORY_4_WORD_8        ;
    public static string STR_STORY_4_WORD_9        ;
    public static string STR_STORY_4_WORD_10       ;
    public static string STR_STORY_4_WORD_11       ;
    public static string STR_STORY_4_WORD_12       ;
    public static string STR_STORY_4_WORD_13       ;
    public static string STR_STORY_4_WORD_14       ;

    // ▣ INGAME CLEAR STORY
    public static string STR_STORY_CLEAR_4         ;
    public static string STR_STORY_HEALTH_OVER_4   ;
    public static string STR_STORY_SHAME_OVER_4    ;
    public static string STR_STORY_BONUS_ITEM_4    ;

    // ▣ UI WORD
    public static string STR_STORY_5_WORD_1        ;
    public static string STR_STORY_5_WORD_2        ;
    public static string STR_STORY_5_WORD_3        ;
    public static string STR_STORY_5_WORD_4        ;
    public static string STR_STORY_5_WORD_5        ;
    public static string STR_STORY_5_WORD_6        ;
    public static string STR_STORY_5_WORD_7        ;
    public static string STR_STORY_5_WORD_8        ;
    public static string STR_STORY_5_WORD_9        ;
    public static string STR_STORY_5_WORD_10       ;
    public static string STR_STORY_5_WORD_11       ;
    public static string STR_STORY_5_WORD_12       ;
    public static string STR_STORY_5_WORD_13       ;
    public static string STR_STORY_5_WORD_14       ;
    public static string STR_STORY_5_WORD_15       ;
    public static string STR_STORY_5_WORD_16       ;
    public static string STR_STORY_5_WORD_17       ;
    public static string STR_STORY_5_WORD_18       ;
    public static string STR_STORY_5_WORD_19       ;
    public static string STR_STORY_5_WORD_20       ;
    public static string STR_STORY_5_WORD_21       ;
    public static string STR_STORY_5_WORD_22       ;
    public static string STR_STORY_5_WORD_23       ;
    public static string STR_STORY_5_WORD_24       ;

    // ▣ INGAME CLEAR STORY
    public static string STR_STORY_CLEAR_5         ;
    public static string STR_STORY_HEALTH_OVER_5   ;
    public static string STR_STORY_SHAME_OVER_5    ;
    public static string STR_STORY_BONUS_ITEM_5    ;
    // ▣ END STORY


    // ▣ START SHOP
    public static string STR_SHOP_NAME_PRO;
    /// <summary>
    /// In the Chinese branch, this name is built from a number formatted with "n0", so its digit
    /// grouping depends on the current culture.
    /// </summary>
    public static string STR_SHOP_NAME_POINT_1000;
    public static string STR_SHOP_NAME_POINT_2000;
    public static string STR_SHOP_NAME_ELECTRO;
    public static string STR_SHOP_NAME_BAT;
    public static string STR_SHOP_NAME_SPRAY;
    public static string STR_SHOP_NAME_MISSILE;
    public static string STR_SHOP_NAME_FLASH;
    public static string STR_SHOP_NAME_MEDIC;

    /// <summary>
    /// Description fields hold several lines joined by "\n", each starting with a dash, so the UI
    /// shows them as stacked points.
    /// </summary>
    public static string STR_SHOP_CONTENT_PRO;
    public static string STR_SHOP_CONTENT_POINT_1000;
    public static string STR_SHOP_CONTENT_POINT_2000;
    public static string STR_SHOP_CONTENT_ELECTRO;
    public static string STR_SHOP_CONTENT_BAT;
    public static string STR_SHOP_CONTENT_SPRAY;
    public static string STR_SHOP_CONTENT_MISSILE;
    public static string STR_SHOP_CONTENT_FLASH;
    public static string STR_SHOP_CONTENT_MEDIC;
    // ▣ END SHOP

    // ▣ START HELP
    public static string HELP_1_STAGE_BAR;
    public static string HELP_1_HP;
    public static string HELP_1_SHAME;
    public static string HELP_1_PAUSE;
    public static string HELP_1_ITEM;

    public static string HELP_2_CUSTOM_MODE;
    public static string HELP_2_NAME;
    public static string HELP_2_PLAY;
    public static string HELP_2_AD;
    public static string HELP_2_PART_LIST;
    public static string HELP_2_PART_APPLY;
    public static string HELP_2_PART_BUY;
    public static string HELP_2_PART_CANCEL;

    public static string HELP_3_FACE_MODE;
    public static string HELP_3_EMOTION;
    public static string HELP_3_EYE_COLOR;
    public static string HELP_3_DEFAULT;

    public static string HELP_4_MOS_NORMAL;
    public static string HELP_4_MOS_SPEED;
    public static string HELP_4_MOS_EGO;
    public static string HELP_4_MOS_ROBOT;
    public static string HELP_4_MOS_SHIP;

    // ▣ END HELP


    public static List<string> m_lstClear;
    public static List<string> m_lstHealthOver;
    public static List<string> m_lstShameOver;
    public static List<string> m_lstBonusItem;




    // ▣ METHOD : Init/Initialize
    public static void Initialize() {
        // ▣ localize리스트 초기화
        SystemLanguage lang = Application.systemLanguage;

        // Korean, Japanese and three Chinese system language values each pick their own setting.
        // For example, a device reporting ChineseTraditional gets CHINEES and shows the same
        // strings as ChineseSimplified.
        if (lang.Equals(SystemLanguage.Korean)) {
            DataManager.m_nLocalize = DataManager.LOCALIZE.KOREAN;
        }
        else if (lang.Equals(SystemLanguage.Chinese) || lang.Equals(SystemLanguage.ChineseSimplified) || lang.Equals(SystemLanguage.ChineseTraditional)) {
            // All three Chinese values map here, so there is no separate traditional text set.
            DataManager.m_nLocalize = DataManager.LOCALIZE.CHINEES;
        }
        else if (lang.Equals(SystemLanguage.Japanese)) {
            DataManager.m_nLocalize = DataManager.LOCALIZE.JAPNEES;
        }
        // 기타 언어를 영어로 On
        else {
            // Every language not matched above, including SystemLanguage.Unknown, ends here. This
            // means m_nLocalize always holds one of the four values the switch below handles.
            DataManager.m_nLocalize = DataManager.LOCALIZE.ENGLISH;
        }

        // ▼ START 언어 초기화
        switch (DataManager.m_nLocalize) {
            // Exactly one case runs, because m_nLocalize was set to one of these four values just
            // above. Each case calls the same seven methods on its own class: shop, the five
            // stories, then help.
            case DataManager.LOCALIZE.KOREAN: {
                    // ▣ 상점 언어 초기화
                    KOREAN.Init_Shop();

                    // ▣ 손님 스토리 언어
                    KOREAN.Init_Stroy_1();
                    KOREAN.Init_Stroy_2();
                    KOREAN.Init_Stroy_3();
                    KOREAN.Init_Stroy_4();
                    KOREAN.Init_Stroy_5();

                    // ▣ 도움말 언어
                    KOREAN.Init_Help();
                }
                break;

            // Runs the CHINA methods, which between them assign every story, shop and help field
            // declared here.
            case DataManager.LOCALIZE.CHINEES: {
                    // ▣ 상점 언어 초기화
                    CHINA.Init_Shop();

                    // ▣ 손님 스토리 언어
                    CHINA.Init_Stroy_1();
                    CHINA.Init_Stroy_2();
                    CHINA.Init_Stroy_3();
                    CHINA.Init_Stroy_4();
                    CHINA.Init_Stroy_5();

                    // ▣ 도움말 언어
                    CHINA.Init_Help();
                }
                break;

            // Same sequence as the other branches, run on JAPAN.
            case DataManager.LOCALIZE.JAPNEES: {
                    // ▣ 상점 언어 초기화
                    JAPAN.Init_Shop();

                    // ▣ 손님 스토리 언어
                    JAPAN.Init_Stroy_1();
                    JAPAN.Init_Stroy_2();
                    JAPAN.Init_Stroy_3();
                    JAPAN.Init_Stroy_4();
                    JAPAN.Init_Stroy_5();

                    // ▣ 도움말 언어
                    JAPAN.Init_Help();
                }
                break;

            // Also reached by every device whose language fell to the default above.
            case DataManager.LOCALIZE.ENGLISH: {
                    // ▣ 상점 언어 초기화
                    ENGLISH.Init_Shop();

                    // ▣ 손님 스토리 언어
                    ENGLISH.Init_Stroy_1();
                    ENGLISH.Init_Stroy_2();
                    ENGLISH.Init_Stroy_3();
                    ENGLISH.Init_Stroy_4();
                    ENGLISH.Init_Stroy_5();

                    // ▣ 도움말 언어
                    ENGLISH.Init_Help();
                }
                break;
        }
        // ▲ END 언어 초기화


        // ▼ 손님별 스토리 종료 handler
        m_lstClear       = new List<string>();
        m_lstHealthOver  = new List<string>();
        m_lstShameOver   = new List<string>();
        m_lstBonusItem   = new List<string>();

        // These Adds must come after the switch. List.Add stores the string the field holds at
        // that moment, so running them earlier would fill the lists with null or the previous
        // language. The Add order sets index = story number minus one, so STR_STORY_CLEAR_3 ends
        // up at index 2.
        m_lstClear.Add      (STR_STORY_CLEAR_1);
        m_lstClear.Add      (STR_STORY_CLEAR_2);
        m_lstClear.Add      (STR_STORY_CLEAR_3);
        m_lstClear.Add      (STR_STORY_CLEAR_4);
        m_lstClear.Add      (STR_STORY_CLEAR_5);
        // Built the same way: health-over text for story n is at index n minus one.
        m_lstHealthOver.Add (STR_STORY_HEALTH_OVER_1);
        m_lstHealthOver.Add (STR_STORY_HEALTH_OVER_2);
        m_lstHealthOver.Add (STR_STORY_HEALTH_OVER_3);
        m_lstHealthOver.Add (STR_STORY_HEALTH_OVER_4);
        m_lstHealthOver.Add (STR_STORY_HEALTH_OVER_5);
        // The shame-over text follows the same story order, so one story index selects the
        // matching entry in all four lists.
        m_lstShameOver.Add  (STR_STORY_SHAME_OVER_1);
        m_lstShameOver.Add  (STR_STORY_SHAME_OVER_2);
        m_lstShameOver.Add  (STR_STORY_SHAME_OVER_3);
        m_lstShameOver.Add  (STR_STORY_SHAME_OVER_4);
        m_lstShameOver.Add  (STR_STORY_SHAME_OVER_5);
        // Bonus item names close the set. A story index taken from any one list is valid for the
        // other three.
        m_lstBonusItem.Add  (STR_STORY_BONUS_ITEM_1);
        m_lstBonusItem.Add  (STR_STORY_BONUS_ITEM_2);
        m_lstBonusItem.Add  (STR_STORY_BONUS_ITEM_3);
        m_lstBonusItem.Add  (STR_STORY_BONUS_ITEM_4);
        m_lstBonusItem.Add  (STR_STORY_BONUS_ITEM_5);
        // ▲ 손님별 스토리 종료 handler
    }


}
