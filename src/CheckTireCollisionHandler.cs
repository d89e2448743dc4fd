using UnityEngine;

/// <summary>
/// Counts perfect landings of the truck it sits on: a frame in which all four wheels touch
/// down after a time when no wheel touched the ground. A landing on fewer wheels ends the
/// airborne time without counting. Each one is also added to PlayerPrefs "perfectlandings".
/// </summary>
public class CheckTireCollisionHandler : MonoBehaviour {

	public int perfectLandings;
	bool airborne;

	void Update () {
		RCC_CarControllerV3 car = GetComponent<RCC_CarControllerV3> ();

		int grounded = 0;
		if (onGround (car.FrontLeftWheelCollider)) grounded++;
		if (onGround (car.FrontRightWheelCollider)) grounded++;
		if (onGround (car.RearLeftWheelCollider)) grounded++;
		if (onGround (car.RearRightWheelCollider)) grounded++;

		if (grounded == 0) {
			airborne = true;
		}
		else if (airborne) {
			airborne = false;
			if (grounded == 4) {
				perfectLandings++;
				PlayerPrefs.SetInt ("perfectlandings", PlayerPrefs.GetInt ("perfectlandings", 0) + 1);
				print ("Perfect landing " + perfectLandings + " of " + gameObject.name);
			}
		}
	}

	bool onGround (RCC_WheelCollider wheel) {
		return wheel.wheelCollider.isGrounded;
	}
}
