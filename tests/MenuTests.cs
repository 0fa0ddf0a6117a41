using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    // The number of the help page shown (1..4), 0 when none.
    static int HelpPage(GameHost game)
    {
        HelpGUI_Ctrl help = game.Scene.Get<HelpGUI_Ctrl>();
        GameObject[] pages = { help.m_objHelp_1, help.m_objHelp_2, help.m_objHelp_3, help.m_objHelp_4 };
        return pages.Count(p => p.activeInHierarchy) == 1 ? System.Array.FindIndex(pages, p => p.activeInHierarchy) + 1 : 0;
    }

    // Setup panel, credits, help pages.
    [Fact]
    public void Setup_credits_and_help_pages_open_and_close()
    {
        using var game = new GameHost();
        MainGUI_Ctrl main = game.Scene.Get<MainGUI_Ctrl>();

        // Setup hides the main buttons and shows the switches as saved (on).
        game.Run("press MainGUI_Ctrl.Evt_Btn_Setup");
        Assert.True(main.m_objSetupGUI.activeInHierarchy);
        Assert.False(main.m_btnStory.gameObject.activeInHierarchy);
        Assert.True(main.m_objSoundON.activeInHierarchy && main.m_objMusicON.activeInHierarchy);

        // Credits replace the setup panel; closing them brings the main buttons back.
        Assert.Contains("label m_lbCopyright: Copyright", game.Run("press MainGUI_Ctrl.Evt_Btn_Credit", "show"));
        Assert.False(main.m_objSetupGUI.activeInHierarchy);
        game.Run("press MainGUI_Ctrl.Evt_Btn_CreditExit");
        Assert.False(main.m_objCreditGUI.activeInHierarchy);
        Assert.True(main.m_btnStory.gameObject.activeInHierarchy && main.m_btnBuyPro.gameObject.activeInHierarchy);

        // Help opens on page 1; next and previous wrap both ways; exit hides it.
        game.Run("press MainGUI_Ctrl.Evt_Btn_Setup", "press MainGUI_Ctrl.Evt_Btn_Help");
        Assert.Equal(1, HelpPage(game));
        game.Run("press HelpGUI_Ctrl.Evt_Next");
        Assert.Equal(2, HelpPage(game));
        game.Run("press HelpGUI_Ctrl.Evt_Prev", "press HelpGUI_Ctrl.Evt_Prev");
        Assert.Equal(4, HelpPage(game));
        game.Run("press HelpGUI_Ctrl.Evt_Next");
        Assert.Equal(1, HelpPage(game));
        game.Run("press HelpGUI_Ctrl.Evt_Exit_Btn", "press MainGUI_Ctrl.Evt_Btn_SetupExit");
        Assert.False(game.Scene.Get<HelpGUI_Ctrl>().gameObject.activeInHierarchy);
        Assert.False(main.m_objSetupGUI.activeInHierarchy);
        Assert.True(main.m_btnStory.gameObject.activeInHierarchy);
    }

    // Sound and music switches act and are saved at once, without leaving setup.
    [Fact]
    public void Sound_and_music_switches_are_saved_at_once_and_kept_after_restart()
    {
        using var game = new GameHost();
        string file = Path.Combine(game.m_strData, "GameData.dat");
        byte[] saved = File.ReadAllBytes(file);
        bool Rewritten() { byte[] now = File.ReadAllBytes(file); bool changed = !now.SequenceEqual(saved); saved = now; return changed; }

        game.Run("press MainGUI_Ctrl.Evt_Btn_Setup", "press MainGUI_Ctrl.Evt_Btn_Sound");
        Assert.True(Rewritten());
        string shown = game.Run("press MainGUI_Ctrl.Evt_Btn_Music", "show");
        Assert.True(Rewritten());
        Assert.DoesNotContain("music m_AudMain", shown);

        // After a restart: no music, no click, both switches shown off.
        game.Start();
        shown = game.Run("press MainGUI_Ctrl.Evt_Btn_Setup", "show");
        MainGUI_Ctrl main = game.Scene.Get<MainGUI_Ctrl>();
        Assert.False(DataManager.m_bSoundON || DataManager.m_bMusicON);
        Assert.DoesNotContain("music m_AudMain", shown);
        Assert.DoesNotContain("m_clipBtn_Click", shown);
        Assert.True(main.m_objSoundOFF.activeInHierarchy && main.m_objMusicOFF.activeInHierarchy);

        // Music on again starts the main theme.
        Assert.Contains("music m_AudMain", game.Run("press MainGUI_Ctrl.Evt_Btn_Music", "show"));
    }

    // The device language picks the text; any other language is English.
    [Fact]
    public void Device_language_picks_Korean_Chinese_Japanese_and_English_for_any_other()
    {
        var cases = new (string, DataManager.LOCALIZE)[]
        {
            ("Korean", DataManager.LOCALIZE.KOREAN), ("Chinese", DataManager.LOCALIZE.CHINEES),
            ("ChineseSimplified", DataManager.LOCALIZE.CHINEES), ("ChineseTraditional", DataManager.LOCALIZE.CHINEES),
            ("Japanese", DataManager.LOCALIZE.JAPNEES), ("English", DataManager.LOCALIZE.ENGLISH), ("Unknown", DataManager.LOCALIZE.ENGLISH),
        };
        foreach (var (lang, expected) in cases)
        {
            using var game = new GameHost(lang);
            MainGUI_Ctrl main = game.Scene.Get<MainGUI_Ctrl>();
            Assert.Equal(expected, DataManager.m_nLocalize);
            // Only the title of that language shows (titles in LOCALIZE order).
            GameObject[] titles = { main.m_objTitle_K, main.m_objTitle_E, main.m_objTitle_C, main.m_objTitle_J };
            Assert.Same(titles[(int)expected], Assert.Single(titles, t => t.activeInHierarchy));
        }
    }

    // Saves kept across restarts, and the link to the full version's store page.
    [Fact]
    public void Points_items_full_version_and_name_are_kept_across_restarts()
    {
        using var game = new GameHost();
        Assert.Contains("OpenURL market://details?id=", game.Run("press MainGUI_Ctrl.Evt_Btn_ProLink"));

        // Shop: 500 points for an ad, a missile for 50, the full version (the store answers paid).
        game.Run("press MainGUI_Ctrl.Evt_Btn_Shop", "press ShopGUI_Ctrl.Evt_ADBtn_Point", "press ShopScroll_Item.Evt_Purchase_Btn 6");
        Store.Billing.s_bTestPaid = true;
        game.Run("press ShopScroll_Item.Evt_Purchase_Btn 1", "press ShopGUI_Ctrl.Evt_Main_Btn", "wait 2");
        // Dress-up: the girl renamed and saved.
        game.Run("press MainGUI_Ctrl.Evt_Btn_CustomMode", "name Yuri", "press CustomGUI_Ctrl.Evt_Btn_Save", "press CustomGUI_Ctrl.Evt_Btn_Main", "wait 2");

        Assert.DoesNotContain("[Ads] banner shown", game.Start());
        Assert.Equal(100450UL, DataManager.m_nPointTotal);
        Assert.Equal(1, DataManager.m_nMissileCnt);
        Assert.True(DataManager.m_ISPRO);
        Assert.Equal("Yuri", DataManager.Get_CharacterName(0));
        // The full version has no upgrade button, not even after setup brings the main buttons back.
        game.Run("press MainGUI_Ctrl.Evt_Btn_Setup", "press MainGUI_Ctrl.Evt_Btn_SetupExit");
        Assert.DoesNotContain("button m_btnBuyPro", game.Run("show"));
        Assert.Contains("refused: m_btnBuyPro is hidden", game.Run("press MainGUI_Ctrl.Evt_Btn_ProLink"));

        // The item file lost (the app killed during its first saves): the game still starts with the rest kept.
        File.Delete(Path.Combine(game.m_strData, "ItemData.dat"));
        Assert.Contains("screen MainGUI_Ctrl", game.Start() + game.Run("show"));
        Assert.Equal(100450UL, DataManager.m_nPointTotal);
    }

    // The back key acts as each screen's main button.
    [Fact]
    public void Back_key_returns_from_shop_and_dress_up_to_the_main_menu_and_pauses_play()
    {
        using var game = new GameHost();
        MainGUI_Ctrl main = game.Scene.Get<MainGUI_Ctrl>();

        game.Run("press MainGUI_Ctrl.Evt_Btn_Shop", "back", "wait 2");
        Assert.False(game.Scene.Get<ShopGUI_Ctrl>().gameObject.activeInHierarchy);
        Assert.True(main.gameObject.activeInHierarchy);
        Assert.Equal(DataManager.GAME_STATE.MAIN, DataManager.m_nGameState);

        game.Run("press MainGUI_Ctrl.Evt_Btn_CustomMode", "press HelpGUI_Ctrl.Evt_Exit_Btn", "back", "wait 2");
        Assert.False(game.Scene.Get<CustomGUI_Ctrl>().gameObject.activeInHierarchy);
        Assert.True(main.gameObject.activeInHierarchy);
        Assert.Equal(DataManager.GAME_STATE.MAIN, DataManager.m_nGameState);

        game.Run("press MainGUI_Ctrl.Evt_Btn_CustomMode", "press CustomGUI_Ctrl.Evt_Btn_Start", "wait 2", "back");
        Assert.True(DataManager.m_bPAUSE);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(game.Scene.Get<GameGUI_Ctrl>().m_objMainMenuGUI.activeInHierarchy);
    }

    // The story help shows on the first visit to the stories only, even after the dress-up screen.
    [Fact]
    public void Story_help_shows_the_first_time_the_stories_open_even_after_dress_up()
    {
        using var game = new GameHost();
        HelpGUI_Ctrl help = game.Scene.Get<HelpGUI_Ctrl>();

        game.Run("press MainGUI_Ctrl.Evt_Btn_CustomMode");
        Assert.Equal(2, HelpPage(game));
        game.Run("press HelpGUI_Ctrl.Evt_Exit_Btn", "press CustomGUI_Ctrl.Evt_Btn_Main", "wait 2", "press MainGUI_Ctrl.Evt_Btn_Story");
        Assert.Equal(1, HelpPage(game));
        game.Run("press HelpGUI_Ctrl.Evt_Exit_Btn", "press StoryGUI_Ctrl.Evt_Btn_Main", "wait 2", "press MainGUI_Ctrl.Evt_Btn_Story");
        Assert.False(help.gameObject.activeInHierarchy);
        // Nor does the dress-up help come back.
        game.Run("press StoryGUI_Ctrl.Evt_Btn_Main", "wait 2", "press MainGUI_Ctrl.Evt_Btn_CustomMode");
        Assert.False(help.gameObject.activeInHierarchy);
    }
}
