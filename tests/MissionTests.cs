/*
 * Loads the Mission scene and triggers its pieces by sending the messages their components answer,
 * such as "ImHit" and "OnTriggerEnter" with the player's collider. The checks cover which door
 * opens, what is destroyed or counted, the timing of message and task panels, and the success
 * after the cars are destroyed. Results are read from scene objects, text fields and
 * StaticVariables, with the engine clock advanced where a panel or delay is timed.
 */
using ParagonAI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : Scene
{
    [Fact]
    public void OnlyTheDoorWhoseNumberIsUpOpens()
    {
        Mission();
        StaticVariables.isOpenDoubleDoor = true;
        // Door number 3 with the flag raised opens only the locker, removes its arrow and lowers
        // the flag again.
        StaticVariables.doorNumber = 3;
        Engine.Frame(0.1f);
        Assert.True(Find<Animator>("LockerDoor").GetBool("locker"));
        Assert.Null(GameObject.Find("LockerArrow"));
        Assert.False(Find<Animator>("DoubleDoor").GetBool("DoorOpen") || Find<Animator>("OfficeDoor").GetBool("InnerDoor"));
        Assert.False(StaticVariables.isOpenDoubleDoor);
    }

    [Fact]
    public void AShotCameraBlowsUpAndCountsAndShotGlassShowsBrokenGlass()
    {
        Mission();
        // A hit camera leaves a Blast clone, is removed and counts once. A hit glass swaps in
        // broken glass without changing the camera count.
        GameObject.Find("SecurityCamera").SendMessage("ImHit");
        Assert.NotNull(GameObject.Find("Blast(Clone)"));
        Assert.Null(GameObject.Find("SecurityCamera"));
        Assert.Equal(1, StaticVariables.cameras);
        GameObject.Find("Glass").SendMessage("ImHit");
        Assert.NotNull(GameObject.Find("BrokenGlass"));
        Assert.Equal(1, StaticVariables.cameras);
    }

    [Fact]
    public void JewelleryBehindWholeGlassAsksToBreakItAndOnceBrokenIsLootedAndCounted()
    {
        Mission();
        GameObject jewellery = GameObject.Find("Jewellery");
        // While the glass is whole, touching the jewellery shows a message that is still up at 4.5
        // seconds and gone by 5.5.
        jewellery.SendMessage("OnTriggerEnter", Player);
        Assert.Equal("Break the glass from some distance", Find<Text>("MessageText").text);
        Engine.Run(4.5f);
        Assert.NotNull(GameObject.Find("MessagePanel"));
        Engine.Run(1);
        Assert.Null(GameObject.Find("MessagePanel"));

        // Once the glass is broken, the same touch hides the jewellery and opens the loot panel.
        // Collect counts one steal and removes the button.
        GameObject.Find("Glass").SendMessage("ImHit");
        jewellery.SendMessage("OnTriggerEnter", Player);
        Assert.False(jewellery.activeSelf);
        Assert.NotNull(GameObject.Find("LootPanel"));
        Find<CollectJewellry>("LootButtonHandler").Collect();
        Assert.Equal(1, StaticVariables.stealAll);
        Assert.Null(GameObject.Find("LootButton"));
    }

    [Fact]
    public void JewelleryWithNoGlassIsLootedAtOnce()
    {
        Mission();
        StealJewellry steal = Find<StealJewellry>("Jewellery");
        // With no broken glass object assigned, the jewellery is looted on the first touch.
        steal.brokenGlass = null;
        steal.gameObject.SendMessage("OnTriggerEnter", Player);
        Assert.True(steal.cj.obj.activeSelf && steal.cj.objBtn.activeSelf && !steal.gameObject.activeSelf);
    }

    [Fact]
    public void HintsShowTheTaskForFiveSecondsAndTheObjectPanelOnce()
    {
        Mission();
        Assert.Null(GameObject.Find("TaskPanel"));
        // The guide's task panel is up at 4.5 seconds and gone at 5.5.
        GameObject.Find("Guide").SendMessage("OnTriggerEnter", Player);
        Assert.Equal("Open the door with the hold button", Find<Text>("TaskText").text);
        Engine.Run(4.5f);
        Assert.NotNull(GameObject.Find("TaskPanel"));
        Engine.Run(1);
        Assert.Null(GameObject.Find("TaskPanel"));

        GameObject message = GameObject.Find("ObjectMessage");
        // The first touch opens the object panel and its button, stops the clock and removes the
        // door arrow. After OpenDoorReleased, a second touch leaves the panel closed.
        message.SendMessage("OnTriggerEnter", Player);
        Assert.True(gc.obj.activeSelf && gc.objBtn.activeSelf && StaticVariables.timeStop);
        Assert.Null(GameObject.Find("DoorArrow"));
        gc.OpenDoorReleased();
        message.SendMessage("OnTriggerEnter", Player);
        Assert.False(gc.obj.activeSelf);
    }

    [Fact]
    public void DestroyedCarsEndTheMissionWithSuccessFourSecondsLater()
    {
        // Activate is called before the cars are destroyed, and the success message appears
        // between 3.8 and 4.2 seconds after.
        Mission().tp.GetComponent<PlayerWork>().Activate();
        GameObject.Find("Cars").GetComponent<DestroyCars>().DestroyAllCars();
        Assert.Null(GameObject.Find("Car1"));
        Assert.Null(GameObject.Find("Detonator1"));
        Assert.NotNull(GameObject.Find("Blast(Clone)"));
        Engine.Run(3.8f);
        Assert.Equal("", gc.causeOfDeath.text);
        Engine.Run(0.4f);
        Assert.Equal("Mission passed successfully!", gc.causeOfDeath.text);
    }

    [Fact]
    public void EnemiesHoldOffWithinEightUnitsOfThePlayer()
    {
        Mission();
        BaseScript enemy = Find<BaseScript>("Enemy");
        Engine.Frame(0.1f);
        // At its starting spot the enemy moves with sprint 6, run 5 and alert 4.
        Assert.Equal(new[] { 6f, 5f, 4f }, new[] { enemy.sprintSpeed, enemy.runSpeed, enemy.alertSpeed });
        // At (12, 0, 5), which the test puts near the player, all three speeds are set to 0.
        enemy.transform.position = new Vector3(12, 0, 5);
        Engine.Frame(0.1f);
        Assert.Equal(new[] { 0f, 0f, 0f }, new[] { enemy.sprintSpeed, enemy.runSpeed, enemy.alertSpeed });
    }

    [Fact]
    public void ThePlayerIsSwitchedOnAtTheSpawnPoint()
    {
        // The player is switched off first, so adding the SpawnPoint is what switches it back on
        // and moves it to z = 3.
        Mission().tp.SetActive(false);
        GameObject spawn = new GameObject("Spawn");
        spawn.transform.position = new Vector3(1, 2, 3);
        spawn.AddComponent<SpawnPoint>();
        Assert.True(gc.tp.activeSelf);
        Assert.Equal(3, gc.tp.transform.position.z);
    }
}
