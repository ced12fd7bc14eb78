/*
 * Drives the pause, resume, restart, next and finish handlers of the Success component. The checks
 * read time scale, panel states, the reset StaticVariables, PlayerPrefs, and the scene that is
 * active afterwards.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SuccessTests : Scene
{
    [Fact]
    public void PauseResumeAndRestartReloadTheMissionWithTheStaticsReset()
    {
        Success success = Mission().GetComponent<Success>();
        success.GamePause();
        Assert.Equal(0, Time.timeScale);
        Assert.True(success.pause.activeSelf && !success.controls.activeSelf);
        success.Resume();
        Assert.Equal(1, Time.timeScale);
        Assert.True(!success.pause.activeSelf && success.controls.activeSelf);

        // These statics are dirtied before the restart so the test can see that the reload clears
        // them.
        StaticVariables.cameras = 1;
        StaticVariables.doorNumber = 2;
        StaticVariables.missionFail = true;
        success.GamePause();
        // Restarting from a paused game sets time back to 1 and reloads Mission. The new scene
        // holds a new GameManager object.
        success.Restart();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, StaticVariables.cameras + StaticVariables.doorNumber);
        Assert.False(StaticVariables.missionFail);
        Assert.Equal("Mission", SceneManager.GetActiveScene().name);
        Assert.NotSame(success.gameObject, GameObject.Find("GameManager"));
    }

    [Fact]
    public void NextAndFinishGoBackToTheMenuAndFinishKeepsIsExit()
    {
        Success success = Mission().GetComponent<Success>();
        PlayerPrefs.SetInt("LevelID", 1);
        StaticVariables.coins = 50;
        // Next raises LevelID from 1 to 2, clears the coins and loads the menu.
        success.Next();
        Assert.Equal(2, PlayerPrefs.GetInt("LevelID"));
        Assert.Equal(0, StaticVariables.coins);
        Assert.NotNull(GameObject.Find("Menu"));

        // Finish(true) leaves isExit set and makes Menu the active scene.
        Mission().GetComponent<Success>().Finish(true);
        Assert.True(StaticVariables.isExit);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }
}
