using UnityEngine;

public class CollectJewellry : MonoBehaviour {

    public GameObject obj, objBtn;

    /// <summary>
    /// The loot button's handler: counts one item for LevelComplete's steal goal.
    /// </summary>
    public void Collect()
    {
        StaticVariables.stealAll++;
        obj.SetActive(false);
        objBtn.SetActive(false);
    }
}
