using UnityEngine;
using UnityEngine.UI;

public class MessageToShow : MonoBehaviour {

    public bool showObj;
    public GameObject obj, objBtn, arrow;
    bool canShow = true;

	// Use this for initialization
	void Start ()
    {
	}
	
    /// <summary>
    /// Fires once per object; canShow is never reset.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if(other.tag=="Player" && canShow)
        {
            canShow = false;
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
