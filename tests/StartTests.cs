/*
 * Creates a Korean host with start: false and then starts it, so the test sees a first launch. It
 * checks the banner log, the four save files under m_strData, the single default slot named Misa,
 * and the main menu's Korean title, music and buy-full-version button.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void First_start_makes_the_saves_and_shows_the_main_menu_in_the_device_language()
    {
        using var game = new GameHost("Korean", start: false);
        Assert.Contains("[Ads] banner shown", game.Start("Korean"));
        string shown = game.Run("show");

        foreach (string file in new[] { "GameData.dat", "ItemData.dat", "CustomCharacterSlotData_0.dat", "PurchasedPartsData.dat" })
            Assert.True(File.Exists(Path.Combine(game.m_strData, file)), file);
        Assert.Single(DataManager.m_lstCustomCharacterSlot);
        Assert.Equal("Misa", DataManager.Get_CharacterName(0));
        Assert.Contains("screen MainGUI_Ctrl", shown);
        Assert.True(game.Scene.Get<MainGUI_Ctrl>().m_objTitle_K.activeInHierarchy);
        Assert.Contains("music m_AudMain", shown);
        Assert.Contains("button m_btnBuyPro", shown);
    }
}
