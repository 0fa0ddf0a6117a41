/*
 * Plays story mode through GameHost commands: the select screen and its locks, dialogue advanced
 * by taps, the skip button, and the stage that follows with swatting, health, shame, rush and
 * clear. Story locks are driven by setting DataManager.m_nStoryClearNum directly and by Buy_Pro
 * for the full version. Assertions mostly match lines of the "show" text, where labels print as
 * "label name: text" and disabled buttons carry a "(disabled)" suffix. They also read DataManager
 * statics for points, shame, health and game state.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class StoryTests
{
    /// <summary>Main menu -> story select, closing the help that the first visit opens.</summary>
    static string Open_Select(GameHost game) =>
        game.Run("press MainGUI_Ctrl.Evt_Btn_Story", "press HelpGUI_Ctrl.Evt_Exit_Btn", "show");

    /// <summary>
    /// Formats dialogue entry n the way show prints it: a ": " prefix, embedded newlines turned
    /// into " | ", and a trailing newline so a match cannot run on into a longer line.
    /// </summary>
    static string Line(System.Collections.Generic.List<DataManager.Word_Info> words, int n) =>
        ": " + words[n].m_strWord.Replace("\n", " | ") + "\n";

    /// <summary>Plays a fade effect to its end and returns the lowest alpha its backdrop took.</summary>
    static float Lowest_Alpha(GameHost game, Animator effect, UITexture back)
    {
        // The effect must be playing on entry. The loop then samples the backdrop alpha every 0.05
        // seconds until the effect object deactivates itself.
        Assert.True(effect.gameObject.activeInHierarchy);
        float lowest = back.color.a;
        while (effect.gameObject.activeInHierarchy) { game.Run("wait 0.05"); lowest = Math.Min(lowest, back.color.a); }
        return lowest;
    }

    [Fact]
    public void Story_one_is_open_its_dialogue_advances_by_taps_and_main_goes_back()
    {
        using var game = new GameHost();
        string shown = Open_Select(game);
        // The trailing newline tells an enabled button apart from one printed with the
        // "(disabled)" suffix.
        Assert.Contains("button m_btnGirl_1\n", shown);
        for (int n = 2; n <= 5; n++) Assert.Contains("button m_btnGirl_" + n + " (disabled)", shown);

        shown = game.Run("press StoryGUI_Ctrl.Evt_Select_Girl_Btn_1", "show");
        Assert.Contains("label m_lbNarration" + Line(StoryData_1.m_lstStory_Word, 0), shown);
        Assert.Contains("music m_AudStory_1", shown);
        Assert.Equal(1f, game.Scene.Get<Charater_Ctrl>().transform.position.x);   // she stands aside while talking

        // Any tap advances one line. The narration label is gone for the second entry.
        shown = game.Run("tap 0 0", "show");
        Assert.Contains(Line(StoryData_1.m_lstStory_Word, 1), shown);
        Assert.DoesNotContain("label m_lbNarration", shown);
        Assert.Equal(0f, DataManager.m_fShame);   // taps on the dialogue never touch the girl

        // The 2-second wait lets the screen change finish before the screen list and game state
        // are read.
        shown = game.Run("press StoryGUI_Ctrl.Evt_Btn_Main", "wait 2", "show");
        Assert.Contains("screen MainGUI_Ctrl", shown);
        Assert.DoesNotContain("screen StoryGUI_Ctrl", shown);
        Assert.Equal(DataManager.GAME_STATE.MAIN, DataManager.m_nGameState);
    }

    [Fact]
    public void Skip_starts_the_stage_from_any_line_and_shows_the_hidden_girl_in_the_middle()
    {
        using var game = new GameHost();
        Open_Select(game);
        game.Run("press StoryGUI_Ctrl.Evt_Select_Girl_Btn_1");
        for (int i = 0; i < 7; i++) game.Run("tap 0 0");   // story 1 hides the girl on its 8th line
        Charater_Ctrl girl = game.Scene.Get<Charater_Ctrl>();
        Assert.False(girl.gameObject.activeInHierarchy);

        // Skipping from the line where she is hidden must bring the girl back at the origin and
        // load the stage backdrop BACKGROUND_2.
        string shown = game.Run("press StoryGUI_Ctrl.Evt_Btn_Skip", "wait 1", "show");
        Assert.Contains("screen GameGUI_Ctrl", shown);
        Assert.DoesNotContain("screen StoryGUI_Ctrl", shown);
        Assert.True(girl.gameObject.activeInHierarchy);
        Assert.Equal(Vector3.zero, girl.transform.position);
        Assert.Equal("BACKGROUND_2", game.Scene.Get<GameManager>().m_sprBackground.sprite.name);
    }

    [Fact]
    public void Clears_open_later_stories_but_three_to_five_need_the_full_version()
    {
        using var game = new GameHost();
        // Four cleared stages (600 kills) set directly.
        DataManager.m_nStoryClearNum = 4;
        // In the lite version, four clears open story 2 only.
        string shown = Open_Select(game);
        Assert.Contains("button m_btnGirl_2\n", shown);
        for (int n = 3; n <= 5; n++) Assert.Contains("button m_btnGirl_" + n + " (disabled)", shown);
        Assert.DoesNotContain("label m_lbPoint_", shown);   // cleared prices and the lite version's locked ones hidden

        // After the menu reload, Buy_Pro and a clear count of 2 are set, so story 3 opens while 4
        // and 5 stay locked and the m_objPurchase_1 prompt is hidden.
        game.Run("press StoryGUI_Ctrl.Evt_Btn_Main", "wait 2");   // the main menu reloads the saved data
        game.Buy_Pro();
        DataManager.m_nStoryClearNum = 2;
        shown = Open_Select(game);
        Assert.Contains("button m_btnGirl_3\n", shown);
        Assert.Contains("button m_btnGirl_4 (disabled)", shown);
        Assert.Contains("button m_btnGirl_5 (disabled)", shown);
        Assert.False(game.Scene.Get<StoryGUI_Ctrl>().m_objPurchase_1.activeInHierarchy);
    }

    [Fact]
    public void Story_two_dialogue_played_to_its_end_starts_its_stage()
    {
        using var game = new GameHost();
        // Story 2 opens only once story 1's stage is cleared (150 kills): set directly.
        DataManager.m_nStoryClearNum = 1;
        Open_Select(game);
        string shown = game.Run("press StoryGUI_Ctrl.Evt_Select_Girl_Btn_2", "show");
        // Each pass checks entry n-1 and then taps once, so the loop ends showing the 14th and
        // last entry, still on the story screen.
        Assert.Equal(14, StoryData_2.m_lstStory_Word.Count);
        for (int n = 1; n < 14; n++)
        {
            Assert.Contains(Line(StoryData_2.m_lstStory_Word, n - 1), shown);
            shown = game.Run("tap 0 0", "show");
        }
        Assert.Contains(Line(StoryData_2.m_lstStory_Word, 13), shown);
        Assert.Contains("screen StoryGUI_Ctrl", shown);

        // One tap past the last line starts the stage, which sends only Mosquito_Speed_Ctrl.
        shown = game.Run("tap 0 0", "wait 2", "show");
        Assert.Contains("screen GameGUI_Ctrl", shown);
        Assert.Contains("mosquito Mosquito_Speed_Ctrl", shown);
        Assert.DoesNotContain("mosquito Mosquito_Ctrl", shown);
    }

    [Fact]
    public void Story_stage_sends_its_kind_swatting_scores_and_bites_drain_health_to_game_over()
    {
        using var game = new GameHost();
        Open_Select(game);
        game.Run("press StoryGUI_Ctrl.Evt_Select_Girl_Btn_1", "press StoryGUI_Ctrl.Evt_Btn_Skip");
        // The opening backdrop fades in, then out from visible to clear, never below.
        GameGUI_Ctrl gui = game.Scene.Get<GameGUI_Ctrl>();
        // The -0.1 threshold allows a tiny undershoot below zero alpha but fails a fade that goes
        // further.
        Assert.True(Lowest_Alpha(game, gui.m_aniStartEffect, gui.m_aniStartEffect.GetComponent<GameStart_Ani>().m_texBack) > -0.1f);
        string shown = game.Run("wait 0.9", "show");
        Assert.Contains("mosquito Mosquito_Ctrl", shown);
        // Story 1's stage must send only the plain Mosquito_Ctrl kind.
        Assert.All(shown.Split('\n').Where(l => l.StartsWith("mosquito ")), l => Assert.StartsWith("mosquito Mosquito_Ctrl (", l));

        // Swat kills Mosquito_Ctrl until the first point arrives. One kill gives one point and
        // fills the normal bar to 0.01, that is 1 of 100.
        game.Swat<Mosquito_Ctrl>(() => DataManager.m_nPointPlay > 0);
        shown = game.Run("show");
        Assert.Equal(1ul, DataManager.m_nPointTotal);
        Assert.Contains("label m_Lb_Point: x1\n", shown);
        Assert.Contains("bar m_barNormal 0.01", shown);
        Assert.DoesNotContain("label Label: X1", game.Run("wait 1.1", "show"));   // the kill's point effect has ended

        // Up to 120 one-second waits let bites drain health while the state stays PLAY.
        for (int i = 0; i < 120 && DataManager.m_nGameState == DataManager.GAME_STATE.PLAY; i++) game.Run("wait 1");
        Assert.True(DataManager.m_fHealth <= 0);
        Assert.Contains("label m_Lb_GameOver_Word: " + LanguageManager.m_lstHealthOver[0], game.Run("show"));
        shown = game.Results();
        Assert.Contains("label m_Lb_GameOver: GAME OVER", shown);
        Assert.DoesNotContain("label m_Lb_Bonus", shown);   // no bonus for a lost stage
        Assert.DoesNotContain("mosquito ", shown);          // game over clears the stage
        Assert.True(game.Scene.Get<GameOverGUI_Ctrl>().m_texHealthOver.gameObject.activeInHierarchy);
        // A lost stage does not count as a clear.
        Assert.Equal(0, DataManager.m_nStoryClearNum);
    }

    [Fact]
    public void Each_full_version_story_sends_its_own_mosquito_kind()
    {
        using var game = new GameHost();
        game.Buy_Pro();
        foreach (var (story, kind) in new[] { (3, "Mosquito_Ego_Ctrl"), (4, "Mosquito_Robot_Ctrl"), (5, "Mosquito_Ship_Ctrl") })
        {
            // Four clears set directly (the main menu reloads the saves each time).
            DataManager.m_nStoryClearNum = 4;
            Open_Select(game);
            // Waiting 2.5 seconds after the skip gives the stage time to send its first
            // mosquitoes.
            string shown = game.Run("press StoryGUI_Ctrl.Evt_Select_Girl_Btn_" + story, "press StoryGUI_Ctrl.Evt_Btn_Skip", "wait 2.5", "show");
            Assert.Contains("mosquito " + kind + " (", shown);
            Assert.All(shown.Split('\n').Where(l => l.StartsWith("mosquito Mosquito_")), l => Assert.StartsWith("mosquito " + kind, l));   // ships carry harvesters
            // Story 4's girl stands in pose 2: its body colliders take the touches.
            Charater_Ctrl girl = game.Scene.Get<Charater_Ctrl>();
            // Comparing against story == 4 requires the pose-2 body colliders in story 4 and the
            // pose-1 ones in stories 3 and 5.
            Assert.Equal(story == 4, girl.m_objCollider_Body_2.activeInHierarchy && !girl.m_objCollider_Body_1.activeInHierarchy);
            // Leaving through main and confirming with MainOK returns to the menu, so the next
            // pass can reset the clear count and reopen the select screen.
            game.Run("press GameGUI_Ctrl.Evt_Btn_Main", "press GameGUI_Ctrl.Evt_Btn_MainOK", "wait 2");
        }
    }

    [Fact]
    public void Touching_the_girl_raises_shame_by_part_and_full_shame_ends_the_game()
    {
        using var game = new GameHost();
        Open_Select(game);
        // After 1.7 seconds the stage is running with the girl at the origin, where the taps below
        // land on her.
        game.Run("press StoryGUI_Ctrl.Evt_Select_Girl_Btn_1", "press StoryGUI_Ctrl.Evt_Btn_Skip", "wait 1.7");
        Assert.Equal(Vector3.zero, game.Scene.Get<Charater_Ctrl>().transform.position);

        // Part's shame plus 2 for the hand: head 1, breast 10, body 2, hip 15, leg 5.
        foreach (var (y, shame) in new[] { (3.2f, 3f), (1.4f, 15f), (0.3f, 19f), (-0.9f, 36f), (-3.2f, 43f) })
        {
            // Taps at these heights hit head, breast, body, hip and leg in turn, adding 3, 12, 4,
            // 17 and 7 for totals of 3, 15, 19, 36 and 43. InvariantCulture keeps a dot as the
            // decimal mark in the command.
            game.Run(string.Format(CultureInfo.InvariantCulture, "tap 0 {0}", y));
            Assert.Equal(shame, DataManager.m_fShame);
        }
        // The bar shows shame as a fraction of 100, so 43 reads 0.43.
        Assert.Contains("bar m_barShame 0.43", game.Run("show"));

        // Four more hip taps add 4 x 17 = 68, taking shame from 43 to 111, past the full bar,
        // which ends the game.
        for (int i = 0; i < 4; i++) game.Run("tap 0 -0.9");
        Assert.Equal(DataManager.GAME_STATE.GAMEOVER, DataManager.m_nGameState);
        Assert.Contains("label m_Lb_GameOver_Word: " + LanguageManager.m_lstShameOver[0], game.Run("show"));
        Assert.Contains("label m_Lb_GameOver: GAME OVER", game.Results());
        Assert.True(game.Scene.Get<GameOverGUI_Ctrl>().m_texShameOver.gameObject.activeInHierarchy);
    }

    [Fact]
    public void Rush_follows_100_kills_and_50_more_clear_the_stage_with_its_bonus_once_saved()
    {
        using var game = new GameHost();
        Open_Select(game);
        game.Run("press StoryGUI_Ctrl.Evt_Select_Girl_Btn_1", "press StoryGUI_Ctrl.Evt_Btn_Skip", "wait 1.7");
        GameGUI_Ctrl gui = game.Scene.Get<GameGUI_Ctrl>();

        // At 100 kills the normal bar is full, the rush bar starts empty and the rush effect
        // plays. Its backdrop fade is checked the same way as the start effect's.
        game.Swat<Mosquito_Ctrl>(() => DataManager.m_nPointPlay >= 100);
        string shown = game.Run("show");
        Assert.True(gui.m_aniRushEffect.gameObject.activeInHierarchy);
        Assert.Contains("bar m_barNormal 1.00", shown);
        Assert.Contains("bar m_barRush 0.00", shown);
        Assert.True(Lowest_Alpha(game, gui.m_aniRushEffect, gui.m_aniRushEffect.GetComponent<RushTime_Ani>().m_texBack) > -0.1f);

        // Swatting until the state leaves PLAY stops at 150 kills, which clears the stage.
        game.Swat<Mosquito_Ctrl>(() => DataManager.m_nGameState != DataManager.GAME_STATE.PLAY);
        Assert.Equal(150ul, DataManager.m_nPointPlay);
        shown = game.Results();
        Assert.Contains("label m_Lb_GameOver: STAGE CLEAR", shown);
        Assert.Contains("label m_Lb_BonusPoint: X 1000 BONUS!", shown);
        Assert.Contains("label m_Lb_BonusItem: " + LanguageManager.m_lstBonusItem[0], shown);
        Assert.Contains("button m_btnContinue (disabled)", shown);
        Assert.True(game.Scene.Get<GameOverGUI_Ctrl>().m_arrBonusItemTex[0].activeInHierarchy);
        // 1150 = 150 kill points plus the 1000 bonus. The bonus item, the first clothes part, is
        // recorded as purchased.
        Assert.Equal(1150ul, DataManager.m_nPointTotal);
        Assert.True(DataManager.Req_Is_Purchased(DataManager.CUSTOM_PARTS_KIND.CLOTHES, 1, 1));
        Assert.Equal(1, DataManager.m_nStoryClearNum);

        // The main menu reloads the saves: the clear was kept, so story 2 is open.
        game.Run("press GameOverGUI_Ctrl.Evt_Btn_Main", "wait 2");
        // Story 2 open after the reload and the total still at 1150 show that the clear and bonus
        // were saved once, not added again.
        Assert.Contains("button m_btnGirl_2\n", Open_Select(game));
        Assert.Equal(1150ul, DataManager.m_nPointTotal);
    }
}
