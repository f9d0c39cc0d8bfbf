/*
 * Puts this object's particle system on the Ui sorting layer at start.
 */
using UnityEngine;

public class Sparks : MonoBehaviour {

	public ParticleSystem Spark;

	void Start () {
	
		Spark = gameObject.GetComponent <ParticleSystem>();

		Spark.renderer.sortingLayerName = ("Ui");
 
	}


	void Update(){

	}
}
