/*
 * Blows up every car at once and raises the shared mission-success flag four seconds later.
 */
using UnityEngine;
using System.Collections;

public class DestroyCars : MonoBehaviour {

    public Transform[] cars;
    public Transform[] detonator;
    public GameObject blast;

    public void DestroyAllCars()
    {
        for(int i=0;i<cars.Length;i++)
        {
            Instantiate(blast, cars[i].position, cars[i].rotation);
            cars[i].gameObject.SetActive(false);
            // detonator uses the cars index, so it needs at least as many entries as cars.
            detonator[i].gameObject.SetActive(false);
        }
        StartCoroutine("WaitForSometime");
    }

    IEnumerator WaitForSometime()
    {
        yield return new WaitForSeconds(4.0f);
        StaticVariables.missionSuccess = true;
    }
}
