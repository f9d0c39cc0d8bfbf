/*
 * Reads the saved level, hides Skip on level 1, and after 19.5 seconds loads a scene chosen by
 * level; a click jumps ahead from level 2 on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class toGame : MonoBehaviour {
	private FromeHelpTo FromeHelpTo;
	private int Level;
	public GameObject Skip;
	void Start () {
		Level = PlayerPrefs.GetInt ("Level");

		if (Skip) {
			if(Level == 1)
			Skip.SetActive (false);
		}
		Debug.Log ("Level = " + Level);
		StartCoroutine (TOGAME ());
	}
	
	void Update () {
	
	}

	IEnumerator TOGAME(){

		yield return new WaitForSeconds(19.5f);


			

			// Level 0 or 1 goes to NewWepon, 2 to UpgradeHelp, above 2 to Upgrades.
			if(Level <= 1)
				Application.LoadLevel ("NewWepon");


			if(Level == 2)
				Application.LoadLevel ("UpgradeHelp");
		else if(Level > 2)
				Application.LoadLevel ("Upgrades");



	}


	public void OnMouseDown(){
		if(Level == 2)
			Application.LoadLevel ("UpgradeHelp");
		else if(Level > 2)
			Application.LoadLevel ("Upgrades");
	}

}
