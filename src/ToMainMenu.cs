/*
 * Returns to the main scene forty seconds after this object starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ToMainMenu : MonoBehaviour {
	void Start () {
	
		StartCoroutine(ToMenu());
		// The wait counts scaled time, so a zero scale would stall it.
		Time.timeScale = 1;
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator ToMenu() {
		yield return new WaitForSeconds(40);

		Application.LoadLevel ("main");
	}
}
