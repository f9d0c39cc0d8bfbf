using UnityEngine;
using System.Collections;

public class AutoToLevel1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (ToLevel1());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator ToLevel1(){
		// Loads the level after a fixed 8 second delay from Start.
		yield return new WaitForSeconds(8);
		Application.LoadLevel ("TheNewGameplay");
	}
}
