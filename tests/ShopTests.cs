/*
 * Exercises the shop screen end to end through a GameHost that runs text commands (press, wait,
 * show) and exposes the static DataManager save fields. Each test starts a fresh host, seeds
 * points directly, opens the shop from the main menu, then checks both the printed "show" text and
 * DataManager values. Several restart the host with Start to prove the values were saved. Purchase
 * buttons take a 1-based shop position, while Items() is indexed from zero. Store purchases fail
 * unless Store.Billing.s_bTestPaid is set.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The shop: points for an ad, the full version and point packs through the store, items for points.
public class ShopTests
{
    // Shop list order: 1 full version, 2 and 3 point packs, 4 electro, 5 bat, 6 missile, 7 spray, 8 flash, 9 medic.
    static List<ShopScroll_Item> Items() => Engine.Live<ShopScroll_Item>();

    /// <summary>
    /// Presses the main menu's shop button and gives the screen 0.1 seconds to build its list
    /// before a test reads Items().
    /// </summary>
    static void Open_Shop(GameHost game) => game.Run("press MainGUI_Ctrl.Evt_Btn_Shop", "wait 0.1");

    [Fact]
    public void Shop_sells_items_for_points_and_keeps_them_after_restart()
    {
        using var game = new GameHost();
        DataManager.m_nPointTotal = 1000; // points given before the screen opens
        Open_Shop(game);
        Assert.Equal(9, Items().Count);

        // Positions 6 and 4 are the missile and electro, so 1000 - 450 shows the pair costs 550.
        // Position 6 is Items()[5], so the count label checked below belongs to the missile.
        string shown = game.Run("press ShopScroll_Item.Evt_Purchase_Btn 6", "press ShopScroll_Item.Evt_Purchase_Btn 4", "show");
        Assert.Equal(450ul, DataManager.m_nPointTotal);
        Assert.Contains("label m_lbPoint: X450", shown);
        Assert.Equal("X1", Items()[5].m_lbCnt.text);

        // Returning to the main menu and then restarting the host shows that the totals and counts
        // survive a restart, not only the open shop.
        game.Run("press ShopGUI_Ctrl.Evt_Main_Btn", "wait 2");
        Assert.True(game.Scene.Get<MainGUI_Ctrl>().gameObject.activeInHierarchy);
        game.Start();
        Assert.Equal(450ul, DataManager.m_nPointTotal);
        Assert.Equal(1, DataManager.m_nMissileCnt);
        Assert.Equal(1, DataManager.m_nEletroCnt);
    }

    [Fact]
    public void Shop_buttons_need_the_price_and_electro_and_bat_are_held_one_at_a_time()
    {
        using var game = new GameHost();
        DataManager.m_nPointTotal = 1540; // points given before the screen opens
        Open_Shop(game);

        // 1540 - 40 = 1500 for electro and bat together. With the missile at 50, the 550 pair
        // above puts electro at 500, so bat costs 1000.
        game.Run("press ShopScroll_Item.Evt_Purchase_Btn 4", "press ShopScroll_Item.Evt_Purchase_Btn 5");
        Assert.Equal(40ul, DataManager.m_nPointTotal);
        Assert.False(Items()[3].m_btnBuy.isEnabled);   // electro held
        Assert.False(Items()[4].m_btnBuy.isEnabled);   // bat held
        Assert.False(Items()[5].m_btnBuy.isEnabled);   // missile 50 > 40 points
        Assert.True(Items()[6].m_btnBuy.isEnabled);    // spray 20
        Assert.True(Items()[0].m_btnBuy.isEnabled);    // store items need no points

        // A disabled button refuses the press, so a second electro is never charged, as
        // m_nEletroCnt staying at 1 confirms below.
        Assert.Contains("refused: m_btnBuy is disabled", game.Run("press ShopScroll_Item.Evt_Purchase_Btn 4"));
        // Two sprays at 20 each spend the last 40 points, leaving exactly zero.
        game.Run("press ShopScroll_Item.Evt_Purchase_Btn 7", "press ShopScroll_Item.Evt_Purchase_Btn 7");
        Assert.Equal(2, DataManager.m_nSprayCnt);
        Assert.Equal(0ul, DataManager.m_nPointTotal);
        Assert.Equal(1, DataManager.m_nEletroCnt);
    }

    [Fact]
    public void Shop_ad_button_adds_500_points_and_saves_them()
    {
        using var game = new GameHost();
        Open_Shop(game);
        // The total starts at zero here, so X500 on the label is exactly the ad's reward.
        string shown = game.Run("press ShopGUI_Ctrl.Evt_ADBtn_Point", "show");
        Assert.Contains("[Ads] rewarded ad watched", shown);
        Assert.Contains("label m_lbPoint: X500", shown);
        Assert.True(Items()[5].m_btnBuy.isEnabled);    // the missile is now affordable

        // Restarting shows that the reward was saved, not only shown.
        game.Start();
        Assert.Equal(500ul, DataManager.m_nPointTotal);
    }

    [Fact]
    public void Store_purchases_change_nothing_while_the_store_answers_unpaid()
    {
        using var game = new GameHost();
        Open_Shop(game);
        // All three store rows, the full version and both point packs, are pressed. With billing
        // unpaid, each must log a failure and none may grant points or the full version.
        string output = game.Run("press ShopScroll_Item.Evt_Purchase_Btn 1", "press ShopScroll_Item.Evt_Purchase_Btn 2",
                                 "press ShopScroll_Item.Evt_Purchase_Btn 3", "wait 0.1");
        Assert.Contains("[Store] purchase YOUR_PRO_PRODUCT_ID: failed", output);
        Assert.DoesNotContain(": paid", output);
        Assert.False(DataManager.m_ISPRO);
        Assert.Equal(0ul, DataManager.m_nPointTotal);
        Assert.Equal(9, Items().Count);

        // Without the full version, the main menu still offers m_btnBuyPro, and the story screen
        // keeps stories 3 to 5 locked even after four clears.
        game.Run("press ShopGUI_Ctrl.Evt_Main_Btn", "wait 2");
        Assert.True(game.Scene.Get<MainGUI_Ctrl>().m_btnBuyPro.gameObject.activeInHierarchy);
        DataManager.m_nStoryClearNum = 4; // four stories cleared (too long to play here)
        game.Run("press MainGUI_Ctrl.Evt_Btn_Story");
        StoryGUI_Ctrl story = game.Scene.Get<StoryGUI_Ctrl>();
        Assert.True(story.m_btnGirl_2.isEnabled);
        Assert.False(story.m_btnGirl_3.isEnabled || story.m_btnGirl_4.isEnabled || story.m_btnGirl_5.isEnabled);
    }

    [Fact]
    public void Paid_store_gives_a_point_pack_its_points_and_the_full_version_opens_stories_3_to_5_and_leaves_the_shop()
    {
        using var game = new GameHost();
        // Makes the test store answer paid, so the store rows grant their rewards in this test.
        Store.Billing.s_bTestPaid = true;
        DataManager.m_nPointTotal = 500; // points given before the screen opens
        Open_Shop(game);

        // The 500 points buy the electro and leave 0, so the 50000 that follows comes entirely
        // from shop position 2.
        game.Run("press ShopScroll_Item.Evt_Purchase_Btn 4", "press ShopScroll_Item.Evt_Purchase_Btn 2");   // electro, then 50000 points
        Assert.Equal(50000ul, DataManager.m_nPointTotal);
        // The label groups thousands with a comma.
        Assert.Contains("label m_lbPoint: X50,000", game.Run("show"));

        // Buying the full version removes its row. The list drops to 8 and a point pack moves to
        // Items()[0], shifting electro from index 3 to 2.
        game.Run("press ShopScroll_Item.Evt_Purchase_Btn 1", "wait 0.1");
        Assert.True(DataManager.m_ISPRO);
        Assert.Equal(150000ul, DataManager.m_nPointTotal);   // the full version brings 100,000 points
        Assert.Equal(8, Items().Count);
        Assert.Equal(LanguageManager.STR_SHOP_NAME_POINT_1000, Items()[0].m_lbItemName.text);
        Assert.False(Items()[2].m_btnBuy.isEnabled);   // the rebuilt list still knows electro is held

        game.Run("press ShopGUI_Ctrl.Evt_Main_Btn", "wait 2");
        Assert.False(game.Scene.Get<MainGUI_Ctrl>().m_btnBuyPro.gameObject.activeInHierarchy);
        DataManager.m_nStoryClearNum = 4; // four stories cleared (too long to play here)
        game.Run("press MainGUI_Ctrl.Evt_Btn_Story");
        StoryGUI_Ctrl story = game.Scene.Get<StoryGUI_Ctrl>();
        Assert.True(story.m_btnGirl_3.isEnabled && story.m_btnGirl_4.isEnabled && story.m_btnGirl_5.isEnabled);

        game.Start();
        Assert.True(DataManager.m_ISPRO);
        Assert.Equal(150000ul, DataManager.m_nPointTotal);
    }
}
