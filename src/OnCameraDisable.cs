using UnityEngine;

public class OnCameraDisable : MonoBehaviour {


	/// <summary>
	/// Plays this object's AudioSource clip whenever the component or its object is disabled. An
	/// inactive source cannot play, so the clip plays at this object's position instead.
	/// </summary>
	void OnDisable() {

		AudioSource source = GetComponent<AudioSource>();
		AudioSource.PlayClipAtPoint(source.clip, transform.position, source.volume);
	}
}
