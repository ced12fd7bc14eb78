/*
 * Stores the chosen mask id under "MaskID" in PlayerPrefs and, through a coroutine started by
 * name, hides the shop panel five seconds after MakeShopFalse is called.
 */
using UnityEngine;
using System.Collections;

public class MaskSelection : MonoBehaviour {

    public GameObject shop;

    public void SelectMask(int id)
    {
        // Read back by CharacterSelection in the mission.
        PlayerPrefs.SetInt("MaskID", id);
    }

    public void MakeShopFalse()
    {
        StartCoroutine("HideShop");
    }

    IEnumerator HideShop()
    {
        yield return new WaitForSeconds(5);
        shop.SetActive(false);
    }
}
