using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Drives the start's scenes with typed commands, as a player would.
/// </summary>
public class HostTest {
	protected readonly StringWriter output = new StringWriter ();
	protected Host host;

	public HostTest () {
		PlayerPrefs.DeleteAll ();
		GameManager.Instance.adcount = 0;
		InGameUI.isGameStart = false;
		ShowAds.Instance.ShowAdmobInterstitial ();
		Console.SetOut (output);
	}

	protected void Run (params string[] lines) {
		host ??= new Host ();
		foreach (var line in lines) {
			host.Command (line);
		}
	}

	protected static GameObject Find (string name) {
		return GameObject.Find (name);
	}

	protected static bool Open (string dialog) {
		return Find (dialog).GetComponent<Animator> ().GetBool ("Exit");
	}

	protected static string Shown (string text) {
		return Find (text).GetComponent<Text> ().text;
	}
}

public class MenuTests : HostTest {
	[Fact]
	public void MenuLaunchResetsControlsAndHandlesExit () {
		PlayerPrefs.SetInt ("TiltCont", 1);
		Run ("key Escape");
		Assert.Equal (0, PlayerPrefs.GetInt ("TiltCont"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Steeringcont"));
		Assert.True (Open ("SettingsDialog"));
		Assert.True (Open ("ExitDialog"));
		Run ("click NoBtn", "click More");
		Assert.False (Open ("ExitDialog"));
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", output.ToString ());
		Run ("click YesBtn");
		Assert.True (Engine.quitting);
		host = new Host ();
		Run ("click Play", "frames 1");
		Assert.Equal (1, Application.loadedLevel);
		host = new Host ();
		Assert.False (Open ("SettingsDialog"));
	}

	[Fact]
	public void SettingsStoreTheControlsAndShutTheDialog () {
		Run ("click SettingClose");
		Assert.False (Open ("SettingsDialog"));
		Run ("click SettingBtn");
		Assert.True (Open ("SettingsDialog"));
		Run ("click Tilt");
		Assert.False (Open ("SettingsDialog"));
		Assert.Equal ((1, 1, 0), (PlayerPrefs.GetInt ("MobileControll"), PlayerPrefs.GetInt ("TiltCont"), PlayerPrefs.GetInt ("Steeringcont")));
		Run ("click Buttons");
		Assert.Equal ((1, 0, 0), (PlayerPrefs.GetInt ("MobileControll"), PlayerPrefs.GetInt ("TiltCont"), PlayerPrefs.GetInt ("Steeringcont")));
		Run ("click Steering");
		Assert.Equal ((1, 0, 1), (PlayerPrefs.GetInt ("MobileControll"), PlayerPrefs.GetInt ("TiltCont"), PlayerPrefs.GetInt ("Steeringcont")));
	}
}
