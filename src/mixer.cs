/*
 * When hit by a "star" object (by collision or trigger) or a "doorstar" object (by trigger), sets
 * the level's mixerCount to countDown, plays "hit" and starts changeMixer, which zeroes mixerCount
 * after countDown seconds. A single mixer does this on its own. A paired mixer (single false)
 * zeroes it only if otherMixerChild's canHit is already false when the coroutine starts. For a
 * paired mixer, end() also zeroes mixerCount 6 s after the level's stars reach 0. Each mixer
 * reacts to one hit only.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class mixer : MonoBehaviour
{
    public bool canHit;

    public float countDown;

    public GameObject other;

    public levelConfig otherLevel;

    public GameObject otherMixerChild;

    public mixer otherMixerChildScript;

    public bool single;

    public mixer()
    {
        canHit = true;
        countDown = 7f;
        single = true;
    }

    public virtual void Start()
    {
        otherLevel = (levelConfig)other.GetComponent(typeof(levelConfig));
        otherMixerChildScript = (mixer)otherMixerChild.GetComponent(typeof(mixer));
    }

    public IEnumerator changeMixer()
    {
        if (single == true)
        {
            yield return new WaitForSeconds(countDown);
            otherLevel.mixerCount = 0;
        }
        // Checked once, at coroutine start with no prior wait, so the paired mixer must already
        // have been hit.
        if ((!single) && (!otherMixerChildScript.canHit))
        {
            yield return new WaitForSeconds(countDown);
            otherLevel.mixerCount = 0;
        }
    }

    public IEnumerator end()
    {
        if (otherLevel.stars == 0)
        {
            yield return new WaitForSeconds(6);
            otherLevel.mixerCount = 0;
        }
    }

    /// <summary>
    /// Starts a new coroutine on every frame while a condition holds, so several waits can overlap;
    /// each one ends by zeroing mixerCount.
    /// </summary>
    public virtual void Update()
    {
        if ((single) && (otherLevel.mixerCount > 0))
        {
            StartCoroutine(changeMixer());
        }
        if ((!single) && (otherLevel.stars == 0))
        {
            StartCoroutine(end());
        }
    }

    public virtual void OnCollisionEnter(Collision otherS)
    {
        if ((otherS.gameObject.tag == "star") && (canHit == true))
        {
            otherLevel.mixerCount = countDown;
            gameObject.animation.CrossFade("hit", 0.1f);
            canHit = false;
            StartCoroutine(changeMixer());
        }
    }

    public virtual void OnTriggerEnter(Collider otherS)
    {
        if ((otherS.gameObject.tag == "star") && (canHit == true))
        {
            otherLevel.mixerCount = countDown;
            gameObject.animation.CrossFade("hit", 0.1f);
            canHit = false;
            StartCoroutine(changeMixer());
        }
        if ((otherS.gameObject.tag == "doorstar") && (canHit == true))
        {
            otherLevel.mixerCount = countDown;
            gameObject.animation.CrossFade("hit", 0.1f);
            canHit = false;
            StartCoroutine(changeMixer());
        }
    }

    public virtual void Main()
    {
        other = GameObject.Find("level");
    }
}
