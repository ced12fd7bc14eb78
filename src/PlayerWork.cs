using UnityEngine;

public class PlayerWork : MonoBehaviour {

    public GameObject doubleDoorBtn;
    // What a finished work leaves behind, such as a planted detonator or an opened lock.
    public GameObject work;

    public void Activate()
    {
        if (work)
            work.SetActive(true);
    }
}
