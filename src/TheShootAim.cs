using UnityEngine;
using System.Collections;

/// <summary>
/// Turns drags on this collider into aiming and launching of weapons tagged "weapon".
/// </summary>
public class TheShootAim : MonoBehaviour {

	private GameCont GameCont2; //Get the componente From gameObject
	private GameObject ContBtn; // Get the gameObject

	private TheGameNeeds TheGameNeeds;
    public GameObject weapon;
	private Shooting Shooting2;

	private Shooting ShootingReady;
	public bool HownPower; // Boolian to find out the HownPower is on
	public bool StopTheAim;
	private AimDot AimDot2;

	
	private GameObject[] weapons;

	bool HownPowerForce;




	void Start () {
		StopTheAim = false;

		GameObject aimDot = GameObject.Find ("aimDot");
		if(aimDot)
		{
			AimDot2 = aimDot.GetComponent<AimDot>();
		}


		HownPower =  false;

		ContBtn = GameObject.Find ("ContBtn");
		GameCont2 = ContBtn.GetComponent<GameCont>();

		GameObject TheGameNeedsObj = GameObject.Find("TheGameNeeds");
		TheGameNeeds = TheGameNeedsObj.GetComponent<TheGameNeeds>();
	}//End Start

	public void HownPowerCh()// When Pressed
	{
		if(TheGameNeeds.HownNum > 0)
		{
			// The forced flag survives across frames: Update keeps HownPower true until mouse-up
			// clears the flag.
			HownPowerForce = true;

			HownPower = true;
			Debug.Log ("HownPower is " + HownPower);
		}//End if

	}//End HowPowerCH

	void Update () {
		if(HownPowerForce)
		{
			HownPower = true;
		}
	}//End Update


	

	public void StopTheAimChanger()
	{
		StartCoroutine(StopTheAimChanger2());
	}//End StopTheAImChanger
	/// <summary>
	/// The first call sets StopTheAim at once. A later call clears it 0.3 s afterwards.
	/// </summary>
	public IEnumerator StopTheAimChanger2()
	{
		if(StopTheAim == false)
		{
			StopTheAim = true;
		}//End IF
		
		else 
		if(StopTheAim == true)
		{
			yield return new WaitForSeconds(0.3f);	
			StopTheAim = false;
		}//End if

	}//End Coroutine
	void OnMouseDown() {


		weapons = GameObject.FindGameObjectsWithTag ("weapon");
		foreach(GameObject weapon in weapons) {
			Shooting2 = weapon.GetComponent<Shooting>();
			// Every unlaunched weapon gets the press. ShootingReady ends as the last one found,
			// and only that one is dragged and released afterwards.
			if(Shooting2 && !Shooting2.lunched) {
				ShootingReady = weapon.GetComponent<Shooting>();
				ShootingReady.MouseDrag();
			}//End if
		}//End Foreach



		if(HownPowerForce)
		{
			// With the power on, the release goes to this weapon: the first tagged one found, or
			// the one assigned in the inspector.
			if(!weapon)	
			{
				
				weapon = GameObject.FindWithTag("weapon");
			}//End if
			if(weapon != null)
			{
				Shooting2 = weapon.GetComponent<Shooting>();
			}//End If
			
		}//End HownPower
	}//End os Mouse down

	void OnMouseDrag() {
			if(ShootingReady) {
			     ShootingReady.MouseDrag();
				}

	}//End OSMOuse Drag

    void OnMouseUp()
    {
			if(ShootingReady && HownPowerForce == false) // if there is a objet and the powerHown is off
			{
					if(!ShootingReady.lunched) // Only if the object is not lunched
				{
						ShootingReady.tuch = false; // Not to control the object any more
						ShootingReady.MouseUp(); // run the mouse up		
				}//End If
			}
			else if(HownPowerForce)
			{	
				Debug.Log ("HownPower");
				if(Shooting2) // Only if Shooting2 has something in it make it not controllabde.
				{
						Shooting2.tuch = false;
						Shooting2.MouseUp();
				}//End if
				HownPowerForce = false;
			}

		// AimDot2 is looked up in Start only if "aimDot" exists.
		if(AimDot2 && AimDot2.power)
		{
			AimDot2.power = false;
			GameCont2.HownE();
		}

    }//End Mouse Up





}
