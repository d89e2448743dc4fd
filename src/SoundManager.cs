using UnityEngine;

/// <summary>
/// Sound effects of the menus: the click sound of the buttons, played on sfxSource (whose
/// volume the sound toggle sets).
/// </summary>
public class SoundManager : MonoBehaviour {

	public AudioSource sfxSource;
	public AudioClip buttonClickClip;

	public void playButtonClickSound () {
		sfxSource.PlayOneShot (buttonClickClip);
	}
}
