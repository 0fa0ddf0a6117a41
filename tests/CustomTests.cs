/*
 * Drives the game through GameHost with scripted commands such as "press Type.Method [item]",
 * "wait seconds", "name", "tap x y" and "show", then checks both live scene objects and
 * DataManager's static state. The dress-up tests open the screen with Open_DressUp, often after
 * setting DataManager.m_nPointTotal directly. They then read the scroll-list items from
 * Engine.Live in list order, so `press ... N` and Items()[N - 1] are the same item. Persistence is
 * checked by calling game.Start() again, which reads the saved files back, as the wiped-save case
 * at the end shows. The custom-game tests share Start_CustomGame and Swat_One.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using PART = DataManager.CUSTOM_PARTS_KIND;

// The dress-up screen (purchase rules, slot save) and the custom game (stage bonus, best score).
public class CustomTests
{
    /// <summary>
    /// Three steps: the custom-mode button, a 1-second wait, then the help screen's exit button;
    /// every test that calls this then presses the dress-up buttons directly.
    /// </summary>
    static void Open_DressUp(GameHost game) =>
        game.Run("press MainGUI_Ctrl.Evt_Btn_CustomMode", "wait 1", "press HelpGUI_Ctrl.Evt_Exit_Btn");

    // The visible scroll-list items, in list order (the same order `press ... N` counts).
    static List<CustomScroll_Item> Items() => Engine.Live<CustomScroll_Item>();

    /// <summary>
    /// Uses activeInHierarchy, so a button whose own flag is set still counts as hidden when any
    /// parent is inactive.
    /// </summary>
    static bool Shown(Component c) => c.gameObject.activeInHierarchy;

    [Fact]
    public void Dress_up_earns_points_by_ad_buys_and_wears_a_hair_names_the_girl_and_saves_her()
    {
        using var game = new GameHost();
        Open_DressUp(game);
        // Two ad rewards bring the total to 1,000, exactly the price of hair 1-2, so after that
        // purchase the total is 0.
        string shown = game.Run("press CustomGUI_Ctrl.Evt_ADBtn_Point", "press CustomGUI_Ctrl.Evt_ADBtn_Point", "show");
        Assert.Contains("label m_LbPoints: x 1,000", shown);

        // Hair list item 2 is hair 1-2 (1000 points).
        game.Run("press CustomGUI_Ctrl.Evt_Btn_Hair", "wait 0.1", "press CustomScroll_Item.Evt_Btn_Purchase 2",
                 "press CustomScroll_Item.Evt_Btn_Apply 2", "name Yuna", "press CustomGUI_Ctrl.Evt_Btn_Save");
        Charater_Ctrl girl = game.Scene.Get<Charater_Ctrl>();
        Assert.Equal(0ul, DataManager.m_nPointTotal);
        // The back hair sprite is named after the hair number, so hair 1-2 shows as HAIR_2.
        Assert.Equal("HAIR_2", girl.m_sprHair_Back.sprite.name);
        Assert.True(Shown(game.Scene.Get<CustomGUI_Ctrl>().m_LbSuccess));

        // Start runs the game again from the saved files. The name, the worn hair number and the
        // purchase all come back, so Save wrote the slot and the purchase was stored.
        game.Start();
        Assert.Equal("Yuna", DataManager.Get_CharacterName(0));
        Assert.Equal(2, DataManager.m_lstCustomCharacterSlot[0].m_HairInfo.m_Number);
        // Arguments are the part group, the part kind and the number: hair 1-2 is part kind 1,
        // number 2.
        Assert.True(DataManager.Req_Is_Purchased(PART.HAIR, 1, 2));
        Assert.Equal("HAIR_2", game.Scene.Get<Charater_Ctrl>().m_sprHair_Back.sprite.name);
    }

    [Fact]
    public void Basic_parts_are_owned_bought_parts_are_found_but_never_as_faces_and_short_points_buy_nothing()
    {
        using var game = new GameHost();
        DataManager.m_nPointTotal = 3500; // points given before the screen opens
        Open_DressUp(game);

        // Clothes 1-2 is the basic outfit: owned and worn, so neither Purchase nor Apply shows.
        game.Run("press CustomGUI_Ctrl.Evt_Btn_Clothes", "wait 0.1");
        // Items()[1] is list item 2, that is, clothes 1-2.
        Assert.False(Shown(Items()[1].m_btnPurchase));
        Assert.False(Shown(Items()[1].m_btnApply));
        // Clothes 1-1 is not owned, and with 3500 points it offers Purchase.
        Assert.True(Shown(Items()[0].m_btnPurchase));

        // Hair 1-4 and background 4 (part kind 0) bought: found as parts, neither as eye 4.
        game.Run("press CustomGUI_Ctrl.Evt_Btn_Hair", "wait 0.1", "press CustomScroll_Item.Evt_Btn_Purchase 4");
        // Bought hair 1-4 now offers Apply.
        Assert.True(Shown(Items()[3].m_btnApply));
        game.Run("press CustomGUI_Ctrl.Evt_Btn_Background", "wait 0.1", "press CustomScroll_Item.Evt_Btn_Purchase 4");
        Assert.True(Shown(Items()[3].m_btnApply));
        // 3500 - 500: hair 1-4 and background 4 cost 3000 together.
        Assert.Equal(500ul, DataManager.m_nPointTotal);
        // Face mode, the normal reaction, then the eye list, so Items() now holds eyes.
        game.Run("press CustomGUI_Ctrl.Evt_Btn_Face", "press CustomGUI_Ctrl.Evt_Btn_Normal", "press CustomGUI_Ctrl.Evt_Btn_Eye_1", "wait 0.1");
        Assert.True(Shown(Items()[3].m_btnPurchase));   // eye 4: not a default eye, not bought
        Assert.False(Shown(Items()[0].m_btnPurchase));   // eye 1: a default eye, owned

        // Colour 2 costs 1000: with 500 points its button is disabled and a press is refused.
        string refused = game.Run("press CustomGUI_Ctrl.Evt_Btn_Color", "wait 0.1", "press CustomScroll_Item.Evt_Btn_Purchase 2");
        // The host reports a press on a disabled button as refused, and the points stay at 500, so
        // no purchase took place.
        Assert.Contains("refused: m_btnPurchase is disabled", refused);
        Assert.Equal(500ul, DataManager.m_nPointTotal);
    }

    [Fact]
    public void Bought_socks_can_be_released_only_while_worn_and_the_hair_never()
    {
        using var game = new GameHost();
        DataManager.m_nPointTotal = 500; // points given before the screen opens
        Open_DressUp(game);
        Charater_Ctrl girl = game.Scene.Get<Charater_Ctrl>();

        // Socks 1-1 bought: Apply, no Release until worn.
        game.Run("press CustomGUI_Ctrl.Evt_Btn_Socks", "wait 0.1", "press CustomScroll_Item.Evt_Btn_Purchase 1");
        // 500 points buy socks 1-1; owned but not worn, the item offers Apply only.
        Assert.True(Shown(Items()[0].m_btnApply));
        Assert.False(Shown(Items()[0].m_btnRelease));
        game.Run("press CustomScroll_Item.Evt_Btn_Apply 1");
        // Applying shows the socks sprite on the girl and turns the item's button to Release.
        Assert.True(Shown(girl.m_sprSocks));
        Assert.True(Shown(Items()[0].m_btnRelease));
        // Release hides the sprite again, and the item goes back to Apply.
        game.Run("press CustomScroll_Item.Evt_Btn_Release 1");
        Assert.False(Shown(girl.m_sprSocks));
        Assert.True(Shown(Items()[0].m_btnApply));
        Assert.False(Shown(Items()[0].m_btnRelease));

        // The worn basic hair offers no Release.
        game.Run("press CustomGUI_Ctrl.Evt_Btn_Hair", "wait 0.1");
        // Item 1 in the hair list is the basic hair, worn from the start, and it has no Release.
        Assert.False(Shown(Items()[0].m_btnRelease));
    }

    [Fact]
    public void Pose_and_background_are_worn_and_a_slot_save_request_writes_them_to_the_slot_file()
    {
        using var game = new GameHost();
        DataManager.m_nPointTotal = 7000; // points given before the screen opens
        Open_DressUp(game);
        Charater_Ctrl girl = game.Scene.Get<Charater_Ctrl>();

        game.Run("press CustomGUI_Ctrl.Evt_Btn_Pose", "wait 0.1", "press CustomScroll_Item.Evt_Btn_Purchase 2", "press CustomScroll_Item.Evt_Btn_Apply 2");
        // Pose 2 switches the body colliders: the pose-2 one is active and the pose-1 one
        // inactive.
        Assert.True(girl.m_objCollider_Body_2.activeInHierarchy);
        Assert.False(girl.m_objCollider_Body_1.activeInHierarchy);
        Assert.Equal("CLOTHES_2_2", girl.m_sprClothes.sprite.name);   // clothes 1-2 in pose 2

        game.Run("press CustomGUI_Ctrl.Evt_Btn_Background", "wait 0.1", "press CustomScroll_Item.Evt_Btn_Purchase 3", "press CustomScroll_Item.Evt_Btn_Apply 3");
        Assert.Equal("BACKGROUND_3", game.Scene.Get<GameManager>().m_sprBackground.sprite.name);
        // 7000 minus pose 2 and background 3 leaves 0, so those two cost 7000 together.
        Assert.Equal(0ul, DataManager.m_nPointTotal);

        // SAVE_FILE CHARACTER_SLOT (the Save button) writes background and pose to the slot file.
        game.Run("press CustomGUI_Ctrl.Evt_Btn_Save");
        // After the restart the slot keeps background 3 and pose 2, and the scene background is
        // set from it.
        game.Start();
        Assert.Equal(3, DataManager.m_lstCustomCharacterSlot[0].m_nBackNum);
        Assert.Equal(2, DataManager.m_lstCustomCharacterSlot[0].m_nPoseNum);
        Assert.Equal("BACKGROUND_3", game.Scene.Get<GameManager>().m_sprBackground.sprite.name);
    }

    [Fact]
    public void Face_mode_edits_the_chosen_reaction_and_eye_colour_goes_to_every_face()
    {
        using var game = new GameHost();
        DataManager.m_nPointTotal = 1500; // points given before the screen opens
        Open_DressUp(game);
        CustomGUI_Ctrl custom = game.Scene.Get<CustomGUI_Ctrl>();
        Charater_Ctrl girl = game.Scene.Get<Charater_Ctrl>();

        game.Run("press CustomGUI_Ctrl.Evt_Btn_Face");
        // Face mode swaps the left part buttons for the reaction buttons.
        Assert.False(custom.m_objLeftBtns.activeInHierarchy);
        Assert.True(custom.m_objFaceBtns.activeInHierarchy);
        Assert.False(custom.m_objFaceModify.activeInHierarchy);   // part buttons wait for a reaction

        // Danger face: mouth 2 bought and applied to it alone.
        game.Run("press CustomGUI_Ctrl.Evt_Btn_Danger", "press CustomGUI_Ctrl.Evt_Btn_Mouth", "wait 0.1",
                 "press CustomScroll_Item.Evt_Btn_Purchase 2", "press CustomScroll_Item.Evt_Btn_Apply 2");
        Assert.True(Shown(girl.m_DangerFace));
        // Mouth 2 lands on the danger face only; the normal face keeps mouth 1.
        Assert.Equal(2, girl.m_DangerFace.Req_Get_FaceInfo().m_nMouth_Num);
        Assert.Equal(1, girl.m_NormalFace.Req_Get_FaceInfo().m_nMouth_Num);

        // Green eyes (colour item 2) go to every face.
        game.Run("press CustomGUI_Ctrl.Evt_Btn_Color", "wait 0.1", "press CustomScroll_Item.Evt_Btn_Purchase 2", "press CustomScroll_Item.Evt_Btn_Apply 2");
        // 1500 points cover mouth 2 and colour 2. Colour 2 costs 1000 (see the refused press
        // above), so mouth 2 cost 500.
        Assert.Equal(0ul, DataManager.m_nPointTotal);
        Assert.Equal(DataManager.COLOR_KIND.GREEN, girl.Req_Get_EyeColor());
        // The leg face was not the one being edited, yet it wears colour 2 too.
        Assert.True(girl.m_LegFace.Req_Is_Equiped(DataManager.CUSTOM_FACE_KIND.COLOR, 2));

        // Default restores the danger face only; Close brings the part buttons back.
        game.Run("press CustomGUI_Ctrl.Evt_Btn_FaceDefault");
        // Default resets the danger face's mouth to that of DataManager's default danger face.
        Assert.Equal(DataManager.Get_Default_Face(DataManager.EMOTION_KIND.DANGER).m_nMouth_Num, girl.m_DangerFace.Req_Get_FaceInfo().m_nMouth_Num);
        game.Run("press CustomGUI_Ctrl.Evt_Btn_FaceMode_Close");
        Assert.True(custom.m_objLeftBtns.activeInHierarchy);
        Assert.False(custom.m_objFaceBtns.activeInHierarchy);
    }

    [Fact]
    public void Slots_are_bought_for_points_switched_with_their_names_and_kept_after_restart()
    {
        using var game = new GameHost();
        DataManager.m_nPointTotal = 1000; // points given before the screen opens
        Open_DressUp(game);
        CustomGUI_Ctrl custom = game.Scene.Get<CustomGUI_Ctrl>();

        // Item 1 adds a slot (1000 points); then the list is: add, Misa, new slot.
        game.Run("press CustomGUI_Ctrl.Evt_Btn_CharacterSlot", "wait 0.1", "press CustomScroll_Item.Evt_Btn_Purchase 1", "wait 0.1");
        // 1000 points buy one slot: there are now two slots and three list items.
        Assert.Equal(2, DataManager.m_lstCustomCharacterSlot.Count);
        Assert.Equal(3, Items().Count);
        // Points are 0, so the add item's Purchase is disabled.
        Assert.False(Items()[0].m_btnPurchase.isEnabled);    // no points left for another

        // Item 3 is the new slot: choosing it, naming it Yuna and saving make slot 1 the chosen
        // one.
        game.Run("press CustomScroll_Item.Evt_Btn_Apply 3", "name Yuna", "press CustomGUI_Ctrl.Evt_Btn_Save");
        Assert.Equal(1, DataManager.m_CustomCharacterSlotNum);
        // Item 2 switches back to slot 0, and its name Misa returns to the label.
        game.Run("press CustomScroll_Item.Evt_Btn_Apply 2");
        Assert.Equal("Misa", custom.m_LbName.text);

        game.Start();
        // After the restart, slot 0 is the chosen one and both names are kept in slot order.
        Assert.Equal(0, DataManager.m_CustomCharacterSlotNum);
        Assert.Equal(new[] { "Misa", "Yuna" }, DataManager.m_lstCustomCharacterSlot.ConvertAll(s => s.m_strName));
    }

    [Fact]
    public void Hide_closes_the_list_and_hides_the_buttons_until_pressed_again()
    {
        using var game = new GameHost();
        Open_DressUp(game);
        CustomGUI_Ctrl custom = game.Scene.Get<CustomGUI_Ctrl>();

        game.Run("press CustomGUI_Ctrl.Evt_Btn_Hair", "press CustomGUI_Ctrl.Evt_Btn_Hide", "wait 0.1");
        // Hide empties the scroll list as well as hiding both button columns.
        Assert.Empty(Items());
        Assert.False(custom.m_objLeftBtns.activeInHierarchy);
        Assert.False(custom.m_objRightBtns.activeInHierarchy);
        Assert.True(custom.m_objHideTex.activeInHierarchy);

        // A second Hide press brings both button columns back and hides m_objHideTex.
        game.Run("press CustomGUI_Ctrl.Evt_Btn_Hide");
        Assert.True(custom.m_objLeftBtns.activeInHierarchy);
        Assert.True(custom.m_objRightBtns.activeInHierarchy);
        Assert.False(custom.m_objHideTex.activeInHierarchy);
    }

    [Fact]
    public void Touching_the_girl_in_dress_up_shows_the_part_face_without_shame_and_not_while_editing_faces()
    {
        using var game = new GameHost();
        Open_DressUp(game);
        Charater_Ctrl girl = game.Scene.Get<Charater_Ctrl>();

        // The tap hits the head. The head face shows, Vibrate and the head clip appear in the
        // output, and shame stays 0 in dress-up.
        string output = game.Run("tap 0 3.2", "show");    // head
        Assert.True(Shown(girl.m_HeadFace));
        Assert.Contains("Vibrate", output);
        Assert.Contains("m_clipHead_Girl", output);
        Assert.Equal(0f, DataManager.m_fShame);
        // After 1.5 seconds the normal face is back.
        game.Run("wait 1.5");
        Assert.True(Shown(girl.m_NormalFace));

        // While faces are being edited, a tap on the hip changes no face.
        game.Run("press CustomGUI_Ctrl.Evt_Btn_Face", "tap 0 -0.9");   // hip, while editing faces
        Assert.False(Shown(girl.m_HipFace));
        Assert.True(Shown(girl.m_NormalFace));
    }

    [Fact]
    public void Stage_bonus_gives_each_story_its_points_and_the_story_girls_own_part()
    {
        using var game = new GameHost();
        // Each story's point bonus, paired with the part of that story's girl which the bonus
        // unlocks.
        var bonuses = new (int points, DataManager.Part_Info part)[]
        {
            (1000, StoryData_1.m_Story_Chrarcter.m_ClothesInfo), (1500, StoryData_2.m_Story_Chrarcter.m_ShoesInfo),
            (2500, StoryData_3.m_Story_Chrarcter.m_SocksInfo), (3500, StoryData_4.m_Story_Chrarcter.m_ClothesInfo),
            (5500, StoryData_5.m_Story_Chrarcter.m_ClothesInfo),
        };
        // For each story, the part starts unowned, the bonus adds exactly its points to the
        // running total, and the part is then owned. The five bonuses add up to 14000 points.
        for (int story = 1; story <= 5; story++)
        {
            var (points, part) = bonuses[story - 1];
            Assert.False(DataManager.Req_Is_Purchased(part.m_CustomKind, part.m_PartKind, part.m_Number));
            ulong before = DataManager.m_nPointTotal;
            DataManager.Req_Give_Stage_Bonus(story);
            Assert.Equal(before + (ulong)points, DataManager.m_nPointTotal);
            Assert.True(DataManager.Req_Is_Purchased(part.m_CustomKind, part.m_PartKind, part.m_Number), "story " + story);
        }

        // Story 1's sweater (clothes 1-1, item 1) is then offered to wear in the dress-up list.
        Open_DressUp(game);
        // Story 1's sweater now offers Apply and no Purchase.
        game.Run("press CustomGUI_Ctrl.Evt_Btn_Clothes", "wait 0.1");
        Assert.True(Shown(Items()[0].m_btnApply));
        Assert.False(Shown(Items()[0].m_btnPurchase));
    }

    // ---- Custom game ----

    // Swats one normal mosquito.
    static void Swat_One(GameHost game)
    {
        ulong before = DataManager.m_nPointPlay;
        // Swat is given a condition that holds once the play points differ from their value
        // before, that is, once one mosquito has scored.
        game.Swat<Mosquito_Ctrl>(() => DataManager.m_nPointPlay != before);
    }

    static void Start_CustomGame(GameHost game)
    {
        Open_DressUp(game);
        // The 2-second wait comes before the callers check the game screen.
        game.Run("press CustomGUI_Ctrl.Evt_Btn_Start", "wait 2");
    }

    [Fact]
    public void Custom_game_starts_from_dress_up_without_stage_bar_and_shows_play_points_times_11()
    {
        using var game = new GameHost();
        Start_CustomGame(game);
        GameGUI_Ctrl gui = game.Scene.Get<GameGUI_Ctrl>();
        Assert.True(gui.gameObject.activeInHierarchy);
        Assert.False(gui.m_objStageBar.activeInHierarchy);
        // The score label starts at SCORE : 0.
        Assert.Equal("SCORE : 0", gui.m_Lb_Score.text);

        Swat_One(game);
        Assert.Equal(1ul, DataManager.m_nPointPlay);
        // One swat gives 1 play point, and the label shows 1 × 11 = 11.
        Assert.Contains("label m_Lb_Score: SCORE : 11", game.Run("show"));
    }

    [Fact]
    public void Custom_game_sends_normal_mosquitoes_first_and_robots_once_play_points_reach_300()
    {
        using var game = new GameHost();
        Start_CustomGame(game);
        // A further wait before checking: at this point only normal mosquitoes are out.
        game.Run("wait 2");
        Assert.NotEmpty(Engine.Live<Mosquito_Ctrl>());
        Assert.Empty(Engine.Live<Mosquito_Robot_Ctrl>());

        // 300 play points set directly (earning them by play is long); swatting makes room on screen.
        DataManager.m_nPointPlay = 300;
        // Up to 20 rounds of one swat followed by a half-second wait, stopping as soon as a robot
        // is live.
        for (int i = 0; i < 20 && Engine.Live<Mosquito_Robot_Ctrl>().Count == 0; i++)
        {
            Swat_One(game);
            game.Run("wait 0.5");
        }
        Assert.NotEmpty(Engine.Live<Mosquito_Robot_Ctrl>());
    }

    [Fact]
    public void Custom_game_over_reports_a_new_best_score_to_the_board_and_a_later_install_reads_it_back()
    {
        using var game = new GameHost();
        Start_CustomGame(game);
        Swat_One(game);
        // After Shame_Over and Results, the game-over screen shows best and current score 11, and
        // the board press prints the reported score 11.
        game.Shame_Over();
        game.Results();
        string shown = game.Run("show", "press GameOverGUI_Ctrl.Evt_Btn_LeaderBoard");
        Assert.Contains("screen GameOverGUI_Ctrl", shown);
        Assert.Contains("label m_Lb_BestScore: BEST SCORE : 11", shown);
        Assert.Contains("label m_Lb_Score: SCORE : 11", shown);
        Assert.Contains("local_player 11", shown);
        Assert.Equal(11ul, DataManager.m_nBestScore);

        // Saves wiped (a new install), same board: a scoreless round shows the board's best.
        foreach (string file in Directory.GetFiles(game.m_strData)) File.Delete(file);
        game.Start();
        // The best score is 0 after the restart, so before this it came from the deleted files.
        Assert.Equal(0ul, DataManager.m_nBestScore);
        Start_CustomGame(game);
        game.Shame_Over();
        game.Results();
        // A round with no swats still shows best 11, so the best shown now comes from the board.
        Assert.Contains("label m_Lb_BestScore: BEST SCORE : 11", game.Run("show"));
    }
}
