/*
 * Runs the main menu by switching which panel GameObjects are active, in response to button
 * handlers that each take a string key. Gun ownership, currency and the chosen level and character
 * are kept in PlayerPrefs. Start resets the level and character choice, marks gun 0 as owned, then
 * opens either level selection or the splash. Next_Function and Previous_Function move GunNumber,
 * and SetPrice_unlockGuns redraws the current gun's price, lock state and thumbnail strip from
 * GunNumber and PlayerPrefs. The LevelNumber and selectedcharacter values written here are read
 * during play by Timer, TaskPrefrm and TrainSpeed.
 */
using UnityEngine;
using System.Text;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {


	public GameObject Main_Menu;
	public GameObject Guns_Selection;
	public GameObject Level_Selection;
	public GameObject Guns_Store;
	public GameObject Exit_game;
	public GameObject characterPop;
	public GameObject GunLock;
	public GameObject priceGun;
	public GameObject PlayButton;
	public GameObject Loading;
	public GameObject Splsh;
	public Image gun_image,gun_info;
	/// <summary>
	/// The three thumbnail images show three consecutive guns starting near the current one;
	/// SetPrice_unlockGuns picks which.
	/// </summary>
	public Image gun_1child;
	public Image gun_2child;
	public Image gun_3child;
	public Image Level_info;
	public Image player,playerDetail;
	public Text Gun_name;
	public Text Gun_coins;
	public Text Gun_Cash;
	public Text Game_Coins;
	public Text Game_cash;
	public Sprite BoySprite;
	public Sprite GirlSprite;
	public Sprite BoyDetailSprite;
	public Sprite GirlDetailSprite;
	/// <summary>
	/// Child_Lock and Equiped are per thumbnail slot, so each needs at least three entries; slot k
	/// shows the lock or equipped state of the gun drawn in the matching gun child image.
	/// </summary>
	public GameObject[] Child_Lock;
	public GameObject[] Equiped;
	/// <summary>
	/// Guns_names, Price, Cash, guns_Sprite and gunInfo_Sprite are parallel arrays indexed by
	/// GunNumber, so each needs an entry for every index GunNumber can reach.
	/// </summary>
	public string[] Guns_names;
	public int[] Price;
	public int[] Cash;
	/// <summary>
	/// Played at the start of every button handler; it is fetched from this GameObject in Start, so
	/// handlers must not run before Start.
	/// </summary>
	AudioSource Buttonclick;
	public Sprite[] guns_Sprite;
	public Sprite[] gunInfo_Sprite;
	/// <summary>
	/// SetPrice_unlockGuns reads indices up to 11 here, so at least twelve thumbnail sprites are
	/// needed.
	/// </summary>
	public Sprite[] gunchild_Sprite;
	public Sprite[] LevelSelection_Sprite;
	/// <summary>
	/// Level buttons; SetPrice_unlockGuns enables indices 0 through the stored LevelComplete value
	/// inclusive, so the array must be longer than that value.
	/// </summary>
	public Button[] LevelSelection_Button;
	/// <summary>
	/// Index of the gun shown in the browser; it restarts at 0 on each Start, while the last owned
	/// gun viewed is saved as Weaponselect.
	/// </summary>
	int GunNumber;
	public static MainMenu instance;



	// Use this for initialization
	void Start () {

		instance = this;

		GunNumber=0;
		// These defaults are written on every menu load, so level 1 and character 1 stay selected
		// unless the player picks again.
		PlayerPrefs.SetInt ("LevelNumber",1);
		PlayerPrefs.SetInt ("selectedcharacter",1);

		// With GunNumber 0 this writes the key gunGet0, the same key format BuyGuns_Function
		// writes, so the first gun is always owned.
		PlayerPrefs.SetString ("gunGet" + GunNumber, "true");

		Buttonclick = gameObject.GetComponent<AudioSource> ();

		// When the stored nextlevel flag is "true", the menu opens on level selection and clears
		// the flag, so the following load starts at the splash again.
		if (PlayerPrefs.GetString ("nextlevel") == "true") {
			PlayerPrefs.SetString ("nextlevel","false");
			Main_Menu.SetActive (false);
			Level_Selection.SetActive(true);
			Splsh.SetActive (false);

		} else {
			Splsh.SetActive (true);
			// ShowSplsh hides the splash after two seconds.
			Invoke ("ShowSplsh",2f);
		}



		// Runs after the panel choice, so coins, gun details and unlocked level buttons are filled
		// in on either path.
		SetPrice_unlockGuns ();
		AdsManager.instance.HideBanner ();

	}

	void Update () {

	}

	/// <summary>
	/// Each key is checked by its own if; a key that matches none of them only plays the click
	/// sound.
	/// </summary>
	public void MainMenu_Function (string button){

		Buttonclick.Play ();

		if (button == "play") {

			Main_Menu.SetActive (false);
			characterPop.SetActive(true);
			AdsManager.instance.ShowAppLovin ();

		}
		if(button == "more"){

			AdsManager.instance.MoreApps ();

		}

		if(button == "rateus"){
			
			AdsManager.instance.RateUs ();

		}
		if (button == "store") {

			Main_Menu.SetActive(false);
			Guns_Store.SetActive(true);

		}
		// Shows the confirmation panel; Exit_Function handles the answer.
		if (button == "exit") {
			AdsManager.instance.ShowChartBoost ();
			Exit_game.SetActive (true);
		}



	}

	/// <summary>
	/// boy stores selectedcharacter 1 and girl stores 2; TaskPrefrm subtracts one to index
	/// DumyPlayer, so boy spawns DumyPlayer[0].
	/// </summary>
	public void character_selection(string button ){

		Buttonclick.Play ();

		if (button == "boy") {

			player.sprite = BoySprite;
			playerDetail.sprite = BoyDetailSprite;
			PlayerPrefs.SetInt ("selectedcharacter",1);
		}
		if (button == "girl") {

			player.sprite = GirlSprite;
			playerDetail.sprite = GirlDetailSprite;
			PlayerPrefs.SetInt ("selectedcharacter",2);
		}
		if(button == "select" ){

			characterPop.SetActive (false);
			Guns_Selection.SetActive (true);
		}
		
		if(button == "store" ){
			
			Guns_Store.SetActive (true);
			characterPop.SetActive (false);
		}
		// home and back do the same thing: close the popup and return to the main menu.
		if(button == "home" ){
			
			characterPop.SetActive (false);
			Main_Menu.SetActive (true);
		}

		if(button == "back" ){
			
			characterPop.SetActive (false);
			Main_Menu.SetActive (true);
		}



	}





	public void Weaponselection_function( string name){
		
		Buttonclick.Play ();

		// play here opens level selection; the level itself is started by Mission_function.
		if (name == "play") {

			Level_Selection.SetActive (true);
			Guns_Selection.SetActive (false);
			AdsManager.instance.ShowChartBoost ();
		}

		if (name == "store") {

			Guns_Store.SetActive(true);
			Guns_Selection.SetActive(false);
		}

		if(name == "back"){

			characterPop.SetActive (true);
			Guns_Selection.SetActive (false);
		}
	}





	/// <summary>
	/// Takes a 1-based level number: pressing level 3 shows LevelSelection_Sprite[2] and stores
	/// LevelNumber 3, which Timer later reads as LevelTime[2].
	/// </summary>
	public void LeveSelection_Function(int number ){

		Buttonclick.Play ();

		Level_info.sprite = LevelSelection_Sprite [number - 1];
		PlayerPrefs.SetInt ("LevelNumber",number);


	}		
	public void Mission_function( string name){
		
		Buttonclick.Play ();

		// Loads the GamePlay scene with whatever LevelNumber, selectedcharacter and Weaponselect
		// are stored at this moment.
		if (name == "mission") {
			Loading.SetActive(true);
			AdsManager.instance.ShowUnityAd();
			Application.LoadLevel ("GamePlay");

		}
		if(name == "back" ){
			Level_Selection.SetActive (false);
			Guns_Selection.SetActive (true);
			

		}

		if (name == "store") {
			Level_Selection.SetActive (false);
			Guns_Store.SetActive(true);
		}
	}




	public void Next_Function(){
		
		Buttonclick.Play ();

		// Steps forward and stops at the end: with twelve gun sprites, Next on gun 11 gives 12,
		// which is reset to 11.
		GunNumber++;


		if (GunNumber>=guns_Sprite.Length) {
			GunNumber = 11;
		}

		// SetPrice_unlockGuns repeats these assignments and also redraws the lock state and
		// thumbnails.
		Gun_coins.text = Price [GunNumber].ToString ();
		Gun_Cash.text = Cash [GunNumber].ToString ();
		Gun_name.text = Guns_names [GunNumber];
		gun_image.sprite = guns_Sprite [GunNumber];
		gun_info.sprite = gunInfo_Sprite [GunNumber];

		SetPrice_unlockGuns ();

	}
	public void Previous_Function(){
		
		Buttonclick.Play ();

		// Stops at the first gun: from 0 the index becomes -1 and is reset to 0.
		GunNumber--;


		if (GunNumber <= 0) {
			GunNumber = 0;
		}

		Gun_coins.text = Price [GunNumber].ToString ();
		Gun_Cash.text = Cash [GunNumber].ToString ();
		Gun_name.text = Guns_names [GunNumber];
		gun_image.sprite = guns_Sprite [GunNumber];
		gun_info.sprite = gunInfo_Sprite [GunNumber];

		SetPrice_unlockGuns ();
	}

	public void BuyGuns_Function(){
		
		Buttonclick.Play ();

		// Both balances must cover the gun: with 500 GameCoins and 0 GameCash, a gun priced 400
		// coins and 0 cash is bought and leaves 100 coins, while a 600 coin gun is refused.
		if ( (PlayerPrefs.GetInt ("GameCoins") >= Price [GunNumber] && PlayerPrefs.GetInt ("GameCash") >= Cash [GunNumber] )) {

			
			PlayerPrefs.SetInt ("GameCoins", PlayerPrefs.GetInt ("GameCoins") - Price [GunNumber]);
			PlayerPrefs.SetInt ("GameCash", PlayerPrefs.GetInt ("GameCash") - Cash [GunNumber]);
			// Marking the gun owned before the refresh makes SetPrice_unlockGuns hide the lock and
			// price, show the play button and save the gun as Weaponselect.
			PlayerPrefs.SetString ("gunGet" + GunNumber, "true");

			SetPrice_unlockGuns ();
	
	
		} else {

			// When funds fall short, the player is sent to the store panel instead.
			Guns_Store.SetActive (true);
			Guns_Selection.SetActive (false);
		}

	

	}

	/// <summary>
	/// Rebuilds the visible menu state from PlayerPrefs and GunNumber; it is called from Start,
	/// after each browse step and after a purchase.
	/// </summary>
	public void SetPrice_unlockGuns(){

		// A missing LevelComplete reads as 0, which still unlocks button 0; a stored 4 unlocks
		// buttons 0 to 4. This loop only ever enables buttons.
		for(int lock_btn = 0; lock_btn <= PlayerPrefs.GetInt ("LevelComplete"); lock_btn++){
			LevelSelection_Button [lock_btn].interactable = true;
		}


		Game_Coins.text = PlayerPrefs.GetInt ("GameCoins").ToString();
		Game_cash.text = PlayerPrefs.GetInt ("GameCash").ToString();
		Gun_coins.text = Price [GunNumber].ToString ();
		Gun_Cash.text = Cash [GunNumber].ToString ();
		Gun_name.text = Guns_names [GunNumber];
		gun_image.sprite = guns_Sprite [GunNumber];
		gun_info.sprite = gunInfo_Sprite [GunNumber];



		// An unset gunGet key reads as an empty string, so only guns stored as "true" count as
		// owned.
		if (PlayerPrefs.GetString ("gunGet" + GunNumber) == "true") {

			GunLock.SetActive (false);
			priceGun.SetActive (false);
			PlayButton.SetActive (true);
			// Simply viewing an owned gun selects it: the last owned gun browsed becomes
			// Weaponselect.
			PlayerPrefs.SetInt ("Weaponselect", GunNumber);
		} else {
			GunLock.SetActive (true);
			priceGun.SetActive (true);
			PlayButton.SetActive (false);
		}

		// For guns 0 to 9 the strip shows guns GunNumber, GunNumber+1 and GunNumber+2, and each
		// slot's lock follows that gun's key; gun 4, for example, shows sprites 4, 5 and 6 with
		// keys gunGet4 to gunGet6.
		if(GunNumber == 0){

			gun_1child.sprite = gunchild_Sprite [0];
			gun_2child.sprite = gunchild_Sprite [1];
			gun_3child.sprite = gunchild_Sprite [2];

			if (PlayerPrefs.GetString ("gunGet"+0 ) == "true") {

				Child_Lock [0].SetActive (false);
				Equiped [0].SetActive (true);
		
			} else {

				Child_Lock [0].SetActive (true);
				Equiped [0].SetActive (false);
		
			}
			if (PlayerPrefs.GetString ("gunGet"+1 ) == "true") {

				Child_Lock [1].SetActive (false);
				Equiped [1].SetActive (true);

			} else {

				Child_Lock [1].SetActive (true);
				Equiped [1].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+2 ) == "true") {

				Child_Lock [2].SetActive (false);
				Equiped [2].SetActive (true);

			} else {

				Child_Lock [2].SetActive (true);
				Equiped [2].SetActive (false);

			}



		}

		if(GunNumber == 1){

			gun_1child.sprite = gunchild_Sprite [1];
			gun_2child.sprite = gunchild_Sprite [2];
			gun_3child.sprite = gunchild_Sprite [3];

			if (PlayerPrefs.GetString ("gunGet"+1 ) == "true") {

				Child_Lock [0].SetActive (false);
				Equiped [0].SetActive (true);

			} else {

				Child_Lock [0].SetActive (true);
				Equiped [0].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+2 ) == "true") {

				Child_Lock [1].SetActive (false);
				Equiped [1].SetActive (true);

			} else {

				Child_Lock [1].SetActive (true);
				Equiped [1].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+3 ) == "true") {

				Child_Lock [2].SetActive (false);
				Equiped [2].SetActive (true);

			} else {

				Child_Lock [2].SetActive (true);
				Equiped [2].SetActive (false);

			}



		}
		if(GunNumber == 2){

			gun_1child.sprite = gunchild_Sprite [2];
			gun_2child.sprite = gunchild_Sprite [3];
			gun_3child.sprite = gunchild_Sprite [4];

			if (PlayerPrefs.GetString ("gunGet"+2 ) == "true") {

				Child_Lock [0].SetActive (false);
				Equiped [0].SetActive (true);

			} else {

				Child_Lock [0].SetActive (true);
				Equiped [0].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+3 ) == "true") {

				Child_Lock [1].SetActive (false);
				Equiped [1].SetActive (true);

			} else {

				Child_Lock [1].SetActive (true);
				Equiped [1].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+4 ) == "true") {

				Child_Lock [2].SetActive (false);
				Equiped [2].SetActive (true);

			} else {

				Child_Lock [2].SetActive (true);
				Equiped [2].SetActive (false);

			}



		}
		if(GunNumber == 3){
			
			gun_1child.sprite = gunchild_Sprite [3];
			gun_2child.sprite = gunchild_Sprite [4];
			gun_3child.sprite = gunchild_Sprite [5];

			if (PlayerPrefs.GetString ("gunGet"+3 ) == "true") {

				Child_Lock [0].SetActive (false);
				Equiped [0].SetActive (true);

			} else {

				Child_Lock [0].SetActive (true);
				Equiped [0].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+4 ) == "true") {

				Child_Lock [1].SetActive (false);
				Equiped [1].SetActive (true);

			} else {

				Child_Lock [1].SetActive (true);
				Equiped [1].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+5 ) == "true") {

				Child_Lock [2].SetActive (false);
				Equiped [2].SetActive (true);

			} else {

				Child_Lock [2].SetActive (true);
				Equiped [2].SetActive (false);

			}
		}
		if(GunNumber == 4){

			gun_1child.sprite = gunchild_Sprite [4];
			gun_2child.sprite = gunchild_Sprite [5];
			gun_3child.sprite = gunchild_Sprite [6];

			if (PlayerPrefs.GetString ("gunGet"+4 ) == "true") {

				Child_Lock [0].SetActive (false);
				Equiped [0].SetActive (true);

			} else {

				Child_Lock [0].SetActive (true);
				Equiped [0].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+5 ) == "true") {

				Child_Lock [1].SetActive (false);
				Equiped [1].SetActive (true);

			} else {

				Child_Lock [1].SetActive (true);
				Equiped [1].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+6 ) == "true") {

				Child_Lock [2].SetActive (false);
				Equiped [2].SetActive (true);

			} else {

				Child_Lock [2].SetActive (true);
				Equiped [2].SetActive (false);

			}
		}
		if(GunNumber == 5){

			gun_1child.sprite = gunchild_Sprite [5];
			gun_2child.sprite = gunchild_Sprite [6];
			gun_3child.sprite = gunchild_Sprite [7];

			if (PlayerPrefs.GetString ("gunGet"+5 ) == "true") {

				Child_Lock [0].SetActive (false);
				Equiped [0].SetActive (true);

			} else {

				Child_Lock [0].SetActive (true);
				Equiped [0].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+6 ) == "true") {

				Child_Lock [1].SetActive (false);
				Equiped [1].SetActive (true);

			} else {

				Child_Lock [1].SetActive (true);
				Equiped [1].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+7 ) == "true") {

				Child_Lock [2].SetActive (false);
				Equiped [2].SetActive (true);

			} else {

				Child_Lock [2].SetActive (true);
				Equiped [2].SetActive (false);

			}
		}
		if(GunNumber == 6){

			gun_1child.sprite = gunchild_Sprite [6];
			gun_2child.sprite = gunchild_Sprite [7];
			gun_3child.sprite = gunchild_Sprite [8];

			if (PlayerPrefs.GetString ("gunGet"+6 ) == "true") {

				Child_Lock [0].SetActive (false);
				Equiped [0].SetActive (true);

			} else {

				Child_Lock [0].SetActive (true);
				Equiped [0].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+7 ) == "true") {

				Child_Lock [1].SetActive (false);
				Equiped [1].SetActive (true);

			} else {

				Child_Lock [1].SetActive (true);
				Equiped [1].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+8 ) == "true") {

				Child_Lock [2].SetActive (false);
				Equiped [2].SetActive (true);

			} else {

				Child_Lock [2].SetActive (true);
				Equiped [2].SetActive (false);

			}
		}
		if(GunNumber == 7){

			gun_1child.sprite = gunchild_Sprite [7];
			gun_2child.sprite = gunchild_Sprite [8];
			gun_3child.sprite = gunchild_Sprite [9];

			if (PlayerPrefs.GetString ("gunGet"+7 ) == "true") {

				Child_Lock [0].SetActive (false);
				Equiped [0].SetActive (true);

			} else {

				Child_Lock [0].SetActive (true);
				Equiped [0].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+8 ) == "true") {

				Child_Lock [1].SetActive (false);
				Equiped [1].SetActive (true);

			} else {

				Child_Lock [1].SetActive (true);
				Equiped [1].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+9 ) == "true") {

				Child_Lock [2].SetActive (false);
				Equiped [2].SetActive (true);

			} else {

				Child_Lock [2].SetActive (true);
				Equiped [2].SetActive (false);

			}
		}
		if(GunNumber == 8){

			gun_1child.sprite = gunchild_Sprite [8];
			gun_2child.sprite = gunchild_Sprite [9];
			gun_3child.sprite = gunchild_Sprite [10];

			if (PlayerPrefs.GetString ("gunGet"+8 ) == "true") {

				Child_Lock [0].SetActive (false);
				Equiped [0].SetActive (true);

			} else {

				Child_Lock [0].SetActive (true);
				Equiped [0].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+9 ) == "true") {

				Child_Lock [1].SetActive (false);
				Equiped [1].SetActive (true);

			} else {

				Child_Lock [1].SetActive (true);
				Equiped [1].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+10 ) == "true") {

				Child_Lock [2].SetActive (false);
				Equiped [2].SetActive (true);

			} else {

				Child_Lock [2].SetActive (true);
				Equiped [2].SetActive (false);

			}
		}
		if(GunNumber == 9){

			gun_1child.sprite = gunchild_Sprite [9];
			gun_2child.sprite = gunchild_Sprite [10];
			gun_3child.sprite = gunchild_Sprite [11];

			if (PlayerPrefs.GetString ("gunGet"+9 ) == "true") {

				Child_Lock [0].SetActive (false);
				Equiped [0].SetActive (true);

			} else {

				Child_Lock [0].SetActive (true);
				Equiped [0].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+10 ) == "true") {

				Child_Lock [1].SetActive (false);
				Equiped [1].SetActive (true);

			} else {

				Child_Lock [1].SetActive (true);
				Equiped [1].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+11 ) == "true") {

				Child_Lock [2].SetActive (false);
				Equiped [2].SetActive (true);

			} else {

				Child_Lock [2].SetActive (true);
				Equiped [2].SetActive (false);

			}
		}
		// Guns 10 and 11 keep the strip on the last three guns, 9, 10 and 11, so no index passes
		// 11.
		if(GunNumber == 10){

			gun_1child.sprite = gunchild_Sprite [9];
			gun_2child.sprite = gunchild_Sprite [10];
			gun_3child.sprite = gunchild_Sprite [11];

			if (PlayerPrefs.GetString ("gunGet"+9 ) == "true") {

				Child_Lock [0].SetActive (false);
				Equiped [0].SetActive (true);

			} else {

				Child_Lock [0].SetActive (true);
				Equiped [0].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+10 ) == "true") {

				Child_Lock [1].SetActive (false);
				Equiped [1].SetActive (true);

			} else {

				Child_Lock [1].SetActive (true);
				Equiped [1].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+11 ) == "true") {

				Child_Lock [2].SetActive (false);
				Equiped [2].SetActive (true);

			} else {

				Child_Lock [2].SetActive (true);
				Equiped [2].SetActive (false);

			}



		}
		if(GunNumber == 11){

			gun_1child.sprite = gunchild_Sprite [9];
			gun_2child.sprite = gunchild_Sprite [10];
			gun_3child.sprite = gunchild_Sprite [11];

			if (PlayerPrefs.GetString ("gunGet"+9 ) == "true") {

				Child_Lock [0].SetActive (false);
				Equiped [0].SetActive (true);

			} else {

				Child_Lock [0].SetActive (true);
				Equiped [0].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+10 ) == "true") {

				Child_Lock [1].SetActive (false);
				Equiped [1].SetActive (true);

			} else {

				Child_Lock [1].SetActive (true);
				Equiped [1].SetActive (false);

			}
			if (PlayerPrefs.GetString ("gunGet"+11 ) == "true") {

				Child_Lock [2].SetActive (false);
				Equiped [2].SetActive (true);

			} else {

				Child_Lock [2].SetActive (true);
				Equiped [2].SetActive (false);

			}
		}

	}



	/// <summary>
	/// no closes the exit dialog; yes quits the application.
	/// </summary>
	public void Exit_Function(string value){
		
		Buttonclick.Play ();

		if (value == "no") {

			Exit_game.SetActive (false);

		}
		if (value == "yes") {

			Application.Quit ();
		}
	}

	/// <summary>
	/// Invoked once from Start to hide the splash; CancelInvoke drops any call of it that is still
	/// pending.
	/// </summary>
	void ShowSplsh(){
		
		Splsh.SetActive (false);
		CancelInvoke("ShowSplsh");

	}

}
