/*
 * Runs a level's mission: a one-second countdown coroutine, a hold-to-fill bar for doors and
 * pickups, an alarm with repeating reinforcements once the camera counter rises, and the end
 * screen with coin rewards. Other scripts share state with it through StaticVariables flags, which
 * Update polls each frame and clears after handling. Setting timeStop ends the countdown loop, and
 * each resume path stops and restarts MissionTime so only one copy runs.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    public Image[] controls;
    public Image loadingOpenDoor;
    public Text timeText;
    public GameObject responseArriving, camPos, myCam, pick, obj, objBtn, objBtn1, objBtn2, btn, dialogueBox;
    public GameObject tp;
    public Text causeOfDeath;
    public float timeToRecall = 60.0f;
    public Sprite[] title;
    public Image titleImage;
    public ReinforcementScript rfs;
    [HideInInspector]
    public bool open;
    private bool oneCall, isDoor;
    public LevelLoader ll;
    private LevelComplete lc;
    public int headShotScore, normalHitScore;
    public int timeAllocated;
    private int remainingHealth;
    public AudioSource alarm;

    private int seconds, minutes;

    // Use this for initialization
    void Awake () {
        tp = GameObject.Find("vThirdPersonShooter");
    }
    void Start ()
    {
        responseArriving.SetActive(false);
        lc = ll.levels[PlayerPrefs.GetInt("LevelID")].GetComponent<LevelComplete>();
        StartCoroutine("MissionTime");
        // This replaces any Inspector value with the player's child camera; ShowWork and RealWorld
        // switch between it and myCam.
        camPos = tp.GetComponentInChildren<Camera>().gameObject;

    }
	
	// Update is called once per frame
	void Update () {
        // Progress grows by 0.03 per frame rather than per second, so a fill takes about 32 frames
        // however long those frames last.
        if (loadingOpenDoor.fillAmount < 1.0f && open)
        {
            loadingOpenDoor.transform.parent.gameObject.SetActive(true);
            loadingOpenDoor.fillAmount += 0.03f;
            if (loadingOpenDoor.fillAmount >= .96f){                    
                // Only a door press raises isOpenDoubleDoor; the door scripts then compare
                // doorNumber to decide which door opens.
                if(isDoor)
                {
                    StaticVariables.isOpenDoubleDoor = true;
                    isDoor = false;
                }
                tp.GetComponent<PlayerWork>().Activate();
                open = false;
                loadingOpenDoor.transform.parent.gameObject.SetActive(false);
                tp.GetComponent<PlayerWork>().doubleDoorBtn.SetActive(false);                   
                // LevelID advances only while a next level exists. With 5 levels, LevelID 3
                // becomes 4, but LevelID 4 stays 4.
                if (ll.levels.Length>PlayerPrefs.GetInt("LevelID")+1)
                {
                    PlayerPrefs.SetInt("LevelID", PlayerPrefs.GetInt("LevelID") + 1);
                    ll.LevelToLoad();
                }
            }            
        }
        // oneCall makes the alarm fire once per scene. The first reinforcement wave comes 30
        // seconds later, and CallReinforcement then repeats every timeToRecall seconds.
        if (StaticVariables.cameras > 0 && !oneCall)
        {
            oneCall = true;
            alarm.Play();
            responseArriving.SetActive(true);
            Invoke("CallReinforcement", 30);
        }
        // Each end flag is cleared as soon as it is handled, so MissionEnd starts once for each
        // time the flag is raised.
        if (StaticVariables.missionFail)
        {
            print("Mission Fail");
            btn.SetActive(false);
            titleImage.sprite = title[1];
            RunAnim(false);
            StaticVariables.missionFail = false;
            StartCoroutine(MissionEnd(false));
        }
        if (StaticVariables.missionSuccess)
        {
            print("Mission Success");
            btn.SetActive(true);
            titleImage.sprite = title[0];
            causeOfDeath.text = "Mission passed successfully!";
            RunAnim(false);
            StaticVariables.missionSuccess = false;
            StartCoroutine(MissionEnd(true));
        }
    }

    /// <summary>
    /// doorNumber rises on every press, including presses released before the bar fills.
    /// </summary>
    public void OpenDoorPressed()
    {

        loadingOpenDoor.fillAmount = 0.0f;
        open = true;
        isDoor = true;
        StaticVariables.doorNumber++;
        StaticVariables.timeStop = false;
        // Restarts the countdown after a pause set timeStop; a running copy is stopped first.
        StopCoroutine("MissionTime");
        StartCoroutine("MissionTime");
    }

    /// <summary>
    /// This fills the same bar as a door press, but with isDoor false, so finishing raises no door
    /// flag; the picked object is hidden at once.
    /// </summary>
    public void PickObjectPressed(GameObject myObject)
    {
        loadingOpenDoor.fillAmount = 0.0f;
        open = true;
        isDoor = false;
        myObject.SetActive(false);
        StaticVariables.timeStop = false;
        StopCoroutine("MissionTime");
        StartCoroutine("MissionTime");
    }

    public void OpenDoorReleased()
    {
        // A release before the bar is full resets progress to zero; the prompt objects are hidden
        // whether or not the bar finished.
        if (loadingOpenDoor.fillAmount < 1.0f)
            loadingOpenDoor.fillAmount = 0.0f;

        pick.SetActive(false);
        obj.SetActive(false);
        objBtn.SetActive(false);
        objBtn1.SetActive(false);
        objBtn2.SetActive(false);
    }

    public void ShowWork()
    {
        camPos.GetComponent<Camera>().enabled = true;
        myCam.GetComponent<Camera>().enabled = false;
    }

    public void RealWorld()
    {
        camPos.GetComponent<Camera>().enabled = false;
        myCam.GetComponent<Camera>().enabled = true;
    }

    public void InactiveControls()
    {
        for (int i = 0; i < controls.Length; i++)
            controls[i].enabled = false;
    }

    public void ActiveControls()
    {
        for (int i = 0; i < controls.Length; i++)
            controls[i].enabled = true;
    }

    #region transitionAnimation
    public Animator myAnim;
    /// <summary>
    /// Whatever val is, isAct is set true and btn is shown; val only sets isFadeIn, which
    /// TransitionAnimationControl.Fade reads.
    /// </summary>
    public void RunAnim(bool val)
    {
        StaticVariables.isFadeIn = val;
        myAnim.SetBool("isAct", true);
        btn.SetActive(true);
    }
    #endregion

    /// <summary>
    /// The countdown ticks once per second; 125 seconds left shows " 02:05". The loop ends when
    /// time runs out, on success, or when timeStop is set, and only running out raises missionFail.
    /// </summary>
    IEnumerator MissionTime()
    {
        while (timeAllocated>0 && !StaticVariables.missionSuccess && !StaticVariables.timeStop)
        {
            yield return new WaitForSeconds(1.0f);
            timeAllocated--;
            seconds = timeAllocated % 60;
            minutes = timeAllocated / 60;
            timeText.text = string.Format(" {0:00}:{1:00}", minutes, seconds);
        }
        
        if (timeAllocated <= 0)
        {
            StaticVariables.missionFail = true;
            timeText.text = timeAllocated.ToString();
            causeOfDeath.text = "Mission Failed because time finished!";
        }
    }


    IEnumerator MissionEnd(bool isSuccess)
    {
        yield return new WaitForSeconds(1.0f);

        // The game stays frozen after this; Success's buttons set timeScale back to 1.
        Time.timeScale = 0;
        if (isSuccess)
        {
            if (PlayerPrefs.GetInt("LevelNum")<7)
                PlayerPrefs.SetInt("LevelNum", PlayerPrefs.GetInt("LevelNum") + 1);
            
            //Higher health gives more coins
            remainingHealth = tp.GetComponent<PersonDamage>().HP;
            // For example, HP 60 earns 70, plus 45 seconds left, plus 3 kills times 20, adding
            // 175. HP of 0 or less earns no health bonus. The whole coins total is then added to
            // the saved Coins.
            if (remainingHealth > 75)
                StaticVariables.coins += 100;
            else if (remainingHealth <= 75 && remainingHealth > 50)
                StaticVariables.coins += 70;
            else if (remainingHealth > 25 && remainingHealth <= 50)
                StaticVariables.coins += 40;
            else if (remainingHealth <= 25 && remainingHealth > 0)
                StaticVariables.coins += 20;

            //More time remaining gives more coins
            StaticVariables.coins += timeAllocated;

            //More enemies killed gives more coins
            StaticVariables.enemyKilled *= 20;
            StaticVariables.coins += StaticVariables.enemyKilled;
            print(StaticVariables.coins);

            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + StaticVariables.coins);
        }
        dialogueBox.SetActive(true);
        if (isSuccess)
        {
            btn.SetActive(true);
            titleImage.sprite = title[0];
        }
        else
        {
            btn.SetActive(false);
            titleImage.sprite = title[1];
        }
        AdsManager.ShowInterstitialStatic();
    }

    void CallReinforcement()
    {
        rfs.SendReinforcement();
        // The call reschedules itself, and nothing in this class cancels the repeat.
        Invoke("CallReinforcement", timeToRecall);
    }

    /// <summary>
    /// SetTrue pauses the countdown through timeStop. SetFalse clears timeStop and restarts
    /// MissionTime from the timeAllocated that is left.
    /// </summary>
    public void SetTrue(GameObject target)
    {
        target.SetActive(true);
        StaticVariables.timeStop = true;
    }
    public void SetFalse(GameObject target)
    {
        target.SetActive(false);
        StaticVariables.timeStop = false;
        StopCoroutine("MissionTime");
        StartCoroutine("MissionTime");
    }
}
