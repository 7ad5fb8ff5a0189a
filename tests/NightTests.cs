/*
 * Drives MainScript through the scene that NightScene.Load lays out, calling its handlers directly
 * and stepping frames with Engine.Run. The tests check the rules of the night: cameras and panel,
 * light, door, the monster's moves between rooms, being caught, the hourly clock, charge drain and
 * escape. Each test starts with load, which saves a win count and seeds Random with 7 so the
 * monster's choices repeat from run to run. Since the engine and ads state are static and the
 * saved wins live in a file, the tests must not run in parallel.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class NightTests
{
	static MainScript load (int wins = 0)
	{
		// Saved before Load, so the scene starts with this count; the later tests show it changing
		// a threshold and being reset or raised.
		PlayerPrefs.SetInt ("winsCnt", wins);
		UnityEngine.Random.InitState (7);
		return NightScene.Load ();
	}

	static int room (MainScript main)
	{
		// Truncating is exact here, since point k stands at the whole number x = k.
		return (int) main.zombie.transform.position.x;
	}

	static string animation (MainScript main)
	{
		return main.zombie.GetComponent<Animator> ().currentState;
	}

	static int[] shown (MainScript main)
	{
		return Enumerable.Range (0, 6).Where (i => main.cams [i].enabled).ToArray ();
	}

	static void waitInside (MainScript main)
	{
		// Steps one frame at a time until the monster is inside at point 6, stopping early if a
		// level loads; the assert then fails in that case.
		while (room (main) != 6 && Engine.loadedLevel < 0) {
			Engine.Run (Engine.frameTime);
		}
		Assert.Equal (6, room (main));
	}

	// Seconds until the charge text next changes.
	static float dropTime (MainScript main)
	{
		string charge = main.chargeText.text;
		float seconds = 0;
		// Counts in frames of 0.02 s, so the result is within one frame of the true interval.
		while (main.chargeText.text == charge && Engine.loadedLevel < 0) {
			Engine.Run (Engine.frameTime);
			seconds += Engine.frameTime;
		}
		return seconds;
	}

	[Fact]
	public void StartShowsTheOfficeWithTheCamerasPanelAndTheLightOff ()
	{
		MainScript main = load ();
		Assert.Equal (new[] { 0 }, shown (main));
		Assert.False (main.panelCams.activeSelf);
		Assert.False (main.lightDoor.activeSelf);
	}

	[Fact]
	public void CamerasPanelOpensAndTheWatchCanvasFollowsTheChosenCamera ()
	{
		MainScript main = load ();
		main.onOpenCamsClick ();
		Assert.True (main.panelCams.activeSelf);
		main.onChooseCamClick (3);
		Assert.Equal (new[] { 3 }, shown (main));
		Assert.Same (main.cams [3], main.canvasWatch.worldCamera);
		main.onBackClick ();
		Assert.Equal (new[] { 0 }, shown (main));
		main.onOpenCamsClick ();
		Assert.False (main.panelCams.activeSelf);
	}

	[Fact]
	public void LightToggles ()
	{
		MainScript main = load ();
		main.onBtnLight ();
		Assert.True (main.lightDoor.activeSelf);
		main.onBtnLight ();
		Assert.False (main.lightDoor.activeSelf);
	}

	[Fact]
	public void WithTheLightOnThePlayerHasSixToTenSeconds ()
	{
		MainScript main = load ();
		main.onBtnLight ();
		waitInside (main);
		// Inside with the light on, nothing has loaded at 5.9 s, but level 2 has loaded by 10.1 s.
		Engine.Run (5.9f);
		Assert.Equal (-1, Engine.loadedLevel);
		Engine.Run (4.2f);
		Assert.Equal (2, Engine.loadedLevel);
	}

	[Fact]
	public void LockedDoorIsShownAndSendsTheMonsterInsideBackToRoomOne ()
	{
		MainScript main = load ();
		waitInside (main);
		main.lockDoor ();
		Engine.Run (Engine.frameTime);
		Assert.True (main.door.activeSelf);
		// 8.1 s covers the longest eight-second wait between moves, plus a frame.
		Engine.Run (8.1f);
		Assert.Equal (1, room (main));
		Assert.Equal (-1, Engine.loadedLevel);
		main.lockDoor ();
		Engine.Run (Engine.frameTime);
		Assert.False (main.door.activeSelf);
	}

	[Fact]
	public void MonsterRoamsTheRoomsEveryThreeToEightSeconds ()
	{
		// moves[k] lists the rooms the monster may go to from room k; room 0 has no entry because
		// a roam never starts there.
		int[][] moves = { null, new[] { 6, 4, 2 }, new[] { 1, 3 }, new[] { 2 }, new[] { 1, 5 }, new[] { 4 }, new[] { 1 } };
		MainScript main = load ();
		main.lockDoor ();
		int at = 5, count = 0;
		float time = 0, moved = 0;
		for (; time < 290; time += Engine.frameTime) {
			Engine.Run (Engine.frameTime);
			if (room (main) != at) {
				Assert.Contains (room (main), moves [at]);
				// The first move comes after about 8 s and each later one after 3 to 8 s, with
				// 0.05 s of slack either side.
				Assert.InRange (time - moved, count == 0 ? 7.95f : 2.95f, 8.05f);
				Assert.Contains (animation (main), room (main) == 5 ? new[] { "zombie_attack" } : new[] { "idle", "mutant_flexing_muscles" });
				at = room (main);
				moved = time;
				count++;
			}
		}
		// 290 s split into gaps of 3 to 8 s gives between 290 / 8 ≈ 36 and 290 / 3 ≈ 97 moves.
		Assert.InRange (count, 36, 97);
	}

	[Fact]
	public void CaughtWithTheDoorOpenWithinSixSecondsWithTheLightOff ()
	{
		MainScript main = load (3);
		waitInside (main);
		Engine.Run (2.9f);
		Assert.Equal (-1, Engine.loadedLevel);
		// Caught between 2.9 and 6.1 s; the saved wins of 3 then drop to 0.
		Engine.Run (3.2f);
		Assert.Equal (2, Engine.loadedLevel);
		Assert.Equal (0, room (main));
		Assert.Equal ("jumping_down", animation (main));
		Assert.Equal (0, PlayerPrefs.GetInt ("winsCnt", -1));
	}

	[Fact]
	public void ClockStepsHourlyAndFiveAmWins ()
	{
		MainScript main = load (1);
		main.lockDoor ();
		// Half a second in, the clock still reads 00:00; each 60 s run then moves it one hour, and
		// 05:00 wins, raising the saved wins from 1 to 2.
		Engine.Run (0.5f);
		foreach (string hour in new[] { "00", "01", "02", "03", "04" }) {
			Assert.Equal (hour + ":00 AM", main.timeText.text);
			Assert.Equal (-1, Engine.loadedLevel);
			Engine.Run (60);
		}
		Assert.Equal ("05:00 AM", main.timeText.text);
		Assert.Equal (2, Engine.loadedLevel);
		Assert.Equal (2, PlayerPrefs.GetInt ("winsCnt", -1));
	}

	[Fact]
	public void ChargeDropsAPercentEachSixAndTwoThirdSecondsAtTheBaseDrain ()
	{
		MainScript main = load ();
		// At the base drain of 1, a percent takes 1 / (0.15 × 1) ≈ 6.67 s, so 6.5 s still shows
		// 100% and 7 s shows 99%.
		Engine.Run (6.5f);
		Assert.Equal ("Charge 100%", main.chargeText.text);
		Engine.Run (0.5f);
		Assert.Equal ("Charge 99%", main.chargeText.text);
	}

	[Fact]
	public void EachToggleAddsToTheDrainAndTakesItBack ()
	{
		MainScript main = load ();
		Action[] toggles = { main.lockDoor, main.onOpenCamsClick, main.onBtnLight, main.lockDoor, main.onOpenCamsClick, main.onBtnLight };
		// The drain is 1 plus one for each of door, cams and light that is on; for example 4 gives
		// 1 / (0.15 × 4) ≈ 1.67 s per percent.
		int[] drains = { 2, 3, 4, 3, 2, 1 };
		// Waits for the first change, so each timing that follows covers a full interval.
		dropTime (main);
		for (int i = 0; i < toggles.Length; i++) {
			toggles [i] ();
			float expected = 1 / (0.15f * drains [i]);
			Assert.InRange (dropTime (main), expected - 0.05f, expected + 0.05f);
		}
	}

	[Fact]
	public void AtNoChargeAllTurnsOffAndTheTogglesRefuse ()
	{
		MainScript main = load ();
		main.lockDoor ();
		main.onOpenCamsClick ();
		main.onBtnLight ();
		main.onChooseCamClick (2);
		while (main.chargeText.text != "Charge 0%") {
			Assert.Equal (-1, Engine.loadedLevel);
			Engine.Run (Engine.frameTime);
		}
		// One more frame lets the shutdown at 0% take effect.
		Engine.Run (Engine.frameTime);
		Assert.Equal ("Disabled", main.openOrClose.text);
		Assert.Equal (new[] { 0 }, shown (main));
		main.lockDoor ();
		main.onOpenCamsClick ();
		main.onBtnLight ();
		Engine.Run (Engine.frameTime);
		Assert.False (main.door.activeSelf);
		Assert.False (main.panelCams.activeSelf);
		Assert.False (main.lightDoor.activeSelf);
	}

	[Fact]
	public void EscapeLoadsTheMenu ()
	{
		load ();
		Engine.HoldKey (KeyCode.Escape);
		Engine.Run (Engine.frameTime);
		Assert.Equal (0, Engine.loadedLevel);
	}

	[Fact]
	public void SavedWinsSetHowOftenTheMonsterMayLeaveAFarRoom ()
	{
		// porogFarRooms is private, so it is read by reflection; 2 wins give 30 and 6 wins give
		// 10.
		FieldInfo threshold = typeof (MainScript).GetField ("porogFarRooms", BindingFlags.Instance | BindingFlags.NonPublic);
		Assert.Equal (30, threshold.GetValue (load (2)));
		Assert.Equal (10, threshold.GetValue (load (6)));
	}

	[Fact]
	public void SecurityCameraSweepsToMinusTwentyDegreesAndBack ()
	{
		MainScript main = load ();
		main.lockDoor ();
		// The sweep moves 2 degrees a second: -20 after 10 s, then -10 five seconds later on the
		// way back.
		Engine.Run (10);
		Assert.InRange (main.cams [1].gameObject.transform.eulerAngles.y, -20.05f, -19.95f);
		Engine.Run (5);
		Assert.InRange (main.cams [1].gameObject.transform.eulerAngles.y, -10.1f, -9.9f);
		// Back at 0 after 20 s, it turns down again.
		Engine.Run (10);
		Assert.InRange (main.cams [1].gameObject.transform.eulerAngles.y, -10.1f, -9.9f);
	}
}
