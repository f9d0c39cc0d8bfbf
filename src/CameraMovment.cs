using UnityEngine;
using System.Collections;

/// <summary>
/// Shakes the camera: callers set MaxShake and ShakeTime, then call DoShake. The camera moves by up
/// to MaxShake around where it stood, and stands there again when the time is up.
/// </summary>
public class CameraMovment : MonoBehaviour {

	public float MaxShake;
	public float ShakeTime;
	private Vector3 StandPos;
	private float ShakeEnd;
	private bool Shaking;

	void Start () {
		StandPos = transform.position;
	}

	void Update () {
	}

	/// <summary>
	/// A DoShake during a shake only moves its end; the rest point stays the one from before the
	/// first shake.
	/// </summary>
	public void DoShake () {
		ShakeEnd = Time.time + ShakeTime;
		if (!Shaking) {
			StandPos = transform.position;
			StartCoroutine (Shaker ());
		}
	}

	IEnumerator Shaker () {
		Shaking = true;
		while (Time.time < ShakeEnd) {
			transform.position = StandPos + new Vector3 (Random.Range (-MaxShake, MaxShake), Random.Range (-MaxShake, MaxShake), 0);
			yield return null;
		}
		transform.position = StandPos;
		Shaking = false;
	}
}
