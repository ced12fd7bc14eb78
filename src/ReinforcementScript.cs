/*
 * Each call activates the next batch of reinforcements, advances index by the batch size, and
 * stops at the end of the array.
 */
using UnityEngine;

public class ReinforcementScript : MonoBehaviour {

    public GameObject[] reinforce;
    public int numberOfActiveSoldiers;
    public int index;

    public void SendReinforcement()
    {
        for(int i=index;i<index+numberOfActiveSoldiers;i++)
        {
            if (i >= reinforce.Length)
                break;
            
            reinforce[i].SetActive(true);
        }
        index += numberOfActiveSoldiers;
    }
}
