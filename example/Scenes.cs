using ParagonAI;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part for the game's two scenes: builds their objects in code, fills the
/// scripts' fields as the Inspector would, then switches the objects on in the order the scripts
/// look each other up. Placeholders stand where the game has art.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene("Menu", Menu);
        Engine.RegisterScene("Mission", Mission);
    }

    /// <summary>
    /// The parent is attached after SetActive, so a child made with active true under an inactive
    /// parent still counts as off in the hierarchy and wakes only when its parent is switched on.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(active);
        if (parent)
            gameObject.transform.parent = parent.transform;
        return gameObject;
    }

    /// <summary>
    /// Names get the index appended, so Many("Gun", 2) makes Gun0 and Gun1, each built by Make with
    /// the same parent and active state.
    /// </summary>
    static GameObject[] Many(string name, int count, GameObject parent = null, bool active = true)
    {
        GameObject[] objects = new GameObject[count];
        for (int i = 0; i < count; i++)
            objects[i] = Make(name + i, parent, active);
        return objects;
    }

    static Text Label(string name, GameObject parent = null)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    /// <summary>
    /// Switches objects on one at a time in argument order; each SetActive runs Awake and OnEnable
    /// for that object and its active children before the next object is switched on.
    /// </summary>
    static void On(params GameObject[] objects)
    {
        foreach (GameObject gameObject in objects)
            gameObject.SetActive(true);
    }

    static void Menu()
    {
        // The menu root stays off until all five scripts are added and wired, so none of them
        // wakes with an unset field; they then wake in the order they were added.
        GameObject menu = Make("Menu", null, false);
        menu.AddComponent<T_Money>();
        MainUtility mu = menu.AddComponent<MainUtility>();
        menu.AddComponent<MaskSelection>().shop = Make("Shop", null, false);

        CharachterSelection chars = menu.AddComponent<CharachterSelection>();
        chars.characters = Many("Character", 3);
        chars.charLock = Make("CharacterLock");
        chars.buy = Make("BuyCharacter");
        chars.charPrice = new[] { 0, 150, 300 };
        chars.charPriceTxt = Label("CharacterPrice");
        chars.mu = mu;
        chars.target1 = Make("CharacterPanel");
        chars.target2 = Make("GunPanel", null, false);

        GunSelection guns = menu.AddComponent<GunSelection>();
        guns.guns = Many("Gun", 2);
        guns.gunLock = Many("GunLock", 2);
        guns.hover = Many("GunHover", 2);
        guns.buy = Many("BuyGun", 2);
        guns.gunPrice = new[] { 0, 200 };
        guns.gunPriceTxt = new[] { Label("GunPrice0"), Label("GunPrice1") };
        guns.target1 = chars.target2;
        guns.target2 = Make("PlayPanel", null, false);
        On(menu);
    }

    static void Mission()
    {
        // Never switched on here; both DamageManager instances and DestroyCars get this one
        // object.
        GameObject blast = Make("Blast", null, false);

        GameObject player = Make("vThirdPersonShooter", null, false);
        player.tag = "Player";
        player.AddComponent<Collider>();
        player.AddComponent<PersonDamage>();
        PlayerWork work = player.AddComponent<PlayerWork>();
        work.doubleDoorBtn = Make("HoldButton");
        work.work = Make("Detonators", null, false);
        Make("PlayerCamera", player).AddComponent<Camera>().enabled = false;
        CharacterSelection outfit = player.AddComponent<CharacterSelection>();
        // The outfits are active children of the inactive player, so they wake together with it
        // when On switches the player on.
        outfit.characters = Many("Character", 3, player);
        outfit.characterMasks = Many("Mask", 3, player);

        GameObject manager = Make("GameManager", null, false);
        LevelLoader ll = manager.AddComponent<LevelLoader>();
        // levelMessage, levels, ticks and levelMessageTxt are parallel arrays of three, one entry
        // per level.
        ll.levelMessage = new[] { "Destroy the security camera", "Open the door", "Steal the jewellery" };
        ll.levels = Many("Level", 3, null, false);
        ll.ticks = Many("Tick", 3, null, false);
        ll.levelMessageTxt = new[] { Label("Task0"), Label("Task1"), Label("Task2") };
        // Each Level gets its own LevelComplete; only the first sets isCameraCount and only the
        // third sets isStealCount, each with a label parented under its level, so the label is off
        // until that level is.
        LevelComplete cameraGoal = ll.levels[0].AddComponent<LevelComplete>();
        cameraGoal.cameraDestroy = 1;
        cameraGoal.stealAll = -1;
        cameraGoal.isLoading = cameraGoal.isCameraCount = true;
        cameraGoal.cameraDestroyed = Label("CamerasDestroyed", ll.levels[0]);
        LevelComplete doorGoal = ll.levels[1].AddComponent<LevelComplete>();
        doorGoal.cameraDestroy = 99;
        doorGoal.stealAll = -1;
        LevelComplete stealGoal = ll.levels[2].AddComponent<LevelComplete>();
        stealGoal.cameraDestroy = 99;
        stealGoal.stealAll = 1;
        stealGoal.isStealCount = true;
        stealGoal.stealObjects = Label("Stolen", ll.levels[2]);
        cameraGoal.gm = doorGoal.gm = stealGoal.gm = manager;

        ReinforcementScript rfs = manager.AddComponent<ReinforcementScript>();
        rfs.reinforce = Many("Soldier", 5, null, false);
        rfs.numberOfActiveSoldiers = 2;

        GameController gc = manager.AddComponent<GameController>();
        gc.controls = new[] { Make("Joystick").AddComponent<Image>(), Make("FireButton").AddComponent<Image>() };
        // HoldBar has no field of its own and is reached only as Bar's parent; since it is created
        // off, the Bar image is not active in the hierarchy until HoldBar is switched on.
        gc.loadingOpenDoor = Make("Bar", Make("HoldBar", null, false)).AddComponent<Image>();
        gc.timeText = Label("Timer");
        gc.responseArriving = Make("ResponseArriving");
        gc.myCam = Make("MainCamera");
        gc.myCam.AddComponent<Camera>();
        gc.pick = Make("PickButton");
        gc.obj = Make("ObjectPanel", null, false);
        gc.objBtn = Make("ObjectButton", null, false);
        gc.objBtn1 = Make("ObjectButton1", null, false);
        gc.objBtn2 = Make("ObjectButton2", null, false);
        gc.btn = Make("NextButton");
        gc.dialogueBox = Make("DialogueBox", null, false);
        gc.causeOfDeath = Label("CauseOfDeath");
        gc.timeToRecall = 20;
        gc.title = new[] { new Sprite { name = "Passed" }, new Sprite { name = "Failed" } };
        gc.titleImage = Make("Title").AddComponent<Image>();
        gc.rfs = rfs;
        gc.ll = ll;
        gc.timeAllocated = 120;
        gc.alarm = manager.AddComponent<AudioSource>();
        gc.myAnim = manager.AddComponent<Animator>();
        manager.AddComponent<TransitionAnimationControl>().myAnim = gc.myAnim;

        Success success = manager.AddComponent<Success>();
        success.pause = Make("PausePanel", null, false);
        success.controls = Make("Controls");

        GameObject spawn = Make("SpawnPoint", null, false);
        spawn.transform.position = new Vector3(5, 0, 5);
        spawn.AddComponent<SpawnPoint>();

        GameObject securityCamera = Make("SecurityCamera", null, false);
        // FindGameObjectWithTag, like Find, returns only objects active in the hierarchy, so the
        // "cam" tag is found only after On switches this camera on.
        securityCamera.tag = "cam";
        securityCamera.AddComponent<DamageManager>().blast = blast;

        GameObject doubleDoor = Make("DoubleDoor", null, false);
        doubleDoor.AddComponent<Animator>();
        doubleDoor.AddComponent<OpenDoubleDoor>();
        GameObject officeDoor = Make("OfficeDoor", null, false);
        officeDoor.AddComponent<Animator>();
        officeDoor.AddComponent<openOfficeDoor>();
        GameObject lockerDoor = Make("LockerDoor", null, false);
        lockerDoor.AddComponent<Animator>();
        lockerDoor.AddComponent<OpenLockerOfficeDoor>().arrow = Make("LockerArrow");

        GameObject glass = Make("Glass", null, false);
        DamageManager glassDamage = glass.AddComponent<DamageManager>();
        glassDamage.blast = blast;
        // One BrokenGlass object, created off, is handed to both the glass's DamageManager and
        // StealJewellry.
        glassDamage.brokenGlass = Make("BrokenGlass", null, false);
        GameObject jewellery = Make("Jewellery", null, false);
        CollectJewellry cj = Make("LootButtonHandler").AddComponent<CollectJewellry>();
        cj.obj = Make("LootPanel", null, false);
        cj.objBtn = Make("LootButton", null, false);
        StealJewellry steal = jewellery.AddComponent<StealJewellry>();
        steal.brokenGlass = glassDamage.brokenGlass;
        steal.jewellry = jewellery;
        steal.message = Make("MessagePanel", null, false);
        // MessageText lives under the inactive MessagePanel, so GameObject.Find("MessageText")
        // returns null until that panel is switched on.
        Label("MessageText", steal.message);
        steal.cj = cj;

        GameObject cars = Make("Cars", null, false);
        DestroyCars destroyCars = cars.AddComponent<DestroyCars>();
        destroyCars.cars = new[] { Make("Car0").transform, Make("Car1").transform };
        // The detonators are children of the player's work object, so they become active in the
        // hierarchy along with it.
        destroyCars.detonator = new[] { Make("Detonator0", work.work).transform, Make("Detonator1", work.work).transform };
        destroyCars.blast = blast;

        GameObject enemy = Make("Enemy", null, false);
        enemy.transform.position = new Vector3(40, 0, 5);
        enemy.AddComponent<BaseScript>();
        enemy.AddComponent<EnemyControl>();

        GameObject guide = Make("Guide", null, false);
        GuideToNextStep hint = guide.AddComponent<GuideToNextStep>();
        hint.taskText = Make("TaskPanel");
        Label("TaskText", hint.taskText);
        hint.task = "Open the door with the hold button";
        GameObject objectMessage = Make("ObjectMessage", null, false);
        MessageToShow message = objectMessage.AddComponent<MessageToShow>();
        message.showObj = true;
        message.obj = gc.obj;
        message.objBtn = gc.objBtn;
        message.arrow = Make("DoorArrow");

        // The player goes first, so it is already active and can be found by name or tag when
        // GameManager's scripts wake; objects not listed, such as Blast, the levels, soldiers and
        // panels, stay off.
        On(player, manager, spawn, securityCamera, doubleDoor, officeDoor, lockerDoor, glass, jewellery,
            cars, enemy, guide, objectMessage);
    }
}
