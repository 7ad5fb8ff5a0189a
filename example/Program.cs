// The start: does the engine's part for the night scene. It lays the scene out, starts it, and plays it
// from typed commands, one a line, printing a status line after each.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public static class NightScene
{
	// Lays out the night scene, wires MainScript to it and starts every behaviour. Monster point k
	// stands at x = k, so the monster's x tells its room.
	public static MainScript Load ()
	{
		// Clears the behaviours, the started set, any held key, the loaded level and the ads
		// state, so each Load, which every test does, begins with nothing left over.
		Engine.Reset ();
		// Added first, so StartAll, which walks behaviours in the order they were added, runs its
		// Start before those of the cameras and the ads object.
		MainScript main = new GameObject ().AddComponent<MainScript> ();
		main.door = new GameObject ();
		main.door.SetActive (false);
		main.cams = new Camera [6];
		for (int i = 0; i < 6; i++) {
			main.cams [i] = new GameObject ().AddComponent<Camera> ();
			// Camera 0 gets no RotateCam; the tests expect it to be the only camera shown at start
			// and camera 1 to sweep.
			if (i > 0) {
				main.cams [i].gameObject.AddComponent<RotateCam> ();
			}
		}
		main.canvasWatch = new GameObject ().AddComponent<Canvas> ();
		main.panelCams = new GameObject ();
		main.lightDoor = new GameObject ();
		main.zombie = new GameObject ();
		main.zombie.AddComponent<Animator> ();
		main.zombiePoints = new Transform [7];
		for (int k = 0; k < 7; k++) {
			main.zombiePoints [k] = new GameObject ().transform;
			main.zombiePoints [k].position = new Vector3 (k, 0, 0);
		}
		// The monster starts at point 5, so the first status line reports room 5.
		main.zombie.transform.position = main.zombiePoints [5].position;
		main.timeText = text ("00:00 AM");
		main.chargeText = text ("Charge 100%");
		main.openOrClose = text ("Door");
		new GameObject ().AddComponent<UnityAdsExample> ();
		// Comes after every field is set, so each Start sees the whole scene.
		Engine.StartAll ();
		return main;
	}

	static Text text (string value)
	{
		Text text = new GameObject ().AddComponent<Text> ();
		text.text = value;
		return text;
	}
}

public static class Program
{
	const string commandWords = "commands: cams, cam N (0-5), back, light, door, esc, wait S (seconds)";

	public static void Main ()
	{
		MainScript main = NightScene.Load ();
		if (Advertisement.isInitialized) {
			Console.WriteLine ("ads started: game id " + Advertisement.gameId + ", test mode " + Advertisement.testMode);
		} else {
			Console.WriteLine ("ads not started");
		}
		Console.WriteLine (commandWords);
		Console.WriteLine (status (main));
		string line;
		// Stops at the end of input, or once a level loads, since Engine.Run stops running frames
		// then too.
		while (Engine.loadedLevel < 0 && (line = Console.ReadLine ()) != null) {
			// Empty entries are dropped, so extra spaces don't make words; a blank line gives no
			// words and is rejected.
			if (play (main, line.Split (' ', StringSplitOptions.RemoveEmptyEntries))) {
				Console.WriteLine (status (main));
			} else {
				Console.WriteLine (commandWords);
			}
		}
		if (Engine.loadedLevel >= 0) {
			Console.WriteLine ("level " + Engine.loadedLevel + " loaded");
		}
	}

	// A click or a key takes one frame; wait S runs S seconds of frames.
	static bool play (MainScript main, string[] words)
	{
		string command = words.Length > 0 ? words [0] : "";
		// One frame by default, since 0.02 / 0.02 rounds to 1 in Engine.Run; a valid wait
		// overwrites it, so "wait 2.5" runs 125 frames.
		float seconds = Engine.frameTime;
		int index;
		if (words.Length == 2 && command == "cam" && int.TryParse (words [1], out index) && index >= 0 && index < 6) {
			main.onChooseCamClick (index);
		} else if (words.Length == 2 && command == "wait" && float.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) && seconds >= 0) {
		} else if (words.Length != 1) {
			// Any two-word line that is not a valid cam or wait ends here, such as "cam 6" or
			// "wait -1", so no frame runs.
			return false;
		} else if (command == "cams") {
			main.onOpenCamsClick ();
		} else if (command == "back") {
			main.onBackClick ();
		} else if (command == "light") {
			main.onBtnLight ();
		} else if (command == "door") {
			main.lockDoor ();
		} else if (command == "esc") {
			// Run clears the key after its first frame, so it is down for one frame only.
			Engine.HoldKey (KeyCode.Escape);
		} else {
			return false;
		}
		Engine.Run (seconds);
		return true;
	}

	static string status (MainScript main)
	{
		// The first enabled camera counts as the one shown; watched is -1 when the canvas's camera
		// is none of the six.
		int shown = Array.FindIndex (main.cams, camera => camera.enabled);
		int watched = Array.IndexOf (main.cams, main.canvasWatch.worldCamera);
		return string.Format (CultureInfo.InvariantCulture,
			"{0} | {1} | door {2}, label {3} | light {4} | cams panel {5} | camera {6}, watch canvas on {7} | monster in room {8}, playing {9} | camera Y {10:0.0}",
			main.timeText.text, main.chargeText.text, main.door.activeSelf ? "shown" : "hidden", main.openOrClose.text,
			main.lightDoor.activeSelf ? "on" : "off", main.panelCams.activeSelf ? "on" : "off",
			shown, watched < 0 ? "none" : "camera " + watched, main.zombie.transform.position.x,
			main.zombie.GetComponent<Animator> ().currentState ?? "none", main.cams [shown].gameObject.transform.eulerAngles.y);
	}
}
