using UnityEngine;
using System.Collections;

/// <summary>
/// The dot that follows the pointer while a weapon is aimed. It also turns one press of the Hown
/// button (TheShootAim.HownPower) into power, which the next release on the aim area spends.
/// </summary>
public class AimDot : MonoBehaviour {

	public bool power;
	private TheShootAim TheShootAim;

	void Start () {
		GameObject Aim = GameObject.Find ("Aim");
		if (Aim) {
			TheShootAim = Aim.GetComponent<TheShootAim> ();
		}
	}

	void Update () {
		// HownPower is cleared once it is taken, so one press gives one strike.
		if (TheShootAim && TheShootAim.HownPower) {
			power = true;
			TheShootAim.HownPower = false;
		}
	}

	public void Dragging () {
		Vector3 mousePos = Input.mousePosition;
		mousePos.z = 0;
		Vector3 objPos = Camera.main.ScreenToWorldPoint (mousePos);
		transform.position = new Vector3 (objPos.x, objPos.y, 0);
	}
}
