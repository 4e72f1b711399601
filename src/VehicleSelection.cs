/*
 * Runs a car-selection screen. Next and Back move an index through the cars, and each frame Update
 * wraps that index, eases the camera toward that car, and shows its price and either the unlock or
 * the select button from PlayerPrefs. Unlocking spends the TotalEarning balance, and selecting
 * saves the index and loads the next scene.
 */
using UnityEngine;
using UnityEngine.UI;
using  EasyRoads3D;

public class VehicleSelection : MonoBehaviour {
	public Transform cam;
	public Transform[] cars;
	/// <summary>
	/// Next and Back may push this one past either end, and Update wraps it before it is used.
	/// </summary>
	int i = 0;
	public int[] prices;
	public float speed = 2.5f;
	public GameObject unlockbtn;
	int currCarPrice;
	public Text price;
	public Text TotalEarning;
	public GameObject selectbtn;
	public GameObject cashDialog;
	public Slider topspeed;
	public Slider handling;
	public Slider suspension;
	public Animator anim;
	public AudioSource aud;
	public AudioClip clp;


	void Start () {
		PlayerPrefs.SetInt ("FirstTime", 1);
		// These base values match the reset Update applies when the index wraps to 0.
		topspeed.value = 35;
		handling.value = 40;
		suspension.value = 30;
	}	

	// Update is called once per frame
	void Update () {
		TotalEarning.text = PlayerPrefs.GetInt ("TotalEarning").ToString ();
		// Back has already taken 4·L from each slider, so adding 4·L·L nets 4·L·(L−1), the same as
		// stepping Next from car 0. With 3 cars, topspeed goes 35, 23, 59.
		if (i<0) {
			i = cars.Length - 1;
			topspeed.value = topspeed.value + (cars.Length * cars.Length * 4) ;
			handling.value = handling.value + (cars.Length * cars.Length * 4);
			suspension.value = suspension.value + (cars.Length * cars.Length * 4);
		}
		if (i == cars.Length) {
			i = 0;
			topspeed.value = 35;
			handling.value = 40;
			suspension.value = 30;
		}
		// Scaling by deltaTime eases the camera toward the car over several frames.
		cam.position = Vector3.Lerp (cam.position, cars [i].position, Time.deltaTime*speed );
			 if(currCarPrice == 0 || PlayerPrefs.GetInt("Unlocked" + i) == i)
		{
			price.text  = "Mine";
		}
		else
		{
			 price.text = currCarPrice.ToString();
		}
		currCarPrice = prices [i];
		// GetInt returns 0 for a missing key, so car 0 always counts as unlocked. Other cars match
		// once Unlock stores their index.
		if (currCarPrice == 0 || PlayerPrefs.GetInt("Unlocked" + i) == i) {
			unlockbtn.SetActive (false);
			selectbtn.SetActive (true);
		}
		 else
		  {
			unlockbtn.SetActive (true);
			selectbtn.SetActive (false);
		}

	
	}

	public void Next(){
		aud.PlayOneShot (clp);
		i = i + 1;
		topspeed.value = topspeed.value + (cars.Length * 4);
		handling.value = handling.value + (cars.Length * 4);
		suspension.value = suspension.value + (cars.Length * 4);
	}
	public void Back(){
		aud.PlayOneShot (clp);
		i = i- 1;
		topspeed.value = topspeed.value - (cars.Length * 4);
		handling.value = handling.value - (cars.Length * 4);
		suspension.value = suspension.value - (cars.Length * 4);
	}
	public void Unlock(){
		aud.PlayOneShot (clp);
		// A balance equal to the price is enough; a lower one opens the cash dialog.
		if (PlayerPrefs.GetInt ("TotalEarning") >= currCarPrice) {
			PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - currCarPrice);
			PlayerPrefs.SetInt("Unlocked" + i,i);
		} else {
			anim.SetBool ("NoExit", false);
			anim.SetBool ("Exit", true);
		}
	}
	public void Ok(){
		aud.PlayOneShot (clp);
		anim.SetBool ("Exit", false);
		anim.SetBool ("NoExit", true);
	}
	public void Select(){

		aud.PlayOneShot (clp);
		// Saves the index for the scene that follows in build order.
		PlayerPrefs.SetInt("SelectedCar",i);
		Application.LoadLevel (Application.loadedLevel + 1);

	}
	public void PreviousLevel(){
		
		aud.PlayOneShot (clp);
		Application.LoadLevel (Application.loadedLevel - 1);
	}
}
