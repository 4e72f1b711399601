using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts down a slider while the truck stands on a parking spot. Each finished spot enables the
/// next entry in parkings, and the last one completes the level.
/// </summary>
public class ParkingScript : MonoBehaviour {
	public RaycastHit hit;
	/// <summary>
	/// The parkslider.
	/// </summary>
	public GameObject parkslider;

	/// <summary>
	/// The carcanvas.
	/// </summary>
	public GameObject carcanvas;

	/// <summary>
	/// The (Park) animator.
	/// </summary>
	public Animator anim ;

	/// <summary>
	/// The parking.
	/// </summary>
	GameObject parking;

	/// <summary>
	/// The parkings.
	/// </summary>
	public GameObject[] parkings;

	/// <summary>
	/// The parkingarea.
	/// </summary>
	GameObject parkingarea;

	/// <summary>
	/// The i.
	/// </summary>
	int i;

	/// <summary>
	/// The Orientation of the Target
	/// </summary>
	float dot;

	/// <summary>
	/// The parking audio.
	/// </summary>
	public AudioSource aud;

	/// <summary>
	/// The click audio.
	/// </summary>
	public AudioClip clp;

	/// <summary>
	/// Diamond Earn Sound
	/// </summary>
	public AudioClip diamond;


	/// <summary>
	/// Makes sure the park bonus is added only once per scene, even over several spots.
	/// </summary>
	bool parkScoreAdded ;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (GameObject.FindGameObjectWithTag ("Parking") != null) {
			parkingarea = GameObject.FindGameObjectWithTag ("Parking");
			dot = Vector3.Dot (transform.forward, parkingarea.transform.forward);

		} 
		Vector3 upward = transform.TransformDirection (Vector3.up);

		Debug.DrawRay (new Vector3(transform.position.x,transform.position.y-2,transform.position.z), -upward*2, Color.green);

		// Casts 2 units down from 2 units below the pivot to find the spot under the truck.
		if (Physics.Raycast (new Vector3(transform.position.x,transform.position.y-2,transform.position.z),-upward, out hit, 2f)) {

			if (hit.collider.tag == "Parking") {
				parking = hit.collider.gameObject;
				parkslider.SetActive (true);
				// Lowers the slider by 5 per frame, so from 100 it reaches 0 after 20 frames in a
				// row over the spot, whatever the frame rate. Leaving the spot resets it to 100.
				parkslider.GetComponent<Slider> ().value -= 5f;
				if (parkslider.GetComponent<Slider> ().value == 0) {

					carcanvas.SetActive (false);
					if (!parkScoreAdded) {
						GameObject.FindGameObjectWithTag ("GameUI").GetComponent<InGameUI> ().ParkScore ();
					parkScoreAdded =true;
					}
					Park ();
					if (i < parkings.Length) {
						GameObject.FindGameObjectWithTag ("GameUI").GetComponent<InGameUI> ().DeActiveAll (false);

						carcanvas.SetActive (false);
						// Disabling the spot's collider stops it from being detected again in the
						// following frames.
						hit.collider.enabled = false;
					anim.SetBool ("NoExit", false);	
					anim.SetBool ("Exit", true);	

					}
					// After the final spot i equals parkings.Length; success is reported 2 s
					// later.
					if (i == parkings.Length) {
						hit.collider.enabled = false;
						carcanvas.SetActive (false);
						Invoke("LevelComplete",2);

					}




				}
			}
			else {
				parkslider.SetActive (false);
				parkslider.GetComponent<Slider> ().value = 100;
			}
		


		}
	}
	/// <summary>
	/// Park the car 
	/// </summary>
	public void Park(){
		gameObject.GetComponent<Rigidbody> ().isKinematic = true;
		if (i < parkings.Length) {
			i = i + 1;
		}
	}

	/// <summary>
	/// Raised when OK button is Clicked
	/// </summary>
	public void ObjectiveOK(){
		GameObject.FindGameObjectWithTag ("GameUI").GetComponent<InGameUI> ().DeActiveAll (true);

		aud.PlayOneShot (clp);
		// Indexes parkings[i] directly, so i must still be below parkings.Length here.
		if (parkings [i] != null) {
			parkings[i].SetActive (true);
		}
		carcanvas.SetActive (true);
		anim.SetBool ("Exit", false);	
		anim.SetBool ("NoExit", true);
		gameObject.GetComponent<Rigidbody> ().isKinematic = false;
		Destroy (parking);
	}

	public void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Bonus") {
			aud.PlayOneShot (diamond);
			Destroy (other.gameObject);
			GameObject.FindGameObjectWithTag ("GameUI").GetComponent<InGameUI>().ScorePlus ();
		}
	}

	public void LevelComplete(){
		GameObject.FindGameObjectWithTag ("GameUI").GetComponent<InGameUI>().DiaLogSuccess();
	}
}
