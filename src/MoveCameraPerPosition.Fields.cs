using UnityEngine;

public partial class MoveCameraPerPosition : MonoBehaviour {

	// The two places moveCameraPos moves the camera to (only x and z are used).
	public Vector3 location1, location2;
}
