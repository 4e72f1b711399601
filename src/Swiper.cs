using UnityEngine;
using UnityEngine.SocialPlatforms;

public class Swiper : MonoBehaviour
{
	/// <summary>
	/// Touch is a struct, so an empty new Touch() holds a zero position until a touch begins.
	/// </summary>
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
				// Uses the full offset from where the touch began rather than the change since the
				// last frame, so holding a finger still off-origin keeps turning the camera.
				rotz -= dy * Time.deltaTime * rotSpeed * dir;
				roty += dx * Time.deltaTime * rotSpeed * dir;
				// Only the z angle is clamped to ±20 degrees; y turns freely.
				rotz = Mathf.Clamp (rotz, -20, 20);
				cam.transform.eulerAngles = new Vector3 (0, roty, rotz); 

			} else if (t.phase == TouchPhase.Ended) {
				initTouch = new Touch ();
			}
		}
	}
}
