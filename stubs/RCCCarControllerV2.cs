// Stands in for RCCCarControllerV2, a third-party car controller: only the engine sound source that InGameUI switches.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {
	public AudioSource engineSoundOn;

	void Awake () {
		engineSoundOn = new GameObject ("Engine Sound On").AddComponent<AudioSource> ();
		engineSoundOn.transform.parent = transform;
	}
}
