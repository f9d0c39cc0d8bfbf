/*
 * Acts as a one-shot mine. A contact with a simpleLife whose life is above 0 lowers
 * TheGameNeeds.LineDef, flashes the light, spawns the blast and zeroes that life.
 */
using UnityEngine;
using System.Collections;

public class definceLine : MonoBehaviour {
	private simpleLife simpleLife;
	public GameObject LineBoom2;
	public GameObject LineLight;
	private TheGameNeeds TheGameNeeds;
	bool InUsed;


	// Use this for initialization
	void Start () {
		LineLight.renderer.enabled = false;
		var obj = GameObject.Find("TheGameNeeds");
		TheGameNeeds = obj.GetComponent<TheGameNeeds>();
		InUsed = false;

	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnTriggerEnter2D(Collider2D other) 
    {
		// InUsed is set after any first contact, even one without simpleLife. Later contacts are
		// ignored, so the simpleLife field still holds the target when TheBoom reads it.
		if (!InUsed){
	 	simpleLife = other.gameObject.GetComponent<simpleLife>();
	   	if (simpleLife)
	   	{
			if (simpleLife.life > 0){
				StartCoroutine(TheBoom());
				TheGameNeeds.LineDef -= 1;
			}
      	}
		InUsed = true;
	}
    }

	/// <summary>
	/// Four 0.1 s toggles, about 0.4 s in all, come before the blast.
	/// </summary>
	IEnumerator TheBoom() {

		    	LineLight.renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
				LineLight.renderer.enabled = false;
		yield return new WaitForSeconds(0.1f);
		    	LineLight.renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
				LineLight.renderer.enabled = false;
		yield return new WaitForSeconds(0.1f);
				LineLight.renderer.enabled = true;

	Fabric.EventManager.Instance.PostEvent("Hit/Rocket/Tank", gameObject);
	 	Instantiate(LineBoom2, this.transform.position, this.transform.rotation);
		renderer.enabled = false;
		collider2D.enabled = false;
		LineLight.renderer.enabled = false;
		simpleLife.life = 0;
		Destroy(gameObject, 3f);
    }
}
