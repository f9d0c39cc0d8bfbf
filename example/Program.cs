// The start: dotnet run --project example -- [--prefs FILE] [SCENE], then commands on standard input.
using System;
using UnityEngine.SceneManagement;

public static class Program
{
	public static void Main(string[] args)
	{
		string prefs = null, scene = "main";
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--prefs" && i + 1 < args.Length) prefs = args[++i];
			else scene = args[i];
		}
		Scenes.RegisterAll();
		if (prefs != null) Host.LoadPrefs(prefs);
		Host.Load(scene);
		string line;
		while (!Host.Quit && (line = Console.ReadLine()) != null)
			if (!Commands.Run(line)) break;
		if (prefs != null) Host.SavePrefs(prefs);
	}
}
