/*
 * Handles the pause and end-of-mission buttons. Pausing freezes time with timeScale 0, and every
 * other action sets it back to 1, since GamePause and MissionEnd leave it at 0. Restart, Next and
 * Finish also reset the shared StaticVariables before loading a scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Success : MonoBehaviour {

    public GameObject pause, controls;
    public GameController gc;

    void Awake()
    {
        gc = GameObject.Find("GameManager").GetComponent<GameController>();
    }

    public void GamePause()
    {
        Time.timeScale = 0;
        pause.SetActive(true);
        controls.SetActive(false);
    }

    public void Resume()
    {
        pause.SetActive(false);
        Time.timeScale = 1;
        controls.SetActive(true);
    }

    public void Restart()
    {
        Time.timeScale = 1;
        pause.SetActive(false);
        StaticVariables.ResetValues();
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void Next()
    {
        Time.timeScale = 1;
        StaticVariables.ResetValues();
        PlayerPrefs.SetInt("LevelID", PlayerPrefs.GetInt("LevelID") + 1);
        SceneManager.LoadScene("Menu");
    }

    public void Finish(bool val)
    {
        StaticVariables.isExit = val;
        Time.timeScale = 1;
        StaticVariables.ResetValues();
        SceneManager.LoadScene("Menu");
    }

}
