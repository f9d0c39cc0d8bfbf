/*
 * Drives one fired projectile from aiming through launch, flight and explosion. MouseDrag snaps
 * the unlaunched shot to its weapon's muzzle marker, points it at the pointer and sets Force from
 * the pointer's distance. MouseUp applies the launch impulse, calls Reloader and starts a timeout.
 * Update turns gravity shots along their path until OnCollisionEnter2D records the first thing hit
 * and starts BoomBoom, which deals direct and splash damage through simpleLife, pushes killed
 * bodies, spawns effects, reports the kill count to TheGameNeeds and destroys the shot. The flags
 * lunched, hitted and ItsUsed gate these stages, and the weapon kind is picked by comparing the
 * clone's name.
 */
using UnityEngine;
using System.Collections;
using Fabric;

public class Shooting : MonoBehaviour {

	public float Force;
	private Vector3 touchcoordinates;
	private Vector3 myPos;
	public bool tuch;
	public ParticleSystem particle;
	public int EmtRate;
	public string LayerName;

	/// <summary>
	/// Set once the shot is fired (or at Start for "Power" shots); MouseDrag stops repositioning
	/// and aiming after this, and collisions only count while it is true.
	/// </summary>
	public bool lunched;

	public Transform TheParticlePos;
	public GameObject ShootFx;
	public Transform ShootFxPos;
	public float boomForce;
	public float reloadTime;
	public float boomRadius;
	public float upBoom;
	public float boomPower;
	private simpleLife simpleLife;
	private simpleLife HittedLife;
	public float WaitForBoom;
	public bool gravaty;
	public float FireSpeed;
	public bool GroundFire;
	public GameObject GroundFlam;
	public Transform TheBoomPos;
	public float ShakerTime;
	public float Shaker;

	/// <summary>
	/// Set on the first counted collision; stops the flight rotation in Update and stops
	/// endingTheFire from removing the shot.
	/// </summary>
	private bool hitted;
	/// <summary>
	/// Makes OnCollisionEnter2D act only once, so a shot that touches several colliders explodes a
	/// single time.
	/// </summary>
	private bool ItsUsed;
	/// <summary>
	/// Position from the previous frame, used by Update to tell whether the shot is rising or
	/// falling.
	/// </summary>
	private Vector3 lastPos;
	private Quaternion RotateToo;
	private Quaternion finalRot;
	private float theZ;
	private GameObject thatHetted;
	public bool BoomFire;
	public GameObject RocketBoom_Pref;
	public GameObject Blood_Pref;
	private GameObject RocketBoom;

	private float centerDiff;

	private float colliderDiff;

	private float rayDist1, rayDist2;	
	private RaycastHit rayHit;
	
	public Vector2 PosOfShoot;
	private GameObject Aimer;


	private float speedOfRotatin = 1.5f;
	private bool DirectShoot;
	private Vector2 dir2;
	private TheGameNeeds TheGameNeeds;
	private UIControl UIControl;
	private bool noRot;
	private CameraMovment CameraMovment;

	public string theHitAudio;
	public GameObject TheAudioPos;
	private AudioManger AudioManger;

	/// <summary>
	/// Kills caused by this shot alone, counting both direct and splash hits; written to
	/// TheGameNeeds.Deads at the end of BoomBoom.
	/// </summary>
	private int AllDeads;
	public GameObject DeadsConFx;

	// Use this for initialization
	void Start () {

		GameObject _TheGameNeeds = GameObject.Find("TheGameNeeds");
		if(_TheGameNeeds){TheGameNeeds = _TheGameNeeds.GetComponent<TheGameNeeds>();}
		
		GameObject _UIControl = GameObject.Find("UIPanel");
		if(_UIControl){UIControl = _UIControl.GetComponent<UIControl>();}

		// Tells TheGameNeeds which weapon group is active, keyed on the spawned prefab's clone
		// name; any other name leaves theSelected unchanged.
		if (gameObject.name == "Graned(Clone)" || gameObject.name == "Rocket_M75(Clone)" || gameObject.name == "Rocket_R200(Clone)") {
			TheGameNeeds.theSelected = "Rocket";
				}		
		else if (gameObject.name == "GunPolt(Clone)" || gameObject.name == "AkPolt(Clone)" || gameObject.name == "Qhool_Bullet(Clone)") {
			TheGameNeeds.theSelected = "Gun";
		}

		else if (gameObject.name == "Cornet(Clone)" || gameObject.name == "Rpg(Clone)") {
						TheGameNeeds.theSelected = "Lucher";
				}


		if (particle) {
			particle.emissionRate = 0;
			particle.renderer.sortingLayerName = LayerName;
		}


		UIControl.AnyClick();//reset the timer in UIControll script


		GameObject _AudioManger = GameObject.Find("AudioManger");
		AudioManger = _AudioManger.GetComponent<AudioManger>();

		GameObject _MainCamera = GameObject.Find("Main Camera");
		CameraMovment = _MainCamera.GetComponent<CameraMovment>();

		
		// The collider stays off while the shot sits at the muzzle being aimed, so it cannot
		// collide before launch; MouseUp turns it back on.
		collider2D.enabled = false;
		noRot = false;

		// "Power" shots skip the aim-and-release flow: they count as launched at once, can collide
		// straight away and never rotate in flight.
		if (gameObject.tag == "Power") {
						lunched = true;
						collider2D.enabled = true;
												noRot = true;
				}
								
		tuch = false;
		myPos = transform.position;
	}


	void FixedUpdate()
	{
	}

	// Update is called once per frame
	void Update () {

		if (particle)
				{
				particle.transform.position = transform.position;
				}

		// While BoomFire stays true, a new BoomBoom coroutine is started on every frame.
		if (BoomFire) {
			StartCoroutine(BoomBoom());
		}


		Vector3 position = transform.position;


		// The rising and falling branches do the same work; when the height does not change
		// between frames, no rotation is applied.
		if (position.y > lastPos.y && lunched && !hitted && gravaty && !noRot)
		
		{
			lastPos.z = 0;
			// Z is zeroed first so the delta lies in the 2D plane. Delta points backward along the
			// motion, and mapping LookRotation's X angle minus 90 onto Z turns the sprite to
			// follow its arc.
			Vector3 delta = (lastPos - transform.position);
			Quaternion dir = Quaternion.LookRotation(delta);
			transform.rotation = dir;
			transform.eulerAngles = new Vector3(0, 0, transform.eulerAngles.x-90);
				}

		if (position.y < lastPos.y && lunched && !hitted && gravaty && !noRot)
				{
			lastPos.z = 0;
			Vector3 delta = (lastPos - transform.position);
							Quaternion dir = Quaternion.LookRotation(delta);
							transform.rotation = dir;
					transform.eulerAngles = new Vector3(0, 0, transform.eulerAngles.x-90);
						}


		// Stored after the comparison so the next frame compares against this frame's position.
		lastPos = position;

	}



	void OnMouseDown()
	{
		tuch = true;
	}




	public void MouseDrag()
	{

		tuch = true;

		// Before launch, each drag moves the shot onto its weapon's marker found by name; a
		// missing marker leaves the position unchanged.
		if (!lunched) 
		{




				if (gameObject.name == "GunPolt(Clone)") {
						GameObject xGunPos = GameObject.Find ("TheGunPos");
						if (xGunPos) {
								transform.position = xGunPos.transform.position;
						}
				}


				if (gameObject.name == "AkPolt(Clone)") {
						GameObject _TheAkPos = GameObject.Find ("TheAkPos");
						if (_TheAkPos) {
		transform.position = _TheAkPos.transform.position;
						}
				}


				if (gameObject.name == "Cornet(Clone)") {
						GameObject _TheCornetPos = GameObject.Find ("CornetPos");
						if (_TheCornetPos) {
		transform.position = _TheCornetPos.transform.position;
		}
		}

		Vector3 mousePos = Input.mousePosition;
		mousePos.z = 0;
		Vector3 objPos = Camera.main.ScreenToWorldPoint(mousePos);		
	
				Ray ray= Camera.main.ScreenPointToRay(Input.mousePosition);
				
				// Looks at a far point on the pointer ray with -forward as up, then keeps only the
				// Z angle so the rotation stays 2D.
				transform.LookAt(ray.GetPoint(1000), -Vector3.forward);
				transform.eulerAngles = new Vector3(0, 0, transform.eulerAngles.z);
				
				Vector3 t = objPos - transform.position;
		// Launch strength grows with the distance from the shot to the pointer; for example, a
		// distance of 4 with mass 2 gives 4 × 2 × 1.5 = 12.
		Force = ( t.magnitude * rigidbody2D.mass )*1.5f;

	// Clamps the aim to the arc from 220 to 350 degrees. The inner test moves 100–220 up to 220,
	// and the test below moves 0–100 and 350–360 down to 350, because && binds tighter than ||.
	// For example, 150 becomes 220, 50 becomes 350, and 225 is left as it is.
	if (transform.eulerAngles.z < 230 || transform.eulerAngles.z > 350)
		{

			if (transform.eulerAngles.z < 220) {
					if (transform.eulerAngles.z > 0) {
							if (transform.eulerAngles.z > 100) {

				transform.eulerAngles = new Vector3 (0, 0, 220);	
			}		
		}					
}
			
			if (transform.eulerAngles.z > 350 && transform.eulerAngles.z < 360 || transform.eulerAngles.z < 100 && transform.eulerAngles.z > 0)
			{
			
			transform.eulerAngles = new Vector3 (0, 0, 350);	
			}
			
			}
		}
		}

	void OnMouseUp()
	{
		tuch = false;
	}


	public void MouseUp() 
	{
	
	// Turns on the trail emission that Start set to zero while the shot was being aimed.
	if (particle) 
		{
		particle.emissionRate = EmtRate;
		}
				if (ShootFx) {
						if (ShootFxPos) {
								Instantiate (ShootFx, ShootFxPos.position, ShootFxPos.rotation);
						} else {
								Instantiate (ShootFx, transform.position, transform.rotation);
						}
				}	
				lunched = true;
				Reloader();
			
		tuch = false;
		collider2D.enabled = true;

		// Gravity shots fly on an arc launched with the drag-based Force; the others fly straight
		// with gravity off at the fixed FireSpeed.
		if (gravaty) {
				rigidbody2D.gravityScale = 1;
				rigidbody2D.AddForce (transform.up * Force, ForceMode2D.Impulse);
		} else if (!gravaty) {
				rigidbody2D.gravityScale = 0;
				rigidbody2D.AddForce (transform.up * FireSpeed, ForceMode2D.Impulse);
		}
		StartCoroutine (endingTheFire ());
	}


	IEnumerator endingTheFire()
		{
				// Timeout for misses: straight shots are removed after 3 seconds, gravity shots
				// after 6 seconds in all. Destroy takes effect at the end of the frame, so the
				// Reloader call after it still runs.
				yield return new WaitForSeconds (3f);
						if (lunched && !hitted && !gravaty) {
								Destroy (gameObject);
								Reloader ();
						}

						yield return new WaitForSeconds (3f); 

				if (lunched && !hitted && gravaty) {
						Destroy (gameObject);
						Reloader ();
						}

		}



	public void OnDrawGizmos()
{
		// Editor aid that outlines boomRadius only after the shot has hit something.
		if (hitted) 
		{
						Gizmos.color=Color.red;
						Gizmos.DrawWireSphere(transform.position,boomRadius); 
						Gizmos.color=Color.white;
				}
}


	void OnCollisionEnter2D (Collision2D coll) 
	{
		// The hit object's simpleLife may be null; BoomBoom checks it before using it in the
		// WaitForBoom == 0 path.
		if (lunched && !ItsUsed) 
		{  
			ItsUsed = true;
			thatHetted = coll.gameObject;
			 HittedLife = thatHetted.GetComponent<simpleLife>();
			HitSound();
			StartCoroutine(BoomBoom());
			hitted = true;
}
}

	private void Reloader()
	{
		// Runs on UIControl, so the kick ends even when this shot is destroyed first.
		UIControl.StartCoroutine(HandShake());

		// "Power" shots share the rocket reload and launch sound; the reload coroutines are
		// started by name on UIControl.
		if (gameObject.name == "Graned(Clone)" || gameObject.name == "Rocket_M75(Clone)" || gameObject.name == "Rocket_R200(Clone)" || gameObject.tag == "Power") {
						UIControl.StartCoroutine ("RocketReload");
						EventManager.Instance.PostEvent("M75/Lunch",gameObject);				
								}
		
		else if (gameObject.name == "GunPolt(Clone)" || gameObject.name == "AkPolt(Clone)" || gameObject.name == "Qhool_Bullet(Clone)") {
			UIControl.StartCoroutine("GunReload");
			if (gameObject.name == "GunPolt(Clone)") {
				EventManager.Instance.PostEvent("ShootFx/Gun");
						}
			else if (gameObject.name == "AkPolt(Clone)") {
				EventManager.Instance.PostEvent("ShootFx/Ak");
						}
			else if (gameObject.name == "Qhool_Bullet(Clone)") {
				EventManager.Instance.PostEvent("ShootFx/Qhool");
						}
		}

		else if (gameObject.name == "Cornet(Clone)" || gameObject.name == "Rpg(Clone)") {
			EventManager.Instance.PostEvent("Rpg/Lunch",gameObject);
						UIControl.StartCoroutine("LucherReload");
				}

	}

	void HitSound ()
	{
		// Gun hits pick an impact sound by the hit object's tag. Ground and unknown tags both use
		// the sand sound.
		if (gameObject.name == "GunPolt(Clone)" || gameObject.name == "AkPolt(Clone)" || gameObject.name == "Qhool_Bullet(Clone)") {
						if(thatHetted.tag =="week")
						{
						AudioManger.TheEventName ="Hit/Gun/Week";
						}
						else if(thatHetted.tag =="tank" || thatHetted.tag =="Plan")
						{
						AudioManger.TheEventName ="Hit/Gun/Tank";
						}
						else if(thatHetted.tag =="Ground")
						{
						AudioManger.TheEventName ="Hit/Gun/Sand";
						}
						else
						{
						AudioManger.TheEventName ="Hit/Gun/Sand";
						}
				} 

		else if (gameObject.name == "Graned(Clone)" || gameObject.name == "Rocket_M75(Clone)" || gameObject.name == "Rocket_R200(Clone)" || gameObject.name == "Cornet(Clone)" || gameObject.name == "Rpg(Clone)" || gameObject.tag == "Power") {
			// Stops both launch loops on this object before the impact sound, so the flight sound
			// does not keep playing.
			EventManager.Instance.PostEvent("M75/Lunch", EventAction.StopSound,gameObject);
			EventManager.Instance.PostEvent("Rpg/Lunch", EventAction.StopSound,gameObject);

						if(thatHetted.tag =="tank" || thatHetted.tag =="Plan")
						{
						AudioManger.TheEventName ="Hit/Rocket/Tank";	
						}

						else
						{
						AudioManger.TheEventName ="Hit/Rocket/Sand";
						}		
				}

		// A shot whose name matches neither group leaves TheEventName as it was, and that sound
		// plays at the shot's position.
		AudioManger.TheSoundPos.transform.position = transform.position;
				AudioManger.AudioCaller();
				}


	IEnumerator HandShake()
	{
		GameObject ArmWithGun = GameObject.Find("ArmWithGun");
		// Kicks the arm back 0.1 units, then returns it by 0.05, 0.03 and 0.02 at 0.1 s steps, for
		// a total return of 0.1. At the end it snaps to a fixed local rest pose to remove drift.
		ArmWithGun.transform.localPosition = new Vector3(-0.37f,0.56f,0);
				ArmWithGun.transform.position = new Vector3(ArmWithGun.transform.position.x - 0.1f , ArmWithGun.transform.position.y ,ArmWithGun.transform.position.z);
				yield return new WaitForSeconds(.1f);
				ArmWithGun.transform.position = new Vector3(ArmWithGun.transform.position.x + 0.05f , ArmWithGun.transform.position.y,ArmWithGun.transform.position.z);
				yield return new WaitForSeconds(.1f);
				ArmWithGun.transform.position = new Vector3(ArmWithGun.transform.position.x + 0.03f , ArmWithGun.transform.position.y,ArmWithGun.transform.position.z);
				yield return new WaitForSeconds(.1f);
				ArmWithGun.transform.position = new Vector3(ArmWithGun.transform.position.x + 0.02f , ArmWithGun.transform.position.y,ArmWithGun.transform.position.z);
				ArmWithGun.transform.localPosition = new Vector3(-0.37f,0.56f,0);
		
		// The front hand repeats the same kick only after the arm's has finished, so the whole
		// recoil lasts about 0.6 s.
		GameObject FrontHand = GameObject.Find("FrontHand");
				FrontHand.transform.localPosition = new Vector3(-0.405f,0.575f,0);
				FrontHand.transform.position = new Vector3(FrontHand.transform.position.x - 0.1f , FrontHand.transform.position.y ,FrontHand.transform.position.z);
				yield return new WaitForSeconds(.1f);
				FrontHand.transform.position = new Vector3(FrontHand.transform.position.x + 0.05f , FrontHand.transform.position.y,FrontHand.transform.position.z);
				yield return new WaitForSeconds(.1f);
				FrontHand.transform.position = new Vector3(FrontHand.transform.position.x + 0.03f , FrontHand.transform.position.y,FrontHand.transform.position.z);
				yield return new WaitForSeconds(.1f);
				FrontHand.transform.position = new Vector3(FrontHand.transform.position.x + 0.02f , FrontHand.transform.position.y,FrontHand.transform.position.z);
				FrontHand.transform.localPosition = new Vector3(-0.405f,0.575f,0);
	}


	public IEnumerator BoomBoom()
	{
		// WaitForBoom delays the blast after impact; zero enables the full direct-damage branch
		// below.
		yield return new WaitForSeconds(WaitForBoom);
				if (GroundFire && thatHetted.tag =="Ground") {
									GameObject FlamClone = Instantiate (GroundFlam, transform.position, transform.rotation) as GameObject;
									// Random scale of 0.7 to 1.3 on X and Y, so repeated flames do
									// not look identical.
									FlamClone.transform.localScale = new Vector3(1 + Random.Range(-.3f , .3f),1 + Random.Range(-.3f , .3f),1);
						}

		if (particle) {
				particle.emissionRate = 0;}

		if (gameObject.name == "GunPolt(Clone)" || gameObject.name == "AkPolt(Clone)" || gameObject.name == "Qhool_Bullet(Clone)" && thatHetted.gameObject) {
						if (thatHetted.tag == "week") {
								DirectShoot = true;
								if (HittedLife.life > 0) {
										// Damage goes through simpleLife: ohh holds the pending
										// amount, is floored at 0, is applied by lifeHit and is
										// then cleared. A life at or below zero afterwards counts
										// as a kill.
										HittedLife.ohh = boomPower;
										if (HittedLife.ohh < 0) {
												HittedLife.ohh = 0;
										}
										HittedLife.lifeHit ();
										if (HittedLife.life <= 0) {
												AllDeads += 1;
										}
										HittedLife.ohh = 0;
								}
						} else if (thatHetted.name.Contains ("Znana")) {
								DirectShoot = true;
								if (HittedLife.life > 0) {
										// Objects with "Znana" in their name take reduced gun
										// damage; for example, boomPower 50 deals 50 / 2.5 = 20.
										HittedLife.ohh = boomPower / 2.50f;
										if (HittedLife.ohh < 0) {
												HittedLife.ohh = 0;
										}
										HittedLife.lifeHit ();
										if (HittedLife.life <= 0) {
												AllDeads += 1;
										}
										HittedLife.ohh = 0;
								}
						}					
				} 

		else if (WaitForBoom == 0 && HittedLife) {

						// An instant blast deals double damage to "week" targets and single damage
						// to everything else it struck directly.
						if (thatHetted.tag == "week") {
								DirectShoot = true;

								
								if (HittedLife.life > 0 ) {
										HittedLife.ohh = boomPower * 2;
										if (HittedLife.ohh < 0) {
												HittedLife.ohh = 0;
										}
										HittedLife.lifeHit ();
										if (HittedLife.life <= 0) {
												AllDeads += 1;
										}
										HittedLife.ohh = 0;
								}
						} else {
								DirectShoot = true;
								if (HittedLife.life > 0) {
										HittedLife.ohh = boomPower;
										if (HittedLife.ohh < 0) {
												HittedLife.ohh = 0;
										}
										HittedLife.lifeHit ();
										if (HittedLife.life <= 0) {
												AllDeads += 1;
										}
										HittedLife.ohh = 0;
								}
						}
				}
				

		// The collider is switched off so the blast cannot be triggered again by another collision
		// during the effects below.
		ItsUsed = true;
		gameObject.collider2D.enabled = false;

				Vector3 PosOfShootV3;

		if (TheBoomPos) {
			PosOfShootV3 = TheBoomPos.transform.position;
				} else {
		PosOfShootV3 = transform.position;
						}

		PosOfShoot = new Vector2(PosOfShootV3.x, PosOfShootV3.y);

		
		// Random.Range with a float argument returns a float, so the tilt falls anywhere from -30
		// to 0.3 degrees.
		Quaternion TheRotation = Quaternion.Euler(0,0, Random.Range(-30 , .3f));
		
		if (TheBoomPos) {
			RocketBoom = Instantiate(RocketBoom_Pref, TheBoomPos.position, TheRotation) as GameObject;
		} else {
				RocketBoom = Instantiate(RocketBoom_Pref, transform.position, TheRotation) as GameObject;
						}
		
		// When the directly hit "week" target died, RocketBoom is pointed at the blood effect. The
		// explosion has already been spawned, so only the blood gets the random scale below.
		if (HittedLife && HittedLife.life <= 0 && thatHetted.tag == "week") {
				RocketBoom = Instantiate(Blood_Pref, transform.position, TheRotation) as GameObject;

			ParticleSystem Bloodparticles = RocketBoom.GetComponent<ParticleSystem>();
			Bloodparticles.renderer.sortingLayerName = "ForGround";
				Bloodparticles.renderer.sortingOrder = -3;
				}

		if (RocketBoom) {
			RocketBoom.transform.localScale = new Vector3(1 + Random.Range(-.3f , .3f),1 + Random.Range(-.3f , .3f),1);
				}


		// The search covers twice boomRadius, but damage and wearoff fall to zero at boomRadius,
		// so the outer half gets nothing.
		float TheRadius = boomRadius*2;
				//Find all 2D colliders around the object with a radius of "boomRadius"
				Collider2D[] hitColliders = Physics2D.OverlapCircleAll(PosOfShootV3, TheRadius);
				
				foreach (Collider2D c in hitColliders)
				{
						GameObject inRange = c.gameObject;
						simpleLife = inRange.GetComponent<simpleLife>();		
						if (simpleLife == null) {
								continue;
						}
						//Check that it has a rigidbody2D component
						if (c.rigidbody2D == null) 
						{continue;}

						dir2 = inRange.transform.position - PosOfShootV3;  
						// RaycastAll returns every collider along the ray. The match below uses
						// the point where the ray meets this object's own collider, so objects in
						// between do not shield it.
						RaycastHit2D[] hits = Physics2D.RaycastAll(PosOfShoot, dir2, TheRadius);
							
	foreach (RaycastHit2D cc in hits)
		{

	
			// Matches the ray hit to the overlapped collider itself.
			if( cc.collider != null && cc.collider == c)
			{
				float dist;
				
				// Distance is measured from the blast point to the ray's contact on the collider's
				// surface, not to the object's centre.
				if (TheBoomPos) {
					
					float distanceY = Mathf.Abs (cc.point.y - TheBoomPos.transform.position.y);
					float distanceX = Mathf.Abs (cc.point.x - TheBoomPos.transform.position.x);
					dist = Mathf.Sqrt (distanceY * distanceY + distanceX * distanceX);
				} else {
					float distanceY = Mathf.Abs (cc.point.y - transform.position.y);
					float distanceX = Mathf.Abs (cc.point.x - transform.position.x);
					dist = Mathf.Sqrt (distanceY * distanceY + distanceX * distanceX);
				}

				// Splash damage applies only to non-gun shots and skips the object already hit
				// directly, which is compared by name. For example, with boomRadius 5, a distance
				// of 2 and boomPower 100, the damage is (1 − 0.4) × 100 = 60, or 15 for "week"
				// targets.
				if (simpleLife && thatHetted && gameObject.name != "GunPolt(Clone)" && gameObject.name != "AkPolt(Clone)" && gameObject.name != "Qhool_Bullet(Clone)" && cc.collider.name != thatHetted.name) {
					if (simpleLife.gameObject.tag == "week") {					
						
						if (simpleLife.life > 0) {
							simpleLife.ohh = ((1 - dist / boomRadius) * boomPower / 4); //temporal volume of damage
							
							if (simpleLife.ohh < 0) {
								simpleLife.ohh = 0;}
							simpleLife.lifeHit ();
							if(simpleLife.life <=0) {
								AllDeads +=1;}
							simpleLife.ohh = 0;
						}
					} else if (simpleLife.life > 0) {
						simpleLife.ohh = ((1 - dist / boomRadius) * boomPower); //temporal volume of damage
						
						if (simpleLife.ohh < 0) {
							simpleLife.ohh = 0;}
						simpleLife.lifeHit ();
						if(simpleLife.life <=0) {
							AllDeads +=1;}
						simpleLife.ohh = 0;
					}
				}

			// This uses the same linear falloff as the damage, clamped at 0, so pushes also stop
			// at boomRadius.
			float wearoff = 1 - dist/boomRadius;
			if (wearoff < 0){wearoff = 0;}

			// A dead object lying almost straight below the blast (|x| ≤ 0.2 of the unit
			// direction) gets an extra sideways impulse of half the force, away from the blast's X
			// side.
			if (dir2.normalized.y < 0 && simpleLife.life <= 0) {


					if (dir2.normalized.x < 0) {
						if (dir2.normalized.x >= -.2f) {
  								c.rigidbody2D.AddForce(new Vector2(.5f * -boomForce * wearoff, 0) , ForceMode2D.Impulse);
						}

					} 
				if (dir2.normalized.x >= 0) {
						if (dir2.normalized.x <= .2f) {
								c.rigidbody2D.AddForce(new Vector2(.5f * boomForce * wearoff, 0), ForceMode2D.Impulse);
						}
					}
					
					
				}


			// Only bodies whose life reached zero, including those killed by this blast, are
			// pushed.
			if (simpleLife.life <= 0) {
		
					Vector3 baseForce = dir2.normalized * boomForce * wearoff;
		
					// This vector points along negative Y. For example, with boomForce 10, wearoff
					// 0.6 and upBoom 0.5, the base impulse has magnitude 6 and this one is −3 on
					// Y.
					Vector3 upliftForce = new Vector2(0, -1) * upBoom * boomForce*wearoff;
		
		c.rigidbody2D.AddForce(baseForce, ForceMode2D.Impulse);
		c.rigidbody2D.AddForce(upliftForce, ForceMode2D.Impulse);
	}
		
	}
}

}


		if (Shaker > 0) {
						CameraMovment.MaxShake = Shaker;
						CameraMovment.ShakeTime = ShakerTime;
						CameraMovment.DoShake ();
				}


				Debug.Log("AllDeads = " + AllDeads);
		// Deads is overwritten with this shot's count, not added to.
		TheGameNeeds.Deads = AllDeads;

		// The extra effect appears, 8 units above the blast, only when one shot kills at least two
		// targets.
		if (AllDeads > 1)
		{
			Quaternion TheRotationer = Quaternion.Euler(0,0, 0f);
			Instantiate(DeadsConFx, transform.position + new Vector3(0,8), TheRotationer);
		}

		Destroy(gameObject);
	}

}
