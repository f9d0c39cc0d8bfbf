using UnityEngine;
using System.Collections;

public class BoomDie : MonoBehaviour {
AnimationClip boom;
	// Use this for initialization
	void Start () {
		StartCoroutine (Die());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator Die()
	{
		// Objects named "Text" live 6 more seconds, 6.75 in total; everything else goes after
		// 0.75.
		yield return new WaitForSeconds(0.75f);
		if (gameObject.name == "Text") {
			yield return new WaitForSeconds(6);
			Destroy (gameObject);
		} else {
			Destroy (gameObject);
		}
	}
	


}
