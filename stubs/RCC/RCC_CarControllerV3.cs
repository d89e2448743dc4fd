// Stand-in for Realistic Car Controller's RCC_CarControllerV3 (the vehicle behaviour of the RCC
// package): only the fields the game's scripts and Unity.GeneratedNetworkCode use. No driving.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public bool canControl;
	public bool carCameFirst;
	public bool carCameSecond;

	public Transform FrontLeftWheelTransform;
	public Transform FrontRightWheelTransform;
	public Transform RearLeftWheelTransform;
	public Transform RearRightWheelTransform;

	public RCC_WheelCollider FrontLeftWheelCollider;
	public RCC_WheelCollider FrontRightWheelCollider;
	public RCC_WheelCollider RearLeftWheelCollider;
	public RCC_WheelCollider RearRightWheelCollider;

	// Sent over UNet as their int values (GeneratedNetworkCode): keep this order.
	public enum IndicatorsOn { Off, Right, Left, All }
	public enum WheelType { FWD, RWD, AWD, BIASED }
}
