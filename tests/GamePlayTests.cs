/*
 * Plays scenarios across both scenes through the console driver's command strings. Each one checks
 * the outcome in screen entries, saved prefs, counts of logged lines or object positions. The
 * numbers come from the scene layout: the player starts at the origin with health 500 and speed 5,
 * the turrets stand at (0, 0, 10) and (10, 0, 0), the helicopter has health 10, and the waypoints
 * lie at z 5, 10 and 100. Each second of "wait" is 50 frames.
 */
using FluffyUnderware.Curvy.Controllers;
using UnityEngine;
using Xunit;

public class GamePlayTests : Play
{
    [Fact]
    public void LevelStartShowsTheObjectiveAndTheSavedChoices()
    {
        PlayerPrefs.SetString("gunGet3", "true");
        Run("MainMenu.character_selection girl");
        Mission(2);
        Sees("Objective1|2|female|hidden|shown", "ObjectivePOP.sprite", "LevelNumber.text", "PlayerImage.sprite", "Gunslock3", "Player_JoyStick");
        Run("wait 10");
        Sees("hidden", "ObjectiveDilog");
        Run("GamePlayManagar.MainMenu_Function");
        Mission(1);
        Sees("hidden|hidden|hidden", "Player_JoyStick", "ObjectiveDilog", "Gunslock6");
    }

    [Fact]
    public void HudCountsDownAndOnLevelOneWaitsForTheCutscene()
    {
        Mission(2);
        // 1.1 s rounds to 55 frames.
        Run("wait 1.1");
        Sees("01 : 28|0:1|0/3", "Timer.text", "Spnd_Time.text", "Total_Enemy.text");
        Run("GamePlayManagar.MainMenu_Function");
        Mission(1);
        Run("wait 1");
        Sees("(none)", "Spnd_Time.text");
        Run("GamePlayManagar.CutScenecomplete = true");
        Sees("0:1", "Spnd_Time.text");
    }

    [Fact]
    public void WinningShowsTheWinScreenAndPaysForTheFirstWin()
    {
        Mission(1);
        // The two turrets and the helicopter are the scene's Enemy-tagged objects, so this removes
        // every enemy.
        Run("GamePlayManagar.CutScenecomplete = true", "destroy Enemy");
        Sees("GameComplete|100|0|50|100|1", "GamePOP_Image.sprite", "Reward_Text.text", "Time.timeScale", "PlayerPrefs.GameCash", "PlayerPrefs.GameCoins", "PlayerPrefs.LevelComplete");
        Run("GamePlayManagar.Replay_Function", "GamePlayManagar.CutScenecomplete = true", "destroy Enemy");
        Sees("100|100", "PlayerPrefs.GameCash", "PlayerPrefs.GameCoins");
    }

    [Fact]
    public void LevelThreeIsNotWonBeforeItsTaskAndPaysOnceAfterIt()
    {
        Mission(3);
        Run("destroy Enemy", "wait 1");
        Sees("hidden|(none)|(none)", "GamePOP", "PlayerPrefs.GameCash", "PlayerPrefs.LevelComplete");
        // Player is the player object's tag, and its CharacterController is the collider that
        // TaskPrefrm receives.
        Run("touch TaskPrefrm Player", "wait 1");
        Sees("shown|50|1", "GamePOP", "PlayerPrefs.GameCash", "PlayerPrefs.LevelComplete");
    }

    [Fact]
    public void LosingShowsCam2AndTenSecondsLaterTheFailScreen()
    {
        Mission(2);
        // Health starts at 500, so this damage brings it to exactly 0, which sets Playerdie.
        Run("playercontroller.Damage 500");
        Sees("shown|hidden", "Cam2", "GamePlay");
        Run("wait 10");
        Sees("GameFail|0", "GamePOP_Image.sprite", "Reward_Text.text");
    }

    [Fact]
    public void TheSurviveCountdownEndsInTimeUpOnce()
    {
        Mission(2);
        // 87.1 s is 4355 frames.
        Run("wait 87.1");
        Sees("shown|0:5", "SurvivePOP", "Time.text");
        Run("wait 7");
        Sees("hidden|GameTimeUp|0", "SurvivePOP", "GamePOP_Image.sprite", "Time.timeScale");
        // AdsManager writes each request through Debug.Log as "ads: " plus its name, so the count
        // equals the number of requests.
        Assert.Equal(1, Logged("ads: ShowAppLovin"));
    }

    [Fact]
    public void PauseAndResume()
    {
        Mission(2);
        Run("GamePlayManagar.GamePause_Function");
        Sees("shown|0", "GamePause", "Time.timeScale");
        Run("GamePlayManagar.Resum_Function");
        Sees("hidden|1", "GamePause", "Time.timeScale");
    }

    [Fact]
    public void ReplayMainMenuAndNextMission()
    {
        Mission(2);
        Run("destroy Enemy", "GamePlayManagar.Replay_Function");
        Sees("1|hidden", "Time.timeScale", "GamePOP");
        Run("destroy Enemy", "GamePlayManagar.Next_Mission_Function");
        Sees("shown|hidden|false", "Level_Selection", "Splsh", "PlayerPrefs.nextlevel");
    }

    [Fact]
    public void InGameShops()
    {
        Mission(2);
        Run("GamePlayManagar.Next_Previous next");
        Sees("shown", "weapon_2nd");
        Run("GamePlayManagar.CoinCash_Shop coinshop");
        Sees("shown|0", "CoinShop", "Time.timeScale");
        Run("GamePlayManagar.CoinCash_Shop back");
        Sees("hidden|1", "CoinShop", "Time.timeScale");
    }

    [Fact]
    public void GunChanger()
    {
        Mission(2);
        Run("GamePlayManagar.Gun_ChangeON");
        Sees("shown|0", "GunChanger", "Time.timeScale");
        Run("GamePlayManagar.Gun_ChangeOFF");
        Sees("hidden|1", "GunChanger", "Time.timeScale");
    }

    [Fact]
    public void WatchVideoAsksForARewardedVideoAndGrantsNothing()
    {
        Mission(2);
        Run("GamePlayManagar.WatchVideo");
        Assert.Equal(1, Logged("ads: ShowRewardedVideoForHealth"));
    }

    [Fact]
    public void ControlsHideShowAndMoveThePlayer()
    {
        Mission(5);
        Run("GamePlayManagar.Hide_Control");
        Sees("hidden|hidden", "Player_JoyStick", "GunChangeButton");
        // The Move_ver -1 command runs one frame and the first wait 50 more, each moving 5 × 0.02
        // = 0.1. Those 51 frames give z = -5.1, and the second wait moves nothing.
        Run("playercontroller.Move_ver -1", "wait 1", "playercontroller.Move_ver 0", "wait 1");
        Assert.Equal(-5.1f, Obj("Player").transform.position.z, 3);
    }

    [Fact]
    public void ThePlayerHoldsTheGunChosenInTheMenuOrTheMiniGun()
    {
        PlayerPrefs.SetString("gunGet1", "true");
        Run("MainMenu.Next_Function");
        Mission(2);
        // weaponselector.Start shows only Guns[Weaponselect], so Guns1 shown with Guns0 hidden
        // means the saved choice is 1.
        Sees("shown|hidden", "Guns1", "Guns0");
        // Mini_gun toggles: the mini gun shows and the held gun hides.
        Run("weaponselector.Mini_gun");
        Sees("hidden|shown", "Guns1", "MiniGun");
    }

    [Fact]
    public void TheTaskTriggerSpawnsTheChosenCharacterAtTheLevelsPoint()
    {
        Run("MainMenu.character_selection girl");
        Mission(4);
        Run("touch TaskPrefrm Player");
        Sees("shown|(none)", "Cam2", "TaskPrefrm");
        // Instantiate names the copy of DumyPlayer1 "DumyPlayer1(Clone)". Spawn point 1 was set to
        // (-5, 0, -20) by Scenes.
        Assert.Equal(new Vector3(-5, 0, -20), Obj("DumyPlayer1(Clone)").transform.position);
    }

    [Fact]
    public void LevelEightIsWonOnceTheCrateIsOpen()
    {
        Mission(8);
        // crate opens its lock when the touching collider's object is tagged Player.
        Run("destroy Enemy", "touch crate Player");
        Sees("GameComplete", "GamePOP_Image.sprite");
    }

    [Fact]
    public void TurretsShootOnceASecondUnlessBlockedAndLeaveTheDeadAlone()
    {
        Mission(2);
        // The turret at (0, 0, 10) faces -z, toward the player at the origin.
        Assert.Equal(-1, (Obj("Turret").transform.rotation * Vector3.forward).z, 3);
        // This collider, a 0.5 sphere here, sits on the straight line from Turret to the player
        // but off the line from Turret2 at (10, 0, 0).
        new GameObject("wall").AddComponent<BoxCollider>().transform.position = new Vector3(0, 0, 5);
        Run("wait 2.1");
        Assert.Equal(498, playercontroller.instance.health);
        // After 498 more damage, health is 0 and stays there through the next two seconds.
        Run("playercontroller.Damage 498", "wait 2");
        Assert.Equal(0, playercontroller.instance.health);
    }

    [Fact]
    public void TheHelicopterGoesDownAtZeroHealthOrAtPoint2()
    {
        Mission(2);
        // 10 damage equals the helicopter's starting health set in Scenes.
        Run("Helicopter.TakeDamage_Helicopter 10");
        Sees("(none)|shown", "Gun", "fire_on");
        Run("wait 5");
        Sees("(none)", "Helicopter");
    }

    [Fact]
    public void TheJeepCarriesThePlayerOnLevelFive()
    {
        Mission(5);
        Run("touch JeepAI Player", "wait 2");
        Sees("hidden|shown", "Player_JoyStick", "MiniGun");
        Assert.Equal(Obj("Jeep").transform.position.z, Obj("Player").transform.position.z, 3);
        Run("touch JeepAI jeep");
        Sees("shown|hidden", "Player_JoyStick", "MiniGun");
    }

    [Fact]
    public void TheJeepChasesTheTrainOnLevelFifteen()
    {
        Mission(15);
        Run("wait 1");
        Assert.Equal(0, Obj("Jeep").transform.position.z);
        // PlayerTrain is tagged playertrain and has a BoxCollider, which is the collider this
        // touch passes.
        Run("touch JeepAttack playertrain", "wait 1");
        Assert.InRange(Obj("Jeep").transform.position.z, 7, 8);
    }

    [Fact]
    public void TouchingTheEnemyTrainSetsBothTrainsSpeeds()
    {
        Mission(14);
        Run("wait 2", "touch TrainSpeed enemytrain");
        Assert.Equal((10f, 9.5f), (Obj("EnemyTrain").GetComponent<SplineController>().Speed, Obj("PlayerTrain").GetComponent<SplineController>().Speed));
        Sees("shown|hidden", "speed_Cahnge1", "TrainSpeed");
    }

    [Fact]
    public void TheJumpWarningShowsAtSeventeenEnemiesAndAFallKills()
    {
        Mission(2);
        // The scene holds three Enemy-tagged objects, so 14 more make 17. "wait 0.02" is a single
        // frame.
        for (var i = 0; i < 14; i++) new GameObject("enemy") { tag = "Enemy" };
        Run("wait 0.02");
        Sees("shown", "warnText");
        // An 18th enemy exists before the touch.
        new GameObject("enemy") { tag = "Enemy" };
        Run("touch Train_Jump Player");
        Sees("hidden", "warnText");
        Assert.True(playercontroller.instance.Playerdie);
    }

    [Fact]
    public void WaypointGizmosAreRedWhereAColliderLiesBetween()
    {
        Mission(2);
        // The rock at (20, 0, 7) lies between the waypoints at z 5 and 10, so that segment is
        // drawn red and the one from 10 to 100 green. The stub prints colors and points in this
        // short form.
        new GameObject("rock").AddComponent<BoxCollider>().transform.position = new Vector3(20, 0, 7);
        Run("WaypointGroup.OnDrawGizmos");
        Assert.Equal((1, 1), (Logged("gizmo RGBA(1, 0, 0, 1) line (20, 0, 5) to (20, 0, 10)"), Logged("gizmo RGBA(0, 1, 0, 1) line (20, 0, 10) to (20, 0, 100)")));
    }
}
