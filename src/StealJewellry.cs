/*
 * Lets the Player take jewellery on entering the trigger, which shows the CollectJewellry prompt
 * and hides this pickup. When a brokenGlass object is assigned, the take waits until that glass is
 * active, and until then a five-second hint appears instead.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class StealJewellry : MonoBehaviour {

    public GameObject brokenGlass, jewellry, message;
    public int glass;
    public CollectJewellry cj;


    void OnTriggerEnter(Collider other)
    {
        if(other.tag=="Player")
        {
            if(brokenGlass)
            {
                if(brokenGlass.activeInHierarchy)
                {
                    cj.obj.SetActive(true);
                    cj.objBtn.SetActive(true);
                    // Disabling this object ends any HideMessage coroutine it started, so the
                    // message is hidden here.
                    message.SetActive(false);
                    this.gameObject.SetActive(false);
                }
                else
                {
                    message.SetActive(true);
                    message.GetComponentInChildren<Text>().text = "Break the glass from some distance";
                    // Each blocked entry starts another HideMessage, so an earlier run can hide a
                    // message that was shown later.
                    StartCoroutine("HideMessage");
                }
            }  
            else
            {
                cj.obj.SetActive(true);
                cj.objBtn.SetActive(true);
                this.gameObject.SetActive(false);
            }        
        }
    }

    IEnumerator HideMessage()
    {
        yield return new WaitForSeconds(5);
        message.SetActive(false);
    }
}
