/*
 * Each frame, if a target's root object is active, this object is parented to that target and
 * takes its position and rotation. target1 is checked second, so it wins when both roots are
 * active.
 */
using UnityEngine;

public class Setpos : MonoBehaviour {

	bool chk;
	public GameObject target;
	public GameObject target1;
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {

		if(target.transform.root.gameObject.activeSelf){
			gameObject.transform.parent = target.transform;
			gameObject.transform.position = target.transform.position;	
			gameObject.transform.rotation = target.transform.rotation;
		}
		if (target1.transform.root.gameObject.activeSelf){
			gameObject.transform.parent = target1.transform;
			gameObject.transform.position = target1.transform.position;	
			gameObject.transform.rotation = target1.transform.rotation;
		}
	}
}
