using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests : HostTest {
	void Garage () {
		Run ("click Play", "frames 1");
	}

	float[] Sliders () {
		return new[] { Find ("TopSpeed").GetComponent<Slider> ().value, Find ("Handling").GetComponent<Slider> ().value, Find ("Suspension").GetComponent<Slider> ().value };
	}

	[Fact]
	public void BrowsingWrapsBothWaysAndShowsPriceOrMine () {
		PlayerPrefs.SetInt ("TotalEarning", 700);
		Garage ();
		Assert.Equal ("Mine", Shown ("Price"));
		Assert.Equal ("700", Shown ("TotalEarning"));
		Assert.Null (Find ("Unlock"));
		Run ("click Next", "frames 100");
		Assert.Equal (new float[] { 43, 48, 38 }, Sliders ());
		Assert.Equal ("5000", Shown ("Price"));
		Assert.Null (Find ("Select"));
		Assert.InRange (Find ("GarageCamera").transform.position.x, 9.9f, 10);
		Run ("click Next", "frames 1");
		Assert.Equal (new float[] { 35, 40, 30 }, Sliders ());
		Assert.Equal ("Mine", Shown ("Price"));
		Run ("click Back", "frames 1");
		Assert.Equal (new float[] { 43, 48, 38 }, Sliders ());
		Assert.Equal ("5000", Shown ("Price"));
	}

	[Fact]
	public void UnlockBuysWithTheExactPriceAndOtherwiseOpensTheCashDialog () {
		PlayerPrefs.SetInt ("TotalEarning", 4999);
		Garage ();
		Run ("click Next", "click Unlock");
		Assert.True (Open ("CashDialog"));
		Assert.Equal (4999, PlayerPrefs.GetInt ("TotalEarning"));
		Run ("click Ok");
		Assert.False (Open ("CashDialog"));
		PlayerPrefs.SetInt ("TotalEarning", 5000);
		Run ("click Unlock", "frames 1");
		Assert.Equal (0, PlayerPrefs.GetInt ("TotalEarning"));
		Assert.Equal ("Mine", Shown ("Price"));
		Assert.NotNull (Find ("Select"));
	}

	[Fact]
	public void SelectStoresTheTruckAndGoesOnPreviousLevelGoesBack () {
		PlayerPrefs.SetInt ("Unlocked1", 1);
		Garage ();
		Run ("click Next", "click Select");
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectedCar"));
		Assert.Equal (2, Application.loadedLevel);
		host = new Host ();
		Garage ();
		Run ("click PreviousLevel");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void SwipesTurnTheGarageAndRoundCameras () {
		Garage ();
		Run ("touch Began 0 0", "touch Moved 100 3000");
		Assert.Equal (new Vector3 (0, 1, -20), Find ("GarageCamera").transform.eulerAngles);
		Run ("click Select", "click Level3", "frames 1", "touch Began 0 0", "touch Moved 100 -300");
		Assert.Equal (new Vector3 (0, 1, 3), Find ("RoundCamera").transform.eulerAngles);
		Run ("click StartOk", "click BtnPause", "frames 100", "touch Began 500 500", "click BtnResume", "touch Moved 600 200");
		Assert.Equal (new Vector3 (0, 2, 6), Find ("RoundCamera").transform.eulerAngles);
	}
}

public class LevelSelectTests : HostTest {
	[Fact]
	public void UnlockedLevelsOpenAndLockedOnesIgnoreClicks () {
		PlayerPrefs.SetInt ("unlockLevel", 2);
		Run ("click Play", "click Select", "click Back", "click Select", "frames 1");
		Assert.Contains ("AdMob shows interstitial", output.ToString ());
		Assert.True (Find ("Level5").GetComponent<Button> ().interactable);
		Assert.Null (Find ("Level5").transform.GetChild (0).GetComponent<Image> ());
		Assert.False (Find ("Level6").GetComponent<Button> ().interactable);
		Assert.NotNull (Find ("Level6").transform.GetChild (0).GetComponent<Image> ());
		Run ("click Level6");
		Assert.Equal (2, Application.loadedLevel);
		Run ("click Level5");
		Assert.Equal (5, PlayerPrefs.GetInt ("Level"));
		Assert.Equal (3, Application.loadedLevel);
		Assert.EndsWith ("AdMob loads interstitial ca-app-pub-3940256099942544/1033173712\n", output.ToString ());
	}

	[Fact]
	public void UnlockProgressIsCappedAtTotalLevels () {
		PlayerPrefs.SetInt ("unlockLevel", 20);
		Run ("click Play", "click Select", "frames 1");
		Assert.True (Find ("Level14").GetComponent<Button> ().interactable);
	}
}
