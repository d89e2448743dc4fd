// Stand-in for the car-controller package's UNet network component (RCC_UNetNetwork): only the
// message structs with the fields Unity.GeneratedNetworkCode reads and writes, and the four
// sync lists whose item methods call GeneratedNetworkCode, the join a UNet weaver makes.
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// This is a MonoBehaviour here, where the package's component is a NetworkBehaviour, so nothing on
/// it is synced and the sync lists only serve the generated serializers.
/// </summary>
public class RCC_UNetNetwork : MonoBehaviour
{
	public struct VehicleInput
	{
		public float gasInput;
		public float brakeInput;
		public float steerInput;
		public float handbrakeInput;
		public float boostInput;
		public float clutchInput;
		public float idleInput;
		public int gear;
		public int direction;
		public bool changingGear;
		public float fuelInput;
		public bool engineRunning;
		public bool canGoReverseNow;
	}

	public struct VehicleLights
	{
		public bool lowBeamHeadLightsOn;
		public bool highBeamHeadLightsOn;
		public RCC_CarControllerV3.IndicatorsOn indicatorsOn;
	}

	public struct VehicleTransform
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 rigidLinearVelocity;
		public Vector3 rigidAngularVelocity;
	}

	public struct VehicleConfigurations
	{
		public int gear;
		public int direction;
		public bool changingGear;
		public bool semiAutomaticGear;
		public float fuelInput;
		public bool engineRunning;
		public float[] cambers;
		public bool applyEngineTorqueToExtraRearWheelColliders;
		public RCC_CarControllerV3.WheelType wheelTypeChoise;
		public float biasedWheelTorque;
		public bool canGoReverseNow;
		public float engineTorque;
		public float brakeTorque;
		public float minEngineRPM;
		public float maxEngineRPM;
		public float engineInertia;
		public bool useRevLimiter;
		public bool useExhaustFlame;
		public bool useClutchMarginAtFirstGear;
		public float highspeedsteerAngle;
		public float highspeedsteerAngleAtspeed;
		public float antiRollFrontHorizontal;
		public float antiRollRearHorizontal;
		public float antiRollVertical;
		public float maxspeed;
		public float engineHeat;
		public float engineHeatMultiplier;
		public int totalGears;
		public float gearShiftingDelay;
		public float gearShiftingThreshold;
		public float clutchInertia;
		public bool NGear;
		public float launched;
		public bool ABS;
		public bool TCS;
		public bool ESP;
		public bool steeringHelper;
		public bool tractionHelper;
		public bool applyCounterSteering;
		public bool useNOS;
		public bool useTurbo;
	}

	public class SyncListVehicleTransform : SyncListStruct<VehicleTransform>
	{
		public override void SerializeItem(NetworkWriter writer, VehicleTransform item) { Unity.GeneratedNetworkCode._WriteVehicleTransform_RCC_UNetNetwork(writer, item); }
		public override VehicleTransform DeserializeItem(NetworkReader reader) { return Unity.GeneratedNetworkCode._ReadVehicleTransform_RCC_UNetNetwork(reader); }
	}

	public class SyncListVehicleInput : SyncListStruct<VehicleInput>
	{
		public override void SerializeItem(NetworkWriter writer, VehicleInput item) { Unity.GeneratedNetworkCode._WriteVehicleInput_RCC_UNetNetwork(writer, item); }
		public override VehicleInput DeserializeItem(NetworkReader reader) { return Unity.GeneratedNetworkCode._ReadVehicleInput_RCC_UNetNetwork(reader); }
	}

	public class SyncListVehicleConfigurations : SyncListStruct<VehicleConfigurations>
	{
		public override void SerializeItem(NetworkWriter writer, VehicleConfigurations item) { Unity.GeneratedNetworkCode._WriteVehicleConfigurations_RCC_UNetNetwork(writer, item); }
		public override VehicleConfigurations DeserializeItem(NetworkReader reader) { return Unity.GeneratedNetworkCode._ReadVehicleConfigurations_RCC_UNetNetwork(reader); }
	}

	public class SyncListVehicleLights : SyncListStruct<VehicleLights>
	{
		public override void SerializeItem(NetworkWriter writer, VehicleLights item) { Unity.GeneratedNetworkCode._WriteVehicleLights_RCC_UNetNetwork(writer, item); }
		public override VehicleLights DeserializeItem(NetworkReader reader) { return Unity.GeneratedNetworkCode._ReadVehicleLights_RCC_UNetNetwork(reader); }
	}
}
