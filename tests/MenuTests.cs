using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void M1_MenuStartResetsChoicesShowsGunZeroAndHidesTheSplash()
    {
        Assert.Equal(("1", "1", "true", "0"), (Screen("PlayerPrefs.LevelNumber"), Screen("PlayerPrefs.selectedcharacter"),
            Screen("PlayerPrefs.gunGet0"), Screen("PlayerPrefs.Weaponselect")));
        Assert.Equal(("0", "0", "Pistol", "0", "0"), (Screen("Game_Coins.text"), Screen("Game_cash.text"), Screen("Gun_name.text"),
            Screen("Gun_coins.text"), Screen("Gun_Cash.text")));
        Assert.Equal(("True", "False"), (Screen("LevelSelection_Button0.interactable"), Screen("LevelSelection_Button1.interactable")));
        Assert.Equal(1, Logged("ads: HideBanner"));
        Run("wait 1.9");
        Assert.Equal("shown", Screen("Splsh"));
        Run("wait 0.1");
        Assert.Equal("hidden", Screen("Splsh"));
    }

    [Fact]
    public void M2_MainMenuButtons()
    {
        Run("MainMenu.MainMenu_Function play");
        Assert.Equal(("hidden", "shown", 1), (Screen("Main_Menu"), Screen("characterPop"), Logged("ads: ShowAppLovin")));
        Run("MainMenu.MainMenu_Function store", "MainMenu.MainMenu_Function more", "MainMenu.MainMenu_Function rateus");
        Assert.Equal(("shown", 1, 1), (Screen("Guns_Store"), Logged("ads: MoreApps"), Logged("ads: RateUs")));
        Run("MainMenu.MainMenu_Function exit");
        Assert.Equal(("shown", 1), (Screen("Exit_game"), Logged("ads: ShowChartBoost")));
        Run("MainMenu.Exit_Function no");
        Assert.Equal(("hidden", false), (Screen("Exit_game"), Engine.quit));
        Run("MainMenu.Exit_Function yes");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void M3_CharacterChoice()
    {
        Run("MainMenu.MainMenu_Function play", "MainMenu.character_selection girl");
        Assert.Equal(("GirlSprite", "GirlDetailSprite", "2"), (Screen("player.sprite"), Screen("playerDetail.sprite"),
            Screen("PlayerPrefs.selectedcharacter")));
        Run("MainMenu.character_selection boy");
        Assert.Equal(("BoySprite", "BoyDetailSprite", "1"), (Screen("player.sprite"), Screen("playerDetail.sprite"),
            Screen("PlayerPrefs.selectedcharacter")));
        Run("MainMenu.character_selection select");
        Assert.Equal(("hidden", "shown"), (Screen("characterPop"), Screen("Guns_Selection")));
        Run("MainMenu.Weaponselection_function back", "MainMenu.character_selection store");
        Assert.Equal(("hidden", "shown"), (Screen("characterPop"), Screen("Guns_Store")));
        foreach (var button in new[] { "home", "back" })
        {
            Run("MainMenu.MainMenu_Function play", "MainMenu.character_selection " + button);
            Assert.Equal(("hidden", "shown"), (Screen("characterPop"), Screen("Main_Menu")));
        }
    }

    [Fact]
    public void M4_WeaponSelection()
    {
        Run("MainMenu.MainMenu_Function play", "MainMenu.character_selection select", "MainMenu.Weaponselection_function play");
        Assert.Equal(("hidden", "shown", 1), (Screen("Guns_Selection"), Screen("Level_Selection"), Logged("ads: ShowChartBoost")));
        Run("MainMenu.Mission_function back", "MainMenu.Weaponselection_function store");
        Assert.Equal(("hidden", "shown"), (Screen("Guns_Selection"), Screen("Guns_Store")));
        Run("MainMenu.Weaponselection_function back");
        Assert.Equal("shown", Screen("characterPop"));
    }

    [Fact]
    public void M5_BrowsingFollowsTheIndexClampedAtBothEnds()
    {
        PlayerPrefs.SetString("gunGet4", "true");
        Run("MainMenu.Previous_Function");
        Assert.Equal(("Pistol", "guns_Sprite0", "gunchild_Sprite0"), (Screen("Gun_name.text"), Screen("gun_image.sprite"), Screen("gun_1child.sprite")));
        Run("MainMenu.Next_Function", "MainMenu.Next_Function", "MainMenu.Next_Function");
        Assert.Equal(("Shotgun", "300", "150", "gunInfo_Sprite3"), (Screen("Gun_name.text"), Screen("Gun_coins.text"), Screen("Gun_Cash.text"),
            Screen("gun_info.sprite")));
        Assert.Equal(("gunchild_Sprite3", "gunchild_Sprite4", "gunchild_Sprite5"), (Screen("gun_1child.sprite"), Screen("gun_2child.sprite"),
            Screen("gun_3child.sprite")));
        Assert.Equal(("shown", "hidden", "hidden", "shown"), (Screen("Child_Lock0"), Screen("Equiped0"), Screen("Child_Lock1"), Screen("Equiped1")));
        Assert.Equal(("shown", "shown", "hidden", "0"), (Screen("GunLock"), Screen("priceGun"), Screen("PlayButton"), Screen("PlayerPrefs.Weaponselect")));
        Run("MainMenu.Next_Function");
        Assert.Equal(("hidden", "shown", "4"), (Screen("GunLock"), Screen("PlayButton"), Screen("PlayerPrefs.Weaponselect")));
        for (var i = 0; i < 10; i++) Run("MainMenu.Next_Function");
        Assert.Equal(("Minigun", "gunchild_Sprite9", "gunchild_Sprite11"), (Screen("Gun_name.text"), Screen("gun_1child.sprite"), Screen("gun_3child.sprite")));
    }

    [Fact]
    public void M6_BuyingSpendsWinningsOnlyWhenBothCover()
    {
        Mission(2);
        Run("destroy Enemy", "GamePlayManagar.MainMenu_Function", "MainMenu.Next_Function", "MainMenu.Next_Function",
            "MainMenu.MainMenu_Function play", "MainMenu.character_selection select", "MainMenu.BuyGuns_Function");
        Assert.Equal(("100", "50", "", "shown", "hidden"), (Screen("PlayerPrefs.GameCoins"), Screen("PlayerPrefs.GameCash"),
            PlayerPrefs.GetString("gunGet2"), Screen("Guns_Store"), Screen("Guns_Selection")));
        Run("MainMenu.Previous_Function", "MainMenu.BuyGuns_Function");
        Assert.Equal(("0", "0", "true", "1"), (Screen("PlayerPrefs.GameCoins"), Screen("PlayerPrefs.GameCash"),
            Screen("PlayerPrefs.gunGet1"), Screen("PlayerPrefs.Weaponselect")));
        Assert.Equal(("hidden", "shown", "0", "0"), (Screen("GunLock"), Screen("PlayButton"), Screen("Game_Coins.text"), Screen("Game_cash.text")));
    }

    [Fact]
    public void M7_LevelSelection()
    {
        Run("MainMenu.LeveSelection_Function 4");
        Assert.Equal(("LevelSelection_Sprite3", "4"), (Screen("Level_info.sprite"), Screen("PlayerPrefs.LevelNumber")));
        Run("MainMenu.Mission_function back");
        Assert.Equal(("hidden", "shown"), (Screen("Level_Selection"), Screen("Guns_Selection")));
        Run("MainMenu.Mission_function store");
        Assert.Equal("shown", Screen("Guns_Store"));
        Run("MainMenu.Mission_function mission");
        Assert.Equal(("GamePlay", 1, "4"), (Engine.scene, Logged("ads: ShowUnityAd"), Screen("LevelNumber.text")));
    }

    [Fact]
    public void M8_TheMapSlidesTowardTheChosenLevel()
    {
        var map = Find<ImageMove>().transform;
        Run("ImageMove.changePostion 3");
        Assert.Equal(10, map.position.x, 3);
        Run("wait 1");
        Assert.Equal(200, map.position.x, 3);
    }

    [Fact]
    public void M9_StorePanels()
    {
        Run("MainMenu.MainMenu_Function store");
        foreach (var (button, shop) in new[] { ("cash", "CashShop"), ("coins", "CoinShop"), ("weapon", "WeaponShop") })
        {
            Run("InAppStore.Get_MainStore " + button);
            Assert.Equal(("shown", "hidden"), (Screen(shop), Screen("Store")));
            Run("InAppStore.Get_MainStore back");
            Assert.Equal(("hidden", "shown"), (Screen(shop), Screen("Store")));
        }
        Run("InAppStore.Get_MainStore next");
        Assert.Equal(("shown", "hidden"), (Screen("weapon_2nd"), Screen("weapon_1st")));
        Run("InAppStore.Get_MainStore previous", "InAppStore.Get_MainStore nothing");
        Assert.Equal(("hidden", "shown"), (Screen("weapon_2nd"), Screen("weapon_1st")));
        Run("InAppStore.Get_MainStore weapon", "InAppStore.Get_MainStore home");
        Assert.Equal(("hidden", "shown", "shown", "hidden"), (Screen("Guns_Store"), Screen("Main_Menu"), Screen("Store"), Screen("WeaponShop")));
    }
}
