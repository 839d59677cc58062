/*
 * At start, optionally wipes all PlayerPrefs. On a first run, marked by a missing or zero
 * "firstRun" key, it turns sound and music on and sets firstRun to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class firstStart : MonoBehaviour
{
    public bool overRide;

    public firstStart()
    {
    }

    public virtual void Start()
    {
        if (overRide == true)
        {
            PlayerPrefs.DeleteAll();
        }
        int first = PlayerPrefs.GetInt("firstRun");
        print("firstRun =" + " " + first);
        if (first == 0)
        {
            PlayerPrefs.SetInt("sound", 1);
            PlayerPrefs.SetInt("music", 1);
            PlayerPrefs.SetInt("firstRun", 1);
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
