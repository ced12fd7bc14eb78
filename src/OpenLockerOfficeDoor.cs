using UnityEngine;

public class OpenLockerOfficeDoor : MonoBehaviour {

    public GameObject arrow;

    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Handles door number 3; the flag is cleared so it opens only once per raise.
        if (StaticVariables.isOpenDoubleDoor && StaticVariables.doorNumber == 3)
        {
            StaticVariables.isOpenDoubleDoor = false;
            OpenDoors();
        }
	}

    void OpenDoors()
    {
        // Hides the guide arrow; arrow must be assigned.
        arrow.SetActive(false);
        GetComponent<Animator>().SetBool("locker", true);
    }
}
