using UnityEngine;

public class openOfficeDoor : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Handles door number 2 and consumes the shared flag.
        if (StaticVariables.isOpenDoubleDoor && StaticVariables.doorNumber == 2)
        {
            StaticVariables.isOpenDoubleDoor = false;
            OpenDoors();
        }
	}

    void OpenDoors()
    {
        GetComponent<Animator>().SetBool("InnerDoor", true);
    }
}
