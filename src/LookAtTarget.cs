/*
 * Turns this object each frame to face an object tagged Parking, if one exists.
 */
using UnityEngine;

public class LookAtTarget : MonoBehaviour {
	
	private Transform target;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (GameObject.FindGameObjectWithTag ("Parking") != null) {
			target = GameObject.FindGameObjectWithTag ("Parking").transform;

			gameObject.transform.LookAt (target);
		}
	}
}
