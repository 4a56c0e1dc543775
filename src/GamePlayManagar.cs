/*
 * Runs one level's play session. Start reads the level number, coins, cash and chosen character
 * from PlayerPrefs, counts the Enemy-tagged objects and fills the HUD. Each frame, Update
 * refreshes the timer and kill counter and checks for a win or a loss. A win means no Enemy-tagged
 * object is left and Mission_Win accepts the level; Update then pays cash, plus coins and progress
 * on a first clear. A loss waits ten seconds before showing the fail popup. The UI buttons call
 * the pause, shop, weapon-page, replay and menu methods, which toggle panels and set
 * Time.timeScale to 0 or 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GamePlayManagar : MonoBehaviour
{

    public GameObject[] DumyPlayer;
    public Transform[] spawnPoints_dumy;

    public GameObject Player_JoyStick;
    public GameObject GunChanger;
    public GameObject weaponStore;
    public GameObject weapon_1st;
    public GameObject weapon_2nd;
    public GameObject GunChangeButton;
    public GameObject PlayerSit;
    public GameObject PlayerStand;
    public GameObject GamePOP;
    public GameObject GamePause;
    public GameObject GamePlay;
    public GameObject GameMap;
    public GameObject Cam2;
    public GameObject MissionButton;
    public GameObject CoinShop;
    public GameObject CashShop;
    public GameObject ObjectiveDilog;

    public Text Total_Enemy;
    public Text LevelNumber;
    public Text CoinText;
    public Text CashText;
    public Text Reward_Text;
    public Text Defeat_Enemies;
    public Text Spnd_Time;

    public Sprite GameComplete;
    public Sprite GameFail;
    public Sprite GameTimeUp;
    public Sprite mission;
    public Sprite female;
    public Sprite male;
    public Image PlayerImage;

    public Image ObjectivePOP;
    public Button[] Guns_button;
    public GameObject[] Gunslock;
    public Sprite[] Objective;
    /// <summary>
    /// Kill count shown in the HUD and in the results popup; this class only resets and reads it
    /// and never increments it.
    /// </summary>
    [HideInInspector]
    public int Enemies_Counter = 0;

    AudioSource Buttonclick;

    /// <summary>
    /// Number of Enemy-tagged objects found at Start, one fewer on level 1; it is the right side of
    /// the HUD counter, as in 3/8.
    /// </summary>
    int Enemies_Total;

    /// <summary>
    /// Set on a win and also on a loss; it is the latch that stops Update from calling Mission_Win
    /// or Mission_Lose again every frame.
    /// </summary>
    public bool LevelComplete;
    /// <summary>
    /// On level 1, Update does nothing until this is true; this class only ever sets it to false.
    /// </summary>
    public bool CutScenecomplete;

    public bool Show_Joystick;

    /// <summary>
    /// Set in Start, so other scripts such as JeepAI can call Hide_Control and Show_Control before
    /// they look at it in their own Start.
    /// </summary>
    public static GamePlayManagar instance;


    // Use this for initialization
    void Start()
    {
        instance = this;
        LevelComplete = false;
        CutScenecomplete = false;
        Show_Joystick = true;
        Enemies_Counter = 0;
        ObjectiveDilog.SetActive(true);
        LevelNumber.text = PlayerPrefs.GetInt("LevelNumber").ToString();
        CoinText.text = PlayerPrefs.GetInt("GameCoins").ToString();
        CashText.text = PlayerPrefs.GetInt("GameCash").ToString();
        // Counted once here, so enemies created later raise no total, although the win check in
        // Update still waits for them.
        Enemies_Total = GameObject.FindGameObjectsWithTag("Enemy").Length;
        Buttonclick = GetComponent<AudioSource>();
        // Levels start at 1 and the array at 0, so level 3 uses Objective[2]; LevelNumber must be
        // at least 1 and no larger than the array's length.
        ObjectivePOP.sprite = Objective[PlayerPrefs.GetInt("LevelNumber") - 1];
        // Invoke uses scaled time, so the objective dialog stays up longer while the game is
        // frozen; a button can close it sooner through Objective_Function.
        Invoke("Objective_Function", 10f);

        Reset_Value();

        // Levels 1, 14 and 15 begin with the joystick hidden.
        if (PlayerPrefs.GetInt("LevelNumber") == 1 || PlayerPrefs.GetInt("LevelNumber") == 14 || PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            Hide_Control();
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            Enemies_Total = Enemies_Total - 1;
            ObjectiveDilog.SetActive(false);
        }


        AdsManager.instance.HideBanner();


    }

    // Update is called once per frame
    void Update()
    {
        // Level 1 waits for its cutscene; every other level runs from the first frame.
        if (CutScenecomplete || PlayerPrefs.GetInt("LevelNumber") != 1)
        {
            // Seconds are cut to an int with no zero padding, so 2 minutes and 7.8 seconds shows
            // as "2:7".
            Spnd_Time.text = Timer.instance.mints + ":" + (int)Timer.instance.Second;
            Total_Enemy.text = Enemies_Counter.ToString() + "/" + Enemies_Total.ToString();

            // This scans the scene every frame. On levels 3, 4 and 8, Mission_Win keeps returning
            // without finishing until its extra condition holds, so it is called again each frame.
            if (GameObject.FindGameObjectsWithTag("Enemy").Length == 0 && LevelComplete == false)
            {

                Mission_Win();
                // The 50 cash is paid once Mission_Win has finished the level; for levels 3, 4 and 8
                // it leaves LevelComplete false until their extra condition is met.
                if (LevelComplete) PlayerPrefs.SetInt("GameCash", PlayerPrefs.GetInt("GameCash") + 50);
                // Progress moves only on a first clear. For example, with LevelComplete at 4 and
                // level 5 won, it becomes 5 and coins rise by 100; replaying level 3 gives
                // neither. Progress stops at 15.
                if (LevelComplete && PlayerPrefs.GetInt("LevelNumber") > PlayerPrefs.GetInt("LevelComplete")) {
                    if (PlayerPrefs.GetInt("LevelComplete") < 15)
                    {
                        PlayerPrefs.SetInt("LevelComplete", PlayerPrefs.GetInt("LevelComplete") + 1);
                        PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 100);
                    }
                }

            }
            // A loss is read from playercontroller; setting LevelComplete in Mission_Lose keeps
            // this from firing again.
            if (playercontroller.instance.Playerdie == true && LevelComplete == false)
            {
                Mission_Lose();
            }
        }


    }
    /// <summary>
    /// The portrait uses selectedcharacter 1 for male and 2 for female; other values keep the
    /// current sprite. A gun's lock overlay is hidden only when its gunGet key holds the exact
    /// string "true".
    /// </summary>
    public void Reset_Value()
    {
        if (PlayerPrefs.GetInt("selectedcharacter") == 1)
        {
            PlayerImage.sprite = male;
        }
        if (PlayerPrefs.GetInt("selectedcharacter") == 2)
        {
            PlayerImage.sprite = female;
        }
        for (int i = 0; i <= Guns_button.Length; i++)
        {


            if (PlayerPrefs.GetString("gunGet" + i) == "true")
            {
                Gunslock[i].SetActive(false);

            }

            // Level 1 always unlocks gun 6 and makes it interactable, whatever has been bought.
            if (PlayerPrefs.GetInt("LevelNumber") == 1)
            {
                Guns_button[6].interactable = true;
                Gunslock[6].SetActive(false);
            }



        }

    }
    /// <summary>
    /// Switches between two weapon pages. "back" also closes the weapon store and leaves page one
    /// ready for the next opening; unknown names only play the click.
    /// </summary>
    public void Next_Previous(string name)
    {
        Buttonclick.Play();
        if (name == "next")
        {
            weapon_2nd.SetActive(true);
            weapon_1st.SetActive(false);
        }
        if (name == "previous")
        {
            weapon_2nd.SetActive(false);
            weapon_1st.SetActive(true);
        }
        if (name == "back")
        {
            weapon_2nd.SetActive(false);
            weapon_1st.SetActive(true);
            weaponStore.SetActive(false);
        }
    }
    /// <summary>
    /// Opening either shop freezes game time, and "back" closes both and restores normal time.
    /// </summary>
    public void CoinCash_Shop(string name)
    {
        Buttonclick.Play();
        if (name == "back")
        {
            CoinShop.SetActive(false);
            CashShop.SetActive(false);
            Time.timeScale = 1;
        }
        if (name == "coinshop")
        {
            CoinShop.SetActive(true);
            Time.timeScale = 0;

        }
        if (name == "cashshop")
        {
            CashShop.SetActive(true);
            Time.timeScale = 0;

        }

    }
    /// <summary>
    /// Each level from 1 to 15 ends the same way: hide the gameplay and map UI, show the win popup
    /// and set LevelComplete. Levels 3 and 4 also need TaskPrefrm.instance.taskdon, and level 8
    /// needs crate.instance.lock_open. Any other level number never completes.
    /// </summary>
    public void Mission_Win()
    {


        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            GamePlay.SetActive(false);
            GameMap.SetActive(false);
            GameComplete_Function();
            LevelComplete = true;
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            GamePlay.SetActive(false);
            GameMap.SetActive(false);
            GameComplete_Function();
            LevelComplete = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 3 && TaskPrefrm.instance.taskdon == true)
        {
            GamePlay.SetActive(false);
            GameMap.SetActive(false);
            LevelComplete = true;
            GameComplete_Function();
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 4 && TaskPrefrm.instance.taskdon == true)
        {
            GamePlay.SetActive(false);
            GameMap.SetActive(false);
            LevelComplete = true;
            GameComplete_Function();
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            GamePlay.SetActive(false);
            GameMap.SetActive(false);
            GameComplete_Function();
            LevelComplete = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            GamePlay.SetActive(false);
            GameMap.SetActive(false);
            GameComplete_Function();
            LevelComplete = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            GamePlay.SetActive(false);
            GameMap.SetActive(false);
            GameComplete_Function();
            LevelComplete = true;
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 8 && crate.instance.lock_open)
        {
            GamePlay.SetActive(false);
            GameMap.SetActive(false);
            GameComplete_Function();
            LevelComplete = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
            GamePlay.SetActive(false);
            GameMap.SetActive(false);
            GameComplete_Function();
            LevelComplete = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {
            GamePlay.SetActive(false);
            GameMap.SetActive(false);
            GameComplete_Function();
            LevelComplete = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            GamePlay.SetActive(false);
            GameMap.SetActive(false);
            GameComplete_Function();
            LevelComplete = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            GamePlay.SetActive(false);
            GameMap.SetActive(false);
            GameComplete_Function();
            LevelComplete = true;
        }


        if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            GamePlay.SetActive(false);
            GameMap.SetActive(false);
            GameComplete_Function();
            LevelComplete = true;
        }


        if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {
            GamePlay.SetActive(false);
            GameMap.SetActive(false);
            GameComplete_Function();
            LevelComplete = true;
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            GamePlay.SetActive(false);
            GameMap.SetActive(false);
            GameComplete_Function();
            LevelComplete = true;
        }

    }
    /// <summary>
    /// Switches to Cam2 and hides the HUD, then starts the ten-second wait that leads to
    /// GameFail_Function. Time is still running here, so the wait passes normally.
    /// </summary>
    public void Mission_Lose()
    {
        Cam2.SetActive(true);
        GamePlay.SetActive(false);
        GameMap.SetActive(false);
        StartCoroutine(WaitFor_Fail_Animation());
        LevelComplete = true;

        AdsManager.instance.ShowAppLovin();


    }
    /// <summary>
    /// Freezes time and hides the HUD behind the pause panel; Resum_Function undoes each of these.
    /// </summary>
    public void GamePause_Function()
    {
        Buttonclick.Play();
        GamePause.SetActive(true);
        GamePlay.SetActive(false);
        GameMap.SetActive(false);
        Time.timeScale = 0;

        AdsManager.instance.ShowInterstitial();


    }
    /// <summary>
    /// Reward shown is the 100 coins of a first win, granted in Update after this runs, else 0.
    /// </summary>
    public void GameComplete_Function()
    {
        // The popup's first child holds the result image; the win, fail and time-up cases swap
        // only this sprite and the texts.
        GamePOP.transform.GetChild(0).GetComponent<Image>().sprite = GameComplete;

        Defeat_Enemies.text = Enemies_Counter.ToString();

        Reward_Text.text = (PlayerPrefs.GetInt("LevelNumber") > PlayerPrefs.GetInt("LevelComplete") ? 100 : 0).ToString();

        GamePOP.SetActive(true);

        GamePlay.SetActive(false);

        GameMap.SetActive(false);

        // Time stays frozen until Replay, Resume, Main Menu or Next Mission sets it back to 1.
        Time.timeScale = 0;


        AdsManager.instance.ShowAppLovin();

    }

    /// <summary>
    /// Reached through WaitFor_Fail_Animation; it shows a reward of 0 and switches the mission
    /// button to the mission sprite.
    /// </summary>
    public void GameFail_Function()
    {
        GamePOP.transform.GetChild(0).GetComponent<Image>().sprite = GameFail;
        MissionButton.GetComponent<Image>().sprite = mission;
        Defeat_Enemies.text = Enemies_Counter.ToString();
        Reward_Text.text = "0";

        GamePOP.SetActive(true);

        GamePlay.SetActive(false);

        GameMap.SetActive(false);

        Time.timeScale = 0;
    }
    /// <summary>
    /// Same popup with the time-up image; nothing in this class calls it.
    /// </summary>
    public void TimeOut_Function()
    {
        GamePOP.transform.GetChild(0).GetComponent<Image>().sprite = GameTimeUp;
        MissionButton.GetComponent<Image>().sprite = mission;
        Defeat_Enemies.text = Enemies_Counter.ToString();
        Reward_Text.text = "0";

        GamePOP.SetActive(true);

        GamePlay.SetActive(false);

        GameMap.SetActive(false);

        Time.timeScale = 0;


        AdsManager.instance.ShowAppLovin();

    }
    public void Replay_Function()
    {
        Buttonclick.Play();
        // Time.timeScale is a global setting that loading a scene does not reset, so without this
        // line the reloaded level would start frozen.
        Time.timeScale = 1;

        GamePOP.SetActive(false);

        Application.LoadLevel("GamePlay");
    }
    public void Resum_Function()
    {
        Buttonclick.Play();
        Time.timeScale = 1;

        GamePOP.SetActive(false);

        GamePause.SetActive(false);

        GamePlay.SetActive(true);

        GameMap.SetActive(true);

    }
    public void MainMenu_Function()
    {
        Buttonclick.Play();
        Time.timeScale = 1;

        Application.LoadLevel("MainMenu");
        AdsManager.instance.ShowInterstitial();

    }
    public void Next_Mission_Function()
    {
        Buttonclick.Play();
        Time.timeScale = 1;
        // Stores a nextlevel flag with the string "true" before loading MainMenu; this class never
        // reads or clears it.
        PlayerPrefs.SetString("nextlevel", "true");
        Application.LoadLevel("MainMenu");
    }
    /// <summary>
    /// Level 5 also hides the gun-change and sit/stand buttons. Start calls this, and so does
    /// JeepAI when the player boards.
    /// </summary>
    public void Hide_Control()
    {
        Show_Joystick = false;
        Player_JoyStick.SetActive(false);
        if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            GunChangeButton.SetActive(false);
            PlayerSit.SetActive(false);
            PlayerStand.SetActive(false);
        }
    }
    public void Show_Control()
    {
        Show_Joystick = true;
        Player_JoyStick.SetActive(true);
        if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            GunChangeButton.SetActive(true);
            PlayerSit.SetActive(true);
            PlayerStand.SetActive(true);
        }
    }
    /// <summary>
    /// Gun selection freezes the game until Gun_ChangeOFF sets time back to 1.
    /// </summary>
    public void Gun_ChangeON()
    {
        Buttonclick.Play();
        GunChanger.SetActive(true);
        Time.timeScale = 0;

    }
    public void Gun_ChangeOFF()
    {

        GunChanger.SetActive(false);
        Time.timeScale = 1;
    }
    public void Objective_Function()
    {
        ObjectiveDilog.SetActive(false);
        // Cancels the pending timed call, so the dialog is not hidden a second time when this runs
        // early from a button.
        CancelInvoke("Objective_Function");
    }

    IEnumerator WaitFor_Fail_Animation()
    {
        yield return new WaitForSeconds(10);
        GameFail_Function();
    }

    public void WatchVideo()
    {
		
        Buttonclick.Play();
        
        AdsManager.instance.ShowRewardedVideoForHealth();

    }

}
