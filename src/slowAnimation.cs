/*
 * Every frame, sets each animation state on this object's animation to play at playSpeed.
 */
using UnityEngine;

[System.Serializable]
public class slowAnimation : MonoBehaviour
{
    public float playSpeed = 1.0f;
    
    public virtual void  Start (){}

    public virtual void  Update (){
        foreach (AnimationState state in animation) {
            state.speed = playSpeed;
        }
    }
    public virtual void  Main (){}
}
