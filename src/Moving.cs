/*
 * Walks an object left at Movingspeed every frame until its simpleLife drops to zero, then stops
 * it and turns its Animator off. Znana2 objects take their speed and bobbing from Level, and
 * tank-tagged bodies get a random hop at most every 0.1 seconds while moving.
 */
using UnityEngine;
using System.Collections;

public class Moving : MonoBehaviour
{
    public float Movingspeed;
	simpleLife simpleLife2;
    Animator walk;

	bool dead = false;
	TheGameNeeds TheGameNeeds;
    SinWave SinWave;
	bool IngenShake = true;

    // Use this for initialization
    void Start()
	{
        simpleLife2 = this.gameObject.GetComponent<simpleLife>();
        walk =this.gameObject.GetComponentInChildren<Animator>();
        SinWave = this.gameObject.GetComponentInChildren<SinWave>();

		GameObject TheGameNeedsObj = GameObject.Find ("TheGameNeeds");
		TheGameNeeds = TheGameNeedsObj.GetComponent<TheGameNeeds> ();

		if(walk)
		{
			walk.enabled = true;
			
		}
		
		
		
		// This needs a SinWave child. Below level 5 the speed is 1.5, from 5 to 9 it is 3, from 10
		// to 14 it is 4, and from 15 to 20 it is 5. Above 20 the Inspector speed stays.
		if (this.gameObject.name.Contains("Znana2")){
			
			if(TheGameNeeds.Level < 5){

				Movingspeed = 1.5f;
				SinWave.bobSpeed = 1;
				SinWave.bobHeight = 1.5f;
			}
			
			else if(TheGameNeeds.Level >= 5 && TheGameNeeds.Level < 10){
				
				Movingspeed = 3;
				SinWave.bobSpeed = 1.5f;
				SinWave.bobHeight = 2f;
				
			}
			else if(TheGameNeeds.Level >= 10 && TheGameNeeds.Level < 15){
				Movingspeed = 4;
				SinWave.bobSpeed = 2f;
				SinWave.bobHeight = 3f;
			}
			else if(TheGameNeeds.Level >= 15 && TheGameNeeds.Level <= 20){
				Movingspeed = 5;
				SinWave.bobSpeed = 2.5f;
				SinWave.bobHeight =4f;
				
			}
			
		}

        


    }

	// Update is called once per frame
	void Update ()
	{
        
		if(!dead){
			
			if(walk)
			{
				walk.enabled = true;
				
				
			}
			
			
		}else
			
			if(dead){
			
			// A dead Znana2 or helicopter object is destroyed one second later only when no
			// Animator was found.
			if(walk)
			{
				walk.enabled = false;
				
			}else
				
			if(this.gameObject.name.Contains("Znana2") || this.gameObject.name.Contains("helicopter")){
				Destroy(this.gameObject,1);
			}
		}
		

		// Setting dead here takes effect in the branch above on the next frame.
		if(simpleLife2 && simpleLife2.life <= 0) {
			
			dead = true;
			Movingspeed = 0;
			
		}else
		{
			
			transform.Translate( -Movingspeed * Time.deltaTime, 0 ,0);
			
			if(IngenShake && this.gameObject.tag == "tank" && rigidbody2D)
			{
				// The impulse's x is random within half the mass either way and its y is three
				// times the mass, so a mass of 2 gives x between -1 and 1 and y of 6.
				rigidbody2D.AddForce(
					new Vector2(Random.Range(rigidbody2D.mass/2, -rigidbody2D.mass/2), 
					           rigidbody2D.mass*3), 
					ForceMode2D.Impulse);
				StartCoroutine(IngenChaker());
			}
			
		}
		
		
		
		
		
		
		
	}
	
	void OnTriggerEnter2D(Collider2D other) {
		
		if(other.tag == "Ground"){
			// Nothing in this class restores the speed afterwards, so the object stays put.
			Movingspeed = 0;
		}
		
	}
	
	IEnumerator IngenChaker()
	{
		IngenShake = false;
		yield return new WaitForSeconds(0.1f);
		IngenShake = true;
	}
}
