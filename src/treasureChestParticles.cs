/*
 * Spawns the starFX prefab at the chest's position whenever an object tagged star enters its
 * trigger.
 */
using UnityEngine;

[System.Serializable]
public class treasureChestParticles : MonoBehaviour
{
    public GameObject starFX;

    public treasureChestParticles (){}

    public virtual void  Start (){}
    
    public virtual void	 Update (){}
    
    public virtual void  OnTriggerEnter (Collider other){
        if (other.gameObject.tag == "star") {
            // The spawned effect is not parented to the chest and uses no rotation.
            Instantiate(starFX, gameObject.transform.position, Quaternion.identity);
        }
    }
    public virtual void  Main (){}
}
