using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example's game afresh and drives it with the example's own commands.</summary>
public static class Game
{
	public static readonly List<string> Log = new List<string>();

	public static void Start(string scene, params string[] prefs)
	{
		Host.Reset();
		Log.Clear();
		Host.Output = Log.Add;
		Scenes.RegisterAll();
		foreach (string p in prefs)
		{
			string[] kv = p.Split('=');
			PlayerPrefs.SetInt(kv[0], int.Parse(kv[1]));
		}
		Host.Load(scene);
	}

	public static void Do(params string[] commands)
	{
		foreach (string c in commands) Commands.Run(c);
	}

	public static T Get<T>(string name) where T : class
	{
		GameObject go = GameObject.Find(name);
		Assert.True(go, name + " is not active");
		return go.GetComponent<T>();
	}

	public static bool Logged(string text) { return Log.Exists(l => l.Contains(text)); }

	/// <summary>Runs the level, killing every soldier and vehicle once a second, as a perfect player would.</summary>
	public static void Defend(float seconds)
	{
		for (int i = 0; i < seconds; i++)
		{
			Do("wait 1");
			foreach (string tag in new[] { "week", "tank", "Plan" })
				foreach (GameObject go in GameObject.FindGameObjectsWithTag(tag)) go.GetComponent<simpleLife>().life = 0;
		}
	}

	/// <summary>A run from the shop with the given saved game, as a player starts one.</summary>
	public static void Battle(params string[] prefs)
	{
		Start("Upgrades", prefs);
		Do("click Play", "wait 0.5");
	}

	public static GameObject Spawn(GameObject prefab, float x, float y, string nameTag = "")
	{
		GameObject go = (GameObject)Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);
		go.name += nameTag;
		return go;
	}

	/// <summary>The weapon NAME in hand, not launched yet.</summary>
	public static Shooting Held(string name)
	{
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("weapon"))
			if (go.name == name + "(Clone)" && !go.GetComponent<Shooting>().lunched) return go.GetComponent<Shooting>();
		return null;
	}
}
