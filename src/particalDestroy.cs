using UnityEngine;
using System.Collections;

/// <summary>
/// Destroys its own object once the particle system has stopped emitting, or for objects named with
/// "Boom", after one particle lifetime.
/// </summary>
public class particalDestroy : MonoBehaviour {

	private Shooting ShootingWpn;

	private ParticleSystem ThePart;
		
	private bool haveParticle;	
	private bool ParticleStart;

	// Use this for initialization
	void Start () {

		ThePart = gameObject.GetComponentInChildren<ParticleSystem>();
		if (ThePart){
		haveParticle = true;
		}


		if (gameObject.name.Contains("Boom")) {

		StartCoroutine (TheEnder ());}

		ShootingWpn = gameObject.GetComponentInChildren<Shooting>();


	}
	
	// Update is called once per frame
	void Update () {

		// ParticleStart must be seen first, otherwise a system that starts at emission 0 would be
		// destroyed before it ever fires.
		if (haveParticle && (ParticleStart && ThePart.emissionRate == 0)) 
		{
			// Runs every frame while the condition holds, so several TheEnder coroutines can be
			// queued; Destroy is repeated but the object goes after the first.
			StartCoroutine(TheEnder());
		}

		if (haveParticle && ThePart.emissionRate > 5) 
		{
			ParticleStart = true;
		}

		// Also true when no Shooting child exists at all, so such objects are always ended after
		// one lifetime.
		if (!ShootingWpn) {
			StartCoroutine (TheEnder ());
						}
	}
	
	IEnumerator TheEnder()
	{
		
		// Waits the particle lifetime so particles already in flight finish before the object is
		// removed; without a ParticleSystem it goes at once.
		float Timer = 0;
		if (haveParticle){
		Timer = ThePart.startLifetime;}
		yield return new WaitForSeconds(Timer);
		Destroy(gameObject);
	}

}
