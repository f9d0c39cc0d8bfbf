/*
 * Waits ShakeAfter seconds, then, only if Shaker is positive, sets the main camera's shake
 * strength and duration and starts the shake; the camera must carry CameraMovment.
 */
using UnityEngine;
using System.Collections;

public class DoShake : MonoBehaviour {
	
	private CameraMovment CameraMovment;
	public float ShakerTime;
	public float Shaker;
	public float ShakeAfter;
	// Use this for initialization
	void Start () {
		GameObject code = GameObject.Find("Main Camera");
		CameraMovment = code.GetComponent<CameraMovment>();
		StartCoroutine(Shakers());
	}
	// Update is called once per frame
	void Update () {


	}



	
	IEnumerator Shakers()
	{
		yield return new WaitForSeconds(ShakeAfter);
		if (Shaker > 0) {
			CameraMovment.MaxShake=Shaker;
			CameraMovment.ShakeTime=ShakerTime;
			
			CameraMovment.DoShake ();
		}
	}
}
