/*
 * Lets the player choose a level. Start reads the saved unlockLevel (0 when unset), caps it at
 * totalLevels, then enables every button whose index is at most that value and removes the Image
 * on its first child. OpenLevel saves the chosen level and loads the next scene; Back loads the
 * previous one.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

 
 

public class LevelSelection : MonoBehaviour {
	public GameObject loading;
	public int totalLevels;
	int lockedlevels;
public Button[] levels;
	int unlockedlevels;
	public AudioSource aud;
	public AudioClip clp;

	// Use this for initialization
	void Start () {
		ShowAds.Instance.ShowAdmobInterstitial ();
		if (PlayerPrefs.GetInt ("unlockLevel") <= totalLevels) {
			unlockedlevels = PlayerPrefs.GetInt ("unlockLevel");
		} else {
			unlockedlevels = totalLevels;
		}
		for (int i = 0; i < levels.Length; i++) {

			// Inclusive test: an unlockLevel of 3 enables buttons 0 to 3, four in all.
			if (i <= unlockedlevels) {
				levels [i].interactable = true;
				Destroy (levels[i].transform.GetChild (0).GetComponent<Image> ());
			}

		}
	}
	
	// Update is called once per frame
	void Update () {

	}
	public void OpenLevel(int level){
		aud.PlayOneShot (clp);
		loading.SetActive (true);
		PlayerPrefs.SetInt ("Level", level);
		ShowAds.Instance.InitializeAdmobInterstitial ();
		Application.LoadLevel (Application.loadedLevel+1);

	}

	public void Back(){
		aud.PlayOneShot (clp);
		ShowAds.Instance.InitializeAdmobInterstitial ();
		Application.LoadLevel (Application.loadedLevel - 1);
	}
}
