/*
 * Watches the shared camera and steal counters, updates the optional progress labels, and finishes
 * the level once either target is met, limited to one finish per component by oneCall. Finishing
 * either starts GameController's hold bar so its Update moves on, or, when isLoading is set,
 * raises LevelID and loads the next level directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelComplete : MonoBehaviour {

    public GameObject gm;
    public int cameraDestroy, stealAll;
    public bool isLoading, isCameraCount, isStealCount;
    public Text cameraDestroyed, stealObjects;

    bool oneCall = true;

	// Update is called once per frame
	void Update () {
        if (isCameraCount)
            cameraDestroyed.text = StaticVariables.cameras.ToString() + " / " + cameraDestroy.ToString();
        if (isStealCount)
            stealObjects.text = StaticVariables.stealAll.ToString() + " / " + stealAll.ToString();
        // The camera target counts as met when the count reaches it or goes past it, while the
        // steal target needs an exact match.
        if(cameraDestroy<=StaticVariables.cameras && oneCall)
        {
            oneCall = false;
            NextLevelLoad();
        }
        if(stealAll==StaticVariables.stealAll && oneCall)
        {
            oneCall = false;
            NextLevelLoad();
        }
	}

    void NextLevelLoad()
    {
        if (!isLoading)
        {
            gm.GetComponent<GameController>().loadingOpenDoor.fillAmount = 0;
            gm.GetComponent<GameController>().open = true;
        }

        else
        {
            if (gm.GetComponent<GameController>().ll.levels.Length > PlayerPrefs.GetInt("LevelID") + 1)
            {
                PlayerPrefs.SetInt("LevelID", PlayerPrefs.GetInt("LevelID") + 1);
                gm.GetComponent<GameController>().ll.LevelToLoad();
            }
        }
    }
}
