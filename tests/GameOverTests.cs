/*
 * Plays story 1 into a game over and checks each step of the game-over flow: the balloon, the
 * results screen, and then replay, the leaderboard, return to main, or continue. Each test gets a
 * fresh GameHost and reaches game over with Shame_Over. It reads the outcome from the printed
 * "show" output and from the static DataManager fields, which belong to the current game only
 * because tests never run in parallel.
 */
using UnityEngine;
using Xunit;

public class GameOverTests
{
    [Fact]
    public void Game_over_shows_the_balloon_then_the_results_and_replay_starts_a_fresh_round()
    {
        using var game = new GameHost();
        PlayTests.Start_Story(game, 1);
        // The interstitial is already loaded when the game-over screen opens. It is shown only
        // once the balloon is tapped away.
        Assert.Contains("[Ads] interstitial loaded", game.Shame_Over());

        // A tap within the first second leaves the balloon up.
        string shown = game.Run("tap 0 0", "show");
        Assert.Contains("screen GameOverGUI_Ctrl", shown);
        // The expected text is the first shame-over line with its line breaks written as " | ", as
        // the "show" output prints them.
        Assert.Contains("label m_Lb_GameOver_Word: " + LanguageManager.m_lstShameOver[0].Replace("\n", " | "), shown);
        Assert.DoesNotContain("button m_btnReplay", shown);

        // With the "wait 1", the tap falls after the balloon's first second, so it dismisses the
        // balloon and brings up the interstitial.
        shown = game.Run("wait 1", "tap 0 0");
        Assert.Contains("[Ads] interstitial shown", shown);
        shown = game.Run("wait 1", "show");
        Assert.DoesNotContain("m_Lb_GameOver_Word", shown);
        Assert.Contains("label m_Lb_GameOver: GAME OVER", shown);
        Assert.Contains("label m_Lb_PlayPoint: x " + DataManager.m_nPointPlay, shown);
        // The "\n" after each name, checked once "\r" is stripped, requires nothing after the name
        // on its line, so a "(disabled)" suffix would fail the check.
        foreach (string button in new[] { "m_btnMain", "m_btnReplay", "m_btnRank", "m_btnContinue" })
            Assert.Contains("button " + button + "\n", shown.Replace("\r", ""));

        shown = game.Run("press GameOverGUI_Ctrl.Evt_Btn_Replay", "wait 2.5", "show");
        Assert.Contains("screen GameGUI_Ctrl", shown);
        Assert.DoesNotContain("screen GameOverGUI_Ctrl", shown);
        Assert.Contains("mosquito Mosquito_Ctrl", shown);
        // Replay starts from full health, no shame and zero round points.
        Assert.Equal((100f, 0f, 0ul), (DataManager.m_fHealth, DataManager.m_fShame, DataManager.m_nPointPlay));
    }

    [Fact]
    public void Leaderboard_prints_the_board_and_main_returns_to_the_main_menu()
    {
        using var game = new GameHost();
        PlayTests.Start_Story(game, 1);
        game.Shame_Over();
        game.Results();

        Assert.Contains("[PlayGames] leaderboard", game.Run("press GameOverGUI_Ctrl.Evt_Btn_LeaderBoard"));
        string shown = game.Run("press GameOverGUI_Ctrl.Evt_Btn_Main", "wait 2", "show");
        Assert.Contains("screen MainGUI_Ctrl", shown);
        Assert.DoesNotContain("screen GameOverGUI_Ctrl", shown);
        Assert.Equal(DataManager.GAME_STATE.MAIN, DataManager.m_nGameState);
    }

    [Fact]
    public void Story_continue_plays_on_with_the_points_kept_and_is_refused_after_the_second()
    {
        using var game = new GameHost();
        PlayTests.Start_Story(game, 1);
        game.Run("wait 2");
        // One kill before the game over makes the points non-zero, so keeping the points across a
        // continue is a real check.
        game.Tap(Engine.Live<Mosquito_Ctrl>().Find(m => m.IS_inScreen()).transform.position);
        Assert.True(DataManager.m_nPointPlay > 0);

        // Two continues are accepted; the third game over must refuse one.
        for (int i = 0; i < 2; i++)
        {
            game.Shame_Over();
            game.Results();
            ulong points = DataManager.m_nPointPlay;
            // The normal stage bar is recorded so the test can show that a continue resumes the
            // same stage rather than restarting it.
            float stage = game.Scene.Get<Mosquito_Generator>().m_barNormal.value;
            Assert.Contains("[Ads] rewarded ad watched", game.Run("press GameOverGUI_Ctrl.Evt_Btn_Continue"));
            Assert.Equal((100f, 0f, points), (DataManager.m_fHealth, DataManager.m_fShame, DataManager.m_nPointPlay));
            string shown = game.Run("wait 2.5", "show");
            Assert.Contains("screen GameGUI_Ctrl", shown);
            Assert.Contains("mosquito Mosquito_Ctrl", shown);
            Assert.Equal(stage, game.Scene.Get<Mosquito_Generator>().m_barNormal.value);
        }

        game.Shame_Over();
        Assert.Contains("button m_btnContinue (disabled)", game.Results());
        Assert.Contains("refused: m_btnContinue is disabled", game.Run("press GameOverGUI_Ctrl.Evt_Btn_Continue"));
    }
}
