using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts the game on the engine stand-in and plays one short session as a player would: the
/// scripts' own handlers, triggers sent as the engine sends them, and frames. Each line printed is
/// read from the objects' state.
/// </summary>
public static class Program
{
    static GameController gc;

    public static void Main()
    {
        // Must come first: every other ad call uses the SDK.
        AdsManager.StartHeyzap();
        Scenes.Register();
        SceneManager.LoadScene("Mission");
        gc = GameObject.Find("GameManager").GetComponent<GameController>();
        Collider player = gc.tp.GetComponent<Collider>();
        Play(3, () => "mission started on \"" + gc.ll.levelMessageTxt[0].text + "\"");

        GameObject.Find("SecurityCamera").SendMessage("ImHit");
        Play(1, () => "camera shot; alarm playing: " + gc.alarm.isPlaying + "; response arriving: " + gc.responseArriving.activeSelf);
        Play(30, () => "soldiers arrived: " + gc.rfs.reinforce.Count(s => s.activeSelf));

        GameObject.Find("ObjectMessage").SendMessage("OnTriggerEnter", player);
        Play(2, () => "object panel shown, countdown stopped: " + StaticVariables.timeStop);
        gc.OpenDoorPressed();
        Play(4, () => "door held; open: " + GameObject.Find("DoubleDoor").GetComponent<Animator>().GetBool("DoorOpen"));

        GameObject jewellery = GameObject.Find("Jewellery");
        jewellery.SendMessage("OnTriggerEnter", player);
        Play(1, () => "glass whole: " + GameObject.Find("MessageText").GetComponent<UnityEngine.UI.Text>().text);
        GameObject.Find("Glass").SendMessage("ImHit");
        jewellery.SendMessage("OnTriggerEnter", player);
        GameObject.Find("LootButtonHandler").GetComponent<CollectJewellry>().Collect();
        Play(4, () => "jewellery stolen: " + StaticVariables.stealAll + "; detonators planted: " + gc.tp.GetComponent<PlayerWork>().work.activeSelf);

        GameObject.Find("Cars").GetComponent<DestroyCars>().DestroyAllCars();
        Play(6, () => "cars destroyed; " + gc.causeOfDeath.text + " Coins: " + PlayerPrefs.GetInt("Coins"));

        gc.GetComponent<Success>().Next();
        Engine.Frame(0.1f);
        CharachterSelection chars = GameObject.Find("Menu").GetComponent<CharachterSelection>();
        chars.Next();
        chars.BuyMask();
        Console.WriteLine("Menu: character " + PlayerPrefs.GetInt("CharID") + " bought for " + chars.charPriceTxt.text
            + "; coins left: " + chars.GetComponent<T_Money>().GetMoney());
    }

    // Runs the frames, then prints the timer, the current level and what happened.
    static void Play(float seconds, Func<string> happened)
    {
        Engine.Run(seconds);
        Console.WriteLine("[" + gc.timeText.text.Trim() + "] level " + PlayerPrefs.GetInt("LevelID") + ": " + happened());
    }
}
