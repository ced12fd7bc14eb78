/*
 * Holds a hit-point value, starting at 100, on its object.
 */
using UnityEngine;

public class PersonDamage : MonoBehaviour {

    public int HP = 100;
}
