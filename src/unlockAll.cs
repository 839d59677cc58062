using UnityEngine;

public class unlockAll : MonoBehaviour {

	public int levels = 73;
	public int unlock = 1;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	
	void OnMouseDown () {
		animation.Play("bounce");
		animation["bounce"].speed = 2;
		
		// With the defaults this writes unlocked0 to unlocked72; an unlock of 0 writes them as
		// locked.
		for (int i = 0; i < levels; i++){
			PlayerPrefs.SetInt("unlocked" + i, unlock);
			Debug.Log("unlocked level: " + i);
		}
	}
}
