using FluffyUnderware.Curvy.Controllers;
using UnityEngine;
using Xunit;

public class GamePlayTests : Play
{
    [Fact]
    public void G1_LevelStartShowsTheObjectiveAndTheSavedChoices()
    {
        PlayerPrefs.SetString("gunGet3", "true");
        Run("MainMenu.character_selection girl");
        Mission(2);
        Sees("shown|Objective1|2|0|0", "ObjectiveDilog", "ObjectivePOP.sprite", "LevelNumber.text", "CoinText.text", "CashText.text");
        Sees("female|hidden|hidden|shown|shown", "PlayerImage.sprite", "Gunslock0", "Gunslock3", "Gunslock1", "Player_JoyStick");
        Assert.Equal(2, Logged("ads: HideBanner"));
        Run("wait 9.9");
        Sees("shown", "ObjectiveDilog");
        Run("wait 0.1");
        Sees("hidden", "ObjectiveDilog");
    }

    [Fact]
    public void G1_LevelsOneFourteenAndFifteenStartWithoutTheJoystick()
    {
        Mission(14);
        Sees("hidden|shown", "Player_JoyStick", "ObjectiveDilog");
        Run("GamePlayManagar.Objective_Function");
        Sees("hidden", "ObjectiveDilog");
        Run("GamePlayManagar.MainMenu_Function");
        Mission(1);
        Sees("hidden|hidden|hidden|True", "Player_JoyStick", "ObjectiveDilog", "Gunslock6", "Guns_button6.interactable");
    }

    [Fact]
    public void G2_HudCountsDownAndOnLevelOneWaitsForTheCutscene()
    {
        Mission(2);
        Sees("01 : 29", "Timer.text");
        Run("wait 1.1");
        Sees("01 : 28|0:1|0/3", "Timer.text", "Spnd_Time.text", "Total_Enemy.text");
        Run("GamePlayManagar.MainMenu_Function");
        Mission(1);
        Run("wait 1");
        Sees("(none)|(none)", "Spnd_Time.text", "Total_Enemy.text");
        Run("GamePlayManagar.CutScenecomplete = true");
        Sees("0:1|0/2", "Spnd_Time.text", "Total_Enemy.text");
    }

    [Fact]
    public void G3_WinningShowsTheWinScreenAndPaysForTheFirstWin()
    {
        Mission(2);
        Run("destroy Enemy");
        Sees("shown|GameComplete|100|0|0", "GamePOP", "GamePOP_Image.sprite", "Reward_Text.text", "Defeat_Enemies.text", "Time.timeScale");
        Sees("50|100|1|hidden", "PlayerPrefs.GameCash", "PlayerPrefs.GameCoins", "PlayerPrefs.LevelComplete", "GamePlay");
    }

    [Fact]
    public void G3_LevelThreeIsNotWonBeforeItsTaskAndPaysOnceAfterIt()
    {
        Mission(3);
        Run("destroy Enemy", "wait 1");
        Sees("hidden|(none)|(none)", "GamePOP", "PlayerPrefs.GameCash", "PlayerPrefs.LevelComplete");
        Run("touch TaskPrefrm Player", "wait 1");
        Sees("shown|50|100|1", "GamePOP", "PlayerPrefs.GameCash", "PlayerPrefs.GameCoins", "PlayerPrefs.LevelComplete");
    }

    [Fact]
    public void G3_AReplayOfAWonLevelPaysCashButNoCoins()
    {
        Mission(1);
        Run("GamePlayManagar.CutScenecomplete = true", "destroy Enemy", "GamePlayManagar.Replay_Function",
            "GamePlayManagar.CutScenecomplete = true", "destroy Enemy");
        Sees("shown|100|100|1", "GamePOP", "PlayerPrefs.GameCash", "PlayerPrefs.GameCoins", "PlayerPrefs.LevelComplete");
    }

    [Fact]
    public void G4_LosingShowsCam2AndTenSecondsLaterTheFailScreen()
    {
        Mission(2);
        Run("playercontroller.Damage 500");
        Sees("shown|hidden|hidden", "Cam2", "GamePlay", "GameMap");
        Assert.Equal(1, Logged("ads: ShowAppLovin"));
        Run("wait 9.9");
        Sees("hidden", "GamePOP");
        Run("wait 0.1");
        Sees("shown|GameFail|mission|0|0", "GamePOP", "GamePOP_Image.sprite", "MissionButton.sprite", "Reward_Text.text", "Time.timeScale");
    }

    [Fact]
    public void G5_TheSurviveCountdownEndsInTimeUpOnce()
    {
        Mission(2);
        Run("wait 87.1");
        Sees("00 : 00|shown|0:5", "Timer.text", "SurvivePOP", "Time.text");
        Run("wait 5");
        Sees("0:0|hidden", "Time.text", "GamePOP");
        Run("wait 1");
        Sees("hidden|shown|GameTimeUp|0", "SurvivePOP", "GamePOP", "GamePOP_Image.sprite", "Reward_Text.text");
        Assert.True(Timer.instance.Missionfail);
        Run("wait 1");
        Sees("0", "Time.timeScale");
        Assert.Equal(1, Logged("ads: ShowAppLovin"));
    }

    [Fact]
    public void G6_PauseAndResume()
    {
        Mission(2);
        Run("GamePlayManagar.GamePause_Function");
        Sees("shown|hidden|hidden|0", "GamePause", "GamePlay", "GameMap", "Time.timeScale");
        Assert.Equal(1, Logged("ads: ShowInterstitial"));
        Run("GamePlayManagar.Resum_Function");
        Sees("hidden|shown|shown|1", "GamePause", "GamePlay", "GameMap", "Time.timeScale");
    }

    [Fact]
    public void G7_ReplayMainMenuAndNextMission()
    {
        Mission(2);
        var loads = Engine.loads;
        Run("destroy Enemy", "GamePlayManagar.Replay_Function");
        Sees("1|hidden", "Time.timeScale", "GamePOP");
        Assert.Equal(("GamePlay", loads + 1), (Engine.scene, Engine.loads));
        Run("GamePlayManagar.MainMenu_Function");
        Sees("shown", "Splsh");
        Assert.Equal("MainMenu", Engine.scene);
        Mission(2);
        Run("destroy Enemy", "GamePlayManagar.Next_Mission_Function");
        Sees("shown|hidden|false", "Level_Selection", "Splsh", "PlayerPrefs.nextlevel");
        Assert.Equal("MainMenu", Engine.scene);
    }

    [Fact]
    public void G8_InGameShops()
    {
        Mission(2);
        Run("GamePlayManagar.Next_Previous next");
        Sees("shown|hidden", "weapon_2nd", "weapon_1st");
        Run("GamePlayManagar.Next_Previous previous");
        Sees("hidden|shown", "weapon_2nd", "weapon_1st");
        Obj("weaponStore").SetActive(true);
        Run("GamePlayManagar.Next_Previous next", "GamePlayManagar.Next_Previous back");
        Sees("hidden|shown|hidden", "weapon_2nd", "weapon_1st", "weaponStore");
        Run("GamePlayManagar.CoinCash_Shop coinshop", "GamePlayManagar.CoinCash_Shop cashshop");
        Sees("shown|shown|0", "CoinShop", "CashShop", "Time.timeScale");
        Run("GamePlayManagar.CoinCash_Shop back");
        Sees("hidden|hidden|1", "CoinShop", "CashShop", "Time.timeScale");
    }

    [Fact]
    public void G9_GunChanger()
    {
        Mission(2);
        Run("GamePlayManagar.Gun_ChangeON");
        Sees("shown|0", "GunChanger", "Time.timeScale");
        Run("GamePlayManagar.Gun_ChangeOFF");
        Sees("hidden|1", "GunChanger", "Time.timeScale");
    }

    [Fact]
    public void G10_WatchVideoAsksForARewardedVideoAndGrantsNothing()
    {
        Mission(2);
        Run("GamePlayManagar.WatchVideo");
        Sees("0", "CoinText.text");
        Assert.Equal(1, Logged("ads: ShowRewardedVideoForHealth"));
    }

    [Fact]
    public void G11_ControlsHideShowAndMoveThePlayer()
    {
        Mission(5);
        Run("GamePlayManagar.Hide_Control");
        Sees("hidden|hidden|hidden|hidden", "Player_JoyStick", "GunChangeButton", "PlayerSit", "PlayerStand");
        Run("GamePlayManagar.Show_Control");
        Sees("shown|shown|shown|shown", "Player_JoyStick", "GunChangeButton", "PlayerSit", "PlayerStand");
        var player = Obj("Player").transform;
        Run("playercontroller.Move_ver -1", "wait 1");
        Assert.Equal(-5.1f, player.position.z, 3);
        Run("playercontroller.Move_ver 0", "wait 1");
        Assert.Equal(-5.1f, player.position.z, 3);
        Run("GamePlayManagar.MainMenu_Function");
        Mission(2);
        Run("GamePlayManagar.Hide_Control");
        Sees("hidden|shown", "Player_JoyStick", "GunChangeButton");
    }

    [Fact]
    public void G12_ThePlayerHoldsTheGunChosenInTheMenuOrTheMiniGun()
    {
        PlayerPrefs.SetString("gunGet1", "true");
        Run("MainMenu.Next_Function");
        Mission(2);
        Sees("shown|hidden|hidden", "Guns1", "Guns0", "MiniGun");
        Run("weaponselector.Mini_gun");
        Sees("hidden|shown", "Guns1", "MiniGun");
        Run("weaponselector.Mini_gun");
        Sees("shown|hidden", "Guns1", "MiniGun");
    }

    [Fact]
    public void G13_TheTaskTriggerSpawnsTheChosenCharacterAtTheLevelsPoint()
    {
        Run("MainMenu.character_selection girl");
        Mission(3);
        var player = Obj("Player").transform;
        Run("playercontroller.Move_hor 1", "touch TaskPrefrm Player");
        var x = player.position.x;
        Sees("shown|(none)", "Cam2", "TaskPrefrm");
        Assert.True(TaskPrefrm.instance.taskdon);
        Assert.Equal(new Vector3(5, 0, -20), Obj("DumyPlayer1(Clone)").transform.position);
        Run("wait 1");
        Assert.Equal(x, player.position.x);
        Run("GamePlayManagar.MainMenu_Function");
        Mission(4);
        Run("touch TaskPrefrm Player");
        Assert.Equal(new Vector3(-5, 0, -20), Obj("DumyPlayer0(Clone)").transform.position);
    }

    [Fact]
    public void G14_LevelEightIsWonOnceTheCrateIsOpen()
    {
        Mission(8);
        Run("destroy Enemy", "wait 1");
        Sees("hidden", "GamePOP");
        Run("touch crate Player");
        Sees("shown|GameComplete", "GamePOP", "GamePOP_Image.sprite");
    }

    [Fact]
    public void G15_TurretsFaceThePlayerAndShootOnceASecond()
    {
        Mission(2);
        Assert.Equal(-1, (Obj("Turret").transform.rotation * Vector3.forward).z, 3);
        Assert.Equal(-1, (Obj("Turret2").transform.rotation * Vector3.forward).x, 3);
        Run("wait 1");
        Assert.Equal(498, playercontroller.instance.health);
        Assert.True(Obj("muzzlejet").GetComponent<ParticleSystem>().isPlaying);
        Run("wait 1.1");
        Assert.Equal(496, playercontroller.instance.health);
    }

    [Fact]
    public void G15_AColliderInBetweenBlocksAShotAndTheDeadAreLeftAlone()
    {
        Mission(2);
        new GameObject("wall").AddComponent<BoxCollider>().transform.position = new Vector3(0, 0, 5);
        Run("wait 1");
        Assert.Equal(499, playercontroller.instance.health);
        Run("playercontroller.Damage 499", "wait 2");
        Assert.Equal(0, playercontroller.instance.health);
        Assert.False(Obj("muzzlejet2").GetComponent<ParticleSystem>().isPlaying);
    }

    [Fact]
    public void G16_TheHelicopterGoesDownAtZeroHealthOrAtPoint2()
    {
        Mission(2);
        Run("Helicopter.TakeDamage_Helicopter 4");
        Sees("shown|hidden", "Gun", "fire_on");
        Assert.Equal(6f, Helicopter.instance.cur_EnemyHealth);
        Run("Helicopter.TakeDamage_Helicopter 6");
        Sees("(none)|shown", "Gun", "fire_on");
        Assert.False(Obj("Helicopter").GetComponent<SplineController>().enabled || Obj("Animater").GetComponent<Animator>().enabled);
        Run("wait 4.9");
        Sees("shown", "Helicopter");
        Run("wait 0.1");
        Sees("(none)", "Helicopter");
        Run("GamePlayManagar.Replay_Function", "touch Helicopter point2");
        Sees("(none)", "Helicopter");
    }

    [Fact]
    public void G17_TheJeepCarriesThePlayerOnLevelFive()
    {
        Mission(5);
        var jeep = Obj("Jeep").transform;
        Run("touch JeepAI Player");
        Sees("hidden|hidden|shown|hidden", "Player_JoyStick", "Jeep_Gun", "MiniGun", "Guns0");
        Run("wait 2");
        Assert.InRange(jeep.position.z, 2, 3);
        Assert.Equal(jeep.position.z, Obj("Player").transform.position.z, 3);
        Assert.NotEqual(Vector3.forward, Obj("Tyer1").transform.rotation * Vector3.forward);
        Run("touch JeepAI jeep");
        var stop = jeep.position;
        Run("wait 1");
        Sees("shown|hidden|shown", "Player_JoyStick", "MiniGun", "Guns0");
        Assert.Equal(stop, jeep.position);
    }

    [Fact]
    public void G17_TheJeepChasesTheTrainOnLevelFifteen()
    {
        Mission(15);
        var jeep = Obj("Jeep").transform;
        Run("wait 1");
        Assert.Equal(0, jeep.position.z);
        Run("touch JeepAttack playertrain", "wait 1");
        Assert.Equal(7.7f, JeepAttack.instance.speed);
        Assert.InRange(jeep.position.z, 7, 8);
        Run("touch JeepAI jeep");
        Sees("(none)", "Jeep");
    }

    [Fact]
    public void G18_TouchingTheEnemyTrainSetsBothTrainsSpeeds()
    {
        Mission(14);
        Run("wait 1.9");
        Sees("shown", "speed_Cahnge1");
        Run("wait 0.1");
        Sees("hidden", "speed_Cahnge1");
        Run("touch TrainSpeed enemytrain");
        Assert.Equal((10f, 9.5f), (Obj("EnemyTrain").GetComponent<SplineController>().Speed, Obj("PlayerTrain").GetComponent<SplineController>().Speed));
        Sees("shown|hidden", "speed_Cahnge1", "TrainSpeed");
    }

    [Fact]
    public void G19_TheJumpWarningShowsAtSeventeenEnemiesAndAFallKills()
    {
        Mission(2);
        for (var i = 0; i < 14; i++) new GameObject("enemy") { tag = "Enemy" };
        Run("wait 0.02");
        Sees("shown", "warnText");
        new GameObject("enemy") { tag = "Enemy" };
        Run("wait 0.02");
        Sees("hidden", "warnText");
        Run("touch Train_Jump Player");
        Sees("shown", "Cam2");
        Assert.True(playercontroller.instance.Playerdie);
    }

    [Fact]
    public void G20_WaypointGizmosAreRedWhereAColliderLiesBetween()
    {
        Mission(2);
        Run("WaypointGroup.OnDrawGizmos");
        Assert.Equal((1, 1, 1), (Logged("gizmo RGBA(0, 1, 0, 1) sphere (20, 0, 100) radius 0.3"),
            Logged("gizmo RGBA(0, 1, 0, 1) line (20, 0, 5) to (20, 0, 10)"), Logged("gizmo RGBA(0, 1, 0, 1) line (20, 0, 10) to (20, 0, 100)")));
        new GameObject("rock").AddComponent<BoxCollider>().transform.position = new Vector3(20, 0, 7);
        Run("WaypointGroup.OnDrawGizmos");
        Assert.Equal(1, Logged("gizmo RGBA(1, 0, 0, 1) line (20, 0, 5) to (20, 0, 10)"));
    }
}
