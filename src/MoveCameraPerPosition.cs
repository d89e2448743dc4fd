/*
 * Moves this object over 3 s with iTween: first toward location1 at height 4.32, on every later
 * call toward location2 at 2.4.
 */
using UnityEngine;

public partial class MoveCameraPerPosition : MonoBehaviour {

	bool inLocaiton1 = false;

	public void moveCameraPos() {
		if (!inLocaiton1) {
			inLocaiton1 = true;
			iTween.MoveTo (gameObject, new Vector3 (location1.x,4.32f, location1.z), 3f);
		} else {
			iTween.MoveTo (gameObject, new Vector3 (location2.x,2.4f, location2.z), 3f);
		}
	}
}
