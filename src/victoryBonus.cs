/*
 * Adds one to the level's levelConfig victory count on Start. When a star-tagged object enters its
 * trigger, it decrements that count and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class victoryBonus : MonoBehaviour
{
    public GameObject other;
    public levelConfig otherScript;

    public victoryBonus (){}

    public virtual void  Start (){
    // other must already point at the level object here, since Start reads its component.
    otherScript = other.GetComponent(typeof(levelConfig)) as levelConfig;
	    otherScript.victory ++;
    }
    
    public virtual void	 Update (){}
    
    public virtual void  OnTriggerEnter (Collider other){
        if (other.gameObject.tag == "star"){
            otherScript.victory --;
            print("victory point collected");
            Destroy(gameObject);
        }
    }
    public virtual void  Main (){
            other = GameObject.Find("level");
        }
}
