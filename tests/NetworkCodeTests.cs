// Unity.GeneratedNetworkCode's read/write pairs through the UNet stand-in's binary writer and
// reader, and RCC_UNetNetwork's sync lists.
using System;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;
using G = Unity.GeneratedNetworkCode;
using static RCC_UNetNetwork;

public class NetworkCodeTests
{
	/// <summary>
	/// End marker written after each value.
	/// </summary>
	const int Sentinel = 0x5EED;

	// Writes the value and a sentinel, reads the value back, and checks that the reader then finds
	// the sentinel: it took exactly the bytes the writer sent.
	static T RoundTrip<T>(Action<NetworkWriter> write, Func<NetworkReader, T> read)
	{
		var writer = new NetworkWriter();
		write(writer);
		writer.Write(Sentinel);
		// The reader gets the writer's finished bytes, so the read runs over exactly what write
		// produced, plus the marker.
		var reader = new NetworkReader(writer.ToArray());
		T value = read(reader);
		Assert.Equal(Sentinel, reader.ReadInt32());
		return value;
	}

	/// <summary>
	/// Builds an L from items with AddInternal, sends it through the list writer, and reads it into
	/// a fresh empty L, so only streamed items can appear in the copy. The count check catches a
	/// reader that stops early or reads too many; the copy is returned for per-item checks. With no
	/// items, only the empty list's encoding is exercised.
	/// </summary>
	static L ListRoundTrip<T, L>(Action<NetworkWriter, L> write, Action<NetworkReader, L> read, params T[] items)
		where T : struct where L : SyncListStruct<T>, new()
	{
		var list = new L();
		foreach (T item in items)
			list.AddInternal(item);
		L copy = RoundTrip(w => write(w, list), r => { var l = new L(); read(r, l); return l; });
		Assert.Equal(items.Length, copy.Count);
		return copy;
	}

	/// <summary>
	/// Byte count of a single write with no marker, used to compare two encodings of nearly the
	/// same value.
	/// </summary>
	static int Length(Action<NetworkWriter> write)
	{
		var writer = new NetworkWriter();
		write(writer);
		return writer.ToArray().Length;
	}

	// The struct's default Equals would compare the cambers array by reference.
	static void AssertSameConfig(VehicleConfigurations expected, VehicleConfigurations actual)
	{
		// Checks the arrays element by element first. Then actual, a by-value copy, takes
		// expected's array reference, so struct equality tests only the remaining fields.
		Assert.Equal(expected.cambers, actual.cambers);
		actual.cambers = expected.cambers;
		Assert.Equal(expected, actual);
	}

	/// <summary>
	/// Fields are set away from their defaults, so a field that a pair dropped or swapped would
	/// read back wrong and fail equality.
	/// </summary>
	static readonly VehicleInput SomeInput = new VehicleInput { gasInput = 0.75f, brakeInput = 0.1f, steerInput = -0.5f, handbrakeInput = 1f, boostInput = 0.2f, clutchInput = 0.3f, idleInput = 0.4f, gear = 3, direction = 1, changingGear = true, fuelInput = 55.5f, engineRunning = true, canGoReverseNow = true };
	// Enum values by number: the stream carries them as ints.
	static readonly VehicleLights SomeLights = new VehicleLights { lowBeamHeadLightsOn = true, highBeamHeadLightsOn = false, indicatorsOn = (RCC_CarControllerV3.IndicatorsOn)2 };
	static readonly VehicleTransform SomeTransform = new VehicleTransform { position = new Vector3(1, 2, 3), rotation = new Quaternion(0.1f, 0.2f, 0.3f, 0.9f), rigidLinearVelocity = new Vector3(-4, 5.5f, 6), rigidAngularVelocity = new Vector3(0.7f, -0.8f, 0.9f) };
	/// <summary>
	/// cambers holds four entries mixing negative, zero and fractional values, so both the array's
	/// length and its contents are checked.
	/// </summary>
	static readonly VehicleConfigurations SomeConfig = new VehicleConfigurations
	{
		gear = 2, direction = 1, changingGear = true, semiAutomaticGear = true, fuelInput = 40f, engineRunning = true,
		cambers = new[] { -1.5f, 0f, 2.25f, 3f }, applyEngineTorqueToExtraRearWheelColliders = true,
		wheelTypeChoise = (RCC_CarControllerV3.WheelType)3, biasedWheelTorque = 0.6f, canGoReverseNow = true,
		engineTorque = 2000f, brakeTorque = 2500f, minEngineRPM = 800f, maxEngineRPM = 7000f, engineInertia = 0.3f,
		useRevLimiter = true, useExhaustFlame = true, useClutchMarginAtFirstGear = true, highspeedsteerAngle = 5f,
		highspeedsteerAngleAtspeed = 120f, antiRollFrontHorizontal = 1000f, antiRollRearHorizontal = 900f,
		antiRollVertical = 500f, maxspeed = 240f, engineHeat = 15f, engineHeatMultiplier = 1.5f, totalGears = 6,
		gearShiftingDelay = 0.35f, gearShiftingThreshold = 0.85f, clutchInertia = 0.25f, NGear = true, launched = 0.5f,
		ABS = true, TCS = true, ESP = true, steeringHelper = true, tractionHelper = true, applyCounterSteering = true,
		useNOS = true, useTurbo = true
	};

	[Fact]
	public void EveryPairReadsBackWhatItsWriterSent()
	{
		// Each line pairs a generated writer with its reader: the first four cover the struct
		// types and the fifth a plain float array.
		Assert.Equal(SomeInput, RoundTrip(w => G._WriteVehicleInput_RCC_UNetNetwork(w, SomeInput), G._ReadVehicleInput_RCC_UNetNetwork));
		Assert.Equal(SomeLights, RoundTrip(w => G._WriteVehicleLights_RCC_UNetNetwork(w, SomeLights), G._ReadVehicleLights_RCC_UNetNetwork));
		Assert.Equal(SomeTransform, RoundTrip(w => G._WriteVehicleTransform_RCC_UNetNetwork(w, SomeTransform), G._ReadVehicleTransform_RCC_UNetNetwork));
		AssertSameConfig(SomeConfig, RoundTrip(w => G._WriteVehicleConfigurations_RCC_UNetNetwork(w, SomeConfig), G._ReadVehicleConfigurations_RCC_UNetNetwork));
		// Tiny and maximum floats must come back exactly equal, not rounded.
		float[] floats = { 1.5f, -2f, 1e-7f, float.MaxValue };
		Assert.Equal(floats, RoundTrip(w => G._WriteArraySingle_None(w, floats), G._ReadArraySingle_None));

		// Two items, the second default except for gear 1, show that order survives and that each
		// item is read with its own values.
		var inputs = ListRoundTrip<VehicleInput, SyncListVehicleInput>(G._WriteStructSyncListVehicleInput_RCC_UNetNetwork, G._ReadStructSyncListVehicleInput_RCC_UNetNetwork, SomeInput, new VehicleInput { gear = 1 });
		Assert.Equal(SomeInput, inputs.GetItem(0));
		Assert.Equal(1, inputs.GetItem(1).gear);
		var lights = ListRoundTrip<VehicleLights, SyncListVehicleLights>(G._WriteStructSyncListVehicleLights_RCC_UNetNetwork, G._ReadStructSyncListVehicleLights_RCC_UNetNetwork, SomeLights);
		Assert.Equal(SomeLights, lights.GetItem(0));
		// A default transform as the second item carries zero vectors and an all-zero quaternion.
		var transforms = ListRoundTrip<VehicleTransform, SyncListVehicleTransform>(G._WriteStructSyncListVehicleTransform_RCC_UNetNetwork, G._ReadStructSyncListVehicleTransform_RCC_UNetNetwork, SomeTransform, new VehicleTransform());
		Assert.Equal(SomeTransform, transforms.GetItem(0));
		Assert.Equal(new VehicleTransform(), transforms.GetItem(1));
		var configs = ListRoundTrip<VehicleConfigurations, SyncListVehicleConfigurations>(G._WriteStructSyncListVehicleConfigurations_RCC_UNetNetwork, G._ReadStructSyncListVehicleConfigurations_RCC_UNetNetwork, SomeConfig);
		AssertSameConfig(SomeConfig, configs.GetItem(0));
		// An empty list sends only its count.
		ListRoundTrip<VehicleLights, SyncListVehicleLights>(G._WriteStructSyncListVehicleLights_RCC_UNetNetwork, G._ReadStructSyncListVehicleLights_RCC_UNetNetwork);
	}

	[Fact]
	public void NullArraysReadBackEmptyAndNegativeIntsTakeFivePackedBytes()
	{
		// A null float array, alone or as a configuration's cambers, reads back empty, not null.
		float[] floats = RoundTrip(w => G._WriteArraySingle_None(w, null), G._ReadArraySingle_None);
		Assert.NotNull(floats);
		Assert.Empty(floats);
		var config = SomeConfig;
		config.cambers = null;
		// A copy of the config with cambers set to null shows the same empty-array result inside
		// the struct.
		Assert.Equal(new float[0], RoundTrip(w => G._WriteVehicleConfigurations_RCC_UNetNetwork(w, config), G._ReadVehicleConfigurations_RCC_UNetNetwork).cambers);

		// Direction -1 goes out as the packed uint 4294967295: 5 bytes where 0 takes 1; it reads back as -1.
		var forward = SomeInput;
		// Both copies differ only in direction, so the byte-count difference below comes from that
		// one field: 5 minus 1 gives 4.
		forward.direction = 0;
		var reverse = SomeInput;
		reverse.direction = -1;
		Assert.Equal(4, Length(w => G._WriteVehicleInput_RCC_UNetNetwork(w, reverse)) - Length(w => G._WriteVehicleInput_RCC_UNetNetwork(w, forward)));
		Assert.Equal(reverse, RoundTrip(w => G._WriteVehicleInput_RCC_UNetNetwork(w, reverse), G._ReadVehicleInput_RCC_UNetNetwork));
	}
}
