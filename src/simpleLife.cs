/*
 * Tracks the health of a destructible game object and plays out its death. Start reads the
 * object's components and clamps the starting health, and Update keeps a set of per-frame rules:
 * it moves particles onto named anchors, swaps damage sprites as health falls, stands a tipped
 * "week" object back up, and starts Dieing once health or a tracked child's health reaches zero.
 * Dieing picks one of three exits (falling, exploding, or fading out with a sound event) and sets
 * flags that Update reads. Trigger callbacks apply weapon damage, crash "Plan" objects into
 * "Ground", and record whether the object is standing in fire.
 */
using UnityEngine;
using System.Collections;

public class simpleLife : MonoBehaviour {
	/// <summary>
	/// Starting health; Start raises any value below 100 to 100, and Update's damage stages use
	/// half of it as the threshold.
	/// </summary>
	public float OrgLife;
	/// <summary>
	/// Damage taken per lifeHit call; OnTriggerEnter2D sets it just before the call and resets it
	/// to zero afterwards.
	/// </summary>
	public float ohh;
	public GameObject HeadShootFx;
	private bool Coll;
	public bool BoomAble;
	GameObject BoomFire;
	public float life=100;
	public GameObject BoomFire_Pref;
	public ParticleSystem particle;
	public string LayerName;
	public int sortingOrder;
	Transform particlePos;
	public ParticleSystem particle2;
	Transform particlePos2;
	public ParticleSystem SmookingParticle;
	public string SmookingLayerName;
	public int SmookingOrder;
	Transform SmookingPos;
	public int SmookingRate=50;
	float Mass;
	float VxBr,VxAf,VyBr,VyAf,HITx,HITy,HIT;
	simpleLife CsimpleLife;
	Renderer[] gameRenderer;
	simpleLife[] simpleLife2;
	simpleLife BabaLife;
	Renderer S2,S3;
	bool boomed;
	bool IamUp;
	bool hasChild;
	bool theGameStart;
	bool isChildDead;
	Moving Moving;
	SinWave SinWave;
	/// <summary>
	/// Set once Dieing starts, so Update never starts a second death coroutine.
	/// </summary>
	bool Deing;
	/// <summary>
	/// While set, Update fades this object's material alpha each frame and destroys the object when
	/// the alpha reaches zero.
	/// </summary>
	bool Destroing;
	bool firedeath;
	Renderer Armor;

	// Use this for initialization
	void Start () {
		SinWave = gameObject.GetComponent<SinWave>();
		if(SinWave){
			Moving = gameObject.GetComponentInParent<Moving>();
		}
		StartCoroutine(EscapeTheStarter());
		life=OrgLife;
		Mass=rigidbody2D.mass;
		BabaLife=GetComponentInParent<simpleLife>();
		// GetComponentsInChildren also returns this object's own simpleLife, so the array always
		// holds at least this component.
		simpleLife2 =GetComponentsInChildren<simpleLife>();
		
		// hasChild is overwritten on every pass, so only the last component in the array decides
		// its final value.
		foreach(simpleLife sLife in simpleLife2){
			if(gameObject.name !=sLife.gameObject.name){
				
				hasChild=true;
			}else{
				
				hasChild=false;
			}
		}
		if(OrgLife<100){
			OrgLife=100;
			life=OrgLife;
		}
		
		if(particle){
			particle.renderer.sortingLayerName=LayerName;
			particle.renderer.sortingOrder=sortingOrder;	
		}
		if(SmookingParticle){
			SmookingParticle.renderer.sortingLayerName=SmookingLayerName;
			SmookingParticle.renderer.sortingOrder=SmookingOrder;
			// Smoke starts switched off, and Update turns it on once the object is damaged.
			SmookingParticle.emissionRate=0;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		if(particle && particlePos){
			particle.transform.position=particlePos.position;
		}
		
		if(particle2 && particlePos2){
			particle2.transform.position=particlePos2.position;
		}
		if(Destroing){
				Color FadeColor=renderer.material.color;
			// Lowering alpha by 0.01 per frame takes about 100 frames to go from 1 to 0.
			if(FadeColor.a>0){
				FadeColor.a-=0.01f;
				renderer.material.color=FadeColor;
			}else{
				Destroy(gameObject);
			}
		}
		if(hasChild && !Deing){
			foreach(simpleLife sLife in simpleLife2){
				// Any tracked component with no health left kills this object, unless its tag is
				// "NotVIP"; this object's own entry is included.
				if(sLife && sLife.life <=0 && sLife.gameObject.tag!="NotVIP" && !Deing){
					StartCoroutine(Dieing());
				}
			}
		}
		// Health is clamped at zero so that overkill damage (for example, 20 minus 40) does not
		// leave a negative value.
		if(life<=0){
			life=0;
			if(!Deing){
				
				StartCoroutine(Dieing());
			}
		}
		if(Coll && life>0 && gameObject.tag == "week"){
			// Euler z lies between 0 and 360, so this test means the object is tilted more than 20
			// degrees either way; IamUp keeps a second StandUp from starting while one is waiting.
			if(transform.eulerAngles.z<340 && transform.eulerAngles.z>20 && !IamUp){
				StartCoroutine(StandUp());
			}
		}
		foreach(Transform child in transform) {
			// Damage stages apply only when the object has child transforms. For example, with
			// OrgLife 100, health at 50 or below shows the child named "2", and health at 0 shows
			// "3", while this object's own renderer is hidden.
			if(life<=OrgLife/2){
				
				
				gameRenderer=gameObject.GetComponentsInChildren<Renderer>();
				foreach(Renderer spirit in gameRenderer){
					if(life<=OrgLife/2 && life>0){
						if(spirit.gameObject.name=="2"){
							spirit.enabled=true;
							renderer.enabled=false;
						}
						if(SmookingParticle && SmookingParticle.emissionRate!=SmookingRate){
							SmookingParticle.emissionRate=SmookingRate;
						}
					}else if(life<=0){
							
						if(spirit.gameObject.name=="2"){
							spirit.enabled=false;
						}
						if(spirit.gameObject.name=="3"){
							spirit.enabled=true;
							renderer.enabled=false;
						}
						if(SmookingParticle && SmookingParticle.emissionRate!=SmookingRate){
							SmookingParticle.emissionRate=SmookingRate;
						}
					}else if(Destroing){
						Color FadeColor=spirit.material.color;
						if(FadeColor.a>0){
							FadeColor.a-=0.01f;
						spirit.material.color=FadeColor;
						}else{
							Destroy(gameObject);
						}
						
					}
	    	
				}
					
			}
	    	// Each named anchor is looked up once and then cached, because the check skips the
	    	// lookup once the field is set.
	    	if(child.name=="particlePos" && !particlePos){
				particlePos=child.gameObject.GetComponent<Transform>();
			}
			
			
			if(child.name=="particlePos2" && !particlePos2){
				particlePos2=child.gameObject.GetComponent<Transform>();
			}
			if(child.name=="SmookingPos" && !SmookingPos){
				SmookingPos=child.gameObject.GetComponent<Transform>();
			}
			if(child.name=="Armor" && !Armor){
				Armor=child.gameObject.GetComponent<Renderer>();
			}
		}
	}
	public IEnumerator StandUp(){
			IamUp=true;
			// Waits three seconds, then lifts the object by 0.5 units so the reset rotation does
			// not leave it inside the ground.
			yield return new WaitForSeconds (3);		      
			transform.position=new Vector3(transform.position.x,transform.position.y+0.5f,transform.position.z);
			
			transform.eulerAngles=new Vector3(0,0,0);
			if(hasChild){
				foreach(simpleLife sLife in simpleLife2){
					sLife.gameObject.transform.eulerAngles=new Vector3(0,0,0);
				}
			}
			IamUp=false;
	}
	public IEnumerator Dieing(){
		if(gameObject.tag == "week"){
			// Turning the collider off for "week" objects stops further weapon and fire triggers
			// after death.
			collider2D.enabled=false;
		}
		if(particle){
			particle.emissionRate=0;
		}
		if(particle2){
			particle2.emissionRate=0;
		}
		Deing=true;
		// Objects with a SinWave fall under gravity, spawn the explosion and are destroyed
		// straight away.
		if(SinWave){
			rigidbody2D.gravityScale=1;
			rigidbody2D.isKinematic=false;
			SinWave.enabled=false;
			BoomFire=Instantiate(BoomFire_Pref,transform.position, transform.rotation) as GameObject;
			boomed=true;
			Destroy(gameObject);
		}else if(BoomAble && !boomed ){
			// Stopping the wheel motors before the explosion; the explosion is placed at z 0.
			WheelJoint2D[] weel=gameObject.GetComponentsInChildren<WheelJoint2D>();
				foreach(WheelJoint2D weell in weel){
					weell.useMotor=false;
				}
			BoomFire=Instantiate(BoomFire_Pref,new Vector3(transform.position.x,transform.position.y,0), transform.rotation) as GameObject;
			boomed=true;
			Destroing=true;
			Destroy(gameObject);
			
		}else{
			if(gameObject.tag=="week"){
				BoomFire=Instantiate(BoomFire_Pref,new Vector3(transform.position.x,transform.position.y,0), transform.rotation) as GameObject;
				// The audio event depends on the name and on whether the object died while inside
				// a "fire" trigger.
				if(!firedeath){
					if(gameObject.name.Contains("soljer1")){
						Fabric.EventManager.Instance.PostEvent("Soljers/solj1/die",gameObject);
					}else if(gameObject.name.Contains("soljer2")){
						Fabric.EventManager.Instance.PostEvent("Soljers/solj2/die",gameObject);
					}else if(gameObject.name.Contains("soljer3")){
						Fabric.EventManager.Instance.PostEvent("Soljers/solj3/die",gameObject);
					}
				}else{
					if(gameObject.name.Contains("soljer1")){
						Fabric.EventManager.Instance.PostEvent("Soljers/solj1/fire",gameObject);
					}else if(gameObject.name.Contains("soljer2")){
						Fabric.EventManager.Instance.PostEvent("Soljers/solj2/fire",gameObject);
					}else if(gameObject.name.Contains("soljer3")){
						Fabric.EventManager.Instance.PostEvent("Soljers/solj3/fire",gameObject);
					}
				}
			}
			renderer.enabled=false;
			if(Armor){
				Armor.enabled=false;
			}
			// The object stays hidden for 1.2 seconds before its fade and destruction begin.
			yield return new WaitForSeconds (1.2f);	
			Destroing=true;
			Destroy(gameObject);
		}
	}
	public void lifeHit(){
		life=life-ohh;
	}
	public void lifeHitOnColl(){
		life=life-ohh;
	}
	void OnTriggerEnter2D(Collider2D other) {
		// Each weapon hit on a living "week" object removes 40 health: 100 becomes 60, then 20,
		// then death on the third hit. The effect spawns 3 units above the weapon.
		if(other.gameObject.tag =="weapon" && life>0 && gameObject.tag == "week"){
			ohh=40;
			lifeHit();
			ohh=00;
			Quaternion facingNormalRT = Quaternion.Euler(0,0,0);
			Instantiate(HeadShootFx, other.transform.position+new Vector3(0,3,0), facingNormalRT);
		}else if(gameObject.tag =="Plan" && !boomed){
			Debug.Log("Plan");
			// A "Plan" object stops moving and explodes when it touches "Ground"; boomed stops
			// this from happening twice.
			if(other.tag=="Ground"){
				Moving.Movingspeed=0;
			BoomFire=Instantiate(BoomFire_Pref,transform.position, transform.rotation) as GameObject;
			Destroy(gameObject);
				boomed=true;
				Destroing=true;
			}
		}else if(other.gameObject.tag =="fire" && gameObject.tag == "week"){
			// firedeath stays set only while the object is inside a fire trigger and is cleared on
			// exit.
			firedeath=true;
		}
	}
	void OnTriggerExit2D(Collider2D other) {
		if(other.gameObject.tag =="fire" && gameObject.tag == "week"){
			firedeath=false;
		}
	}
	
	
	void OnCollisionExit2D(Collision2D coll)
	{
		Coll=false;
		
	}
	
	
	void OnCollisionStay2D(Collision2D coll) {
		// Coll is true while any collision continues, which is what allows StandUp to be checked.
		Coll=true;
	}
	IEnumerator EscapeTheStarter(){
		// theGameStart turns on half a second after Start.
		yield return new WaitForSeconds (0.5f);	
		theGameStart=true;
	}
}
