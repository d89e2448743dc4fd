/*
 * Converts vehicle network types nested in RCC_UNetNetwork to and from a UNet byte stream with
 * NetworkReader and NetworkWriter. Each write method has a read counterpart that must take the
 * same fields in the same order and encoding, because the stream carries no field names. Sync
 * lists go out as a ushort count followed by items serialized by the list itself, and reading
 * clears the list before refilling it. The configuration type embeds a float array with its own
 * ushort length prefix, so every field after it depends on that prefix.
 */
using UnityEngine.Networking;

namespace Unity
{
  /// <summary>
  /// Holds only static methods, one read and one write per serialized type, plus two float array
  /// writers with the same format.
  /// </summary>
  public class GeneratedNetworkCode
  {
    /// <summary>
    /// Clearing first makes the list hold exactly the received items, with no leftovers from an
    /// earlier update.
    /// </summary>
    public static void _ReadStructSyncListVehicleTransform_RCC_UNetNetwork(NetworkReader reader, RCC_UNetNetwork.SyncListVehicleTransform instance)
    {
      ushort count = reader.ReadUInt16();
      instance.Clear();
      for (ushort index = 0; index < count; ++index)
        instance.AddInternal(instance.DeserializeItem(reader));
    }

    /// <summary>
    /// The count is cast to ushort and the loop uses that cast value, so count and items stay
    /// consistent; 70,000 items would write a count of 4,464 and only that many items.
    /// </summary>
    public static void _WriteStructSyncListVehicleTransform_RCC_UNetNetwork(NetworkWriter writer, RCC_UNetNetwork.SyncListVehicleTransform value)
    {
      ushort count = (ushort) value.Count;
      writer.Write(count);
      for (ushort index = 0; index < count; ++index)
        value.SerializeItem(writer, value.GetItem(index));
    }

    /// <summary>
    /// Same count-then-items format as the transform list, for input items.
    /// </summary>
    public static void _ReadStructSyncListVehicleInput_RCC_UNetNetwork(NetworkReader reader, RCC_UNetNetwork.SyncListVehicleInput instance)
    {
      ushort count = reader.ReadUInt16();
      instance.Clear();
      for (ushort index = 0; index < count; ++index)
        instance.AddInternal(instance.DeserializeItem(reader));
    }

    /// <summary>
    /// Must mirror the input list reader: ushort count, then each item by the list's SerializeItem.
    /// </summary>
    public static void _WriteStructSyncListVehicleInput_RCC_UNetNetwork(NetworkWriter writer, RCC_UNetNetwork.SyncListVehicleInput value)
    {
      ushort count = (ushort) value.Count;
      writer.Write(count);
      for (ushort index = 0; index < count; ++index)
        value.SerializeItem(writer, value.GetItem(index));
    }

    /// <summary>
    /// Null and empty both write length 0, and the reader returns an empty array for 0, so null
    /// comes back as an empty array.
    /// </summary>
    public static void _WriteArraySingle_None(NetworkWriter writer, float[] value)
    {
      if (value == null)
      {
        writer.Write((ushort) 0);
      }
      else
      {
        ushort count = (ushort) value.Length;
        writer.Write(count);
        for (ushort index = 0; index < value.Length; ++index)
          writer.Write(value[index]);
      }
    }

    /// <summary>
    /// The ushort prefix widens to int; a prefix of 4 reads four floats, sixteen bytes after the
    /// prefix.
    /// </summary>
    public static float[] _ReadArraySingle_None(NetworkReader reader)
    {
      int length = reader.ReadUInt16();
      if (length == 0)
        return new float[0];
      float[] array = new float[length];
      for (int index = 0; index < length; ++index)
        array[index] = reader.ReadSingle();
      return array;
    }

    /// <summary>
    /// Reads configuration items in the same count-then-items format as the other sync lists.
    /// </summary>
    public static void _ReadStructSyncListVehicleConfigurations_RCC_UNetNetwork(NetworkReader reader, RCC_UNetNetwork.SyncListVehicleConfigurations instance)
    {
      ushort count = reader.ReadUInt16();
      instance.Clear();
      for (ushort index = 0; index < count; ++index)
        instance.AddInternal(instance.DeserializeItem(reader));
    }

    /// <summary>
    /// Count is a ushort, like every sync list writer here.
    /// </summary>
    public static void _WriteStructSyncListVehicleConfigurations_RCC_UNetNetwork(NetworkWriter writer, RCC_UNetNetwork.SyncListVehicleConfigurations value)
    {
      ushort count = (ushort) value.Count;
      writer.Write(count);
      for (ushort index = 0; index < count; ++index)
        value.SerializeItem(writer, value.GetItem(index));
    }

    /// <summary>
    /// Lights list reader; clears before adding, like the others.
    /// </summary>
    public static void _ReadStructSyncListVehicleLights_RCC_UNetNetwork(NetworkReader reader, RCC_UNetNetwork.SyncListVehicleLights instance)
    {
      ushort count = reader.ReadUInt16();
      instance.Clear();
      for (ushort index = 0; index < count; ++index)
        instance.AddInternal(instance.DeserializeItem(reader));
    }

    /// <summary>
    /// Counterpart of the lights list reader above.
    /// </summary>
    public static void _WriteStructSyncListVehicleLights_RCC_UNetNetwork(NetworkWriter writer, RCC_UNetNetwork.SyncListVehicleLights value)
    {
      ushort count = (ushort) value.Count;
      writer.Write(count);
      for (ushort index = 0; index < count; ++index)
        value.SerializeItem(writer, value.GetItem(index));
    }

    public static RCC_UNetNetwork.VehicleInput _ReadVehicleInput_RCC_UNetNetwork(NetworkReader reader)
    {
      // Order must match the writer below: seven floats, gear and direction as packed uint, a
      // bool, a float, then two bools.
      return new RCC_UNetNetwork.VehicleInput()
      {
        gasInput = reader.ReadSingle(),
        brakeInput = reader.ReadSingle(),
        steerInput = reader.ReadSingle(),
        handbrakeInput = reader.ReadSingle(),
        boostInput = reader.ReadSingle(),
        clutchInput = reader.ReadSingle(),
        idleInput = reader.ReadSingle(),
        gear = (int) reader.ReadPackedUInt32(),
        direction = (int) reader.ReadPackedUInt32(),
        changingGear = reader.ReadBoolean(),
        fuelInput = reader.ReadSingle(),
        engineRunning = reader.ReadBoolean(),
        canGoReverseNow = reader.ReadBoolean()
      };
    }

    public static void _WriteVehicleInput_RCC_UNetNetwork(NetworkWriter writer, RCC_UNetNetwork.VehicleInput value)
    {
      writer.Write(value.gasInput);
      writer.Write(value.brakeInput);
      writer.Write(value.steerInput);
      writer.Write(value.handbrakeInput);
      writer.Write(value.boostInput);
      writer.Write(value.clutchInput);
      writer.Write(value.idleInput);
      // Gear and direction are cast to uint for packed writing and cast back on read, so -1
      // round-trips as -1 but takes more packed bytes than a small positive value.
      writer.WritePackedUInt32((uint) value.gear);
      writer.WritePackedUInt32((uint) value.direction);
      writer.Write(value.changingGear);
      writer.Write(value.fuelInput);
      writer.Write(value.engineRunning);
      writer.Write(value.canGoReverseNow);
    }

    /// <summary>
    /// Two bools followed by the indicator enum as a four-byte int.
    /// </summary>
    public static RCC_UNetNetwork.VehicleLights _ReadVehicleLights_RCC_UNetNetwork(NetworkReader reader)
    {
      return new RCC_UNetNetwork.VehicleLights()
      {
        lowBeamHeadLightsOn = reader.ReadBoolean(),
        highBeamHeadLightsOn = reader.ReadBoolean(),
        indicatorsOn = (RCC_CarControllerV3.IndicatorsOn) reader.ReadInt32()
      };
    }

    public static void _WriteVehicleLights_RCC_UNetNetwork(NetworkWriter writer, RCC_UNetNetwork.VehicleLights value)
    {
      writer.Write(value.lowBeamHeadLightsOn);
      writer.Write(value.highBeamHeadLightsOn);
      // The enum goes out as its int value, so the reader's cast depends on the enum's numeric
      // values matching on both ends.
      writer.Write((int) value.indicatorsOn);
    }

    /// <summary>
    /// Three Vector3 values and one Quaternion are written as floats, fifty-two bytes per
    /// transform: twelve, sixteen, twelve and twelve.
    /// </summary>
    public static RCC_UNetNetwork.VehicleTransform _ReadVehicleTransform_RCC_UNetNetwork(
      NetworkReader reader)
    {
      return new RCC_UNetNetwork.VehicleTransform()
      {
        position = reader.ReadVector3(),
        rotation = reader.ReadQuaternion(),
        rigidLinearVelocity = reader.ReadVector3(),
        rigidAngularVelocity = reader.ReadVector3()
      };
    }

    /// <summary>
    /// Field order must stay position, rotation, linear velocity, angular velocity to match the
    /// reader.
    /// </summary>
    public static void _WriteVehicleTransform_RCC_UNetNetwork(NetworkWriter writer, RCC_UNetNetwork.VehicleTransform value)
    {
      writer.Write(value.position);
      writer.Write(value.rotation);
      writer.Write(value.rigidLinearVelocity);
      writer.Write(value.rigidAngularVelocity);
    }

    /// <summary>
    /// Reads fields in the exact order the configuration writer emits them; cambers is read with
    /// the ushort-prefixed float array reader.
    /// </summary>
    public static RCC_UNetNetwork.VehicleConfigurations _ReadVehicleConfigurations_RCC_UNetNetwork(
      NetworkReader reader)
    {
      return new RCC_UNetNetwork.VehicleConfigurations()
      {
        gear = (int) reader.ReadPackedUInt32(),
        direction = (int) reader.ReadPackedUInt32(),
        changingGear = reader.ReadBoolean(),
        semiAutomaticGear = reader.ReadBoolean(),
        fuelInput = reader.ReadSingle(),
        engineRunning = reader.ReadBoolean(),
        cambers = GeneratedNetworkCode._ReadArraySingle_None(reader),
        applyEngineTorqueToExtraRearWheelColliders = reader.ReadBoolean(),
        wheelTypeChoise = (RCC_CarControllerV3.WheelType) reader.ReadInt32(),
        biasedWheelTorque = reader.ReadSingle(),
        canGoReverseNow = reader.ReadBoolean(),
        engineTorque = reader.ReadSingle(),
        brakeTorque = reader.ReadSingle(),
        minEngineRPM = reader.ReadSingle(),
        maxEngineRPM = reader.ReadSingle(),
        engineInertia = reader.ReadSingle(),
        useRevLimiter = reader.ReadBoolean(),
        useExhaustFlame = reader.ReadBoolean(),
        useClutchMarginAtFirstGear = reader.ReadBoolean(),
        highspeedsteerAngle = reader.ReadSingle(),
        highspeedsteerAngleAtspeed = reader.ReadSingle(),
        antiRollFrontHorizontal = reader.ReadSingle(),
        antiRollRearHorizontal = reader.ReadSingle(),
        antiRollVertical = reader.ReadSingle(),
        maxspeed = reader.ReadSingle(),
        engineHeat = reader.ReadSingle(),
        engineHeatMultiplier = reader.ReadSingle(),
        totalGears = (int) reader.ReadPackedUInt32(),
        gearShiftingDelay = reader.ReadSingle(),
        gearShiftingThreshold = reader.ReadSingle(),
        clutchInertia = reader.ReadSingle(),
        NGear = reader.ReadBoolean(),
        launched = reader.ReadSingle(),
        ABS = reader.ReadBoolean(),
        TCS = reader.ReadBoolean(),
        ESP = reader.ReadBoolean(),
        steeringHelper = reader.ReadBoolean(),
        tractionHelper = reader.ReadBoolean(),
        applyCounterSteering = reader.ReadBoolean(),
        useNOS = reader.ReadBoolean(),
        useTurbo = reader.ReadBoolean()
      };
    }

    /// <summary>
    /// Writes the same format as _WriteArraySingle_None, so _ReadArraySingle_None can read its
    /// output; a change here must be matched in that reader.
    /// </summary>
    public static void WriteCamberArray(NetworkWriter writer, float[] value)
    {
      if (value == null)
      {
        writer.Write((ushort) 0);
      }
      else
      {
        ushort count = (ushort) value.Length;
        writer.Write(count);
        for (ushort index = 0; index < value.Length; ++index)
          writer.Write(value[index]);
      }
    }

    public static void _WriteVehicleConfigurations_RCC_UNetNetwork(NetworkWriter writer, RCC_UNetNetwork.VehicleConfigurations value)
    {
      writer.WritePackedUInt32((uint) value.gear);
      writer.WritePackedUInt32((uint) value.direction);
      writer.Write(value.changingGear);
      writer.Write(value.semiAutomaticGear);
      writer.Write(value.fuelInput);
      writer.Write(value.engineRunning);
      // Cambers sits between engineRunning and applyEngineTorqueToExtraRearWheelColliders, so its
      // length prefix sets where every later field starts.
      GeneratedNetworkCode.WriteCamberArray(writer, value.cambers);
      writer.Write(value.applyEngineTorqueToExtraRearWheelColliders);
      // Wheel type is written as a plain int, matching the reader's ReadInt32 and enum cast.
      writer.Write((int) value.wheelTypeChoise);
      writer.Write(value.biasedWheelTorque);
      writer.Write(value.canGoReverseNow);
      writer.Write(value.engineTorque);
      writer.Write(value.brakeTorque);
      writer.Write(value.minEngineRPM);
      writer.Write(value.maxEngineRPM);
      writer.Write(value.engineInertia);
      writer.Write(value.useRevLimiter);
      writer.Write(value.useExhaustFlame);
      writer.Write(value.useClutchMarginAtFirstGear);
      writer.Write(value.highspeedsteerAngle);
      writer.Write(value.highspeedsteerAngleAtspeed);
      writer.Write(value.antiRollFrontHorizontal);
      writer.Write(value.antiRollRearHorizontal);
      writer.Write(value.antiRollVertical);
      writer.Write(value.maxspeed);
      writer.Write(value.engineHeat);
      writer.Write(value.engineHeatMultiplier);
      // totalGears is the only field after cambers written as a packed uint; the reader uses
      // ReadPackedUInt32 at the same place.
      writer.WritePackedUInt32((uint) value.totalGears);
      writer.Write(value.gearShiftingDelay);
      writer.Write(value.gearShiftingThreshold);
      writer.Write(value.clutchInertia);
      writer.Write(value.NGear);
      writer.Write(value.launched);
      writer.Write(value.ABS);
      writer.Write(value.TCS);
      writer.Write(value.ESP);
      writer.Write(value.steeringHelper);
      writer.Write(value.tractionHelper);
      writer.Write(value.applyCounterSteering);
      writer.Write(value.useNOS);
      // The last field; the reader's initializer must also end with useTurbo.
      writer.Write(value.useTurbo);
    }
  }
}
