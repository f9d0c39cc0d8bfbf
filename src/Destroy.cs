using UnityEngine;
using System.Collections;

public class Destroy : MonoBehaviour {

	// Use this for initialization
	public float DestroyAfter;
	void Start () {
		// Zero or negative delays fall back to 3 seconds.
		if (DestroyAfter <= 0){
		DestroyAfter = 3;
		}
		StartCoroutine (Destroing());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	

	IEnumerator Destroing()
	{
		yield return new WaitForSeconds(DestroyAfter);
		Destroy (gameObject);
	}



}
