using UnityEngine;

public class OnCameraDisable : MonoBehaviour {


	/// <summary>
	/// Plays this object's AudioSource whenever the component or its object is disabled.
	/// </summary>
	void OnDisable() {

		GetComponent<AudioSource>().Play();
	}
}
