/*
 * Handles menu store navigation driven by button strings. "cash", "coins" and "weapon" open one
 * sub-shop and hide the store list, and "back" returns to the list. "home" closes the whole store,
 * shows Home and resets to the list so the store reopens there. "next" and "previous" flip between
 * two weapon pages. Every call plays the click, and unknown names change nothing else.
 */
using UnityEngine;

public class InAppStore : MonoBehaviour {
    public GameObject MainStore;
    public GameObject Store;
    public GameObject CashShop;
    public GameObject CoinShop;
    public GameObject WeaponShop;
    public GameObject weapon_1st;
    public GameObject weapon_2nd;
    public GameObject Home;

    AudioSource Buttonclick;
	// Use this for initialization
	void Start ()
    {
        Buttonclick = GetComponent<AudioSource>();
	}
	

    public void Get_MainStore(string name)
    {
        Buttonclick.Play();
        if(name == "cash")
        {
            CashShop.SetActive(true);
            Store.SetActive(false);
        }
        if (name == "coins")
        {
            CoinShop.SetActive(true);
            Store.SetActive(false);
        }
        if (name == "weapon")
        {
            WeaponShop.SetActive(true);
            Store.SetActive(false);
        }
        if (name == "back")
        {
            Store.SetActive(true);
            WeaponShop.SetActive(false);
            CoinShop.SetActive(false);
            CashShop.SetActive(false);
        }
        if (name == "home")
        {
            MainStore.SetActive(false);
               Home.SetActive(true);
            Store.SetActive(true);
            WeaponShop.SetActive(false);
            CoinShop.SetActive(false);
            CashShop.SetActive(false);
        }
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
    }
}
