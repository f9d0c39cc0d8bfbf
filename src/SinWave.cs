/*
 * Bobs this object up and down while the parent's Moving speed is positive, and reacts to its
 * vertical direction each frame: objects whose name contains "Znana" swap which renderer is shown,
 * and other objects ease their tilt toward a fixed angle.
 */
using UnityEngine;

public class SinWave : MonoBehaviour {
	 public Transform zananaDown;
	 public float bobSpeed = 1f;
	public float bobHeight = 0.5f;
	Moving Moving;


	void Start () {
		Moving = gameObject.GetComponentInParent<Moving>();

		// Randomizing per instance keeps several bobbing objects out of step; with the defaults,
		// speed ends in 0.7–1.3 and height in 0.3–0.7.
		bobSpeed = bobSpeed + Random.Range (-0.3f,0.3f);
		bobHeight = bobHeight + Random.Range(-0.2f,0.2f);

				
	}//End Start
		Vector3 lastPos;
		Quaternion RotateToo;
		Quaternion finalRot;
		float speedOfRotatin = 1.5f;
	void Update () {

		if(Moving.Movingspeed > 0 )
		{
				transform.localPosition = new Vector3(0, Mathf.Sin(Time.time * bobSpeed) * bobHeight, 0);
		}



		Vector3 pos = transform.position;

		// lastPos starts as the zero vector, so the first frame compares against the origin.
		if(pos.y > lastPos.y)
		{
			if(gameObject.name.Contains("Znana"))
			{
				if(zananaDown.renderer.material.color.a > 0)
				{
						renderer.enabled = true;
						zananaDown.renderer.enabled = false;

				}//End if
			}
			else
			{
				finalRot = transform.rotation;
				RotateToo = Quaternion.Euler(0, 0, 15);
				RotateToo.x =0;
				RotateToo.y =0;

				transform.rotation = Quaternion.Lerp(transform.rotation, RotateToo, speedOfRotatin * Time.deltaTime);
			

			}
		}

		else if(pos.y < lastPos.y)
		{

			if(gameObject.name.Contains("Znana"))
			{
				Color color = renderer.material.color;
				if(color.a > 0)
				{
						renderer.enabled = false;
						zananaDown.renderer.enabled = true;

				}//End if
			}

			RotateToo = Quaternion.Euler(0, 0, -10);
			transform.rotation = Quaternion.Lerp(transform.rotation, RotateToo, speedOfRotatin * Time.deltaTime);

		}
		lastPos = pos;


	}





}
