// A plain stand-in for the Unity engine's own part, which can't run here: it keeps the behaviours that
// objects are given, runs each one's Start once and then its Update every frame, holds a key down for a
// frame and records the level that Application.LoadLevel asks for, which ends the running scene.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 0.02f;

		static List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();

		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();

		internal static KeyCode heldKey = KeyCode.None;

		// The level asked for last, or -1 while the scene runs.
		public static int loadedLevel { get; internal set; } = -1;

		// Clears the scene before another is laid out, and the ads service with it.
		public static void Reset ()
		{
			behaviours.Clear ();
			started.Clear ();
			heldKey = KeyCode.None;
			loadedLevel = -1;
			Time.deltaTime = 0;
			Advertisements.Advertisement.reset ();
		}

		internal static void add (MonoBehaviour behaviour)
		{
			behaviours.Add (behaviour);
		}

		// Runs Start on each running behaviour that has not yet started.
		public static void StartAll ()
		{
			foreach (MonoBehaviour behaviour in behaviours.ToArray ()) {
				if (running (behaviour) && started.Add (behaviour)) {
					call (behaviour, "Start");
				}
			}
		}

		// The key is down for the next frame alone.
		public static void HoldKey (KeyCode key)
		{
			heldKey = key;
		}

		// Runs frames of frameTime for this many seconds, or until a level loads.
		public static void Run (float seconds)
		{
			for (int frames = (int) Math.Round (seconds / frameTime); frames > 0 && loadedLevel < 0; frames--) {
				StartAll ();
				Time.deltaTime = frameTime;
				foreach (MonoBehaviour behaviour in behaviours.ToArray ()) {
					if (running (behaviour)) {
						call (behaviour, "Update");
					}
				}
				heldKey = KeyCode.None;
			}
		}

		static bool running (MonoBehaviour behaviour)
		{
			return behaviour.enabled && behaviour.gameObject.activeSelf;
		}

		static void call (MonoBehaviour behaviour, string name)
		{
			MethodInfo method = behaviour.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke (behaviour, null);
			}
		}
	}
}
