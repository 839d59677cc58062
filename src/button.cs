/*
 * On the first collision with an object tagged "star", plays this object's "hit" animation and the
 * linked otherTrap's "door" animation; canHit then stays false, so later hits do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class button : MonoBehaviour
{
    public GameObject otherTrap;

    public bool canHit;

    public button()
    {
        canHit = true;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        if ((other.gameObject.tag == "star") && (canHit == true))
        {
            gameObject.animation.CrossFade("hit", 0.1f);
            otherTrap.animation.CrossFade("door", 0.1f);
            canHit = false;
        }
    }

    public virtual void Main()
    {
    }
}
