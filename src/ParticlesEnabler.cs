/*
 * Each LateUpdate, enables the dust storm's emission only while the body moves faster than 25
 * units per second with all four wheels grounded.
 */
using UnityEngine;

public class ParticlesEnabler : MonoBehaviour {

	public ParticleSystem dustStorm;
	
	void LateUpdate () {

		// At 30 units per second with one wheel in the air, emission turns off.
		if (GetComponent<Rigidbody> ().velocity.magnitude > 25 && returnOnGround ()) {
			var emission = dustStorm.emission;
			emission.enabled = true;
		}
		else {
			var emission = dustStorm.emission;
			emission.enabled = false;
		}
	
	}

	bool returnOnGround() {
		if (GetComponent<RCC_CarControllerV3> ().RearLeftWheelCollider.wheelCollider.isGrounded &&
			GetComponent<RCC_CarControllerV3> ().RearRightWheelCollider.wheelCollider.isGrounded &&
			GetComponent<RCC_CarControllerV3> ().FrontLeftWheelCollider.wheelCollider.isGrounded &&
			GetComponent<RCC_CarControllerV3> ().FrontRightWheelCollider.wheelCollider.isGrounded)
			return true;

		return false;
	}
}
