/*
 * Activates the player object found by GameController and places it at this spawn point's position
 * and rotation.
 */
using UnityEngine;

public class SpawnPoint : MonoBehaviour {

    public GameController gc;
    GameObject player;
    
    void Awake()
    {
        gc = GameObject.Find("GameManager").GetComponent<GameController>();
        player = gc.tp;
        player.SetActive(true);
        player.transform.position = transform.position;
        player.transform.rotation = transform.rotation;
    }
}
