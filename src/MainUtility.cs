using UnityEngine;

/// <summary>
/// The menu's panel switcher; unlike GameController's pair it has no countdown to stop.
/// </summary>
public class MainUtility : MonoBehaviour {

    public void SetTrue(GameObject target)
    {
        target.SetActive(true);
    }

    public void SetFalse(GameObject target)
    {
        target.SetActive(false);
    }
}
