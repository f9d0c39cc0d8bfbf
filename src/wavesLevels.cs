/*
 * Defines the enemy spawn timelines for levels 6 to 15 as coroutines on the waves component. Each
 * step writes a prefab field such as Solj3 or Tank into NewEnimPref, calls NewEnimy, and then
 * yields a WaitForSeconds. NewEnimPref is the one piece of state every step overwrites, and it is
 * set again before each call even when it already holds the same prefab. A burst is a for loop
 * over one prefab with a fixed step after each spawn. A longer wait separates bursts, and
 * FinalWave becomes true only after a level's last spawn.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The level timelines of Level_6 to Level_15, in the shape of Level_1 to Level_5: each
/// WaitForSeconds is measured from the previous spawn, and FinalWave is set after the last one.
/// </summary>
public partial class waves : MonoBehaviour {

	/// <summary>
	/// Level_6 brings in Solj3. The waves come in bursts, each a for loop of one prefab, with 9.5 s
	/// more between bursts; the last spawn comes about 125 s after the start.
	/// </summary>
	IEnumerator Level_6 () {
		// The level opens with a lone Solj3 at 0.5 s. The times below are found by adding the
		// waits in order from the start of the coroutine.
		yield return new WaitForSeconds(0.5f);
		NewEnimPref = Solj3;
		NewEnimy ();

		// The four Solj2 start at 0.5 + 9.5 = 10.0 s and come at 10.0, 10.7, 11.4 and 12.1 s.
		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = Solj2;
			NewEnimy ();
			// This wait also follows the last spawn, so the loop ends at 12.8 s. The gap between
			// bursts is therefore 9.5 s plus this 0.7 s.
			yield return new WaitForSeconds(0.7f);
		}

		// The Znana pair comes at 22.3 s (12.8 + 9.5) and at 23.8 s, one 1.5 s step later.
		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 2; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(1.5f);
		}

		yield return new WaitForSeconds(9.5f);
		// The three Solj3 come at 34.8, 35.8 and 36.8 s, since the Znana loop ended at 25.3 s.
		for (int i = 0; i < 3; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(1);
		}

		yield return new WaitForSeconds(9.5f);
		// The two Jeeps come 3 s apart, the widest step inside a burst in this level: at 47.3 and
		// 50.3 s. The loop ends at 53.3 s, so the Solj1 burst starts at 62.8 s.
		for (int i = 0; i < 2; i++) {
			NewEnimPref = Jeep;
			NewEnimy ();
			yield return new WaitForSeconds(3);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = Solj1;
			NewEnimy ();
			yield return new WaitForSeconds(0.6f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(1);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.8f);
		}

		yield return new WaitForSeconds(9.5f);
		// A single Jeep comes at 100.5 s with no wait after it, so the Solj2 burst starts exactly
		// 9.5 s later, at 110.0 s.
		NewEnimPref = Jeep;
		NewEnimy ();

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = Solj2;
			NewEnimy ();
			yield return new WaitForSeconds(0.6f);
		}

		yield return new WaitForSeconds(9.5f);
		// The first closing Solj3 (122.5 s) is spawned before the loop. The loop waits before each
		// of its three spawns, so they land at 123.3, 124.1 and 124.9 s and nothing waits after
		// the last.
		NewEnimPref = Solj3;
		NewEnimy ();
		for (int i = 1; i < 4; i++) {
			yield return new WaitForSeconds(0.8f);
			NewEnimPref = Solj3;
			NewEnimy ();
		}
		// FinalWave is set in the same step as the last Solj3, with no yield between them. By then
		// the level has spawned 34 enemies.
		FinalWave = true;
	}

	/// <summary>
	/// Level_7 brings in JeepFast. The waves come in bursts, each a for loop of one prefab, with 9.5 s
	/// more between bursts; the last spawn comes about 141 s after the start.
	/// </summary>
	IEnumerator Level_7 () {
		// JeepFast opens at 0.5 s. The Solj3 burst that follows runs from 10.0 to 12.4 s in 0.8 s
		// steps and ends its loop at 13.2 s.
		yield return new WaitForSeconds(0.5f);
		NewEnimPref = JeepFast;
		NewEnimy ();

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.8f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(1);
		}

		yield return new WaitForSeconds(9.5f);
		// The Jeeps come 2 s apart, at 35.2 and 37.2 s. The trailing 2 s puts the Solj2 burst at
		// 48.7 s.
		for (int i = 0; i < 2; i++) {
			NewEnimPref = Jeep;
			NewEnimy ();
			yield return new WaitForSeconds(2);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = Solj2;
			NewEnimy ();
			yield return new WaitForSeconds(0.6f);
		}

		yield return new WaitForSeconds(9.5f);
		// The two JeepFast come 2.5 s apart, at 61.2 and 63.7 s. The loop ends at 66.2 s, so the
		// next Solj3 burst starts at 75.7 s.
		for (int i = 0; i < 2; i++) {
			NewEnimPref = JeepFast;
			NewEnimy ();
			yield return new WaitForSeconds(2.5f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.7f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(1);
		}

		yield return new WaitForSeconds(9.5f);
		// Six Solj1 at 0.5 s steps take 3 s including the trailing wait. They start at 101.2 s.
		for (int i = 0; i < 6; i++) {
			NewEnimPref = Solj1;
			NewEnimy ();
			yield return new WaitForSeconds(0.5f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 2; i++) {
			NewEnimPref = JeepFast;
			NewEnimy ();
			yield return new WaitForSeconds(2);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.6f);
		}

		yield return new WaitForSeconds(9.5f);
		// The last two Jeeps are written out rather than looped. They come at 139.1 and 140.6 s,
		// and FinalWave follows the second with no wait.
		NewEnimPref = Jeep;
		NewEnimy ();
		yield return new WaitForSeconds(1.5f);
		NewEnimPref = Jeep;
		NewEnimy ();
		FinalWave = true;
	}

	/// <summary>
	/// Level_8 brings in Hulecapter. The waves come in bursts, each a for loop of one prefab, with 9.5 s
	/// more between bursts; the last spawn comes about 157 s after the start.
	/// </summary>
	IEnumerator Level_8 () {
		// A Hulecapter opens at 0.5 s. It comes back alone at 62.1 s and as a pair at 110.8 and
		// 114.8 s.
		yield return new WaitForSeconds(0.5f);
		NewEnimPref = Hulecapter;
		NewEnimy ();

		yield return new WaitForSeconds(9.5f);
		// The five Solj3 come 0.7 s apart, from 10.0 to 12.8 s, and the loop ends at 13.5 s.
		for (int i = 0; i < 5; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.7f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(1);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 2; i++) {
			NewEnimPref = JeepFast;
			NewEnimy ();
			yield return new WaitForSeconds(2);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 6; i++) {
			NewEnimPref = Solj2;
			NewEnimy ();
			yield return new WaitForSeconds(0.6f);
		}

		yield return new WaitForSeconds(9.5f);
		// A lone Hulecapter comes with no trailing wait, so the Jeep burst starts exactly 9.5 s
		// after it, at 71.6 s.
		NewEnimPref = Hulecapter;
		NewEnimy ();

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = Jeep;
			NewEnimy ();
			yield return new WaitForSeconds(1.5f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.6f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(0.8f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 2; i++) {
			NewEnimPref = Hulecapter;
			NewEnimy ();
			// This 4 s step is the widest in the level. With it the pair's loop lasts 8 s before
			// the 9.5 s gap.
			yield return new WaitForSeconds(4);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 6; i++) {
			NewEnimPref = Solj1;
			NewEnimy ();
			yield return new WaitForSeconds(0.5f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = JeepFast;
			NewEnimy ();
			yield return new WaitForSeconds(1.5f);
		}

		yield return new WaitForSeconds(9.5f);
		NewEnimPref = Solj3;
		NewEnimy ();
		// i runs from 1 to 4, so four Solj3 join the one spawned above: five in all, 0.6 s apart,
		// the last at 157.2 s.
		for (int i = 1; i < 5; i++) {
			yield return new WaitForSeconds(0.6f);
			NewEnimPref = Solj3;
			NewEnimy ();
		}
		FinalWave = true;
	}

	/// <summary>
	/// Level_9 brings in SoljTank. The waves come in bursts, each a for loop of one prefab, with 9 s
	/// more between bursts; the last spawn comes about 164 s after the start.
	/// </summary>
	IEnumerator Level_9 () {
		// Gaps between bursts drop to 9 s here. After SoljTank at 0.5 s, the Solj3 burst starts at
		// 9.5 s.
		yield return new WaitForSeconds(0.5f);
		NewEnimPref = SoljTank;
		NewEnimy ();

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.6f);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(0.8f);
		}

		yield return new WaitForSeconds(9);
		// This lone Hulecapter comes at 33.7 s: the Znana loop ends at 24.7 s, and 9 s are added.
		NewEnimPref = Hulecapter;
		NewEnimy ();

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = JeepFast;
			NewEnimy ();
			yield return new WaitForSeconds(1.5f);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 2; i++) {
			// The two SoljTank come 3 s apart, at 56.2 and 59.2 s. The loop ends at 62.2 s.
			NewEnimPref = SoljTank;
			NewEnimy ();
			yield return new WaitForSeconds(3);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 6; i++) {
			NewEnimPref = Solj2;
			NewEnimy ();
			yield return new WaitForSeconds(0.5f);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = Jeep;
			NewEnimy ();
			yield return new WaitForSeconds(1.2f);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(0.8f);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 2; i++) {
			// The Hulecapter pair comes 3 s apart, at 108.0 and 111.0 s.
			NewEnimPref = Hulecapter;
			NewEnimy ();
			yield return new WaitForSeconds(3);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 6; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.5f);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 2; i++) {
			NewEnimPref = SoljTank;
			NewEnimy ();
			yield return new WaitForSeconds(2.5f);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = JeepFast;
			NewEnimy ();
			yield return new WaitForSeconds(1.2f);
		}

		yield return new WaitForSeconds(9);
		NewEnimPref = Solj1;
		NewEnimy ();
		// i runs from 1 to 5, adding five Solj1 to the one above. Six spawn 0.5 s apart, from
		// 161.6 to 164.1 s.
		for (int i = 1; i < 6; i++) {
			yield return new WaitForSeconds(0.5f);
			NewEnimPref = Solj1;
			NewEnimy ();
		}
		FinalWave = true;
	}

	/// <summary>
	/// Level_10 brings in Tank. The waves come in bursts, each a for loop of one prefab, with 8.5 s
	/// more between bursts; the last spawn comes about 177 s after the start.
	/// </summary>
	IEnumerator Level_10 () {
		// Gaps between bursts are 8.5 s, the shortest of these levels. A Tank opens at 0.5 s, and
		// the Solj3 burst follows at 9.0 s.
		yield return new WaitForSeconds(0.5f);
		NewEnimPref = Tank;
		NewEnimy ();

		yield return new WaitForSeconds(8.5f);
		for (int i = 0; i < 6; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.6f);
		}

		yield return new WaitForSeconds(8.5f);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(0.8f);
		}

		yield return new WaitForSeconds(8.5f);
		for (int i = 0; i < 2; i++) {
			NewEnimPref = SoljTank;
			NewEnimy ();
			yield return new WaitForSeconds(2.5f);
		}

		yield return new WaitForSeconds(8.5f);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = JeepFast;
			NewEnimy ();
			yield return new WaitForSeconds(1.2f);
		}

		yield return new WaitForSeconds(8.5f);
		for (int i = 0; i < 2; i++) {
			NewEnimPref = Hulecapter;
			NewEnimy ();
			yield return new WaitForSeconds(3);
		}

		yield return new WaitForSeconds(8.5f);
		// A lone Tank comes at 72.9 s. No wait follows it, so the Solj2 burst starts 8.5 s later,
		// at 81.4 s.
		NewEnimPref = Tank;
		NewEnimy ();

		yield return new WaitForSeconds(8.5f);
		for (int i = 0; i < 7; i++) {
			NewEnimPref = Solj2;
			NewEnimy ();
			yield return new WaitForSeconds(0.5f);
		}

		yield return new WaitForSeconds(8.5f);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = Jeep;
			NewEnimy ();
			yield return new WaitForSeconds(1);
		}

		yield return new WaitForSeconds(8.5f);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(0.7f);
		}

		yield return new WaitForSeconds(8.5f);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = SoljTank;
			NewEnimy ();
			yield return new WaitForSeconds(2);
		}

		yield return new WaitForSeconds(8.5f);
		for (int i = 0; i < 6; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.5f);
		}

		yield return new WaitForSeconds(8.5f);
		for (int i = 0; i < 2; i++) {
			// The two Tanks come 5 s apart, the widest step of the level, at 142.9 and 147.9 s.
			// With the trailing wait the loop spans 10 s.
			NewEnimPref = Tank;
			NewEnimy ();
			yield return new WaitForSeconds(5);
		}

		yield return new WaitForSeconds(8.5f);
		for (int i = 0; i < 2; i++) {
			NewEnimPref = Hulecapter;
			NewEnimy ();
			yield return new WaitForSeconds(2.5f);
		}

		yield return new WaitForSeconds(8.5f);
		NewEnimPref = JeepFast;
		NewEnimy ();
		// The loop runs from 1 to 2 and adds two JeepFast to the one above. That gives three, 1 s
		// apart, at 174.9, 175.9 and 176.9 s.
		for (int i = 1; i < 3; i++) {
			yield return new WaitForSeconds(1);
			NewEnimPref = JeepFast;
			NewEnimy ();
		}
		FinalWave = true;
	}

	/// <summary>
	/// Level_11 mixes every enemy in longer and tighter bursts, with 9 s more between
	/// bursts; the last spawn comes about 191 s after the start.
	/// </summary>
	IEnumerator Level_11 () {
		yield return new WaitForSeconds(0.5f);
		// A single Tank comes at 0.5 s. Seven Solj3 follow from 9.5 s, 0.5 s apart, the last at
		// 12.5 s.
		NewEnimPref = Tank;
		NewEnimy ();

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 7; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.5f);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 2; i++) {
			// The Hulecapter pair comes at 22.0 and 24.5 s: the Solj3 loop ends at 13.0 s, and 9 s
			// are added.
			NewEnimPref = Hulecapter;
			NewEnimy ();
			yield return new WaitForSeconds(2.5f);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = SoljTank;
			NewEnimy ();
			yield return new WaitForSeconds(2);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(0.7f);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = JeepFast;
			NewEnimy ();
			yield return new WaitForSeconds(1);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 2; i++) {
			NewEnimPref = Tank;
			NewEnimy ();
			yield return new WaitForSeconds(4);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 8; i++) {
			// Eight Solj2 take 4 s with the trailing wait, the longest burst up to this level.
			NewEnimPref = Solj2;
			NewEnimy ();
			yield return new WaitForSeconds(0.5f);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = Jeep;
			NewEnimy ();
			yield return new WaitForSeconds(1);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(0.6f);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 2; i++) {
			NewEnimPref = Hulecapter;
			NewEnimy ();
			yield return new WaitForSeconds(2);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = SoljTank;
			NewEnimy ();
			yield return new WaitForSeconds(1.8f);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 7; i++) {
			NewEnimPref = Solj1;
			NewEnimy ();
			yield return new WaitForSeconds(0.5f);
		}

		yield return new WaitForSeconds(9);
		for (int i = 0; i < 2; i++) {
			NewEnimPref = Tank;
			NewEnimy ();
			yield return new WaitForSeconds(4);
		}

		yield return new WaitForSeconds(9);
		NewEnimPref = JeepFast;
		NewEnimy ();
		// i runs from 1 to 3, giving four JeepFast in all, 1 s apart and 3 s from first to last.
		for (int i = 1; i < 4; i++) {
			yield return new WaitForSeconds(1);
			NewEnimPref = JeepFast;
			NewEnimy ();
		}
		FinalWave = true;
	}

	/// <summary>
	/// Level_12 mixes every enemy in longer and tighter bursts, with 9.5 s more between
	/// bursts; the last spawn comes about 235 s after the start.
	/// </summary>
	IEnumerator Level_12 () {
		yield return new WaitForSeconds(0.5f);
		// Here the opener is a loop. Tanks come at 0.5 and 4.5 s, the loop ends at 8.5 s, and the
		// Solj3 burst starts at 18.0 s.
		for (int i = 0; i < 2; i++) {
			NewEnimPref = Tank;
			NewEnimy ();
			yield return new WaitForSeconds(4);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 8; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.5f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 2; i++) {
			// The Hulecapter pair comes at 31.5 and 33.5 s. The Solj3 loop before it ended at 22.0
			// s.
			NewEnimPref = Hulecapter;
			NewEnimy ();
			yield return new WaitForSeconds(2);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = SoljTank;
			NewEnimy ();
			yield return new WaitForSeconds(1.8f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 6; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(0.6f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = JeepFast;
			NewEnimy ();
			yield return new WaitForSeconds(1);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 2; i++) {
			NewEnimPref = Tank;
			NewEnimy ();
			yield return new WaitForSeconds(3.5f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 8; i++) {
			NewEnimPref = Solj2;
			NewEnimy ();
			// The 0.4 s step appears first in this level. Eight Solj2 take 3.2 s with the trailing
			// wait.
			yield return new WaitForSeconds(0.4f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = Jeep;
			NewEnimy ();
			yield return new WaitForSeconds(1);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 6; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(0.6f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = Hulecapter;
			NewEnimy ();
			yield return new WaitForSeconds(2);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = SoljTank;
			NewEnimy ();
			yield return new WaitForSeconds(1.5f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 8; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.4f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = Tank;
			NewEnimy ();
			yield return new WaitForSeconds(3.5f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = JeepFast;
			NewEnimy ();
			yield return new WaitForSeconds(0.8f);
		}

		yield return new WaitForSeconds(9.5f);
		for (int i = 0; i < 8; i++) {
			NewEnimPref = Solj1;
			NewEnimy ();
			yield return new WaitForSeconds(0.4f);
		}

		yield return new WaitForSeconds(9.5f);
		NewEnimPref = Hulecapter;
		NewEnimy ();
		// Three Hulecapter 2 s apart close the level: one spawned above and two from the loop.
		for (int i = 1; i < 3; i++) {
			yield return new WaitForSeconds(2);
			NewEnimPref = Hulecapter;
			NewEnimy ();
		}
		FinalWave = true;
	}

	/// <summary>
	/// Level_13 mixes every enemy in longer and tighter bursts, with 11 s more between
	/// bursts; the last spawn comes about 295 s after the start.
	/// </summary>
	IEnumerator Level_13 () {
		yield return new WaitForSeconds(0.5f);
		// Gaps grow to 11 s. The two opening Tanks come at 0.5 and 4.0 s and the loop ends at 7.5
		// s, so the Solj3 burst starts at 18.5 s.
		for (int i = 0; i < 2; i++) {
			NewEnimPref = Tank;
			NewEnimy ();
			yield return new WaitForSeconds(3.5f);
		}

		yield return new WaitForSeconds(11);
		for (int i = 0; i < 8; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.4f);
		}

		yield return new WaitForSeconds(11);
		for (int i = 0; i < 3; i++) {
			// Three Hulecapter come at 32.7, 34.7 and 36.7 s, and the SoljTank burst starts at
			// 49.7 s.
			NewEnimPref = Hulecapter;
			NewEnimy ();
			yield return new WaitForSeconds(2);
		}

		yield return new WaitForSeconds(11);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = SoljTank;
			NewEnimy ();
			yield return new WaitForSeconds(1.5f);
		}

		yield return new WaitForSeconds(11);
		for (int i = 0; i < 7; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(0.5f);
		}

		yield return new WaitForSeconds(11);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = JeepFast;
			NewEnimy ();
			yield return new WaitForSeconds(0.8f);
		}

		yield return new WaitForSeconds(11);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = Tank;
			NewEnimy ();
			yield return new WaitForSeconds(3);
		}

		yield return new WaitForSeconds(11);
		for (int i = 0; i < 9; i++) {
			// Nine Solj2 at 0.4 s steps take 3.6 s with the trailing wait.
			NewEnimPref = Solj2;
			NewEnimy ();
			yield return new WaitForSeconds(0.4f);
		}

		yield return new WaitForSeconds(11);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = Jeep;
			NewEnimy ();
			yield return new WaitForSeconds(0.8f);
		}

		yield return new WaitForSeconds(11);
		for (int i = 0; i < 7; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(0.5f);
		}

		yield return new WaitForSeconds(11);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = Hulecapter;
			NewEnimy ();
			yield return new WaitForSeconds(1.8f);
		}

		yield return new WaitForSeconds(11);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = SoljTank;
			NewEnimy ();
			yield return new WaitForSeconds(1.5f);
		}

		yield return new WaitForSeconds(11);
		for (int i = 0; i < 9; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.4f);
		}

		yield return new WaitForSeconds(11);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = Tank;
			NewEnimy ();
			yield return new WaitForSeconds(3);
		}

		yield return new WaitForSeconds(11);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = JeepFast;
			NewEnimy ();
			yield return new WaitForSeconds(0.8f);
		}

		yield return new WaitForSeconds(11);
		for (int i = 0; i < 9; i++) {
			NewEnimPref = Solj1;
			NewEnimy ();
			yield return new WaitForSeconds(0.4f);
		}

		yield return new WaitForSeconds(11);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = Hulecapter;
			NewEnimy ();
			yield return new WaitForSeconds(1.8f);
		}

		yield return new WaitForSeconds(11);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = SoljTank;
			NewEnimy ();
			yield return new WaitForSeconds(1.2f);
		}

		yield return new WaitForSeconds(11);
		NewEnimPref = Tank;
		NewEnimy ();
		// Three Tanks 2.5 s apart end the level, 5 s from first to last.
		for (int i = 1; i < 3; i++) {
			yield return new WaitForSeconds(2.5f);
			NewEnimPref = Tank;
			NewEnimy ();
		}
		FinalWave = true;
	}

	/// <summary>
	/// Level_14 mixes every enemy in longer and tighter bursts, with 13 s more between
	/// bursts; the last spawn comes about 387 s after the start.
	/// </summary>
	IEnumerator Level_14 () {
		yield return new WaitForSeconds(0.5f);
		// Gaps are 13 s. The three opening Tanks come at 0.5, 3.5 and 6.5 s and the loop ends at
		// 9.5 s, so the Solj3 burst starts at 22.5 s.
		for (int i = 0; i < 3; i++) {
			NewEnimPref = Tank;
			NewEnimy ();
			yield return new WaitForSeconds(3);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 9; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.4f);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = Hulecapter;
			NewEnimy ();
			yield return new WaitForSeconds(1.8f);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = SoljTank;
			NewEnimy ();
			yield return new WaitForSeconds(1.2f);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 8; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(0.5f);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = JeepFast;
			NewEnimy ();
			yield return new WaitForSeconds(0.8f);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 3; i++) {
			NewEnimPref = Tank;
			NewEnimy ();
			yield return new WaitForSeconds(2.5f);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 10; i++) {
			// Ten Solj2 at 0.4 s steps take 4 s. Ten is the largest count any burst uses.
			NewEnimPref = Solj2;
			NewEnimy ();
			yield return new WaitForSeconds(0.4f);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = Jeep;
			NewEnimy ();
			yield return new WaitForSeconds(0.8f);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 8; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(0.5f);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = Hulecapter;
			NewEnimy ();
			yield return new WaitForSeconds(1.5f);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = SoljTank;
			NewEnimy ();
			yield return new WaitForSeconds(1.2f);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 10; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.4f);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = Tank;
			NewEnimy ();
			yield return new WaitForSeconds(2.5f);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 6; i++) {
			NewEnimPref = JeepFast;
			NewEnimy ();
			yield return new WaitForSeconds(0.7f);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 10; i++) {
			NewEnimPref = Solj1;
			NewEnimy ();
			yield return new WaitForSeconds(0.4f);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = Hulecapter;
			NewEnimy ();
			yield return new WaitForSeconds(1.5f);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = SoljTank;
			NewEnimy ();
			yield return new WaitForSeconds(1);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 8; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(0.4f);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = Tank;
			NewEnimy ();
			yield return new WaitForSeconds(2);
		}

		yield return new WaitForSeconds(13);
		for (int i = 0; i < 10; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			// 0.3 s is the tightest step of this level: ten Solj3 take 3 s.
			yield return new WaitForSeconds(0.3f);
		}

		yield return new WaitForSeconds(13);
		NewEnimPref = JeepFast;
		NewEnimy ();
		// i runs from 1 to 5, giving six JeepFast 0.6 s apart, 3 s from first to last.
		for (int i = 1; i < 6; i++) {
			yield return new WaitForSeconds(0.6f);
			NewEnimPref = JeepFast;
			NewEnimy ();
		}
		FinalWave = true;
	}

	/// <summary>
	/// Level_15 mixes every enemy in longer and tighter bursts, with 12.5 s more between
	/// bursts; the last spawn comes about 411 s after the start.
	/// </summary>
	IEnumerator Level_15 () {
		yield return new WaitForSeconds(0.5f);
		// Gaps are 12.5 s. The opening Tanks come at 0.5, 3.0 and 5.5 s and the loop ends at 8.0
		// s, so ten Solj3 follow from 20.5 to 24.1 s.
		for (int i = 0; i < 3; i++) {
			NewEnimPref = Tank;
			NewEnimy ();
			yield return new WaitForSeconds(2.5f);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 10; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.4f);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = Hulecapter;
			NewEnimy ();
			yield return new WaitForSeconds(1.5f);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = SoljTank;
			NewEnimy ();
			yield return new WaitForSeconds(1);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 9; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(0.4f);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 6; i++) {
			NewEnimPref = JeepFast;
			NewEnimy ();
			yield return new WaitForSeconds(0.7f);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = Tank;
			NewEnimy ();
			yield return new WaitForSeconds(2.5f);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 10; i++) {
			// The 0.3 s step starts with this eighth burst. Ten Solj2 take 3 s.
			NewEnimPref = Solj2;
			NewEnimy ();
			yield return new WaitForSeconds(0.3f);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 6; i++) {
			NewEnimPref = Jeep;
			NewEnimy ();
			yield return new WaitForSeconds(0.7f);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 9; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(0.4f);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = Hulecapter;
			NewEnimy ();
			yield return new WaitForSeconds(1.5f);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 6; i++) {
			NewEnimPref = SoljTank;
			NewEnimy ();
			yield return new WaitForSeconds(1);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 10; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.3f);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 4; i++) {
			NewEnimPref = Tank;
			NewEnimy ();
			yield return new WaitForSeconds(2);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 6; i++) {
			NewEnimPref = JeepFast;
			NewEnimy ();
			yield return new WaitForSeconds(0.6f);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 10; i++) {
			NewEnimPref = Solj1;
			NewEnimy ();
			yield return new WaitForSeconds(0.3f);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = Hulecapter;
			NewEnimy ();
			yield return new WaitForSeconds(1.2f);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 6; i++) {
			NewEnimPref = SoljTank;
			NewEnimy ();
			yield return new WaitForSeconds(1);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 9; i++) {
			NewEnimPref = Znana;
			NewEnimy ();
			yield return new WaitForSeconds(0.4f);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 5; i++) {
			NewEnimPref = Tank;
			NewEnimy ();
			yield return new WaitForSeconds(2);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 10; i++) {
			NewEnimPref = Solj3;
			NewEnimy ();
			yield return new WaitForSeconds(0.3f);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 6; i++) {
			// JeepFast comes 0.5 s apart here, its tightest step anywhere in these levels.
			NewEnimPref = JeepFast;
			NewEnimy ();
			yield return new WaitForSeconds(0.5f);
		}

		yield return new WaitForSeconds(12.5f);
		for (int i = 0; i < 5; i++) {
			// Five Hulecapter come 1 s apart. Across the level's four Hulecapter bursts the step
			// goes 1.5, 1.5, 1.2 and then 1 s.
			NewEnimPref = Hulecapter;
			NewEnimy ();
			yield return new WaitForSeconds(1);
		}

		yield return new WaitForSeconds(12.5f);
		NewEnimPref = Tank;
		NewEnimy ();
		// i runs from 1 to 4, adding four Tanks to the one above. Five come 1.5 s apart, 6 s from
		// first to last, and FinalWave is set with the fifth.
		for (int i = 1; i < 5; i++) {
			yield return new WaitForSeconds(1.5f);
			NewEnimPref = Tank;
			NewEnimy ();
		}
		FinalWave = true;
	}
}
