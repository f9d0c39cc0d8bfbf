/*
 * Exposes a handler that posts the click/celect event to Fabric's event manager.
 */
using UnityEngine;

public class clicksSound : MonoBehaviour {

	public clicksSound(){}
	void Start () {

	}
	

	void Update () {
	
	}

	public void celect(){
		Fabric.EventManager.Instance.PostEvent("click/celect");
	}

	public void puase(){
	}


}
