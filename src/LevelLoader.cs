/*
 * Keeps one level object active, chosen by the saved LevelID, and ticks off earlier tasks. Awake
 * resets LevelID to 0, so each scene load starts at the first level.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelLoader : MonoBehaviour {

    public GameObject[] levels;
    public GameObject[] ticks;
    public Text[] levelMessageTxt;
    public string[] levelMessage;

    void Awake()
    {
        PlayerPrefs.SetInt("LevelID",0);

        for (int i = 0; i < levels.Length; i++)
            levels[i].SetActive(false);

        // IDs at or past the last index are clamped to it; with 4 levels, IDs 3 and 9 both show
        // levels[3] and save 3.
        if (levels.Length - 1 > PlayerPrefs.GetInt("LevelID"))
            levels[PlayerPrefs.GetInt("LevelID")].SetActive(true);
        else
        {
            PlayerPrefs.SetInt("LevelID", levels.Length - 1);
            levels[levels.Length - 1].SetActive(true);
        }

        for (int i = 0; i < ticks.Length; i++)
        {
            ticks[i].SetActive(false);
            levelMessageTxt[i].text = levelMessage[i];
        }
    }

    public void LevelToLoad()
    {
        for (int i = 0; i < levels.Length; i++)
            levels[i].SetActive(false);

        if (levels.Length - 1 > PlayerPrefs.GetInt("LevelID"))
            levels[PlayerPrefs.GetInt("LevelID")].SetActive(true);
        else
        {
            PlayerPrefs.SetInt("LevelID", levels.Length - 1);
            levels[levels.Length - 1].SetActive(true);
        }

        MissionTasks();
    }

    void MissionTasks()
    {
        // LevelID 2 ticks ticks[0] and ticks[1], one tick for each finished level.
        for(int i=0;i<PlayerPrefs.GetInt("LevelID");i++)
            ticks[i].SetActive(true); 
    }
}
