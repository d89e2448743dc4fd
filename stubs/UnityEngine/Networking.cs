// Stand-in for Unity's UNet serialization (UnityEngine.Networking): NetworkWriter and
// NetworkReader over a byte buffer, and SyncListStruct<T>, with only the members that
// Unity.GeneratedNetworkCode and the RCC_UNetNetwork sync lists call.
// Fixed-size values are little-endian; a packed uint is 7 bits a byte, low bits first, the high
// bit set on every byte but the last (1 to 5 bytes).
using System;
using System.Collections.Generic;

namespace UnityEngine.Networking
{
	public class NetworkWriter
	{
		List<byte> buffer = new List<byte>();

		public byte[] ToArray() { return buffer.ToArray(); }

		void WriteBytes(uint value, int count)
		{
			for (int i = 0; i < count; i++)
				buffer.Add((byte)(value >> (8 * i)));
		}

		public void Write(ushort value) { WriteBytes(value, 2); }
		public void Write(int value) { WriteBytes((uint)value, 4); }
		public void Write(float value) { Write(BitConverter.SingleToInt32Bits(value)); }
		public void Write(bool value) { buffer.Add((byte)(value ? 1 : 0)); }

		public void Write(Vector3 value)
		{
			Write(value.x);
			Write(value.y);
			Write(value.z);
		}

		public void Write(Quaternion value)
		{
			Write(value.x);
			Write(value.y);
			Write(value.z);
			Write(value.w);
		}

		public void WritePackedUInt32(uint value)
		{
			while (value >= 0x80)
			{
				buffer.Add((byte)(value | 0x80));
				value >>= 7;
			}
			buffer.Add((byte)value);
		}
	}

	public class NetworkReader
	{
		byte[] buffer;
		int position;

		public NetworkReader(byte[] buffer) { this.buffer = buffer; }

		byte ReadByte() { return buffer[position++]; }

		uint ReadBytes(int count)
		{
			uint value = 0;
			for (int i = 0; i < count; i++)
				value |= (uint)ReadByte() << (8 * i);
			return value;
		}

		public ushort ReadUInt16() { return (ushort)ReadBytes(2); }
		public int ReadInt32() { return (int)ReadBytes(4); }
		public float ReadSingle() { return BitConverter.Int32BitsToSingle(ReadInt32()); }
		public bool ReadBoolean() { return ReadByte() != 0; }
		public Vector3 ReadVector3() { return new Vector3(ReadSingle(), ReadSingle(), ReadSingle()); }
		public Quaternion ReadQuaternion() { return new Quaternion(ReadSingle(), ReadSingle(), ReadSingle(), ReadSingle()); }

		public uint ReadPackedUInt32()
		{
			uint value = 0;
			byte b;
			int shift = 0;
			do
			{
				b = ReadByte();
				value |= (uint)(b & 0x7F) << shift;
				shift += 7;
			} while ((b & 0x80) != 0);
			return value;
		}
	}

	/// <summary>A list of structs that UNet syncs; the weaver writes each subclass's item methods.</summary>
	public abstract class SyncListStruct<T> where T : struct
	{
		List<T> items = new List<T>();

		public int Count { get { return items.Count; } }
		public void Clear() { items.Clear(); }
		public void AddInternal(T item) { items.Add(item); }
		public T GetItem(int index) { return items[index]; }

		public abstract void SerializeItem(NetworkWriter writer, T item);
		public abstract T DeserializeItem(NetworkReader reader);
	}
}
