// The example's typed commands (shared/SCENES.md), run on the engine stand-in.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Commands
{
	/// <summary>
	/// Parses with the invariant culture, so "2.5" reads the same whatever the machine's locale.
	/// Text that is not a number throws FormatException.
	/// </summary>
	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>Runs one command line; false once the run should end.</summary>
	public static bool Run(string line)
	{
		// Splits only at the first space: "down 3 4" gives the command "down" and the argument "3
		// 4". Names with spaces, such as "Main Camera", stay whole.
		string[] w = line.Trim().Split(new[] { ' ' }, 2);
		string arg = w.Length > 1 ? w[1].Trim() : "";
		// Only down and drag use xy, reading its first two words as x and y.
		string[] xy = arg.Split(' ');
		switch (w[0])
		{
			case "": break;
			case "wait": Host.RunSeconds(F(arg)); break;
			case "click": Host.Tap(arg); break;
			case "press":
			case "release":
				// press and release need an object of that name that has a GameCont. Otherwise
				// they only print a message and the run goes on.
				GameObject held = GameObject.Find(arg);
				GameCont cont = held ? held.GetComponent<GameCont>() : null;
				if (cont == null) Host.Print(w[0] + ": no held button " + arg);
				else Host.Press(w[0] == "press" ? (Action)cont.TheShootStart : cont.TheShootEnd);
				break;
			case "down": Host.PointerDown(F(xy[0]), F(xy[1])); break;
			case "drag": Host.PointerMove(F(xy[0]), F(xy[1])); break;
			case "up": Host.PointerUp(); break;
			case "key": Host.Key(arg); break;
			case "middle": Host.MiddleUp(); break;
			case "show": Host.Output(Show(arg)); break;
			case "prefs":
				foreach (var kv in Host.Prefs) Host.Output("  " + kv.Key + "=" + kv.Value);
				break;
			case "quit": return false;
			default: Host.Print("unknown command: " + line); break;
		}
		// A known command can still end the run. Once Host.Quit is set this returns false, which
		// stops the read loop in Main.
		return !Host.Quit;
	}

	/// <summary>What the screen holds: each active object (or NAME and its children) with its state.</summary>
	public static string Show(string name)
	{
		StringBuilder sb = new StringBuilder();
		sb.AppendLine(string.Format("scene {0}, time {1:0.00}, timeScale {2}, volume {3}", Application.loadedLevelName, Time.timeSinceLevelLoad, Time.timeScale, AudioListener.volume));
		foreach (GameObject go in Host.Live())
		{
			if (!go.activeInHierarchy) continue;
			// With no name, only root objects are listed, and Describe adds their children. With a
			// name, every active object with that exact name is listed, at any depth.
			if (name == "" ? go.transform.parent != null : go.name != name) continue;
			Describe(go, 1, sb);
		}
		return sb.ToString().TrimEnd();
	}

	static void Describe(GameObject go, int depth, StringBuilder sb)
	{
		// Each line is indented two spaces per depth level, and Show starts at depth 1.
		sb.Append(new string(' ', depth * 2)).Append(go.name).Append(" @").Append(go.transform.position);
		if (go.tag != "Untagged") sb.Append(" tag ").Append(go.tag);
		Vector3 s = go.transform.localScale;
		if (s.x != 1 || s.y != 1) sb.Append(" scale ").Append(s);
		float z = go.transform.eulerAngles.z;
		// eulerAngles runs from 0 to 360, so a small clockwise tilt shows as about 359.9. An angle
		// of 0.01 or less is left out.
		if (z > 0.01f) sb.Append(string.Format(" angle {0:0.0}", z));
		SpriteRenderer r = go.GetComponent<SpriteRenderer>();
		if (r != null && r.enabled && r.sprite != null) sb.Append(" sprite ").Append(r.sprite.name);
		Image img = go.GetComponent<Image>();
		if (img != null && (img.overrideSprite ?? img.sprite) != null) sb.Append(" image ").Append((img.overrideSprite ?? img.sprite).name);
		Text text = go.GetComponent<Text>();
		if (text != null) sb.Append(" text \"").Append(text.text).Append('"');
		Button button = go.GetComponent<Button>();
		if (button != null) sb.Append(button.enabled ? " button on" : " button off");
		Collider2D col = go.collider2D;
		if (col != null && !col.enabled) sb.Append(" collider off");
		Rigidbody2D rb = go.rigidbody2D;
		if (rb != null && !rb.isKinematic && rb.velocity.magnitude > 0.01f) sb.Append(" velocity ").Append(rb.velocity);
		foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
		{
			sb.Append(' ').Append(mb.GetType().Name).Append(mb.enabled ? "{" : "(disabled){");
			List<string> fields = new List<string>();
			// DeclaredOnly keeps to fields of the script's own class, public or private. Only
			// float, int, bool and non-null string values are printed, and floats get up to two
			// decimals, so 2.0 shows as 2.
			foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				object v = f.GetValue(mb);
				if (v is float) fields.Add(f.Name + "=" + ((float)v).ToString("0.##", CultureInfo.InvariantCulture));
				else if (v is int || v is bool) fields.Add(f.Name + "=" + v);
				else if (f.FieldType == typeof(string) && v != null) fields.Add(f.Name + "=\"" + v + "\"");
			}
			sb.Append(string.Join(", ", fields)).Append('}');
		}
		sb.AppendLine();
		foreach (Transform child in go.transform)
			if (child.gameObject.activeInHierarchy) Describe(child.gameObject, depth + 1, sb);
	}
}
