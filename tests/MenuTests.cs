/*
 * Runs the menu through text commands and checks the values it shows, each test starting from the
 * state the Play constructor resets. Run issues lines such as "Class.Method argument" or "wait 2",
 * and Sees compares the pipe-joined values under the listed keys.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MenuStartResetsChoicesShowsGunZeroAndHidesTheSplash()
    {
        // On start the level and character are expected back at 1, gun 0 owned and selected, and
        // only the first level button enabled.
        Sees("1|1|true|0|Pistol|True|False|shown", "PlayerPrefs.LevelNumber", "PlayerPrefs.selectedcharacter", "PlayerPrefs.gunGet0",
            "PlayerPrefs.Weaponselect", "Gun_name.text", "LevelSelection_Button0.interactable", "LevelSelection_Button1.interactable", "Splsh");
        // The splash is expected to be gone once two seconds have passed.
        Run("wait 2");
        Sees("hidden", "Splsh");
    }

    [Fact]
    public void MainMenuButtons()
    {
        Run("MainMenu.MainMenu_Function play");
        Sees("hidden|shown", "Main_Menu", "characterPop");
        Run("MainMenu.MainMenu_Function exit", "MainMenu.Exit_Function yes");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void CharacterChoice()
    {
        Run("MainMenu.MainMenu_Function play", "MainMenu.character_selection girl", "MainMenu.character_selection select");
        Sees("GirlSprite|2|hidden|shown", "player.sprite", "PlayerPrefs.selectedcharacter", "characterPop", "Guns_Selection");
    }

    [Fact]
    public void WeaponSelection()
    {
        Run("MainMenu.Weaponselection_function play");
        Sees("shown", "Level_Selection");
        Run("MainMenu.Weaponselection_function back");
        Sees("shown", "characterPop");
    }

    [Fact]
    public void BrowsingFollowsTheIndexClampedAtBothEnds()
    {
        // Owning gun 4 means stepping onto it hides the lock and stores 4, whereas the locked gun
        // at index 3 leaves Weaponselect at 0.
        PlayerPrefs.SetString("gunGet4", "true");
        // Previous at index 0 stays put, so three Nexts reach index 3, the locked Shotgun.
        Run("MainMenu.Previous_Function", "MainMenu.Next_Function", "MainMenu.Next_Function", "MainMenu.Next_Function");
        Sees("Shotgun|300|150|gunchild_Sprite5|shown|0", "Gun_name.text", "Gun_coins.text", "Gun_Cash.text", "gun_3child.sprite", "GunLock", "PlayerPrefs.Weaponselect");
        Run("MainMenu.Next_Function");
        Sees("hidden|4", "GunLock", "PlayerPrefs.Weaponselect");
        // Ten more steps run past the last gun and stop on the Minigun.
        for (var i = 0; i < 10; i++) Run("MainMenu.Next_Function");
        Sees("Minigun", "Gun_name.text");
    }

    [Fact]
    public void BuyingSpendsWinningsOnlyWhenBothCover()
    {
        Mission(2);
        // Winning mission 2 pays 100 coins and 50 cash, and two Nexts reach gun 2, which that
        // cannot buy.
        Run("destroy Enemy", "GamePlayManagar.MainMenu_Function", "MainMenu.Next_Function", "MainMenu.Next_Function", "MainMenu.BuyGuns_Function");
        Sees("100|50|shown|(none)", "PlayerPrefs.GameCoins", "PlayerPrefs.GameCash", "Guns_Store", "PlayerPrefs.gunGet2");
        // Gun 1 costs exactly the winnings, so buying it leaves 0 and 0 and selects it.
        Run("MainMenu.Previous_Function", "MainMenu.BuyGuns_Function");
        Sees("0|0|true|1", "PlayerPrefs.GameCoins", "PlayerPrefs.GameCash", "PlayerPrefs.gunGet1", "PlayerPrefs.Weaponselect");
    }

    [Fact]
    public void LevelSelection()
    {
        // Level 4 shows sprite 3, so the sprites are indexed from zero.
        Run("MainMenu.LeveSelection_Function 4");
        Sees("LevelSelection_Sprite3|4", "Level_info.sprite", "PlayerPrefs.LevelNumber");
        Run("MainMenu.Mission_function mission");
        Assert.Equal("GamePlay", Engine.scene);
    }

    [Fact]
    public void TheMapSlidesTowardTheChosenLevel()
    {
        Run("ImageMove.changePostion 3", "wait 1");
        // Precision 3 compares x rounded to three decimals.
        Assert.Equal(200, Obj("LevelMap").transform.position.x, 3);
    }

    [Fact]
    public void StorePanels()
    {
        Run("MainMenu.MainMenu_Function store", "InAppStore.Get_MainStore cash");
        Sees("shown|hidden", "CashShop", "Store");
        Run("InAppStore.Get_MainStore back", "InAppStore.Get_MainStore next");
        Sees("hidden|shown|shown", "CashShop", "Store", "weapon_2nd");
        Run("InAppStore.Get_MainStore home");
        Sees("hidden|shown", "Guns_Store", "Main_Menu");
    }
}
