/*
 * Runs scripted rounds of the game through the base class's Run commands, then checks scene
 * objects, the InGameUI component, PlayerPrefs and captured log output. Every test starts with
 * Round, which sets the unlock prefs, clicks through the menu to a level and waits for it to load.
 * Sounds and ad calls are checked by counting log lines with Said. Tests that end or pause a round
 * click "StartOk" first, because before that the round ignores end and pause messages.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoundTests : HostTest {
	static InGameUI UI {
		get { return Find ("GameUI").GetComponent<InGameUI> (); }
	}

	static GameObject Truck {
		get { return GameObject.FindGameObjectWithTag ("Player"); }
	}

	/// <summary>
	/// A truck value of 1 clicks Next to pick the second truck. Any other value keeps the first
	/// truck and only advances one frame where the click would be. The prefs are written before any
	/// click, so each round starts from the same unlock values whatever an earlier test saved.
	/// </summary>
	void Round (int level, int truck = 0) {
		PlayerPrefs.SetInt ("unlockLevel", 12);
		PlayerPrefs.SetInt ("Unlocked1", 1);
		Run ("click Play");
		Run (truck == 1 ? "click Next" : "frames 1");
		Run ("click Select", "click Level" + level, "frames 20");
	}

	int Said (string words) {
		// Counts matching lines, not matches, so a line holding the words twice still counts once.
		return output.ToString ().Split ('\n').Count (line => line.Contains (words));
	}

	[Fact]
	public void SetupPlacesTheChosenTruckWithItsLoadAndHidesExtrasLater () {
		Round (5, 1);
		Assert.Equal ("Truck1", Truck.name);
		// Follows the spawn rule in the level theory: 10 * (5 - 3) = 20.
		Assert.Equal (20, Truck.transform.position.x);
		Assert.NotNull (Find ("Level5Text"));
		Assert.NotNull (Find ("Level5Layout"));
		Assert.NotNull (Find ("Truck1Load1"));
		Assert.Equal (250, UI.TotalGameTime);
		Assert.True (Open ("StartDialog"));
		Assert.Null (Find ("BtnPause"));
	}

	[Theory]
	[InlineData (3, 200, -1)]
	[InlineData (4, 200, 0)]
	[InlineData (9, 300, 4)]
	[InlineData (14, 300, 8)]
	public void EachLevelHasItsSpawnTimeAndLoad (int level, int time, int load) {
		Round (level);
		// The spawn x grows by 10 per level from level 3. For example, level 9 gives 10 * 6 = 60.
		Assert.Equal (10 * (level - 3), Truck.transform.position.x);
		Assert.Equal (time, UI.TotalGameTime);
		// Probes Truck0Load0 to Truck0Load8. The result is -1 when none exists, and
		// SingleOrDefault throws if two exist, so this also proves that at most one load is
		// present.
		Assert.Equal (load, Enumerable.Range (0, 9).SingleOrDefault (k => Find ("Truck0Load" + k) != null, -1));
	}

	[Fact]
	public void TheCountdownEndsInTimeUp () {
		Round (3);
		Run ("click StartOk");
		Assert.False (Open ("StartDialog"));
		Assert.NotNull (Find ("BtnPause"));
		Run ("frames 50");
		Assert.Equal ("198", Shown ("TimeRemaining"));
		// 50 + 9950 = 10000 frames in all, which must get past the 200-second limit.
		Run ("frames 9950");
		Assert.True (Open ("TimeUpDialog"));
		Assert.Equal (1, Said ("GameUI plays failure"));
		Assert.False (Truck.GetComponent<RCCCarControllerV2> ().engineSoundOn.enabled);
		Assert.Equal (1, Said ("Chartboost shows"));
		// The dialog appears first, and time is frozen only after these further frames.
		Run ("frames 101");
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void ParkingOnBothSpotsCompletesTheLevel () {
		PlayerPrefs.SetInt ("TotalEarning", 50);
		Round (5);
		// Lowered after the level has loaded, so the check below shows that completion moves the
		// stored value from 2 to 3.
		PlayerPrefs.SetInt ("unlockLevel", 2);
		Run ("click StartOk", "move 0 3 30");
		Assert.Equal (95, Find ("ParkSlider").GetComponent<Slider> ().value);
		Run ("move 0 3 0");
		Assert.Equal (100, Truck.GetComponent<ParkingScript> ().parkslider.GetComponent<Slider> ().value);
		Run ("move 0 3 30", "frames 19");
		Assert.Equal (1000, UI.Score);
		Assert.True (Truck.GetComponent<Rigidbody> ().isKinematic);
		Assert.True (Open ("ObjectiveDialog"));
		Run ("click ObjectiveOK");
		Assert.False (Open ("ObjectiveDialog"));
		Assert.Null (Find ("Parking1"));
		Assert.NotNull (Find ("Parking2"));
		Run ("move 0 3 60", "frames 19", "frames 99");
		// The success dialog needs 19 + 99 + 2 = 120 frames after the second spot, not 118.
		Assert.False (Open ("SuccessDialog"));
		Run ("frames 2");
		Assert.True (Open ("SuccessDialog"));
		Assert.Equal (1000, UI.Score);
		Assert.Equal (3, PlayerPrefs.GetInt ("unlockLevel"));
		// The starting 50 plus the 1000 score.
		Assert.Equal (1050, PlayerPrefs.GetInt ("TotalEarning"));
		Assert.Equal (1, GameManager.Instance.adcount);
	}

	[Fact]
	public void BonusAddsToTheShownScore () {
		Round (3);
		Run ("trigger Bonus", "frames 1");
		Assert.Equal ("200", Shown ("LevelScore"));
		Assert.Null (Find ("Bonus"));
		Assert.Equal (1, Said ("Truck0 plays diamond"));
	}

	[Fact]
	public void DamageEndsTheRoundOnceAndLaterEndsDoNothing () {
		Round (3);
		// After DiaDamaged, the time-up, second damage and completion messages change nothing.
		// ScoreMinus alone gives -200.
		Run ("click StartOk", "send ScoreMinus", "send DiaDamaged", "send DiaTimeUp", "send DiaDamaged", "send LevelComplete");
		Assert.Equal (-200, UI.Score);
		Assert.True (Open ("DamagedDialog"));
		Assert.False (Open ("TimeUpDialog"));
		Assert.False (Open ("SuccessDialog"));
		Assert.Equal (1, GameManager.Instance.adcount);
	}

	[Fact]
	public void NothingEndsOrPausesBeforeTheStartDialogIsConfirmed () {
		Round (3);
		Run ("send DiaDamaged", "send BtnPause", "send LevelComplete", "frames 50");
		Assert.False (Open ("DamagedDialog") || Open ("PauseDialog") || Open ("SuccessDialog"));
		// The countdown text stays empty until the start dialog is confirmed.
		Assert.Equal ("", Shown ("TimeRemaining"));
		Assert.Equal (0, GameManager.Instance.adcount);
	}

	[Fact]
	public void PauseStopsTheCountdownAndAQuickResumeIsNotFrozen () {
		Round (3);
		Run ("click StartOk", "frames 50", "click BtnPause", "frames 50");
		Assert.True (Open ("PauseDialog"));
		Assert.False (Truck.GetComponent<RCCCarControllerV2> ().engineSoundOn.enabled);
		Assert.Equal ("198", Shown ("TimeRemaining"));
		Run ("click BtnResume", "frames 150");
		Assert.False (Open ("PauseDialog"));
		Assert.Equal (1, Time.timeScale);
		// The countdown resumes from 198 and drops to 195 after 150 more frames.
		Assert.Equal ("195", Shown ("TimeRemaining"));
	}

	[Theory]
	[InlineData ("BtnRestart", 5, 3, 5)]
	[InlineData ("BtnNext", 5, 3, 6)]
	[InlineData ("BtnNext", 14, 2, 14)]
	[InlineData ("BtnMenu", 5, 0, 5)]
	[InlineData ("BtnLevels", 5, 2, 5)]
	public void EndButtonsLeaveWithTimeRestored (string button, int level, int scene, int nextLevel) {
		Round (level);
		Run ("click StartOk", "send DiaDamaged", "frames 100");
		Assert.Equal (0, Time.timeScale);
		Run ("click " + button);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (scene, Application.loadedLevel);
		Assert.Equal (nextLevel, PlayerPrefs.GetInt ("Level"));
		Assert.Equal (1, Said ("AdMob loads"));
	}

	[Fact]
	public void RoundEndsAlternateChartboostAndAdmob () {
		Round (3);
		Run ("click StartOk", "send DiaDamaged", "click BtnRestart", "frames 1");
		Run ("click StartOk", "send DiaDamaged", "click BtnRestart", "frames 1");
		Run ("click StartOk", "send DiaDamaged");
		// Keeps only the first two words of each ad line, so the order across three round ends can
		// be compared.
		Assert.Equal (new[] { "AdMob loads", "Chartboost shows", "AdMob shows", "AdMob loads", "Chartboost shows" },
			output.ToString ().Split ('\n').Where (line => line.Contains ("shows") || line.Contains ("loads")).Select (line => string.Join (" ", line.Split (' ').Take (2))));
	}

	[Fact]
	public void TheArrowPointsAtTheActiveSpot () {
		Round (3);
		Vector3 angles = Find ("Arrow").transform.eulerAngles;
		// The last argument is decimal places, so 6.72 is matched to two places.
		Assert.Equal (6.72, angles.x, 2);
		Assert.Equal (-45, angles.y, 2);
	}

	[Fact]
	public void TheCameraMountFollowsTheActiveTruck () {
		Round (7, 1);
		Assert.Equal (Truck.transform, Find ("CameraMount").transform.parent);
		Assert.Equal (Truck.transform.position, Find ("CameraMount").transform.position);
	}

	[Fact]
	public void ScreenshotsNeverOverwriteAFile () {
		// Removing old files first means only the round's own writes and the seeded file are
		// present.
		foreach (var name in new[] { "screenshot1.png", "screenshot2.png", "screenshot3.png" }) {
			File.Delete (name);
		}
		File.WriteAllText ("screenshot1.png", "kept");
		Round (3);
		// Two presses with screenshot1 taken must produce screenshot2 and screenshot3.
		Run ("key Return", "key Return");
		Assert.Equal ("kept", File.ReadAllText ("screenshot1.png"));
		Assert.True (File.Exists ("screenshot2.png") && File.Exists ("screenshot3.png"));
	}
}
