/*
 * Drives an aiming rig each frame. It zeroes rotation when told to stop, and shows the launcher
 * stick only while the M75 launcher is visible. For each tagged weapon whose Shooting is touched
 * but not launched, it moves this object, the aim dot and known projectiles onto their points and
 * forwards the drag. It then turns this object toward the mouse and clamps its z angle by name and
 * SetUpRotation.
 */
using UnityEngine;
using System.Collections;

public class Aming : MonoBehaviour {
	private GameObject[] weapons;
	private Shooting Shooting1;
	private Shooting ShootingReady;
	public bool StopTheHead;
	public bool StopTheHand;
	private GameObject M75LuncherStek;
	private GameObject M75Luncher;
	private GameObject M75LuncherPos;
	private GameObject Rpg_Luncher;
	private GameObject TheQhoolPos;
	private AimDot AimDot;
	public bool SetUpRotation;
	public float RotationZ;
	private float theAimScale = 0.2f;
	// Use this for initialization
	void Start () {
		// Each of these objects must exist in the scene by name; Find returns null otherwise and
		// Update or the GetComponent call below would fail.
		M75LuncherStek = GameObject.Find("M75LucherStek");
		M75Luncher = GameObject.Find("M75Luncher");
		M75LuncherPos = GameObject.Find("M75LuncherPos");
		Rpg_Luncher= GameObject.Find("Rpg_Luncher");
		TheQhoolPos= GameObject.Find("TheQhoolPos");
		GameObject aimDot = GameObject.Find("aimDot");
		AimDot = aimDot.GetComponent<AimDot>();
	}
	
	// Update is called once per frame
	void Update () {
		if (StopTheHead) {
			transform.eulerAngles = new Vector3 (0, 0, 0);
		}

		if (StopTheHand) {
			transform.eulerAngles = new Vector3 (0, 0, 0);
		}
		
		
		
		if(M75Luncher.renderer.enabled){
			M75LuncherStek.renderer.enabled=true;
			M75LuncherStek.transform.position=M75LuncherPos.transform.position;
		}else{
			M75LuncherStek.renderer.enabled=false;
		}
		
		
		// Rescanned every frame, so weapons spawned later are picked up.
		weapons = GameObject.FindGameObjectsWithTag ("weapon");	
		foreach (GameObject weapon in weapons) {	
			Shooting1 = weapon.GetComponent<Shooting> ();			
			if (Shooting1 != null && !Shooting1.lunched && Shooting1.tuch) {
				if (gameObject.name == "TheCntr") {
					this.transform.position = weapon.transform.position;	
				}
					
				if (gameObject.name == "Aimer") {	
					AimDot.Dragging();	
					transform.position = weapon.transform.position;	
					Vector3 _target = (Camera.main.ScreenToWorldPoint(Input.mousePosition));
					// Distance to the mouse minus 12.2 sets the aimer's size: at distance 16.2 the
					// value is 4 and each axis scales to 2; at 12.4 or closer the old scale is
					// kept.
					theAimScale=Vector3.Distance(this.transform.position,_target)-12.2f;
					if(theAimScale>0.2f)transform.localScale = new Vector3(Mathf.Sqrt(theAimScale),Mathf.Sqrt(theAimScale),Mathf.Sqrt(theAimScale));
					
				}
				
				if(weapon.name=="Rpg(Clone)"){
				weapon.transform.position=Rpg_Luncher.transform.position;
				}
				else if(weapon.name=="Qhool_Bullet(Clone)" || weapon.name=="Qhool_Bullet"){
				weapon.transform.position=TheQhoolPos.transform.position;
				
				}
				
				ShootingReady = weapon.GetComponent<Shooting>();
				ShootingReady.MouseDrag();
			}

		}
		
		
		
		
		
		// ShootingReady keeps the last match across frames, so this block can run even when no
		// weapon matched in this frame.
		if (ShootingReady != null && !StopTheHead && ShootingReady.tuch) {	
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// Points forward at a point 1000 units along the mouse ray, using -forward as the up
			// direction.
			transform.LookAt(ray.GetPoint(1000), -Vector3.forward);
			if (gameObject.name == "Body") {
				transform.eulerAngles = new Vector3 (0, 0, transform.eulerAngles.z + RotationZ);
				// Angles above 100+RotationZ and below 330 snap to 330; those between 10 and
				// 100+RotationZ snap to 370, the same as 10 degrees.
				if (transform.eulerAngles.z < 330 || transform.eulerAngles.z >370) {
					if (transform.eulerAngles.z < 330 && transform.eulerAngles.z > (0+RotationZ) && transform.eulerAngles.z > (100+RotationZ)) {
						transform.eulerAngles = new Vector3 (0, 0, 330);
					}
					else if ((transform.eulerAngles.z > 370 && transform.eulerAngles.z < (360 + RotationZ))|| (transform.eulerAngles.z <(100+RotationZ) && transform.eulerAngles.z >10)){
						transform.eulerAngles = new Vector3 (0, 0, 370);
					}
				}
			} else { 
				if(SetUpRotation){
					transform.eulerAngles = new Vector3 (0, 0, transform.eulerAngles.z +RotationZ);
					if (transform.eulerAngles.z < (230+RotationZ) || transform.eulerAngles.z >(350+RotationZ)) {
						if (transform.eulerAngles.z < (220+RotationZ)) {
							if (transform.eulerAngles.z > (0+RotationZ)) {
								if (transform.eulerAngles.z > (100+RotationZ)) {
									transform.eulerAngles = new Vector3 (0, 0, 220+RotationZ);
								}
							}
						}
						if ((transform.eulerAngles.z > (350+RotationZ) && transform.eulerAngles.z < (360+RotationZ))|| (transform.eulerAngles.z <(100+RotationZ) && transform.eulerAngles.z > (0+RotationZ))){
							transform.eulerAngles = new Vector3 (0, 0, 350+RotationZ);
						}
					}
				}else{
					
					// A fixed 90 degree offset is used here: a z of 250 lies between 190 and 310
					// and snaps to 310, while 150 snaps to 440, the same as 80 degrees.
					transform.eulerAngles = new Vector3 (0, 0, transform.eulerAngles.z + 90);
					if (transform.eulerAngles.z < 320 || transform.eulerAngles.z >440) {
						if (transform.eulerAngles.z < 310) {
							if (transform.eulerAngles.z > 90) {
								if (transform.eulerAngles.z > 190) {
									transform.eulerAngles = new Vector3 (0, 0, 310);
								}
							}
						}
						if ((transform.eulerAngles.z > 440 && transform.eulerAngles.z < 450) || (transform.eulerAngles.z < 190 && transform.eulerAngles.z >90)){
							transform.eulerAngles = new Vector3 (0, 0, 440);
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Waits 0.08 seconds, then nudges this object 0.1 units along x.
	/// </summary>
	IEnumerator Retern()
	{
		yield return new WaitForSeconds(0.08f);
		transform.position = new Vector2 (transform.position.x + 0.1f, transform.position.y);
		
	}


}
