/*
 * Lets the player page through characters, showing one at a time, and buy or pick the one shown. A
 * character counts as owned when PlayerPrefs holds 3 under "Char" plus its index, which is the
 * value BuyMask writes. "CharID" holds the chosen index. Start, Next and Prev each set ID, then
 * update the lock, buy button, price text and visible character the same way.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharachterSelection : MonoBehaviour {

	public GameObject[] characters;

	public GameObject charLock;
	public GameObject buy;
	public GameObject target1;
	public GameObject target2;
	GameObject shop;
	public MainUtility mu;
	public int[] charPrice; // member of array represents cost of character
	public Text charPriceTxt;

	int ID; // current character reference
	T_Money tMoney;
	// Use this for initialization
	void Start () {
		tMoney = this.GetComponent<T_Money>();
		shop = this.GetComponent<MaskSelection> ().shop;

		// ID is still 0 here, so the saved index is read only when characters has at least one
		// entry. A missing key reads as 0.
		if (characters.Length > ID)
			ID = PlayerPrefs.GetInt ("CharID");

		if (PlayerPrefs.GetInt ("Char" + ID.ToString()) == 3) {
			charLock.SetActive(false);
			buy.SetActive (false);
		} else {
			charLock.SetActive(true);
			buy.SetActive (true);
		}
		charPriceTxt.text = charPrice [ID].ToString ();
		CharacterChoose ();
		
	}
	public void SelectMask(){
		if (PlayerPrefs.GetInt ("Char" + ID.ToString()) == 3) 
			PlayerPrefs.SetInt ("CharID", ID);
		else 
			print("Open Shop");
	}

	public void Next(){
		// Wraps around: with 3 characters, ID 2 becomes 0.
		if (characters.Length - 1 > ID)
			ID++;
		else
			ID = 0;

		if (PlayerPrefs.GetInt ("Char" + ID.ToString()) == 3) {
			charLock.SetActive(false);
			buy.SetActive (false);
		} else {
			charLock.SetActive(true);
			buy.SetActive (true);
		}
		charPriceTxt.text = charPrice [ID].ToString ();
		CharacterChoose ();
	}
	public void Prev(){
		
		if (ID > 0)
			ID--;
		else
			ID = characters.Length - 1;

		if (PlayerPrefs.GetInt ("Char" + ID.ToString()) == 3) {
			charLock.SetActive(false);
			buy.SetActive (false);
		} else {
			charLock.SetActive(true);
			buy.SetActive (true);
		}
		charPriceTxt.text = charPrice [ID].ToString ();
		CharacterChoose ();
	}

	public void BuyMask(){
		if (PlayerPrefs.GetInt ("Char" + ID.ToString()) != 3) {
			// Money must be strictly greater than the price. With 100 money and a price of 100,
			// the shop opens instead.
			if (tMoney.GetMoney() > charPrice [ID]) {
				PlayerPrefs.SetInt ("Char" + ID.ToString(), 3);
				tMoney.SetMoney (-charPrice [ID]);
				buy.gameObject.SetActive (false);
				charLock.SetActive (false);
				// Saves the newly owned character as the chosen one.
				SelectMask ();
			} else {
				shop.SetActive (true);
				this.GetComponent<MaskSelection> ().MakeShopFalse ();
			}
		}
	}

	public void Selected(){
		mu.SetFalse (target1);
		mu.SetTrue (target2);
	}
	/// <summary>
	/// Hides every character, then shows the one at ID. charPrice is indexed by the same ID, so
	/// both arrays need matching lengths.
	/// </summary>
	public void CharacterChoose(){
		for (int i = 0; i < characters.Length; i++) {
			characters [i].SetActive (false);
		}
		characters [ID].SetActive (true);
	}
}
