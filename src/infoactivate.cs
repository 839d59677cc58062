using UnityEngine;

public class infoactivate : MonoBehaviour {
	
	public GameObject otherObject;
	public infotext_move otherScript;
		
	// Use this for initialization
	void Start () {
		otherScript = otherObject.GetComponent(typeof(infotext_move)) as infotext_move;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Bounces at double speed, then asks the panel to slide down; the panel ignores this until its
	/// last upward slide has finished.
	/// </summary>
	void OnMouseDown () {
		animation.Play("bounce");
		animation["bounce"].speed = 2;
		otherScript.moveDown();
	}
}
