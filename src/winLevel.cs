/*
 * Watches the level's levelConfig each frame and settles the outcome once. A win needs no zombies,
 * star at 0 and mixerCount at 0. A win starts victoryStars, which plays the win sounds when
 * "sound" is 1, turns the remaining stars into a score of 1 to 3, unlocks the level in PlayerPrefs
 * and lets the gold-star GUI objects play. A loss goes through lose(). Start must have resolved
 * the component references before a win, because victoryStars uses them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class winLevel : MonoBehaviour
{
    public GameObject other;

    public levelConfig otherScript;

    public GameObject otherScript2;

    public guiC otherScript3;

    public levelConfig otherLevel;

    public GameObject otherStar1;

    public GameObject otherStar2;

    public GameObject otherStar3;

    public guiCVictoryStars otherStar1b;

    public guiCVictoryStars otherStar2b;

    public guiCVictoryStars otherStar3b;

    /// <summary>
    /// Saved score for this level, read in Start; victoryStars compares against it so a lower
    /// result does not replace a higher one.
    /// </summary>
    public int score;

    public int unlocked;

    public AudioClip soundWin1;

    public AudioClip soundWin2;

    public AudioClip soundLose;

    /// <summary>
    /// Copy of the "sound" PlayerPrefs flag, re-read before each use; only the value 1 plays audio.
    /// </summary>
    public int sound;

    public winLevel()
    {
    }

    public virtual void Start()
    {
        score = PlayerPrefs.GetInt("score" + Application.loadedLevel);
        unlocked = PlayerPrefs.GetInt("unlocked" + Application.loadedLevel);
        otherScript3 = (guiC)otherScript2.GetComponent(typeof(guiC));
        otherLevel = (levelConfig)other.GetComponent(typeof(levelConfig));
        otherStar1b = (guiCVictoryStars)otherStar1.GetComponent(typeof(guiCVictoryStars));
        otherStar2b = (guiCVictoryStars)otherStar2.GetComponent(typeof(guiCVictoryStars));
        otherStar3b = (guiCVictoryStars)otherStar3.GetComponent(typeof(guiCVictoryStars));
    }

    public virtual void Update()
    {
        // Fetched every frame, although Start already stores the same component in otherLevel.
        otherScript = (levelConfig)other.GetComponent(typeof(levelConfig));
        if (
            (otherScript.zombies == 0)
            && (!otherScript.levelComplete)
            && (otherScript.star == 0)
            && (otherScript.mixerCount == 0)
        )
        {
            StartCoroutine(victoryStars());
            // Set in the same frame as StartCoroutine, so the win branch runs once and blocks both
            // branches afterwards.
            otherScript.levelComplete = true;
            otherScript.win = true;
        }
        // Lose requires remaining zombies, stars at 0 and no pending wait. levelComplete is set
        // only inside lose(), after its 0.2 s wait; the first lose() to get there decides the loss.
        if (
            (otherScript.zombies > 0)
            && (!otherScript.levelComplete)
            && (otherScript.stars == 0)
            && (otherScript.star == 0)
            && (otherScript.mixerCount == 0)
        )
        {
            StartCoroutine(lose());
        }
    }

    public IEnumerator lose()
    {
        yield return new WaitForSeconds(0.2f);
        // A win that completed during the 0.2 s wait also stops the loss here.
        if (otherScript.levelComplete)
        {
            yield break;
        }
        otherScript.levelComplete = true;
        otherScript.win = false;
        sound = PlayerPrefs.GetInt("sound");
        if (sound == 1)
        {
            audio.PlayOneShot(soundLose, 1);
        }
    }

    public IEnumerator victoryStars()
    {
        sound = PlayerPrefs.GetInt("sound");
        if (sound == 1)
        {
            audio.PlayOneShot(soundWin1, 1);
            yield return new WaitForSeconds(0.5f);
            audio.PlayOneShot(soundWin2, 1);
        }
        // Subtracts the remaining stars (1 to 3) from victory; any other star count leaves it
        // unchanged. Example: victory 3 with 2 stars left gives 1, which awards two stars.
        if (otherLevel.stars == 1)
        {
            otherLevel.victory = otherLevel.victory - 1;
        }
        else if (otherLevel.stars == 2)
        {
            otherLevel.victory = otherLevel.victory - 2;
        }
        else if (otherLevel.stars == 3)
        {
            otherLevel.victory = otherLevel.victory - 3;
        }
        // The unlocked flag is keyed by the current scene index, like the score key.
        PlayerPrefs
            .SetInt("unlocked" + Application.loadedLevel, 1);
        yield return new WaitForSeconds(0.2f);
        // A victory of 0 or below shows three stars and writes 3. A victory of 1 shows two and 2
        // shows one, each written only when it would not lower the stored score. Any higher
        // victory shows no star and writes nothing.
        if (otherLevel.victory <= 0)
        {
            otherStar1b.canPlay = true;
            otherStar2b.canPlay = true;
            otherStar3b.canPlay = true;
            PlayerPrefs
                .SetInt("score" + Application.loadedLevel, 3);
        }
        else if (otherLevel.victory == 1)
        {
            otherStar1b.canPlay = true;
            otherStar2b.canPlay = true;
            if (score < 3)
            {
                PlayerPrefs
                    .SetInt("score" + Application.loadedLevel,
                    2);
            }
        }
        else if (otherLevel.victory == 2)
        {
            otherStar1b.canPlay = true;
            if (score < 2)
            {
                PlayerPrefs
                    .SetInt("score" + Application.loadedLevel,
                    1);
            }
        }
    }

    public virtual void Main()
    {
        other = GameObject.Find("level");
        otherScript2 = GameObject.Find("guiComplete");
        otherStar1 = GameObject.Find("goldStar1");
        otherStar2 = GameObject.Find("goldStar2");
        otherStar3 = GameObject.Find("goldStar3");
    }
}
