/*
 * For each of the fifteen levels, this test checks that the waves component spawns clones of its
 * prefab fields over a span close to that level's expected length. It also checks that every
 * prefab is spawned at least once across all the levels.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class WavesTests
{
	/// <summary>
	/// Expected length in seconds of each level's spawn timeline, keyed by level.
	/// </summary>
	static readonly Dictionary<int, float> TotalTime = new Dictionary<int, float>
	{
		{ 1, 80 }, { 2, 85 }, { 3, 97 }, { 4, 110 }, { 5, 120 }, { 6, 130 }, { 7, 145 }, { 8, 160 },
		{ 9, 170 }, { 10, 180 }, { 11, 200 }, { 12, 240 }, { 13, 300 }, { 14, 400 }, { 15, 400 },
	};

	[Fact]
	public void EveryLevelSpawnsItsTimelineOfWavesOwnPrefabs()
	{
		string[] names = { "Solj1", "Solj2", "Solj3", "Znana", "Hulecapter", "Jeep", "JeepFast", "SoljTank", "Tank" };
		HashSet<string> used = new HashSet<string>();
		for (int level = 1; level <= 15; level++)
		{
			Host.Reset();
			Host.Output = s => { };
			// Copying the loop variable gives the registered lambda this iteration's level.
			int lv = level;
			Host.Register("test", () =>
			{
				new GameObject("TheGameNeeds").AddComponent<TheGameNeeds>().Level = lv;
				waves w = new GameObject("waves").AddComponent<waves>();
				foreach (string n in names)
					typeof(waves).GetField(n).SetValue(w, Host.Prefab(new GameObject(n)));
			});
			Host.Load("test");
			// Runs 25% past the expected length; for example, level 3 runs 121.25 seconds.
			Host.RunSeconds(TotalTime[level] * 1.25f);
			float last = 0;
			foreach (GameObject go in Host.Live())
			{
				int clone = go.name.IndexOf("(Clone)");
				if (clone < 0) continue;
				string prefab = go.name.Substring(0, clone);
				Assert.Contains(prefab, names);
				used.Add(prefab);
				// The number after the 7-character "(Clone)" is parsed as a float, and the largest
				// is kept.
				last = System.Math.Max(last, float.Parse(go.name.Substring(clone + 7), CultureInfo.InvariantCulture));
			}
			// Level 3 passes if that largest value lies between 77.6 and 116.4.
			Assert.InRange(last, TotalTime[level] * 0.8f, TotalTime[level] * 1.2f);
		}
		Assert.Equal(names.Length, used.Count);
	}
}
