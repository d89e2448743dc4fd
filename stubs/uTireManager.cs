// Stand-in for the uTire tyre-deformation package (TSD.uTireRuntime.uTireManager): it only keeps
// each registered vehicle with its wheel lists and prints the registration.
using System.Collections.Generic;
using UnityEngine;

namespace TSD.uTireRuntime
{
	public class uTireVehicle
	{
		public Rigidbody body;
		public List<WheelCollider> wheelColliders;
		public List<MeshRenderer> wheelRenderers;
		public float flatTireRadiusMultiplier;
		public float maxSteeringAngle;
	}

	public static class uTireManager
	{
		public static List<uTireVehicle> vehicles = new List<uTireVehicle>();

		public static void RegisterVehicle(Rigidbody body, List<WheelCollider> wheelColliders, List<MeshRenderer> wheelRenderers, float flatTireRadiusMultiplier, float maxSteeringAngle)
		{
			uTireVehicle vehicle = new uTireVehicle();
			vehicle.body = body;
			vehicle.wheelColliders = wheelColliders;
			vehicle.wheelRenderers = wheelRenderers;
			vehicle.flatTireRadiusMultiplier = flatTireRadiusMultiplier;
			vehicle.maxSteeringAngle = maxSteeringAngle;
			vehicles.Add(vehicle);
			Debug.Log("uTire: registered " + (body ? body.gameObject.name : "none") + " with "
				+ (wheelColliders == null ? 0 : wheelColliders.Count) + " wheels");
		}
	}
}
