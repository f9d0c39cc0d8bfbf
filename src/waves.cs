/*
 * Runs a timed enemy spawn script for the current level and starts the win once that script has
 * finished and the field is empty. Start reads the level number from the TheGameNeeds component
 * and starts one Level_N coroutine. That coroutine repeatedly stores a prefab in NewEnimPref and
 * calls NewEnimy, which creates it at x = 28 at a height chosen by prefab. After the last spawn
 * the coroutine sets FinalWave. From then on Update searches the scene by tag until no "tank",
 * "week" or "Plan" objects remain, then starts youWin on WinLose once. NewEnimPref is the hand-off
 * between the level scripts and NewEnimy, so it must be set right before each call.
 */
using UnityEngine;
using System.Collections;

public partial class waves : MonoBehaviour {

	/// <summary>
	/// Last instance NewEnimy created; every spawn overwrites it, so it only refers to the newest
	/// enemy.
	/// </summary>
	private GameObject NewEnim;
	/// <summary>
	/// Prefab to spawn next. Each level coroutine assigns it and then calls NewEnimy, which reads
	/// it to pick both the object and its height. Coroutines run on the main thread, so nothing can
	/// change it between the assignment and the call.
	/// </summary>
	private GameObject NewEnimPref;
	/// <summary>
	/// Spawn point that NewEnimy computes for the current prefab.
	/// </summary>
	private Vector3 thePos;

	/// <summary>
	/// Enemy prefabs set in the Inspector. NewEnimy also compares NewEnimPref by reference against
	/// Znana and Hulecapter to choose their spawn heights; any other prefab spawns at ground
	/// height.
	/// </summary>
	public GameObject Solj1;
	public GameObject Solj2;
	public GameObject Solj3;
	public GameObject Znana;
	public GameObject Hulecapter;
	public GameObject Jeep;
	public GameObject JeepFast;
	public GameObject SoljTank;
	public GameObject Tank;
	/// <summary>
	/// Flags set by the cooldown coroutines below: TheTankReading and TheJeepReading keep these
	/// false for their wait and then set them true.
	/// </summary>
	private bool Tanking;
	private bool Jeeping;
	/// <summary>
	/// Set once youWin has been started, so Update stops checking and the win is not started twice.
	/// </summary>
	private bool GameEnd;
	private int randomNum;
	/// <summary>
	/// Copied from TheGameNeeds.Level once in Start; later changes to that value do not switch the
	/// running level script.
	/// </summary>
	private int levelNum;
	/// <summary>
	/// Starts true; Reading drops it to false for two seconds.
	/// </summary>
	private bool Ready4Enm = true;
	private TheGameNeeds TheGameNeeds;
	/// <summary>
	/// Set by a level coroutine right after its last spawn. Until then Update skips the win check,
	/// so a quiet gap between groups cannot end the level.
	/// </summary>
	private bool FinalWave;
	/// <summary>
	/// These latch: Update sets each one to true in the first frame its tag group is empty and
	/// never clears it. A group only needs to be empty once after FinalWave to count as cleared.
	/// </summary>
	private bool noTank;
	private bool noSolj;
	private bool noPlan;
	private WinLose WinLose;


	// Use this for initialization
	void Start () {
		// Both lookups use the scene object's name; if no object is found, its reference stays
		// null.
		GameObject GoTheGameNeeds = GameObject.Find ("TheGameNeeds");
		if (GoTheGameNeeds) {
			TheGameNeeds = GoTheGameNeeds.GetComponent<TheGameNeeds> ();
		}
		GameObject GoWinLose = GameObject.Find ("WinLose");
		if (GoWinLose) {
			WinLose = GoWinLose.GetComponent<WinLose> ();
		}

		// Level is read without a null check, so an object named TheGameNeeds with that component
		// must be in the scene when this component starts.
		levelNum = TheGameNeeds.Level;

		// Levels 1 to 15 each start their own coroutine; any other value, such as 0 or 16, falls
		// back to the Level_1 script. Only one level coroutine runs per component.
		switch (levelNum) {
		case 1:
			StartCoroutine (Level_1 ());
			break;
		case 2:
			StartCoroutine (Level_2 ());
			break;
		case 3:
			StartCoroutine (Level_3 ());
			break;
		case 4:
			StartCoroutine (Level_4 ());
			break;
		case 5:
			StartCoroutine (Level_5 ());
			break;
		case 6:
			StartCoroutine (Level_6 ());
			break;
		case 7:
			StartCoroutine (Level_7 ());
			break;
		case 8:
			StartCoroutine (Level_8 ());
			break;
		case 9:
			StartCoroutine (Level_9 ());
			break;
		case 10:
			StartCoroutine (Level_10 ());
			break;
		case 11:
			StartCoroutine (Level_11 ());
			break;
		case 12:
			StartCoroutine (Level_12 ());
			break;
		case 13:
			StartCoroutine (Level_13 ());
			break;
		case 14:
			StartCoroutine (Level_14 ());
			break;
		case 15:
			StartCoroutine (Level_15 ());
			break;
		default:
			StartCoroutine (Level_1 ());
			break;
		}
	}


	/// <summary>
	/// Win check. It is active only after the level script has finished spawning and until the win
	/// has been started.
	/// </summary>
	void Update () {

		if (FinalWave && !GameEnd) {
			// Each tag must be defined in the project's tag list, or FindGameObjectsWithTag
			// throws. The three searches repeat every frame until the win fires.
			GameObject[] Tanks = GameObject.FindGameObjectsWithTag ("tank");
			if (Tanks.Length == 0) {
				noTank = true;
			}
			GameObject[] week = GameObject.FindGameObjectsWithTag ("week");
			if (week.Length == 0) {
				noSolj = true;
			}
			GameObject[] Plan = GameObject.FindGameObjectsWithTag ("Plan");
			if (Plan.Length == 0) {
				noPlan = true;
			}
				
			// All three groups must have been seen empty. youWin is started by name, so WinLose
			// needs a coroutine method with exactly that name. Setting GameEnd right after stops
			// this block from running again in the next frame.
			if (noPlan && noSolj && noTank && !GameEnd) {
				WinLose.StartCoroutine("youWin");
				GameEnd = true;
			}
		}
	}

	/// <summary>
	/// Cooldown: clears Tanking, waits 21 seconds of scaled game time, then sets it. If it is
	/// started again while a wait is pending, two timers run, and the first to finish sets the
	/// flag.
	/// </summary>
	IEnumerator TheTankReading() {
		Tanking = false;
		yield return new WaitForSeconds(21);
		Tanking = true;
	}

	/// <summary>
	/// Same pattern as TheTankReading, but for Jeeping, with a 14.2 second wait.
	/// </summary>
	IEnumerator TheJeepReading() {
		Jeeping = false;
		yield return new WaitForSeconds(14.2f);
		Jeeping = true;
	}

	/// <summary>
	/// Keeps Ready4Enm false for 2 seconds, then sets it true again.
	/// </summary>
	IEnumerator Reading() {
		Ready4Enm = false;
		yield return new WaitForSeconds(2);
		Ready4Enm = true;
	}

	/// <summary>
	/// Spawns NewEnimPref at x = 28 with no rotation. The height depends on which prefab is set, so
	/// NewEnimPref must be assigned before each call.
	/// </summary>
	void NewEnimy() {
		Quaternion spawnRotation = Quaternion.Euler (0, 0, 0);
		if (NewEnimPref == Znana) {
			// The integer overload of Random.Range excludes the maximum, so the Znana height is
			// -1, 0, 1 or 2, picked fresh on each spawn.
			thePos = new Vector3 (28, Random.Range (-1, 3), 0);
		} else if(NewEnimPref == Hulecapter){
			// Hulecapter always appears at height 1.
			thePos = new Vector3 (28, 1, 0);
		} else {
			// Every other prefab, soldiers and jeeps alike, starts at ground height -8, so two
			// such spawns in the same frame land on the same point.
			thePos = new Vector3 (28, -8f, 0);
		}

		NewEnim = Instantiate (NewEnimPref, thePos, spawnRotation) as GameObject;
		// Instantiate names the clone after the prefab with "(Clone)". Appending Time.time, for
		// example 12.5, tells apart spawns of the same prefab made in different frames.
		NewEnim.name = NewEnim.name + Time.time;
	}
		
	/// <summary>
	/// Level 1 spawns only Solj1. After a 0.5 s start, eight soldiers come 7 s apart (the eighth at
	/// 49.5 s). Seven more follow with gaps shrinking from 6 s to 2 s, for 15 spawns in all, the
	/// last at 74.5 s.
	/// </summary>
	IEnumerator Level_1 () {
		yield return new WaitForSeconds(0.5f);

		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(7);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(7);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(7);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(7);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(7);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(7);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(7);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(6);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(5);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(5);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(3);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(2);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(2);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(2);
		NewEnimPref = Solj1;
		NewEnimy ();

		// Reached only after the last wait, so the win check starts at about 74.5 s and then waits
		// for the field to clear.
		FinalWave = true;
	}

	/// <summary>
	/// Level 2 spawns 22 Solj1 in six clusters. Long gaps of 15 s or 8 s separate the clusters, and
	/// shorter gaps fall inside them. The clusters start at 0.5, 23.5, 36, 46, 63 and 80 s, and the
	/// last spawn comes at 84.5 s.
	/// </summary>
	IEnumerator Level_2 () {
		yield return new WaitForSeconds(0.5f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(6);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(15);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1.5f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1.5f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1.5f);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(8);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(8);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(3);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(3);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(3);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(8);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(15);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1.5f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1.5f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1.5f);
		NewEnimPref = Solj1;
		NewEnimy ();
		FinalWave = true;
	}

	/// <summary>
	/// Level 3 mixes Znana, which spawns at a random height, with ground-level Solj1. It opens with
	/// two Znana 9 s apart before the first soldier and spawns eight Znana in all.
	/// </summary>
	IEnumerator Level_3 () {
		yield return new WaitForSeconds(0.5f);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(9);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(5);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(3);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(2);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(3);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(8);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(8);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(5);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(5);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(5);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Znana;
		NewEnimy ();
		// Raised in the same frame as the last Znana, after NewEnimy has already created it, so
		// that enemy is in the scene when Update first checks.
		FinalWave = true;
	}

	/// <summary>
	/// Level 4 adds Solj2. Several patterns recur, such as Solj2 bursts 0.6 s apart and alternating
	/// Solj2 and Solj1 runs. The level ends with a six-soldier Solj1 burst at 0.6 s spacing, like
	/// the 0.7 s burst near its start.
	/// </summary>
	IEnumerator Level_4 () {
		yield return new WaitForSeconds(0.5f);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(5);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(1.5f);
		NewEnimPref = Solj2;
		NewEnimy ();

		yield return new WaitForSeconds(6);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(0.7f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(0.7f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1.4f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(0.7f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(0.7f);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(6);
		NewEnimPref = Znana;
		NewEnimy ();
		// There is no wait between these two calls, so the Znana and the Solj2 appear in the same
		// frame.
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(5);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(0.6f);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(0.6f);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(0.6f);
		NewEnimPref = Solj2;
		NewEnimy ();

		yield return new WaitForSeconds(1);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(0.5f);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(7);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(0.5f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(0.5f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(0.5f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Znana;
		NewEnimy ();

		yield return new WaitForSeconds(2);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Znana;
		NewEnimy ();

		yield return new WaitForSeconds(8);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Znana;
		NewEnimy ();
		// The tightest spacing in this level: four Solj2 spawns 0.3 s apart.
		yield return new WaitForSeconds(0.3f);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(0.3f);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(0.3f);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(0.3f);
		NewEnimPref = Solj2;
		NewEnimy ();

		yield return new WaitForSeconds(4);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(5);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(0.6f);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(0.6f);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(0.6f);
		NewEnimPref = Solj2;
		NewEnimy ();

		yield return new WaitForSeconds(1);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(0.5f);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(7);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(0.5f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(0.5f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(0.5f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(6);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(0.6f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(0.6f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1.2f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(0.6f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(0.6f);
		NewEnimPref = Solj1;
		NewEnimy ();
	// Set only after the closing Solj1 burst, about 0.6 s after the previous spawn.
	FinalWave = true;
	}

	/// <summary>
	/// Level 5 adds Jeep, which uses the ground height like the soldiers, often paired with a Solj1
	/// spawn.
	/// </summary>
	IEnumerator Level_5 () {
		yield return new WaitForSeconds(0.5f);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(1.5f);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(1.5f);
		NewEnimPref = Jeep;
		NewEnimy ();
		// Spawned in the same frame and at the same point as the Jeep just above.
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1.5f);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(4);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj1;
		NewEnimy ();
		// These two waits run back to back and give a 2 s gap.
		yield return new WaitForSeconds(1);
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Znana;
		NewEnimy ();
		// The wave labels only write to the console; they do not change timing or spawns.
		Debug.Log ("Wave 1");
		yield return new WaitForSeconds(8);
		NewEnimPref = Jeep;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(3);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(5);
		NewEnimPref = Jeep;
		NewEnimy ();
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Znana;
		NewEnimy ();

		yield return new WaitForSeconds(3);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1.5f);
		NewEnimPref = Jeep;
		NewEnimy ();
		yield return new WaitForSeconds(0.7f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Znana;
		NewEnimy ();
		Debug.Log ("Wave 3");


		yield return new WaitForSeconds(8);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(0.7f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(0.7f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(0.7f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(0.7f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1.5f);
		NewEnimPref = Jeep;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Znana;
		NewEnimy ();
		Debug.Log ("Wave 4");

		yield return new WaitForSeconds(8);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(1.5f);
		NewEnimPref = Jeep;
		NewEnimy ();
		yield return new WaitForSeconds(1.5f);
		NewEnimPref = Znana;
		NewEnimy ();

		Debug.Log ("Wave 5");

		yield return new WaitForSeconds(8);
		NewEnimPref = Solj2;
		NewEnimy ();

		yield return new WaitForSeconds(3);
		NewEnimPref = Znana;
		NewEnimy ();

		yield return new WaitForSeconds(2);
		NewEnimPref = Solj2;
		NewEnimy ();

		yield return new WaitForSeconds(2);
		NewEnimPref = Jeep;
		NewEnimy ();

		yield return new WaitForSeconds(3);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Solj2;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Znana;
		NewEnimy ();
		NewEnimPref = Jeep;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(3);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(5);
		NewEnimPref = Jeep;
		NewEnimy ();
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(3);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(1.5f);
		NewEnimPref = Jeep;
		NewEnimy ();
		yield return new WaitForSeconds(0.7f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Znana;
		NewEnimy ();
		Debug.Log ("Wave 3");

		Debug.Log ("Wave 6");
		yield return new WaitForSeconds(7);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(0.7f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(2);
		NewEnimPref = Jeep;
		NewEnimy ();
		yield return new WaitForSeconds(0.7f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(0.7f);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(0.7f);
		NewEnimPref = Solj1;
		NewEnimy ();

		yield return new WaitForSeconds(2);
		NewEnimPref = Jeep;
		NewEnimy ();
		Debug.Log ("Wave 7");

		yield return new WaitForSeconds(6);
		NewEnimPref = Znana;
		NewEnimy ();
		yield return new WaitForSeconds(3);
		NewEnimPref = Jeep;
		NewEnimy ();
		yield return new WaitForSeconds(3);
		NewEnimPref = Solj1;
		NewEnimy ();
		yield return new WaitForSeconds(3);
		NewEnimPref = Solj2;
		NewEnimy ();

	// Set after the last Solj2; from here on Update decides when the level is won.
	FinalWave = true;
	}
}
