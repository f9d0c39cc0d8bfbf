/*
 * Logs a short marker string to the console on every frame.
 */
using UnityEngine;

public class ToGamePlay : MonoBehaviour {
	void Start () {



	}
	

	void Update () {

		Debug.Log ("s");
	}
}
