/*
 * Checks how LevelLoader shows levels and ticks from the saved LevelID, and how meeting a camera
 * or steal goal in the running mission moves to the next level or starts the door hold bar.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
    [Fact]
    public void TheLevelListStartsAtZeroAndShowsTheCurrentLevelAtMostTheLastWithTicksBefore()
    {
        // A LevelID saved before the mission loads is reset to 0, with only level 0 shown and no
        // tick.
        PlayerPrefs.SetInt("LevelID", 2);
        LevelLoader ll = Mission().ll;
        Assert.Equal(0, PlayerPrefs.GetInt("LevelID"));
        Assert.True(ll.levels[0].activeSelf && !ll.levels[1].activeSelf);
        Assert.Equal("Open the door", ll.levelMessageTxt[1].text);
        Assert.False(ll.ticks[0].activeSelf);

        PlayerPrefs.SetInt("LevelID", 1);
        ll.LevelToLoad();
        Assert.True(ll.levels[1].activeSelf && !ll.levels[0].activeSelf);
        Assert.True(ll.ticks[0].activeSelf && !ll.ticks[1].activeSelf);

        // A LevelID of 5 is pulled back to 2, the last level. Level 2 is shown with ticks on the
        // levels before it only.
        PlayerPrefs.SetInt("LevelID", 5);
        ll.LevelToLoad();
        Assert.Equal(2, PlayerPrefs.GetInt("LevelID"));
        Assert.True(ll.levels[2].activeSelf && ll.ticks[1].activeSelf && !ll.ticks[2].activeSelf);
    }

    [Fact]
    public void ACameraGoalWithIsLoadingLoadsTheNextLevelAndCountsUp()
    {
        Mission();
        Assert.Equal("0 / 1", Find<UnityEngine.UI.Text>("CamerasDestroyed").text);
        // Meeting the "0 / 1" camera goal loads level 1 without opening the hold bar, so gc.open
        // stays false.
        StaticVariables.cameras = 1;
        Engine.Frame(0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("LevelID"));
        Assert.True(gc.ll.levels[1].activeSelf);
        Assert.False(gc.open);
    }

    [Fact]
    public void AStealGoalExactlyMetStartsTheHoldBarAndAnOvershootDoesNot()
    {
        Mission();
        PlayerPrefs.SetInt("LevelID", 2);
        gc.ll.LevelToLoad();
        // At level 2 a steal count of 2 reads "2 / 1" but does not open the hold bar. Only a count
        // of exactly 1 sets gc.open.
        StaticVariables.stealAll = 2;
        Engine.Frame(0.1f);
        Assert.Equal("2 / 1", Find<UnityEngine.UI.Text>("Stolen").text);
        Assert.False(gc.open);
        StaticVariables.stealAll = 1;
        Engine.Frame(0.1f);
        Assert.True(gc.open);
    }
}
