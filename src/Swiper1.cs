/*
 * Rotates the cam object by touch drag, turning yaw and roll while pitch stays 0 and roll is held
 * between -20 and 20 degrees.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class Swiper1 : MonoBehaviour
{
	private Touch initTouch = new Touch ();
	public float rotSpeed = 0.5f;
	public float dir = -1;

	private float rotz;
	private float roty;
	private Vector3 originRot;
	public GameObject cam;

	void Start ()
	{
		originRot = cam.transform.eulerAngles;
		rotz = originRot.z;
		roty = originRot.y;
	}

	void Update ()
	{
		foreach (Touch t in Input.touches) {
			if (t.phase == TouchPhase.Began) {
				initTouch = t;
			} else if (t.phase == TouchPhase.Moved) {
				float dx = initTouch.position.x - t.position.x;
				float dy = initTouch.position.y - t.position.y;
				// The offset is from the touch's start, so a 100 px drag at deltaTime 0.02,
				// rotSpeed 0.5 and dir -1 moves the angle 1 degree per frame.
				rotz -= dy * Time.deltaTime * rotSpeed * dir;
				roty += dx * Time.deltaTime * rotSpeed * dir;
				rotz = Mathf.Clamp (rotz, -20, 20);
				cam.transform.eulerAngles = new Vector3 (0, roty, rotz); 

			} else if (t.phase == TouchPhase.Ended) {
				initTouch = new Touch ();
			}
		}
	}
}
