/*
 * Serves numeric constants and typed arrays that are stored in a packed binary form. The static
 * getters index into arrays held by one shared ConstantData instance. That instance is built by
 * its static constructor, which opens an embedded manifest resource, passes it through
 * maflmx.lhgarv and decodes four count-prefixed sections in a fixed order. ReadArray passes
 * caller-supplied bytes through the same maflmx.lhgarv call and decodes one array from a type
 * name, a length and an element code.
 */
using System;
using System.IO;
using System.Reflection;
namespace AlleNo.Extensions
{
	internal sealed class ConstantPool
	{
		private delegate string ResourceNameProvider();

		public static int GetInt32(int index)
		{
			// The first call to any getter runs ConstantData's static constructor, so a missing or
			// short resource surfaces as a TypeInitializationException. A section whose count is
			// zero or less leaves its array null, so indexing it throws NullReferenceException.
			return ConstantData.Instance.Int32Values[index];
		}

		public static long GetInt64(int index)
		{
			return ConstantData.Instance.Int64Values[index];
		}

		public static float GetSingle(int index)
		{
			return ConstantData.Instance.SingleValues[index];
		}

		public static double GetDouble(int index)
		{
			return ConstantData.Instance.DoubleValues[index];
		}

		public static Array ReadArray(byte[] data)
		{
			// The stream returned by maflmx.lhgarv is disposed when reading ends, even if decoding
			// throws.
			using (MemoryStream stream = maflmx.lhgarv(new MemoryStream(data)))
			{
				return ConstantData.ReadArray(stream);
			}
		}

		public static string GetResourceName()
		{
			// Each character is XORed with the same key, so the loop direction does not change the
			// result.
			char[] chars = "ùÔßæ".ToCharArray();
			for (int i = chars.Length - 1; i >= 0; i--)
			{
				chars[i] = (char)(chars[i] ^ 145);
			}
			return new string(chars);
		}

		private sealed class ConstantData
		{
			private static readonly ResourceNameProvider resourceNameProvider;

			public static readonly ConstantData Instance;

			internal int[] Int32Values;

			internal long[] Int64Values;

			internal float[] SingleValues;

			internal double[] DoubleValues;

			static ConstantData()
			{
				// This is assigned before Instance is built because the instance constructor reads
				// the resource name through this delegate.
				resourceNameProvider = GetResourceName;
				Instance = new ConstantData();
			}

			private ConstantData()
			{
				MemoryStream stream = maflmx.lhgarv(typeof(ConstantData).GetTypeInfo().Assembly.GetManifestResourceStream(resourceNameProvider()));
				Load(stream);
			}

			private void Load(Stream stream)
			{
				BinaryReader reader = new BinaryReader(stream);

				// Each count and each integer value is XORed with its own key, while
				// floating-point values are stored as they are. Values fill from the last index
				// down, so with a count of 3 the stream's entries land at indexes 2, 1, 0.
				int count = reader.ReadInt32() ^ 0x173E17DB;
				if (count > 0)
				{
					Int32Values = new int[count];
					while (--count >= 0)
					{
						Int32Values[count] = reader.ReadInt32() ^ 1744063327;
					}
				}

				count = reader.ReadInt32() ^ 478290839;
				if (count > 0)
				{
					Int64Values = new long[count];
					while (--count >= 0)
					{
						// The key is a positive 32-bit literal widened to long, so only the low 32
						// bits of each value are flipped.
						Int64Values[count] = reader.ReadInt64() ^ 1352326518;
					}
				}

				count = reader.ReadInt32() ^ 1003018754;
				if (count > 0)
				{
					SingleValues = new float[count];
					while (--count >= 0)
					{
						SingleValues[count] = reader.ReadSingle();
					}
				}

				count = reader.ReadInt32() ^ 1185282018;
				if (count > 0)
				{
					DoubleValues = new double[count];
					while (--count >= 0)
					{
						DoubleValues[count] = reader.ReadDouble();
					}
				}
			}

			internal static Array ReadArray(MemoryStream stream)
			{
				BinaryReader reader = new BinaryReader(stream);
				string typeName = reader.ReadString();
				// Type.GetType throws if the name cannot be resolved, even for codes 1 and 2,
				// which never use the type.
				int length = reader.ReadInt32() ^ 0x6C42589A;
				byte typeCode = reader.ReadByte();
				Type elementType = Type.GetType(typeName, true);

				if (typeCode == 1)
				{
					byte[] bytes = new byte[length];
					reader.Read(bytes, 0, length);
					return bytes;
				}
				if (typeCode == 2)
				{
					// ReadChars decodes with the reader's default UTF-8 encoding and returns a
					// shorter array if the stream ends early.
					return reader.ReadChars(length);
				}

				Array array = Array.CreateInstance(elementType, length);
				ReadElements(typeCode, array, length, reader);
				return array;
			}

			private static void ReadElements(byte typeCode, Array array, int length, BinaryReader reader)
			{
				// SetValue stores each boxed value into the array and throws if it cannot be
				// stored as elementType. A length of zero skips the loop, so an unknown code then
				// raises no exception.
				for (int i = 0; i < length; i++)
				{
					object value = null;
					switch (typeCode)
					{
					case 3:
						value = reader.ReadBoolean();
						break;
					case 4:
						value = reader.ReadDouble();
						break;
					case 5:
						value = reader.ReadInt16();
						break;
					case 6:
						value = reader.ReadInt32();
						break;
					case 7:
						value = reader.ReadInt64();
						break;
					case 8:
						value = reader.ReadSByte();
						break;
					case 9:
						value = reader.ReadSingle();
						break;
					case 10:
						value = reader.ReadUInt16();
						break;
					case 11:
						value = reader.ReadUInt32();
						break;
					case 12:
						value = reader.ReadUInt64();
						break;
					case 13:
						value = reader.ReadDecimal();
						break;
					default:
						throw new InvalidOperationException();
					}
					array.SetValue(value, i);
				}
			}
		}
	}
}
