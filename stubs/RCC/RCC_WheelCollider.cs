// Stand-in for Realistic Car Controller's RCC_WheelCollider: the Unity WheelCollider on the same
// object and the wheel's model.
using UnityEngine;

public class RCC_WheelCollider : MonoBehaviour
{
	public WheelCollider wheelCollider { get { return GetComponent<WheelCollider>(); } }
	public Transform wheelModel;
}
