using UnityEngine;
using Fabric;

public class AudioManger : MonoBehaviour {
public GameObject TheSoundPos;
	public string TheEventName;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
/// <summary>
/// Plays whatever event and position were last set on the public fields, so callers assign them
/// first.
/// </summary>
public void AudioCaller(){
	EventManager.Instance.PostEvent(TheEventName,TheSoundPos);

}




}
