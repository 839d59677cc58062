/*
 * Sets every animation state on this object to aniSpeed at start. On the first trigger entry by a
 * "star" object, it plays soundPigeon, starts the child's "fly" animation and, 0.8 s later, this
 * object's "pigeonFly".
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class pigeon : MonoBehaviour
{
    public float aniSpeed;

    public bool canHit;

    public GameObject childPigeon;

    public GameObject parentPigeon;

    public AudioClip soundPigeon;

    public pigeon()
    {
        aniSpeed = 1f;
        canHit = true;
    }

    public virtual void Start()
    {
        AnimationState currentAnimation;
        // Walks the animation component as a generic enumerator, coercing each item to
        // AnimationState before setting its speed.
        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(gameObject.animation);
        while (enumerator.MoveNext())
        {
            object expression = enumerator.Current;
            if (!(expression is AnimationState))
            {
                expression = RuntimeServices.Coerce(expression, typeof(AnimationState));
            }
            currentAnimation = (AnimationState)expression;
            currentAnimation.speed = aniSpeed;
            UnityRuntimeServices.Update(enumerator, currentAnimation);
        }
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if ((other.gameObject.tag == "star") && (canHit == true))
        {
            audio.PlayOneShot(soundPigeon, 1);
            childPigeon.animation.CrossFade("fly", 0.2f);
            yield return new WaitForSeconds(0.8f);
            gameObject.animation.CrossFade("pigeonFly", 1);
            // canHit is cleared only after the wait, so another star entering during those 0.8 s
            // starts the sequence again.
            canHit = false;
        }
    }

    public virtual void Main()
    {
    }
}
