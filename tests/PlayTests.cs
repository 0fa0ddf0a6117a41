/*
 * Plays rounds through GameHost and checks weapon damage and reach, the items, pause, and robot
 * missiles. Setups that would take long to play set DataManager counters directly: either before
 * Start_Story, or through Start_Robot_Story, which buys the full version and marks three stories
 * cleared so that story 4 opens. Mosquitoes, robots and missiles are listed with Engine.Live at
 * one moment and checked after later commands. A destroyed Unity object compares equal to null,
 * which is how kills and landings are detected. Damage is read from each mosquito's private health
 * bar, so the expected values are fractions of the robot's 50.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PlayTests
{
    /// <summary>Opens story n from the select menu, skips its dialogue and waits out the start effect.</summary>
    internal static void Start_Story(GameHost game, int n)
    {
        // The help screen is closed first because it can open when the stories are entered; the
        // skip ends the dialogue and "wait 2" lets the start effect pass.
        game.Run("press MainGUI_Ctrl.Evt_Btn_Story", "press HelpGUI_Ctrl.Evt_Exit_Btn",
            "press StoryGUI_Ctrl.Evt_Select_Girl_Btn_" + n, "press StoryGUI_Ctrl.Evt_Btn_Skip", "wait 2");
    }

    /// <summary>Story 4 in the full version (stories 1-3 cleared), with a bat, an electro and one missile.</summary>
    static GameHost Start_Robot_Story()
    {
        var game = new GameHost();
        // The counters below are set after Buy_Pro has finished, just before the round starts.
        game.Buy_Pro();
        // Set up directly: clearing three stages and the shop would be far too long.
        DataManager.m_nStoryClearNum = 3;
        DataManager.m_nBattCnt = 1;
        DataManager.m_nEletroCnt = 1;
        DataManager.m_nMissileCnt = 1;
        Start_Story(game, 4);
        return game;
    }

    /// <summary>The health bar that a mosquito shows.</summary>
    static float Bar(Component mosquito) =>
        ((UIProgressBar)mosquito.GetType().GetField("m_barHealth_Int", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mosquito)).value;

    /// <summary>
    /// The expected bars trace a robot with 50 health: electro 50 − 2 = 48, bat 48 − 20 = 28, hand
    /// 28 − 1 = 27. Each is compared to three decimals.
    /// </summary>
    [Fact]
    public void Hand_bat_and_electro_hit_a_robot_for_1_20_and_2_and_electro_stuns_it()
    {
        using GameHost game = Start_Robot_Story();
        game.Run("wait 1");
        Mosquito_Robot_Ctrl robot = Engine.Live<Mosquito_Robot_Ctrl>()[0];

        game.Run("press GameGUI_Ctrl.Evt_Item_Electro");
        Assert.Equal(DataManager.ATTACK_KIND.ELECTRO, DataManager.m_nAttatcKind);
        // A tap 1.2 to the left lies within electro's reach, so the robot is hit even though the
        // tap is off it.
        game.Tap(robot.transform.position + new Vector3(-1.2f, 0, 0));
        Assert.Equal(48f / 50, Bar(robot), 3);
        // Stunned: it stays where it is.
        Vector3 stunned = robot.transform.position;
        game.Run("wait 1");
        // The position is unchanged after a full second, which shows the stun.
        Assert.Equal(stunned, robot.transform.position);

        game.Run("press GameGUI_Ctrl.Evt_Item_Batt");
        game.Tap(stunned);
        Assert.Equal(28f / 50, Bar(robot), 3);

        game.Run("press GameGUI_Ctrl.Evt_Item_Hand");
        // The tap is 0.3 from the robot, within the hand's reach.
        game.Tap(stunned + new Vector3(-0.3f, 0, 0));
        Assert.Equal(27f / 50, Bar(robot), 3);
        // Hitting the robot with any weapon adds no shame.
        Assert.Equal(0f, DataManager.m_fShame);
    }

    [Fact]
    public void Each_weapon_reaches_only_its_own_range()
    {
        using GameHost game = Start_Robot_Story();
        game.Run("wait 1", "press GameGUI_Ctrl.Evt_Item_Electro");
        Mosquito_Robot_Ctrl robot = Engine.Live<Mosquito_Robot_Ctrl>()[0];
        // Electro reaches 1.5 (plus the robot's 0.4): a tap 1.7 away still hits and stuns it.
        game.Tap(robot.transform.position + new Vector3(-1.7f, 0, 0));
        Vector3 at = robot.transform.position;
        Assert.Equal(48f / 50, Bar(robot), 3);

        // The bat hits only under the tap, the hand within 0.5 of it.
        game.Run("press GameGUI_Ctrl.Evt_Item_Batt");
        // The tap is 0.6 away, beyond the robot's 0.4, so the bat misses.
        game.Tap(at + new Vector3(-0.6f, 0, 0));
        game.Run("press GameGUI_Ctrl.Evt_Item_Hand");
        // The hand reaches 0.5 plus the robot's 0.4, which is 0.9. A tap 1.2 away misses, and the
        // unchanged bar below confirms both misses; the tap at 0.8 then hits for 1.
        game.Tap(at + new Vector3(-1.2f, 0, 0));
        Assert.Equal(48f / 50, Bar(robot), 3);
        game.Tap(at + new Vector3(-0.8f, 0, 0));
        Assert.Equal(47f / 50, Bar(robot), 3);
    }

    [Fact]
    public void Spray_flash_and_medic_kill_mosquitoes_clear_shame_and_heal()
    {
        using var game = new GameHost();
        // Item counts set before the round instead of buying them in the shop.
        DataManager.m_nSprayCnt = 1;
        DataManager.m_nFlashCnt = 1;
        DataManager.m_nMedicCnt = 1;
        DataManager.m_nMissileCnt = 1;
        DataManager.m_nBattCnt = 1;
        Start_Story(game, 1);
        game.Run("wait 2");

        // Spray kills every mosquito on screen, for a point each; those still off screen live on.
        var mosquitoes = Engine.Live<Mosquito_Ctrl>();
        // The on-screen list is taken before the spray, because afterwards those mosquitoes are
        // destroyed.
        var onScreen = mosquitoes.Where(m => m.IS_inScreen()).ToList();
        Assert.NotEmpty(onScreen);
        game.Run("press GameGUI_Ctrl.Evt_Item_Spray", "wait 0.1");
        Assert.All(onScreen, m => Assert.True(m == null));
        Assert.All(mosquitoes.Except(onScreen), m => Assert.False(m == null));
        // Nothing was killed earlier in the round, so the points equal the number of on-screen
        // mosquitoes killed.
        Assert.Equal((ulong)onScreen.Count, DataManager.m_nPointPlay);
        Assert.Equal(0, DataManager.m_nSprayCnt);
        // With its count at zero, the spray button is disabled and the press is refused.
        Assert.Contains("refused: m_btnSpray is disabled", game.Run("press GameGUI_Ctrl.Evt_Item_Spray"));

        // The missile needs a robot or a ship: with none it is kept.
        game.Run("press GameGUI_Ctrl.Evt_Item_Missile");
        // Story 1 has no robot or ship, so the missile is not used up.
        Assert.Equal(1, DataManager.m_nMissileCnt);

        // Three bat hits on the head cost 60 health and 3 shame; flash clears shame, medic adds 50.
        float health = DataManager.m_fHealth;
        // "tap 0 3.2" lands on the head; each bat hit costs 20 health and 1 shame.
        game.Run("press GameGUI_Ctrl.Evt_Item_Batt", "tap 0 3.2", "tap 0 3.2", "tap 0 3.2");
        Assert.Equal(health - 60, DataManager.m_fHealth);
        Assert.Equal(3f, DataManager.m_fShame);
        game.Run("press GameGUI_Ctrl.Evt_Item_Flash", "press GameGUI_Ctrl.Evt_Item_Health");
        Assert.Equal(0f, DataManager.m_fShame);
        // The net change is −60 + 50 = −10; for example, 100 becomes 90.
        Assert.Equal(health - 10, DataManager.m_fHealth);
        // The bar prints health over 100 to two decimals; for example, 90 prints as "0.90".
        Assert.Contains(FormattableString.Invariant($"bar m_barHealth {(health - 10) / 100:0.00}"), game.Run("show"));
        Assert.Equal(0, DataManager.m_nFlashCnt + DataManager.m_nMedicCnt);
    }

    [Fact]
    public void Pause_freezes_play_resume_goes_on_and_quit_returns_to_main()
    {
        using var game = new GameHost();
        Start_Story(game, 1);
        game.Run("wait 1");
        Mosquito_Ctrl mosquito = Engine.Live<Mosquito_Ctrl>()[0];

        game.Run("press GameGUI_Ctrl.Evt_Btn_Main");
        // Time scale 0 is what freezes play while the pause menu is open.
        Assert.Equal(0f, Time.timeScale);
        Vector3 at = mosquito.transform.position;
        string shown = game.Run("tap 0 -0.9", "wait 1", "press GameGUI_Ctrl.Evt_Item_Hand", "show");
        // Neither the wait nor the tap on the hip had any effect while paused.
        Assert.Equal(at, mosquito.transform.position);
        Assert.Equal(0f, DataManager.m_fShame);
        Assert.Contains("refused: m_btnHand is hidden", shown);
        Assert.DoesNotContain("music", shown);

        shown = game.Run("press GameGUI_Ctrl.Evt_Btn_MainExit", "wait 0.5", "show");
        // Resuming restores time scale 1, so the mosquito moves again and the game music returns.
        Assert.Equal(1f, Time.timeScale);
        Assert.NotEqual(at, mosquito.transform.position);
        Assert.Contains("music m_AudGame", shown);
        Assert.Contains("button m_btnHand", shown);

        // MainOK confirms the quit. All mosquitoes are gone once the main menu is back.
        shown = game.Run("press GameGUI_Ctrl.Evt_Btn_Main", "press GameGUI_Ctrl.Evt_Btn_MainOK", "wait 2", "show");
        Assert.Contains("screen MainGUI_Ctrl", shown);
        Assert.DoesNotContain("screen GameGUI_Ctrl", shown);
        Assert.DoesNotContain("mosquito", shown);
        Assert.Contains("music m_AudMain", shown);
        Assert.Equal(DataManager.GAME_STATE.MAIN, DataManager.m_nGameState);
    }

    [Fact]
    public void A_robot_missile_that_lands_on_the_girl_takes_10_health_each()
    {
        using GameHost game = Start_Robot_Story();
        int landed = 0;
        // At most 600 waits of 0.02 s, 12 s of play, stopping at the first loss of health.
        for (int frame = 0; frame < 600 && DataManager.m_fHealth == 100f; frame++)
        {
            // The missiles are listed before the wait, so those that are null after it landed
            // during that wait.
            var flying = Engine.Live<Missile_Ctrl>();
            game.Run("wait 0.02");
            landed = flying.Count(m => m == null);
        }
        Assert.True(landed > 0);
        // Each landed missile takes 10 health; for example, two landed give 80.
        Assert.Equal(100f - 10 * landed, DataManager.m_fHealth);
    }

    [Fact]
    public void A_tapped_missile_explodes_without_damage()
    {
        using GameHost game = Start_Robot_Story();
        // Waits for a missile over the girl and clear of every robot, then taps it.
        Missile_Ctrl missile = null;
        for (int frame = 0; frame < 600 && missile == null; frame++)
        {
            game.Run("wait 0.02");
            var robots = Engine.Live<Mosquito_Robot_Ctrl>();
            // The missile must be within 0.3 of the centre line and more than 1.2 from every
            // robot, so the tap hits the missile and not a robot.
            missile = Engine.Live<Missile_Ctrl>().FirstOrDefault(m => Math.Abs(m.transform.position.x) < 0.3f
                && robots.All(r => Vector3.Distance(r.transform.position, m.transform.position) > 1.2f));
        }
        float health = DataManager.m_fHealth;
        game.Tap(missile.transform.position);
        // The tap destroys the missile itself; health and shame are unchanged, so it exploded
        // without harm.
        Assert.True(missile == null);
        Assert.Equal(health, DataManager.m_fHealth);
        Assert.Equal(0f, DataManager.m_fShame);
    }

    [Fact]
    public void The_missile_item_kills_every_robot_on_screen()
    {
        using GameHost game = Start_Robot_Story();
        game.Run("wait 0.5");
        var robots = Engine.Live<Mosquito_Robot_Ctrl>();
        // These bounds mark the visible screen; robots outside it must survive the missile item.
        var onScreen = robots.Where(r => Math.Abs(r.transform.position.x) < 3.6f && Math.Abs(r.transform.position.y) < 6.4f).ToList();
        Assert.NotEmpty(onScreen);

        game.Run("press GameGUI_Ctrl.Evt_Item_Missile");
        Assert.Equal(0, DataManager.m_nMissileCnt);
        game.Run("wait 1.5");
        Assert.All(onScreen, r => Assert.True(r == null));
        Assert.All(robots.Except(onScreen), r => Assert.False(r == null));
        // Each robot killed by the missile gives 10 points.
        Assert.Equal(10ul * (ulong)onScreen.Count, DataManager.m_nPointPlay);
    }
}
