// Stand-in for the Fabric audio engine (not to be had here): keeps which events are playing,
// paused or stopped, by event and object, and prints each posting. Nothing is heard.
using System.Collections.Generic;
using UnityEngine;

namespace Fabric
{
	public enum EventAction
	{
		PlaySound,
		StopSound,
		PauseSound,
		UnpauseSound
	}

	public class EventManager
	{
		public static readonly EventManager Instance = new EventManager();
		readonly Dictionary<string, EventAction> states = new Dictionary<string, EventAction>();

		public void PostEvent(string name) { PostEvent(name, EventAction.PlaySound, null); }

		public void PostEvent(string name, GameObject source) { PostEvent(name, EventAction.PlaySound, source); }

		public void PostEvent(string name, EventAction action, GameObject source)
		{
			string on = ReferenceEquals(source, null) ? "" : " on " + source.name;
			states[name + on] = action;
			Debug.Log("Fabric: " + action + " " + name + on);
		}

		/// <summary>The last action posted for an event (and object, as "name on object"); PlaySound
		/// and UnpauseSound mean it is playing.</summary>
		public EventAction? State(string key)
		{
			EventAction a;
			return states.TryGetValue(key, out a) ? a : (EventAction?)null;
		}
	}
}
