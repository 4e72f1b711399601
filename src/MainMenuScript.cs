using UnityEngine;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour {

	/// <summary>
	/// The exit dailog.
	/// </summary>
	public GameObject ExitDailog;

	/// <summary>
	/// The exit dialog animator.
	/// </summary>
	public Animator anim;

	/// <summary>
	/// The settings dialog animator.
	/// </summary>
	public Animator anim2;

	public AudioSource aud;

	public AudioClip clp;

	void Start(){
		// Every launch resets the controls to steering and overrides the last choice from the
		// settings dialog.
		PlayerPrefs.SetInt ("MobileControll", 1);
		PlayerPrefs.SetInt ("TiltCont", 0);
		PlayerPrefs.SetInt ("Steeringcont", 1);

		// Opens the settings dialog on each launch until "FirstTime" is 1; nothing here sets it.
		if (PlayerPrefs.GetInt ("FirstTime") != 1) {

			anim2.SetBool ("NoExit", false);	
			anim2.SetBool ("Exit", true);	
		}
	}

	void Update(){

		if(Input.GetKeyDown(KeyCode.Escape)){
			aud.PlayOneShot (clp);
			anim.SetBool ("NoExit", false);	
			anim.SetBool ("Exit", true);	
		}
	}
	/// <summary>
	/// Raised when PLay Button is Clicked
	/// </summary>
	public void Play(){

		Application.LoadLevel (Application.loadedLevel + 1);

		aud.PlayOneShot (clp);
	}

	/// <summary>
	/// Raised when More Button is Clicked
	/// </summary>
	public void More(){
		
		aud.PlayOneShot (clp);
			

		Debug.Log ("More Button press");
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	/// <summary>
	/// Raised when Yes Button is Clicked
	/// </summary>
	public void YesBtn(){
		Application.Quit ();
		aud.PlayOneShot (clp);
	}

	/// <summary>
	/// Raised when No Button is Clicked
	/// </summary>
	public void NoBtn(){
		anim.SetBool ("Exit", false);	
		anim.SetBool ("NoExit", true);	
		aud.PlayOneShot (clp);
	}

	public void SettingBtn(){
		anim2.SetBool ("NoExit", false);	
		anim2.SetBool ("Exit", true);	
		aud.PlayOneShot (clp);
	}
	public void SettingClose(){
		anim2.SetBool ("Exit", false);	
		anim2.SetBool ("NoExit", true);	
		aud.PlayOneShot (clp);
	}

	public void Tilt(){
		PlayerPrefs.SetInt ("MobileControll", 1);
		PlayerPrefs.SetInt ("TiltCont", 1);
		PlayerPrefs.SetInt ("Steeringcont", 0);
		aud.PlayOneShot (clp);
		anim2.SetBool ("Exit", false);	
		anim2.SetBool ("NoExit", true);	
	}

	public void Steering(){
		PlayerPrefs.SetInt ("MobileControll", 1);
		PlayerPrefs.SetInt ("TiltCont", 0);
		PlayerPrefs.SetInt ("Steeringcont", 1);
		aud.PlayOneShot (clp);
		anim2.SetBool ("Exit", false);	
		anim2.SetBool ("NoExit", true);	
	}
	/// <summary>
	/// Buttons mode is the case where both tilt and steering are 0.
	/// </summary>
	public void Buttons(){
		PlayerPrefs.SetInt ("MobileControll", 1);
		PlayerPrefs.SetInt ("TiltCont", 0);
		PlayerPrefs.SetInt ("Steeringcont", 0);
		aud.PlayOneShot (clp);
		anim2.SetBool ("Exit", false);	
		anim2.SetBool ("NoExit", true);	
	}




}
