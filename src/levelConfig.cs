/*
 * Holds per-level counters that other components read and write. Update forces mixerCount to 0
 * whenever zombies is 0, and changeMixer zeroes it after waiting the mixerCount seconds read when
 * it starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class levelConfig : MonoBehaviour
{
    public int stars;

    public int zombies;

    public bool levelComplete;

    public int victory;

    public bool win;

    public float mixerCount;

    public bool ninjaHit;

    public int star;

    public levelConfig()
    {
        stars = 3;
    }

    public virtual void Start()
    {
        print(
            "score for this level is:"
            + PlayerPrefs.GetInt("score" + Application.loadedLevel)
        );
    }

    public virtual void printZ()
    {
        print(zombies + " " + "zombies");
    }

    public virtual void Update()
    {
        if (zombies == 0)
        {
            mixerZero();
        }
    }

    public virtual void mixerZero()
    {
        mixerCount = 0;
    }

    public IEnumerator changeMixer()
    {
        // The zeroing after this wait also overwrites any newer mixerCount set during it.
        yield return new WaitForSeconds(mixerCount);
        mixerCount = 0;
    }

    public virtual void Main()
    {
    }
}
