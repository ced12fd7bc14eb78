/*
 * Restores the saved character and mask choice by reading both indices from PlayerPrefs into
 * StaticVariables, hiding every entry in both arrays, then showing only the saved one of each.
 */
using UnityEngine;

public class CharacterSelection : MonoBehaviour {

    public GameObject[] characters, characterMasks;

    public void Start()
    {
        StaticVariables.characterMask = PlayerPrefs.GetInt("MaskID");
        StaticVariables.character = PlayerPrefs.GetInt("CharID");
        for (int i = 0; i < characters.Length; i++)
            characters[i].SetActive(false);
        for (int i = 0; i < characterMasks.Length; i++)
            characterMasks[i].SetActive(false);

        characters[StaticVariables.character].SetActive(true);
        characterMasks[StaticVariables.characterMask].SetActive(true);
    }
}
