using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives one round: picks the car and level layout from saved settings, counts down the timer, and
/// shows the pause, success, damage and time-up dialogs.
/// </summary>
public class InGameUI : MonoBehaviour {

	/// <summary>
	/// Score to be recorded
	/// </summary>
	public int Score;

	public GameObject[] Leveltexts;
	public GameObject[] Cars;
	/// <summary>
	/// To be set once a game ends
	/// </summary>
	public static bool isGameOver;

	/// <summary>
	/// To be Set once game gets paused
	/// </summary>
	public static bool isGamePaused;

	/// <summary>
	/// Not reset in Awake; it only becomes true once StartOk runs, so the timer and the dialogs
	/// stay idle until the start dialog is confirmed.
	/// </summary>
	public static bool isGameStart;

	/// <summary>
	/// Holds Extra UI elements
	/// </summary>
	public GameObject[] UIExtras; 

	/// <summary>
	/// Total Time for a particular level
	/// </summary>
	public float TotalGameTime;
	/// <summary>
	/// Elapsed play time, counted up alongside the countdown while the round is running.
	/// </summary>
	float TimeTaken;
	int TotalTime, TotalRtime;
	/// <summary>
	/// The Time Remaining UI Reference
	/// </summary>
	public Text TimeRemaining;

	/// <summary>
	/// The loading screen.
	/// </summary>
	public GameObject loading;

	/// <summary>
	/// Animates the game Pause
	/// </summary>
	public Animator Pauseanim;

	/// <summary>
	/// Animates the game over dia
	/// </summary>
	public Animator timeupAnim;
	public Animator damegedanim;
	/// <summary>
	/// Sucesses the dia animator
	/// </summary>
	public Animator sucessDiaAnim;

	/// <summary>
	/// Starts the dia animator
	/// </summary>
	public Animator startDiaanim;

	/// <summary>
	/// Score Counter will be Used for incrementing Score Run Time
	/// </summary>
	int scoreCounter;

	/// <summary>
	/// Holds Target Score
	/// </summary>
	public int targetScore;

	/// <summary>
	/// Bool for Success or Fail
	/// </summary>
	bool Success;

	/// <summary>
	/// Score
	/// </summary>
	public Text LevelScore;

	/// <summary>
	/// The RCCC car object.
	/// </summary>
	public GameObject rcccan;

	/// <summary>
	/// The clip UI Source audio.
	/// </summary>
	public AudioSource aud;

	/// <summary>
	/// The clip.
	/// </summary>
	public AudioClip clp;

	/// <summary>
	/// The audi Game Play Source
	/// </summary>
	AudioSource audi;

	/// <summary>
	/// The typer audio
	/// </summary>
	public AudioClip typer;

	/// <summary>
	/// The star audio
	/// </summary>
	public AudioClip star;

	/// <summary>
	/// The failure audio.
	/// </summary>
	public AudioClip failure;

	/// <summary>
	/// TheSuccess audio
	/// </summary>
	public AudioClip success;
	public Transform[] spawns;
	public GameObject[] Levelsdata;
	public GameObject[] truck1logslevel, truck2logslevel;
	/// <summary>
	/// Initial Captured
	/// </summary>
	void Awake(){
		audi = gameObject.GetComponent<AudioSource>();


		// The bound uses <=, so after the last car the loop reaches i == Cars.Length; it compares
		// before indexing, so only a saved "SelectedCar" equal to Cars.Length reads out of range.
		for (int i = 0; i <= Cars.Length; i++) {
			
			if(i==PlayerPrefs.GetInt("SelectedCar")){
				Cars[i].SetActive(true);
			}
		}
		// Setting "NoExit" false and "Exit" true shows a dialog; the reverse pair hides it. Every
		// animator in these files follows this pattern.
		startDiaanim.SetBool ("NoExit", false);
		startDiaanim.SetBool ("Exit", true);
		Success = false;
		// Clears the static flags left over from the previous round, since a scene reload does not
		// reset statics.
		isGameOver = isGamePaused = false;
		scoreCounter = 0;
	}
	int i;
	/// <summary>
	/// Announces to the player about Starting
	/// </summary>
	void Start(){
		
		// Saved level numbers start at 3, so level n uses spawns, Leveltexts and Levelsdata at
		// index n-3 (level 3 is index 0, level 14 is index 11). Any other value leaves the player
		// at its scene position with the inspector time and target.
		switch (PlayerPrefs.GetInt("Level")) {
			case (3):
		GameObject.FindGameObjectWithTag ("Player").transform.position = spawns [0].position;
		GameObject.FindGameObjectWithTag ("Player").transform.rotation = spawns [0].rotation;
		Leveltexts [0].SetActive (true);
		
				Levelsdata[0].SetActive(true);
			TotalGameTime = 200;
			targetScore = 1000;
		break;
			case(4):
			 
			GameObject.FindGameObjectWithTag ("Player").transform.position = spawns [1].position;
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = spawns [1].rotation;
			Leveltexts [1].SetActive (true);
				// Car 0 and car 1 each have their own log-load objects; levels 3, 8 and 13 turn
				// none on, so the load arrays are indexed one step behind from level 9 on.
				if(PlayerPrefs.GetInt("SelectedCar")==0){
					truck1logslevel[0].SetActive(true);
				}
				if(PlayerPrefs.GetInt("SelectedCar")==1){
					truck2logslevel[0].SetActive(true);
				}
				Levelsdata[1].SetActive(true);
			TotalGameTime = 200;
			targetScore = 1000;
		break;
			case(5):
			GameObject.FindGameObjectWithTag ("Player").transform.position = spawns [2].position;
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = spawns [2].rotation;
				if(PlayerPrefs.GetInt("SelectedCar")==0){
					truck1logslevel[1].SetActive(true);
				}
				if(PlayerPrefs.GetInt("SelectedCar")==1){
					truck2logslevel[1].SetActive(true);
				}
			Leveltexts [2].SetActive (true);
				Levelsdata[2].SetActive(true);
			TotalGameTime = 250;
			targetScore = 1000;
		break;
			case(6):
			GameObject.FindGameObjectWithTag ("Player").transform.position = spawns [3].position;
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = spawns [3].rotation;
				if(PlayerPrefs.GetInt("SelectedCar")==0){
					truck1logslevel[2].SetActive(true);
				}
				if(PlayerPrefs.GetInt("SelectedCar")==1){
					truck2logslevel[2].SetActive(true);
				}
			Leveltexts [3].SetActive (true);
				Levelsdata[3].SetActive(true);
			TotalGameTime = 250;
			targetScore = 1000;
		break;
			case(7):
			GameObject.FindGameObjectWithTag ("Player").transform.position = spawns [4].position;
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = spawns [4].rotation;
			Leveltexts [4].SetActive (true);
				if(PlayerPrefs.GetInt("SelectedCar")==0){
					truck1logslevel[3].SetActive(true);
				}
				if(PlayerPrefs.GetInt("SelectedCar")==1){
					truck2logslevel[3].SetActive(true);
				}
				Levelsdata[4].SetActive(true);
			TotalGameTime = 300;
			targetScore = 1000;
		break;
			case(8):
			GameObject.FindGameObjectWithTag ("Player").transform.position = spawns [5].position;
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = spawns [5].rotation;
			Leveltexts [5].SetActive (true);
				Levelsdata[5].SetActive(true);
			TotalGameTime = 300;
			targetScore = 1000;
		break;
			case(9):
			GameObject.FindGameObjectWithTag ("Player").transform.position = spawns [6].position;
				GameObject.FindGameObjectWithTag ("Player").transform.rotation = spawns [6].rotation;
				if(PlayerPrefs.GetInt("SelectedCar")==0){
					truck1logslevel[4].SetActive(true);
				}
				if(PlayerPrefs.GetInt("SelectedCar")==1){
					truck2logslevel[4].SetActive(true);
				}
				Leveltexts [6].SetActive (true);
				Levelsdata[6].SetActive(true);
			TotalGameTime = 300;
			targetScore = 1000;
			break;
			case 10:
				GameObject.FindGameObjectWithTag ("Player").transform.position = spawns [7].position;
				GameObject.FindGameObjectWithTag ("Player").transform.rotation = spawns [7].rotation;
				if(PlayerPrefs.GetInt("SelectedCar")==0){
					truck1logslevel[5].SetActive(true);
				}
				if(PlayerPrefs.GetInt("SelectedCar")==1){
					truck2logslevel[5].SetActive(true);
				}
				Leveltexts [7].SetActive (true);
				Levelsdata[7].SetActive(true);
				TotalGameTime = 300;
				targetScore = 1000;
				break;
			case 11:
				GameObject.FindGameObjectWithTag ("Player").transform.position = spawns [8].position;
				GameObject.FindGameObjectWithTag ("Player").transform.rotation = spawns [8].rotation;
				if(PlayerPrefs.GetInt("SelectedCar")==0){
					truck1logslevel[6].SetActive(true);
				}
				if(PlayerPrefs.GetInt("SelectedCar")==1){
					truck2logslevel[6].SetActive(true);
				}
				Leveltexts [8].SetActive (true);
				Levelsdata[8].SetActive(true);
				TotalGameTime = 300;
				targetScore = 1000;
				break;
			case 12:
				GameObject.FindGameObjectWithTag ("Player").transform.position = spawns [9].position;
				GameObject.FindGameObjectWithTag ("Player").transform.rotation = spawns [9].rotation;
				if(PlayerPrefs.GetInt("SelectedCar")==0){
					truck1logslevel[7].SetActive(true);
				}
				if(PlayerPrefs.GetInt("SelectedCar")==1){
					truck2logslevel[7].SetActive(true);
				}
				Leveltexts [9].SetActive (true);
				Levelsdata[9].SetActive(true);
				TotalGameTime = 300;
				targetScore = 1000;
				break;
			case 13:
				GameObject.FindGameObjectWithTag ("Player").transform.position = spawns [10].position;
				GameObject.FindGameObjectWithTag ("Player").transform.rotation = spawns [10].rotation;
				Leveltexts [10].SetActive (true);
				Levelsdata[10].SetActive(true);
				TotalGameTime = 300;
				targetScore = 1000;
				break;
			case 14:
				GameObject.FindGameObjectWithTag ("Player").transform.position = spawns [11].position;
				GameObject.FindGameObjectWithTag ("Player").transform.rotation = spawns [11].rotation;
				if(PlayerPrefs.GetInt("SelectedCar")==0){
					truck1logslevel[8].SetActive(true);
				}
				if(PlayerPrefs.GetInt("SelectedCar")==1){
					truck2logslevel[8].SetActive(true);
				}
				Leveltexts [11].SetActive (true);
				Levelsdata[11].SetActive(true);
				TotalGameTime = 300;
				targetScore = 1000;
				break;
			}

		
	 

		// Hides the extra UI shortly after the scene starts, until StartOk shows it again.
		Invoke ("Deactive",0.3f);
	}
	private void Deactive(){
		DeActiveAll (false);
	}

	/// <summary>
	/// Update is called once per frame.
	/// </summary>
	void Update () {

		LevelScore.text = Score.ToString ();
		// The countdown runs only while the round is started and neither paused nor over.
		// TimeTaken grows by the same amount, so for a 200 s level, 50 s left means TimeTaken is
		// about 150.
		if (!isGameOver && !isGamePaused && isGameStart) {
			TotalGameTime -= Time.deltaTime;
			TimeTaken += Time.deltaTime;
			TotalTime = (int)TotalGameTime;
			TotalRtime = (int)TimeTaken;
			TimeRemaining.text = TotalTime.ToString ();
			// Checks the float rather than the truncated int, so the display reads 0 for the last
			// second before time-up fires.
			if (TotalGameTime < 0) {
				DiaTimeUp ();
			}
				
	}
}


	/// <summary>
	/// Sets the extra UI elements active or inactive
	/// </summary>
	/// <param name="isActive">If set to <c>true</c> is active.</param>
	public void DeActiveAll(bool isActive){
		foreach (GameObject obj in UIExtras) {
			obj.SetActive (isActive);
		}
	}

	/// <summary>
	/// Set Dia when car is damaged
	/// </summary>
	public void DiaDamaged(){
		// The shared guard lets only the first end event act; a later crash, time-up or success
		// does nothing once isGameOver is set.
		if (!isGameOver && !isGamePaused && isGameStart) {
			  
		isGameOver = true;
			isGameStart = false;
			aud.PlayOneShot (failure);
			// Time stops only after 2 s so the failure sound and the dialog animation can play
			// first.
			Invoke ("TimeScaleZero", 2f);
			GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2> ().engineSoundOn.enabled= false;
		damegedanim.SetBool ("NoExit",false);	
			damegedanim.SetBool ("Exit",true);	
		DeActiveAll (false);
			showAdAction ();
		}
	}

	/// <summary>
	/// Set Dia when Times Up
	/// </summary>
	public void DiaTimeUp(){
		if (!isGameOver && !isGamePaused && isGameStart) {
			isGameOver = true;
			  
			aud.PlayOneShot (failure);
			GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2> ().engineSoundOn.enabled= false;
			Invoke ("TimeScaleZero", 2f);
			isGameStart = false;
		timeupAnim.SetBool ("NoExit",false);	
		timeupAnim.SetBool ("Exit",true);
		DeActiveAll (false);
			showAdAction ();
		}
	}

	/// <summary>
	/// Set Dia when the level is completed
	/// </summary>
	public void DiaLogSuccess(){
		if (!isGameOver && !isGamePaused && isGameStart) {
			// Unlock progress is stored as level minus 2, so clearing level 3 saves 1 and enables
			// level buttons 0 and 1. It only ever goes up.
			if (PlayerPrefs.GetInt ("unlockLevel") < PlayerPrefs.GetInt ("Level")-2) 
			{
				PlayerPrefs.SetInt ("unlockLevel", PlayerPrefs.GetInt ("Level")-2);
			}

			 
			aud.PlayOneShot (success);
			GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2> ().engineSoundOn.enabled= false;
			Invoke ("TimeScaleZero", 2f);
			  

			Success = true;
			Debug.Log ("hoiii");
			isGameOver = true;
			isGameStart = false;
			sucessDiaAnim.SetBool ("NoExit",false);	
			sucessDiaAnim.SetBool ("Exit",true);	
			DeActiveAll (false);
			// Earnings are added only on success; Score can be negative after damage, which lowers
			// the total.
			PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") + Score);
			showAdAction ();
		}

	}

	/// <summary>
	/// Raised when PauseButton is Clicked
	/// </summary>
	public void BtnPause(){
		if (!isGameOver && !isGamePaused && isGameStart) {
		aud.PlayOneShot (clp);
			GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2> ().engineSoundOn.enabled= false;
		Pauseanim.SetBool ("NoExit",false);	
		Pauseanim.SetBool ("Exit",true);
		// Pause, like the end dialogs, freezes time after a 2 s delay; Resume cancels that delay
		// and sets timeScale back to 1 straight away.
		Invoke ("TimeScaleZero", 2f);
		isGamePaused = true;
		isGameStart = false;
DeActiveAll (false);
		}
	}


	/// <summary>
	/// Raised when Resume Button is Clicked
	/// </summary>
	public void BtnResume(){
		aud.PlayOneShot (clp);
		Pauseanim.SetBool ("NoExit",true);	
		Pauseanim.SetBool ("Exit",false);
		GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2> ().engineSoundOn.enabled= true;
		isGamePaused = false;
		isGameStart = true;
		CancelInvoke ("TimeScaleZero");
		Time.timeScale = 1;
		DeActiveAll (true);
	}

	/// <summary>
	/// Raised when Restart Button is Clicked
	/// </summary>
	public void BtnRestart(){
		GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2> ().engineSoundOn.enabled= true;
		aud.PlayOneShot (clp);
		// Restores the time scale before leaving, since a scene load does not reset
		// Time.timeScale.
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
		loading.SetActive (true);
		// Pairs with showAdAction: an even count means the next ad shown is an AdMob interstitial,
		// so it is loaded now.
		if (GameManager.Instance.adcount % 2 == 0) {
			Debug.Log ("ad initialized with count:" + GameManager.Instance.adcount);
			ShowAds.Instance.InitializeAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Raised when Menu Button is Clicked
	/// </summary>
	public void BtnMenu(){
		aud.PlayOneShot (clp);
		GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2> ().engineSoundOn.enabled= true;
		Time.timeScale = 1;
		Application.LoadLevel (0);
		loading.SetActive (true);
		if (GameManager.Instance.adcount % 2 == 0) {
			Debug.Log ("ad initialized with count:" + GameManager.Instance.adcount);
			ShowAds.Instance.InitializeAdmobInterstitial ();
		}
	}
	/// <summary>
	/// Raised when Levels Button is Clicked
	/// </summary>
	public void BtnLevels(){
		Time.timeScale = 1;
		Application.LoadLevel (2);
		aud.PlayOneShot (clp);
		GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2> ().engineSoundOn.enabled= true;
		loading.SetActive (true);
		if (GameManager.Instance.adcount % 2 == 0) {
			Debug.Log ("ad initialized with count:" + GameManager.Instance.adcount);
			ShowAds.Instance.InitializeAdmobInterstitial ();
		}
	}
	/// <summary>
	/// Raised when Next Button is Clicked
	/// </summary>
	public void BtnNext(){
		Time.timeScale = 1;
		// Level 14 is the last; from there Next goes to the level select scene (build index 2).
		if (PlayerPrefs.GetInt ("Level") != 14) {
			Application.LoadLevel (Application.loadedLevel);
			// Runs after LoadLevel is called, which is fine because the new scene loads at the end
			// of the frame and reads "Level" in Start.
			PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 1);
		} else {
			
			Application.LoadLevel (2);


		}

		aud.PlayOneShot (clp);

		GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2> ().engineSoundOn.enabled= true;
		loading.SetActive (true);
		if (GameManager.Instance.adcount % 2 == 0) {
			Debug.Log ("ad initialized with count:" + GameManager.Instance.adcount);
			ShowAds.Instance.InitializeAdmobInterstitial ();
		}
	}
	/// <summary>
	/// Runs When Collects Collectables Score Update
	/// </summary>
	public void ScorePlus(){
		Score += 200;
	}
	public void ParkScore(){
		Score += 1000;
	}

	/// <summary>
	/// Called in End of An Level
	/// </summary>
	public void TimeScaleZero(){
		Time.timeScale = 0;
	}

	/// <summary>
	/// Run When Car is Damagged
	/// </summary>
	public void ScoreMinus(){
		Score -= 200;
	}

	/// <summary>
	/// Raised on Start
	/// </summary>
	public void StartOk(){
		aud.PlayOneShot (clp);
		startDiaanim.SetBool ("NoExit",true);	
		startDiaanim.SetBool ("Exit",false);	
		isGameStart = true;
		DeActiveAll (true);
	}
	public void showAdAction(){
		// Alternates networks: even counts show AdMob, odd counts show Chartboost.
		GameManager.Instance.adcount++;

		if (GameManager.Instance.adcount % 2 == 0) {
			ShowAds.Instance.ShowAdmobInterstitial ();
		} else {
			ShowAds.Instance.ShowChartboost();
		}
	}
}
