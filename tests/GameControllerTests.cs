/*
 * Loads the Mission scene and drives GameController through the engine clock and its button
 * handlers. The tests cover the countdown text and when it stops, the door hold bar and the level
 * advance, the alarm and its reinforcement batches, the coin total on success, and the camera,
 * controls and fade switches. Most checks read shared state afterwards: StaticVariables flags,
 * PlayerPrefs keys and the active state of scene objects.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameControllerTests : Scene
{
    [Fact]
    public void CountdownTicksEachSecondAndFailsTheMissionAtZero()
    {
        // 62 seconds less one tick shows as 61 seconds, printed " 01:01" with a leading space.
        Mission().timeAllocated = 62;
        Engine.Run(1);
        Assert.Equal(" 01:01", gc.timeText.text);
        // Running past zero shows "0", opens the failure dialogue without its next button, and
        // adds no coins.
        Engine.Run(62.5f);
        Assert.Equal("0", gc.timeText.text);
        Assert.Equal("Mission Failed because time finished!", gc.causeOfDeath.text);
        Assert.True(gc.dialogueBox.activeSelf);
        Assert.False(gc.btn.activeSelf);
        Assert.Equal("Failed", gc.titleImage.sprite.name);
        Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
    }

    [Fact]
    public void CountdownHoldsWhileStoppedOrPausedAndRestartsOnSetFalseAndDoorPress()
    {
        // SetTrue halts the countdown, so the text read after 3 seconds is still the same 3
        // seconds later.
        Mission().SetTrue(gc.obj);
        Engine.Run(3);
        string stopped = gc.timeText.text;
        Engine.Run(3);
        Assert.Equal(stopped, gc.timeText.text);
        gc.SetFalse(gc.obj);
        Engine.Run(2);
        Assert.NotEqual(stopped, gc.timeText.text);

        // Touching the object message stops the clock again, and OpenDoorPressed must start it.
        GameObject.Find("ObjectMessage").SendMessage("OnTriggerEnter", Player);
        Engine.Run(2);
        stopped = gc.timeText.text;
        gc.OpenDoorPressed();
        Engine.Run(2);
        Assert.NotEqual(stopped, gc.timeText.text);

        gc.GetComponent<Success>().GamePause();
        stopped = gc.timeText.text;
        Engine.Run(3);
        Assert.Equal(stopped, gc.timeText.text);
    }

    [Fact]
    public void RestartingTheRunningCountdownKeepsItToOneTickASecond()
    {
        // The default allocation reads " 01:58" after 2 seconds. Each press that restarts the
        // clock still takes only 2 seconds per 2 seconds of play, so repeated restarts never run
        // the countdown faster.
        Mission().OpenDoorPressed();
        Engine.Run(2);
        Assert.Equal(" 01:58", gc.timeText.text);
        gc.PickObjectPressed(gc.pick);
        Engine.Run(2);
        Assert.Equal(" 01:56", gc.timeText.text);
        gc.SetTrue(gc.obj);
        gc.SetFalse(gc.obj);
        Engine.Run(2);
        Assert.Equal(" 01:54", gc.timeText.text);
    }

    [Fact]
    public void AFullHoldOpensTheDoorWhoseNumberIsUpDoesTheWorkAndMovesToTheNextLevel()
    {
        Mission().OpenDoorPressed();
        // At 0.3 seconds the hold bar is up. Releasing it resets the fill to 0, so a short press
        // opens nothing.
        Engine.Run(0.3f);
        Assert.True(GameObject.Find("HoldBar") != null);
        gc.OpenDoorReleased();
        Assert.Equal(0, gc.loadingOpenDoor.fillAmount);

        gc.OpenDoorPressed();
        // A 4 second hold completes it. With the mission's first door number, this opens the
        // office door but not the double door, shows the player's work object, removes the bar and
        // button, saves LevelID 1 and ticks level 0.
        Engine.Run(4);
        Assert.Equal(2, StaticVariables.doorNumber);
        Assert.True(Find<Animator>("OfficeDoor").GetBool("InnerDoor"));
        Assert.False(Find<Animator>("DoubleDoor").GetBool("DoorOpen"));
        Assert.True(gc.tp.GetComponent<PlayerWork>().work.activeSelf);
        Assert.Null(GameObject.Find("HoldBar"));
        Assert.Null(GameObject.Find("HoldButton"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelID"));
        Assert.True(gc.ll.levels[1].activeSelf && gc.ll.ticks[0].activeSelf);
    }

    [Fact]
    public void PickingAnObjectRaisesNoDoorFlagAndTheLastLevelKeepsLevelID()
    {
        // A completed object pick leaves isOpenDoubleDoor false but still moves LevelID to 1.
        Mission().PickObjectPressed(gc.pick);
        Engine.Run(4);
        Assert.False(StaticVariables.isOpenDoubleDoor);
        Assert.Equal(1, PlayerPrefs.GetInt("LevelID"));
        // At LevelID 2, the last level, a completed hold keeps LevelID at 2 and opens the double
        // door.
        PlayerPrefs.SetInt("LevelID", 2);
        gc.OpenDoorPressed();
        Engine.Run(4);
        Assert.Equal(2, PlayerPrefs.GetInt("LevelID"));
        Assert.True(Find<Animator>("DoubleDoor").GetBool("DoorOpen"));
    }

    [Fact]
    public void TheFirstCameraDownSoundsTheAlarmOnceAndSendsSoldiersInBatchesUntilTheyRunOut()
    {
        Mission();
        // Two downed cameras start the alarm and the arriving notice within one second.
        StaticVariables.cameras = 2;
        Engine.Run(1);
        Assert.True(gc.alarm.isPlaying && gc.responseArriving.activeSelf);
        // No soldier is active after 29.5 seconds and 2 are by 30.5. There are 4 by 50.5 and 5 by
        // 90.5, where the reinforce list is used up.
        Engine.Run(28.5f);
        Assert.Equal(0, Soldiers());
        Engine.Run(1);
        Assert.Equal(2, Soldiers());
        Engine.Run(20);
        Assert.Equal(4, Soldiers());
        Engine.Run(40);
        Assert.Equal(5, Soldiers());
    }

    int Soldiers()
    {
        // Counts active entries of the reinforcement array as the soldiers sent so far.
        return System.Array.FindAll(gc.rfs.reinforce, s => s.activeSelf).Length;
    }

    [Theory]
    [InlineData(80, 100)]
    [InlineData(75, 70)]
    [InlineData(50, 40)]
    [InlineData(25, 20)]
    [InlineData(0, 0)]
    public void ASuccessAddsHealthTimeAndKillCoinsToTheSavedOnesAndRaisesLevelNumUpToSeven(int hp, int healthCoins)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        AdsManager.StartHeyzap();
        PlayerPrefs.SetInt("Coins", 5);
        PlayerPrefs.SetInt("LevelNum", 6);
        // timeStop freezes the countdown, so the 30 allocated seconds are what the success pays
        // for time.
        StaticVariables.timeStop = true;
        Mission().tp.GetComponent<PersonDamage>().HP = hp;
        gc.timeAllocated = 30;
        StaticVariables.enemyKilled = 2;
        StaticVariables.missionSuccess = true;
        // With hp 80 the saved coins become 5 + 100 health + 30 time + 2 kills × 20 = 175. Lower
        // hp brackets give 70, 40, 20 or 0 health coins.
        Engine.Run(1.5f);
        Assert.Equal(5 + healthCoins + 30 + 40, PlayerPrefs.GetInt("Coins"));
        Assert.True(gc.dialogueBox.activeSelf && gc.btn.activeSelf);
        Assert.Equal("Passed", gc.titleImage.sprite.name);
        // The success screen leaves the game frozen at time scale 0.
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("interstitial shown", output.ToString());

        StaticVariables.missionSuccess = true;
        // Time is unfrozen so a second success can run. Starting from 6, LevelNum then reads 7.
        Time.timeScale = 1;
        Engine.Run(1.5f);
        Assert.Equal(7, PlayerPrefs.GetInt("LevelNum"));
    }

    [Fact]
    public void ViewAndControlsSwitchCamerasImagesAndTheFade()
    {
        // ShowWork and RealWorld swap which of the two cameras is enabled.
        Mission().ShowWork();
        Assert.True(gc.camPos.GetComponent<Camera>().enabled);
        Assert.False(gc.myCam.GetComponent<Camera>().enabled);
        gc.RealWorld();
        Assert.False(gc.camPos.GetComponent<Camera>().enabled);
        Assert.True(gc.myCam.GetComponent<Camera>().enabled);
        gc.InactiveControls();
        Assert.False(gc.controls[0].enabled || gc.controls[1].enabled);
        gc.ActiveControls();
        Assert.True(gc.controls[0].enabled && gc.controls[1].enabled);

        TransitionAnimationControl fade = gc.GetComponent<TransitionAnimationControl>();
        // The fade turns on isAct whether or not RunAnim was told true. After RunAnim(true) the
        // next fade turns it off and the button is shown.
        gc.RunAnim(false);
        fade.Fade();
        Assert.True(gc.myAnim.GetBool("isAct"));
        gc.RunAnim(true);
        Assert.True(gc.myAnim.GetBool("isAct") && gc.btn.activeSelf);
        fade.Fade();
        Assert.False(gc.myAnim.GetBool("isAct"));
    }
}
