/*
 * After BoomAfter seconds, moves the shared AudioManger's sound position here and plays
 * theHitAudio through it. When an object whose name contains helicopterDie hits Ground, it stops
 * the fall sound and posts the die event.
 */
using UnityEngine;
using System.Collections;
using Fabric;

public class BoomAudio : MonoBehaviour {

	// Use this for initialization
	public string theHitAudio;
		public GameObject TheAudioPos;
		private AudioManger AudioManger;
		
		public float BoomAfter;
	void Start () {
			GameObject code = GameObject.Find("AudioManger");
		AudioManger = code.GetComponent<AudioManger>();
		StartCoroutine (BoomCall());
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
		IEnumerator BoomCall()
	{
		yield return new WaitForSeconds(BoomAfter);
		// The manager is shared, so its event name and position are overwritten before each call.
		AudioManger.TheEventName = theHitAudio;
			AudioManger.TheSoundPos.transform.position=transform.position;
			AudioManger.AudioCaller();
		
	}
	
	
	void OnCollisionEnter2D(Collision2D other) {
	Debug.Log("Hit");
	    if(other.gameObject.tag == "Ground" && gameObject.name.Contains("helicopterDie")){
		Debug.Log("Ground");
	        EventManager.Instance.PostEvent("Holecapter/Fall", EventAction.StopSound, gameObject);
		    EventManager.Instance.PostEvent("Jeep/Die",gameObject);
	      
	    }
	}	
	
	
	
	
}
