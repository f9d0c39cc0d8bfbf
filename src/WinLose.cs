using UnityEngine;
using System.Collections;

public class WinLose : MonoBehaviour {
	private simpleLife simpleLife;
public GameObject BlackBack;
public GameObject win;
public GameObject lose;
public GameObject Aim;
public GameObject menu;
public GameObject restartPtn;
private TheGameNeeds TheGameNeeds;
public bool winner;
bool loser;

	// Use this for initialization
	void Start () {

		var obj = GameObject.Find("TheGameNeeds");
		TheGameNeeds = obj.GetComponent<TheGameNeeds>();

   	}

	
	// Update is called once per frame
	void Update () {
	
	}


    /// <summary>
    /// Any collider carrying a simpleLife with life above zero that reaches this trigger ends the
    /// round as a loss after a delay.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other) 
    {
	 	simpleLife = other.gameObject.GetComponent<simpleLife>();
	   	if (simpleLife)
	   	{
			// One loss a round, however many units get through.
			if (simpleLife.life > 0 && !loser){
				loser = true;
				StartCoroutine(youLose());
			}
      	}
    }

	//Someone send the ending
	public void ending() {
		// Only a recorded win saves the new upgrades; destroying the holder one second later lets
		// the save run first. A win that youWin already saved has destroyed the holder.
		if (winner && TheGameNeeds){
			TheGameNeeds.setNewupgrades();
			Destroy(TheGameNeeds.gameObject, 1f);
		}else{
		}

	}

		/// <summary>
		/// The 2.5 second wait runs in scaled time, and timeScale is set to 0 only at the end, so
		/// the wait itself is not frozen.
		/// </summary>
		public IEnumerator youLose() {

		yield return new WaitForSeconds(2.5f);
		BlackBack.SetActive(true);	
		Debug.Log("YouLose");

		lose.SetActive(true);		
		win.SetActive(false);
		menu.SetActive(true);	
		TheGameNeeds.setNewLosePoint();	
		Aim.SetActive(false);
		Time.timeScale = 0;
	}


		/// <summary>
		/// Saves progress and destroys the holder immediately, then freezes play; hiding restartPtn
		/// leaves only the menu to continue.
		/// </summary>
		public IEnumerator youWin() {
		
		yield return new WaitForSeconds(2.5f);
		BlackBack.SetActive(true);

		Debug.Log("YouWin");

		menu.SetActive(true);
		win.SetActive(true);
		lose.SetActive(false);
		restartPtn.SetActive(false);
		winner = true;
		TheGameNeeds.setNewupgrades();
		Destroy(TheGameNeeds.gameObject);
		Aim.SetActive(false);
		Time.timeScale = 0;
	}
}
