using UnityEngine;

public class OpenDoubleDoor : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Only door 1 reacts; clearing the flag here stops other door scripts from seeing it.
        if (StaticVariables.isOpenDoubleDoor && StaticVariables.doorNumber == 1)
        {
            StaticVariables.isOpenDoubleDoor = false;
            OpenDoors();
        }
	}

    void OpenDoors()
    {
        GetComponent<Animator>().SetBool("DoorOpen", true);
    }
}
