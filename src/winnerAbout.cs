/*
 * Hides this object's renderer when the saved Winner value is 2.
 */
using UnityEngine;

public class winnerAbout : MonoBehaviour {

	void Start () {
		int winner = PlayerPrefs.GetInt ("Winner");


		if(winner == 2)
			renderer.enabled = false;
	}
	

	void Update () {
	
	}
}
