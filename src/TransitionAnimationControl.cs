/*
 * Clears the transition animator's isAct flag only when RunAnim asked for a fade-in.
 */
using UnityEngine;

public class TransitionAnimationControl : MonoBehaviour {

    public Animator myAnim;

    public void Fade()
    {
        if (StaticVariables.isFadeIn)
            myAnim.SetBool("isAct", false);
    }
}
