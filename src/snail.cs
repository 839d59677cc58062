/*
 * Walks a snail along local x, pausing when it enters any trigger. If that trigger is named
 * zReflect, it reverses and resumes after turnAroundDelay. A collision with an object tagged star
 * stops it for good and plays its hit animation. The move field gates the motion: trigger entry
 * zeroes it, the reflect coroutine restores it, and permStop holds it at zero.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class snail : MonoBehaviour
{
    public bool moveRight = true;
    public float speed = 1.2f;
    public float turnAroundDelay = 5.3f;
    public GameObject  otherScript;
    public GameObject snailAnim;
    private GameObject  otherScript2;
    /// <summary>
    /// Captured at Start; moving right negates its x to mirror the object, moving left restores it.
    /// </summary>
    private Vector3 currentScale;
    /// <summary>
    /// 1 while walking, 0 while paused or stopped; it multiplies each frame's translation.
    /// </summary>
    private int move = 1;
    private bool permStop;

    public virtual void  Start (){
        currentScale = gameObject.transform.localScale;
    }

    public virtual void  Update (){
        if (permStop == true) {
            move = 0;
        }
        else if (moveRight == true) {
            gameObject.transform.localScale = new Vector3 (currentScale.x * -1,currentScale.y,currentScale.z);
            gameObject.transform.Translate (new Vector3 (move,0,0) * Time.deltaTime * speed);
        } else if (!moveRight) {
            gameObject.transform.localScale = new Vector3 (currentScale.x,currentScale.y,currentScale.z);
            gameObject.transform.Translate (new Vector3 (move * -1,0,0) * Time.deltaTime * speed);
        }
    }

    public virtual IEnumerator  reflect ( Collider other  ){
        if (other.gameObject.name == "zReflect") {
            yield return new WaitForSeconds (turnAroundDelay);
            moveRight = !moveRight;
            move = 1;
        }
    }

    public virtual void  OnTriggerEnter (Collider other){
        move = 0;
        if (!permStop) {
            StartCoroutine (reflect (other));
        }
    }

    public virtual IEnumerator  OnCollisionEnter ( Collision other  ){
        if (other.gameObject.tag == "star") {
            // Once set, Update skips all movement, even if a pending reflect later sets move back
            // to 1.
            permStop = true;
            move = 0;
            snailAnim.animation.Play ("hit");
            levelConfig otherScript2 = otherScript.GetComponent(typeof(levelConfig)) as levelConfig;
            yield return new WaitForSeconds (1.20f);
            print ("star hit zombie");
        }
    }
    public virtual void  Main (){
        otherScript = GameObject.Find("level");
    }
}
