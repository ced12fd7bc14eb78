using UnityEngine;
using UnityEngine.UI;

public class MessageToShow : MonoBehaviour {

    public bool showObj;
    public GameObject obj, objBtn, arrow;
    bool called = true;

	// Use this for initialization
	void Start ()
    {
	}
	
    /// <summary>
    /// Fires once per object; called is never reset.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if(other.tag=="Player" && called)
        {
            called = false;
            //Show image
            if (showObj)
            {
                obj.SetActive(true);
                objBtn.SetActive(true);
                // Stops the countdown while the object panel is open.
                StaticVariables.timeStop = true;
                if (arrow)
                {
                    arrow.SetActive(false);
                }
            }
        }
    }
}
