/*
 * Stops an AI enemy when the Player is within desiredDist and restores fixed movement speeds
 * otherwise, rewriting the BaseScript speeds every frame.
 */
using UnityEngine;
using ParagonAI;

public class EnemyControl : MonoBehaviour {

    private GameObject player;
    private float dist;
    private float desiredDist = 8.0f;
    private BaseScript bs;

	// Use this for initialization
	void Start () {
        player = GameObject.FindGameObjectWithTag("Player");        
        bs = GetComponent<BaseScript>();
	}
	
	// Update is called once per frame
	void Update () {
        dist = Vector3.Distance(transform.position, player.transform.position);
        
        // For example, at 7.5 units all three speeds drop to zero, and at 8.0 or more they become
        // 6, 5 and 4.
        if (dist < desiredDist)
        {
            bs.sprintSpeed = 0.0f;
            bs.runSpeed = 0.0f;
            bs.alertSpeed = 0.0f;
        }
        else
        {
            bs.sprintSpeed = 6.0f;
            bs.runSpeed = 5.0f;
            bs.alertSpeed = 4.0f;
        }
	}
}
