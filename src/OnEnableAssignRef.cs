/*
 * When enabled, points the RCC_CarControllerV3 on its grandparent at this object's four wheel
 * transforms and sets each wheel collider's model to the matching transform, so the controller
 * drives these wheels.
 */
using UnityEngine;

public class OnEnableAssignRef : MonoBehaviour {

	public Transform FL;
	public Transform FR;
	public Transform  RR;
	public Transform  RL;
	public GameObject[] fLRims;
	public GameObject[] frRims;
	public GameObject[] rRRims;
	public GameObject[] rLRims;
	void OnEnable() {

		// The grandparent must hold the controller; otherwise GetComponent returns null and these
		// lines throw.
		transform.parent.parent.GetComponent<RCC_CarControllerV3> ().FrontRightWheelTransform = FR;
		transform.parent.parent.GetComponent<RCC_CarControllerV3> ().FrontLeftWheelTransform = FL;
		transform.parent.parent.GetComponent<RCC_CarControllerV3> ().RearLeftWheelTransform = RL;
		transform.parent.parent.GetComponent<RCC_CarControllerV3> ().RearRightWheelTransform = RR;

		// These lines read back the transforms assigned just above, so the two blocks must stay in
		// this order.
		transform.parent.parent.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.wheelModel = transform.parent.parent.GetComponent<RCC_CarControllerV3>().FrontLeftWheelTransform;
		transform.parent.parent.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.wheelModel = transform.parent.parent.GetComponent<RCC_CarControllerV3>().FrontRightWheelTransform;
		transform.parent.parent.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.wheelModel = transform.parent.parent.GetComponent<RCC_CarControllerV3>().RearLeftWheelTransform;
		transform.parent.parent.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.wheelModel = transform.parent.parent.GetComponent<RCC_CarControllerV3>().RearRightWheelTransform;
	}
}
