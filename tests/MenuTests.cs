using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void M1_MenuStartResetsChoicesShowsGunZeroAndHidesTheSplash()
    {
        Sees("1|1|true|0", "PlayerPrefs.LevelNumber", "PlayerPrefs.selectedcharacter", "PlayerPrefs.gunGet0", "PlayerPrefs.Weaponselect");
        Sees("0|0|Pistol|0|0", "Game_Coins.text", "Game_cash.text", "Gun_name.text", "Gun_coins.text", "Gun_Cash.text");
        Sees("True|False", "LevelSelection_Button0.interactable", "LevelSelection_Button1.interactable");
        Assert.Equal(1, Logged("ads: HideBanner"));
        Run("wait 1.9");
        Sees("shown", "Splsh");
        Run("wait 0.1");
        Sees("hidden", "Splsh");
    }

    [Fact]
    public void M2_MainMenuButtons()
    {
        Run("MainMenu.MainMenu_Function play");
        Sees("hidden|shown", "Main_Menu", "characterPop");
        Assert.Equal(1, Logged("ads: ShowAppLovin"));
        Run("MainMenu.MainMenu_Function store", "MainMenu.MainMenu_Function more", "MainMenu.MainMenu_Function rateus");
        Sees("shown", "Guns_Store");
        Assert.Equal((1, 1), (Logged("ads: MoreApps"), Logged("ads: RateUs")));
        Run("MainMenu.MainMenu_Function exit");
        Sees("shown", "Exit_game");
        Assert.Equal(1, Logged("ads: ShowChartBoost"));
        Run("MainMenu.Exit_Function no");
        Sees("hidden", "Exit_game");
        Assert.False(Engine.quit);
        Run("MainMenu.Exit_Function yes");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void M3_CharacterChoice()
    {
        Run("MainMenu.MainMenu_Function play", "MainMenu.character_selection girl");
        Sees("GirlSprite|GirlDetailSprite|2", "player.sprite", "playerDetail.sprite", "PlayerPrefs.selectedcharacter");
        Run("MainMenu.character_selection boy");
        Sees("BoySprite|BoyDetailSprite|1", "player.sprite", "playerDetail.sprite", "PlayerPrefs.selectedcharacter");
        Run("MainMenu.character_selection select");
        Sees("hidden|shown", "characterPop", "Guns_Selection");
        Run("MainMenu.Weaponselection_function back", "MainMenu.character_selection store");
        Sees("hidden|shown", "characterPop", "Guns_Store");
        foreach (var button in new[] { "home", "back" })
        {
            Run("MainMenu.MainMenu_Function play", "MainMenu.character_selection " + button);
            Sees("hidden|shown", "characterPop", "Main_Menu");
        }
    }

    [Fact]
    public void M4_WeaponSelection()
    {
        Run("MainMenu.MainMenu_Function play", "MainMenu.character_selection select", "MainMenu.Weaponselection_function play");
        Sees("hidden|shown", "Guns_Selection", "Level_Selection");
        Assert.Equal(1, Logged("ads: ShowChartBoost"));
        Run("MainMenu.Mission_function back", "MainMenu.Weaponselection_function store");
        Sees("hidden|shown", "Guns_Selection", "Guns_Store");
        Run("MainMenu.Weaponselection_function back");
        Sees("shown", "characterPop");
    }

    [Fact]
    public void M5_BrowsingFollowsTheIndexClampedAtBothEnds()
    {
        PlayerPrefs.SetString("gunGet4", "true");
        Run("MainMenu.Previous_Function");
        Sees("Pistol|guns_Sprite0|gunchild_Sprite0", "Gun_name.text", "gun_image.sprite", "gun_1child.sprite");
        Run("MainMenu.Next_Function", "MainMenu.Next_Function", "MainMenu.Next_Function");
        Sees("Shotgun|300|150|gunInfo_Sprite3", "Gun_name.text", "Gun_coins.text", "Gun_Cash.text", "gun_info.sprite");
        Sees("gunchild_Sprite3|gunchild_Sprite4|gunchild_Sprite5", "gun_1child.sprite", "gun_2child.sprite", "gun_3child.sprite");
        Sees("shown|hidden|hidden|shown", "Child_Lock0", "Equiped0", "Child_Lock1", "Equiped1");
        Sees("shown|shown|hidden|0", "GunLock", "priceGun", "PlayButton", "PlayerPrefs.Weaponselect");
        Run("MainMenu.Next_Function");
        Sees("hidden|shown|4", "GunLock", "PlayButton", "PlayerPrefs.Weaponselect");
        for (var i = 0; i < 10; i++) Run("MainMenu.Next_Function");
        Sees("Minigun|gunchild_Sprite9|gunchild_Sprite11", "Gun_name.text", "gun_1child.sprite", "gun_3child.sprite");
    }

    [Fact]
    public void M6_BuyingSpendsWinningsOnlyWhenBothCover()
    {
        Mission(2);
        Run("destroy Enemy", "GamePlayManagar.MainMenu_Function", "MainMenu.Next_Function", "MainMenu.Next_Function",
            "MainMenu.MainMenu_Function play", "MainMenu.character_selection select", "MainMenu.BuyGuns_Function");
        Sees("100|50|shown|hidden", "PlayerPrefs.GameCoins", "PlayerPrefs.GameCash", "Guns_Store", "Guns_Selection");
        Assert.Equal("", PlayerPrefs.GetString("gunGet2"));
        Run("MainMenu.Previous_Function", "MainMenu.BuyGuns_Function");
        Sees("0|0|true|1", "PlayerPrefs.GameCoins", "PlayerPrefs.GameCash", "PlayerPrefs.gunGet1", "PlayerPrefs.Weaponselect");
        Sees("hidden|shown|0|0", "GunLock", "PlayButton", "Game_Coins.text", "Game_cash.text");
    }

    [Fact]
    public void M7_LevelSelection()
    {
        Run("MainMenu.LeveSelection_Function 4");
        Sees("LevelSelection_Sprite3|4", "Level_info.sprite", "PlayerPrefs.LevelNumber");
        Run("MainMenu.Mission_function back");
        Sees("hidden|shown", "Level_Selection", "Guns_Selection");
        Run("MainMenu.Mission_function store");
        Sees("shown", "Guns_Store");
        Run("MainMenu.Mission_function mission");
        Sees("4", "LevelNumber.text");
        Assert.Equal(("GamePlay", 1), (Engine.scene, Logged("ads: ShowUnityAd")));
    }

    [Fact]
    public void M8_TheMapSlidesTowardTheChosenLevel()
    {
        var map = Obj("LevelMap").transform;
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
            Sees("shown|hidden", shop, "Store");
            Run("InAppStore.Get_MainStore back");
            Sees("hidden|shown", shop, "Store");
        }
        Run("InAppStore.Get_MainStore next");
        Sees("shown|hidden", "weapon_2nd", "weapon_1st");
        Run("InAppStore.Get_MainStore previous", "InAppStore.Get_MainStore nothing");
        Sees("hidden|shown", "weapon_2nd", "weapon_1st");
        Run("InAppStore.Get_MainStore weapon", "InAppStore.Get_MainStore home");
        Sees("hidden|shown|shown|hidden", "Guns_Store", "Main_Menu", "Store", "WeaponShop");
    }
}
