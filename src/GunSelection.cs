/*
 * Keeps one gun from a fixed list visible and highlighted, and lets the player buy guns or pick an
 * owned one. Ownership is stored in PlayerPrefs as "Gun" plus the index, set to 3, and "GunID"
 * holds the pick. Money comes from T_Money, the utility from CharachterSelection and the shop from
 * MaskSelection, all on the same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class GunSelection : MonoBehaviour {

	public GameObject[] guns;
	public GameObject[] gunLock;
	public GameObject[] hover;
	public GameObject[] buy;
	public GameObject target1;
	public GameObject target2;
	GameObject shop;
	MainUtility mu;
	public int[] gunPrice;
	public Text[] gunPriceTxt;
	T_Money tMoney;
	int ID;

	// Use this for initialization
	void Start () {
		tMoney = this.GetComponent<T_Money>();
		mu = this.GetComponent<CharachterSelection> ().mu;
		shop = this.GetComponent<MaskSelection> ().shop;

		// gunLock's length drives the loop, so guns, hover, buy, gunPrice and gunPriceTxt must be
		// at least as long.
		for (int i = 0; i < gunLock.Length; i++) {
			if (PlayerPrefs.GetInt ("Gun" + i.ToString()) == 3) {
				gunLock[i].SetActive(false);
				buy [i].gameObject.SetActive (false);
			}
			hover [i].SetActive (false);
			guns [i].SetActive (false);
			gunPriceTxt [i].text = gunPrice [i].ToString ();
		}

		ID = PlayerPrefs.GetInt ("GunID");
		guns [ID].SetActive (true);
		hover [ID].SetActive (true);
	}

	public void SelectGun(int id){
		// ID changes even for an unowned gun, but the pick is saved and shown only when owned.
		ID = id;
		if (PlayerPrefs.GetInt ("Gun" + id.ToString()) == 3) {
			PlayerPrefs.SetInt ("GunID", id);
			for (int i = 0; i < gunLock.Length; i++) {
				guns [i].SetActive (false);
				hover[i].SetActive(false);
			}
			hover[ID].SetActive(true);
			guns [ID].SetActive (true);
		}
	}
	public void BuyGun(int id){
		ID = id;
		if (PlayerPrefs.GetInt ("Gun" + id.ToString ()) != 3) {
			// Buying needs more money than the price. A purchase unlocks the gun but does not
			// select it.
			if (tMoney.GetMoney () > gunPrice [id]) {
				PlayerPrefs.SetInt ("Gun" + id.ToString (), 3);
				tMoney.SetMoney (-gunPrice [id]);
				buy [id].gameObject.SetActive (false);
				gunLock [id].SetActive (false);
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
}
