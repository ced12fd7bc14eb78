/*
 * Destroys a hit object: it spawns the blast at the object's pose, hides the object, counts it if
 * it is tagged "cam", and reveals the optional broken glass.
 */
using UnityEngine;

public class DamageManager : MonoBehaviour {

    public GameObject blast, brokenGlass;

    public void ImHit()
    {
        Instantiate(blast, transform.position, transform.rotation);
        this.gameObject.SetActive(false);
        if(tag=="cam")
            StaticVariables.cameras++;

        if(brokenGlass)
            brokenGlass.SetActive(true);
    }
}
