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
        Assert.Equal(("shown", "Objective1", "2", "0", "0"), (Screen("ObjectiveDilog"), Screen("ObjectivePOP.sprite"),
            Screen("LevelNumber.text"), Screen("CoinText.text"), Screen("CashText.text")));
        Assert.Equal(("female", "hidden", "hidden", "shown", "shown"), (Screen("PlayerImage.sprite"), Screen("Gunslock0"),
            Screen("Gunslock3"), Screen("Gunslock1"), Screen("Player_JoyStick")));
        Assert.Equal(2, Logged("ads: HideBanner"));
        Run("wait 9.9");
        Assert.Equal("shown", Screen("ObjectiveDilog"));
        Run("wait 0.1");
        Assert.Equal("hidden", Screen("ObjectiveDilog"));
    }

    [Fact]
    public void G1_LevelsOneFourteenAndFifteenStartWithoutTheJoystick()
    {
        Mission(14);
        Assert.Equal(("hidden", "shown"), (Screen("Player_JoyStick"), Screen("ObjectiveDilog")));
        Run("GamePlayManagar.Objective_Function");
        Assert.Equal("hidden", Screen("ObjectiveDilog"));
        Run("GamePlayManagar.MainMenu_Function");
        Mission(1);
        Assert.Equal(("hidden", "hidden", "hidden", "True"), (Screen("Player_JoyStick"), Screen("ObjectiveDilog"), Screen("Gunslock6"),
            Screen("Guns_button6.interactable")));
    }

    [Fact]
    public void G2_HudCountsDownAndOnLevelOneWaitsForTheCutscene()
    {
        Mission(2);
        Assert.Equal("01 : 29", Screen("Timer.text"));
        Run("wait 1.1");
        Assert.Equal(("01 : 28", "0:1", "0/3"), (Screen("Timer.text"), Screen("Spnd_Time.text"), Screen("Total_Enemy.text")));
        Run("GamePlayManagar.MainMenu_Function");
        Mission(1);
        Run("wait 1");
        Assert.Equal((null, null), (Screen("Spnd_Time.text"), Screen("Total_Enemy.text")));
        Run("GamePlayManagar.CutScenecomplete = true");
        Assert.Equal(("0:1", "0/2"), (Screen("Spnd_Time.text"), Screen("Total_Enemy.text")));
    }

    [Fact]
    public void G3_WinningShowsTheWinScreenAndPaysForTheFirstWin()
    {
        Mission(2);
        Run("destroy Enemy");
        Assert.Equal(("shown", "GameComplete", "100", "0", "0"), (Screen("GamePOP"), Screen("GamePOP_Image.sprite"),
            Screen("Reward_Text.text"), Screen("Defeat_Enemies.text"), Screen("Time.timeScale")));
        Assert.Equal(("50", "100", "1", "hidden"), (Screen("PlayerPrefs.GameCash"), Screen("PlayerPrefs.GameCoins"),
            Screen("PlayerPrefs.LevelComplete"), Screen("GamePlay")));
    }

    [Fact]
    public void G3_LevelThreeIsNotWonBeforeItsTaskAndPaysOnceAfterIt()
    {
        Mission(3);
        Run("destroy Enemy", "wait 1");
        Assert.Equal(("hidden", null, null), (Screen("GamePOP"), Screen("PlayerPrefs.GameCash"), Screen("PlayerPrefs.LevelComplete")));
        Run("touch TaskPrefrm Player", "wait 1");
        Assert.Equal(("shown", "50", "100", "1"), (Screen("GamePOP"), Screen("PlayerPrefs.GameCash"), Screen("PlayerPrefs.GameCoins"),
            Screen("PlayerPrefs.LevelComplete")));
    }

    [Fact]
    public void G3_AReplayOfAWonLevelPaysCashButNoCoins()
    {
        Mission(1);
        Run("GamePlayManagar.CutScenecomplete = true", "destroy Enemy", "GamePlayManagar.Replay_Function",
            "GamePlayManagar.CutScenecomplete = true", "destroy Enemy");
        Assert.Equal(("shown", "100", "100", "1"), (Screen("GamePOP"), Screen("PlayerPrefs.GameCash"), Screen("PlayerPrefs.GameCoins"),
            Screen("PlayerPrefs.LevelComplete")));
    }

    [Fact]
    public void G4_LosingShowsCam2AndTenSecondsLaterTheFailScreen()
    {
        Mission(2);
        Run("playercontroller.Damage 500");
        Assert.Equal(("shown", "hidden", "hidden", 1), (Screen("Cam2"), Screen("GamePlay"), Screen("GameMap"), Logged("ads: ShowAppLovin")));
        Run("wait 9.9");
        Assert.Equal("hidden", Screen("GamePOP"));
        Run("wait 0.1");
        Assert.Equal(("shown", "GameFail", "mission", "0", "0"), (Screen("GamePOP"), Screen("GamePOP_Image.sprite"),
            Screen("MissionButton.sprite"), Screen("Reward_Text.text"), Screen("Time.timeScale")));
    }

    [Fact]
    public void G5_TheSurviveCountdownEndsInTimeUpOnce()
    {
        Mission(2);
        Run("wait 87.1");
        Assert.Equal(("00 : 00", "shown", "0:5"), (Screen("Timer.text"), Screen("SurvivePOP"), Screen("Time.text")));
        Run("wait 5");
        Assert.Equal(("0:0", "hidden"), (Screen("Time.text"), Screen("GamePOP")));
        Run("wait 1");
        Assert.Equal(("hidden", true, "shown", "GameTimeUp", "0"), (Screen("SurvivePOP"), Timer.instance.Missionfail, Screen("GamePOP"),
            Screen("GamePOP_Image.sprite"), Screen("Reward_Text.text")));
        Run("wait 1");
        Assert.Equal(("0", 1), (Screen("Time.timeScale"), Logged("ads: ShowAppLovin")));
    }

    [Fact]
    public void G6_PauseAndResume()
    {
        Mission(2);
        Run("GamePlayManagar.GamePause_Function");
        Assert.Equal(("shown", "hidden", "hidden", "0", 1), (Screen("GamePause"), Screen("GamePlay"), Screen("GameMap"),
            Screen("Time.timeScale"), Logged("ads: ShowInterstitial")));
        Run("GamePlayManagar.Resum_Function");
        Assert.Equal(("hidden", "shown", "shown", "1"), (Screen("GamePause"), Screen("GamePlay"), Screen("GameMap"), Screen("Time.timeScale")));
    }

    [Fact]
    public void G7_ReplayMainMenuAndNextMission()
    {
        Mission(2);
        var loads = Engine.loads;
        Run("destroy Enemy", "GamePlayManagar.Replay_Function");
        Assert.Equal(("GamePlay", loads + 1, "1", "hidden"), (Engine.scene, Engine.loads, Screen("Time.timeScale"), Screen("GamePOP")));
        Run("GamePlayManagar.MainMenu_Function");
        Assert.Equal(("MainMenu", "shown"), (Engine.scene, Screen("Splsh")));
        Mission(2);
        Run("destroy Enemy", "GamePlayManagar.Next_Mission_Function");
        Assert.Equal(("MainMenu", "shown", "hidden", "false"), (Engine.scene, Screen("Level_Selection"), Screen("Splsh"), Screen("PlayerPrefs.nextlevel")));
    }

    [Fact]
    public void G8_InGameShops()
    {
        Mission(2);
        Run("GamePlayManagar.Next_Previous next");
        Assert.Equal(("shown", "hidden"), (Screen("weapon_2nd"), Screen("weapon_1st")));
        Run("GamePlayManagar.Next_Previous previous");
        Assert.Equal(("hidden", "shown"), (Screen("weapon_2nd"), Screen("weapon_1st")));
        Obj("weaponStore").SetActive(true);
        Run("GamePlayManagar.Next_Previous next", "GamePlayManagar.Next_Previous back");
        Assert.Equal(("hidden", "shown", "hidden"), (Screen("weapon_2nd"), Screen("weapon_1st"), Screen("weaponStore")));
        Run("GamePlayManagar.CoinCash_Shop coinshop", "GamePlayManagar.CoinCash_Shop cashshop");
        Assert.Equal(("shown", "shown", "0"), (Screen("CoinShop"), Screen("CashShop"), Screen("Time.timeScale")));
        Run("GamePlayManagar.CoinCash_Shop back");
        Assert.Equal(("hidden", "hidden", "1"), (Screen("CoinShop"), Screen("CashShop"), Screen("Time.timeScale")));
    }

    [Fact]
    public void G9_GunChanger()
    {
        Mission(2);
        Run("GamePlayManagar.Gun_ChangeON");
        Assert.Equal(("shown", "0"), (Screen("GunChanger"), Screen("Time.timeScale")));
        Run("GamePlayManagar.Gun_ChangeOFF");
        Assert.Equal(("hidden", "1"), (Screen("GunChanger"), Screen("Time.timeScale")));
    }

    [Fact]
    public void G10_WatchVideoAsksForARewardedVideoAndGrantsNothing()
    {
        Mission(2);
        Run("GamePlayManagar.WatchVideo");
        Assert.Equal((1, "0"), (Logged("ads: ShowRewardedVideoForHealth"), Screen("CoinText.text")));
    }

    [Fact]
    public void G11_ControlsHideShowAndMoveThePlayer()
    {
        Mission(5);
        Run("GamePlayManagar.Hide_Control");
        Assert.Equal(("hidden", "hidden", "hidden", "hidden"), (Screen("Player_JoyStick"), Screen("GunChangeButton"), Screen("PlayerSit"),
            Screen("PlayerStand")));
        Run("GamePlayManagar.Show_Control");
        Assert.Equal(("shown", "shown", "shown", "shown"), (Screen("Player_JoyStick"), Screen("GunChangeButton"), Screen("PlayerSit"),
            Screen("PlayerStand")));
        var player = Obj("Player").transform;
        Run("playercontroller.Move_ver -1", "wait 1");
        Assert.Equal(-5.1f, player.position.z, 3);
        Run("playercontroller.Move_ver 0", "wait 1");
        Assert.Equal(-5.1f, player.position.z, 3);
        Run("GamePlayManagar.MainMenu_Function");
        Mission(2);
        Run("GamePlayManagar.Hide_Control");
        Assert.Equal(("hidden", "shown"), (Screen("Player_JoyStick"), Screen("GunChangeButton")));
    }

    [Fact]
    public void G12_ThePlayerHoldsTheGunChosenInTheMenuOrTheMiniGun()
    {
        PlayerPrefs.SetString("gunGet1", "true");
        Run("MainMenu.Next_Function");
        Mission(2);
        Assert.Equal(("shown", "hidden", "hidden"), (Screen("Guns1"), Screen("Guns0"), Screen("MiniGun")));
        Run("weaponselector.Mini_gun");
        Assert.Equal(("hidden", "shown"), (Screen("Guns1"), Screen("MiniGun")));
        Run("weaponselector.Mini_gun");
        Assert.Equal(("shown", "hidden"), (Screen("Guns1"), Screen("MiniGun")));
    }

    [Fact]
    public void G13_TheTaskTriggerSpawnsTheChosenCharacterAtTheLevelsPoint()
    {
        Run("MainMenu.character_selection girl");
        Mission(3);
        var player = Obj("Player").transform;
        Run("playercontroller.Move_hor 1", "touch TaskPrefrm Player");
        var x = player.position.x;
        Assert.Equal(("shown", null, true), (Screen("Cam2"), Screen("TaskPrefrm"), TaskPrefrm.instance.taskdon));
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
        Assert.Equal("hidden", Screen("GamePOP"));
        Run("touch crate Player");
        Assert.Equal(("shown", "GameComplete"), (Screen("GamePOP"), Screen("GamePOP_Image.sprite")));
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
        Assert.Equal(("shown", "hidden", 6f), (Screen("Gun"), Screen("fire_on"), Helicopter.instance.cur_EnemyHealth));
        Run("Helicopter.TakeDamage_Helicopter 6");
        Assert.Equal((null, "shown"), (Screen("Gun"), Screen("fire_on")));
        Assert.False(Obj("Helicopter").GetComponent<SplineController>().enabled || Obj("Animater").GetComponent<Animator>().enabled);
        Run("wait 4.9");
        Assert.Equal("shown", Screen("Helicopter"));
        Run("wait 0.1");
        Assert.Null(Screen("Helicopter"));
        Run("GamePlayManagar.Replay_Function", "touch Helicopter point2");
        Assert.Null(Screen("Helicopter"));
    }

    [Fact]
    public void G17_TheJeepCarriesThePlayerOnLevelFive()
    {
        Mission(5);
        var jeep = Obj("Jeep").transform;
        Run("touch JeepAI Player");
        Assert.Equal(("hidden", "hidden", "shown", "hidden"), (Screen("Player_JoyStick"), Screen("Jeep_Gun"), Screen("MiniGun"), Screen("Guns0")));
        Run("wait 2");
        Assert.InRange(jeep.position.z, 2, 3);
        Assert.Equal(jeep.position.z, Obj("Player").transform.position.z, 3);
        Assert.NotEqual(Vector3.forward, Obj("Tyer1").transform.rotation * Vector3.forward);
        Run("touch JeepAI jeep");
        var stop = jeep.position;
        Run("wait 1");
        Assert.Equal((stop, "shown", "hidden", "shown"), (jeep.position, Screen("Player_JoyStick"), Screen("MiniGun"), Screen("Guns0")));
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
        Assert.Null(Screen("Jeep"));
    }

    [Fact]
    public void G18_TouchingTheEnemyTrainSetsBothTrainsSpeeds()
    {
        Mission(14);
        Run("wait 1.9");
        Assert.Equal("shown", Screen("speed_Cahnge1"));
        Run("wait 0.1");
        Assert.Equal("hidden", Screen("speed_Cahnge1"));
        Run("touch TrainSpeed enemytrain");
        Assert.Equal((10f, 9.5f), (Obj("EnemyTrain").GetComponent<SplineController>().Speed, Obj("PlayerTrain").GetComponent<SplineController>().Speed));
        Assert.Equal(("shown", "hidden"), (Screen("speed_Cahnge1"), Screen("TrainSpeed")));
    }

    [Fact]
    public void G19_TheJumpWarningShowsAtSeventeenEnemiesAndAFallKills()
    {
        Mission(2);
        for (var i = 0; i < 14; i++) new GameObject("enemy") { tag = "Enemy" };
        Run("wait 0.02");
        Assert.Equal("shown", Screen("warnText"));
        new GameObject("enemy") { tag = "Enemy" };
        Run("wait 0.02");
        Assert.Equal("hidden", Screen("warnText"));
        Run("touch Train_Jump Player");
        Assert.Equal((true, "shown"), (playercontroller.instance.Playerdie, Screen("Cam2")));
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
