using System;
using UnityEngine;

/// <summary>
/// Works like button but also sets the level's mixerCount to countDown, which the level counts back
/// to 0. While mixerCount is nonzero, winLevel runs neither its win check nor its lose check.
/// </summary>
[Serializable]
public class button_door : MonoBehaviour
{
    public GameObject otherTrap;

    public bool canHit;

    public float countDown;

    public GameObject other;

    public levelConfig otherLevel;

    public button_door()
    {
        canHit = true;
        countDown = 4f;
    }

    public virtual void Start()
    {
        otherLevel = (levelConfig)other.GetComponent(typeof(levelConfig));
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        if ((other.gameObject.tag == "star") && (canHit == true))
        {
            otherLevel.mixerCount = countDown;
            otherLevel.StartCoroutine(otherLevel.changeMixer());
            gameObject.animation.CrossFade("hit", 0.1f);
            otherTrap.animation.CrossFade("door", 0.1f);
            canHit = false;
        }
    }

    public virtual void Main()
    {
        other = GameObject.Find("level");
    }
}
