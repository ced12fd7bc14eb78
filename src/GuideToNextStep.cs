/*
 * Shows a task hint for five seconds when the Player enters the trigger. canShow blocks re-entry
 * until the hint hides, and after that the hint can show again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GuideToNextStep : MonoBehaviour {

    public GameObject taskText;
    public string task;
    bool canShow = true;

	// Use this for initialization
	void Start ()
    {
        taskText.SetActive(false);
    }	
	
    void OnTriggerEnter(Collider other)
    {
        if(other.tag=="Player" && canShow)
        {
            canShow = false;
            // The text goes to the first Text component found under taskText.
            taskText.GetComponentInChildren<Text>().text = task;
            taskText.SetActive(true);
            StartCoroutine("HideMessage");
        }
    }

    IEnumerator HideMessage()
    {
        yield return new WaitForSeconds(5);
        taskText.SetActive(false);
        canShow = true;
    }
}
