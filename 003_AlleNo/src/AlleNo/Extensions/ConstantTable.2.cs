/*
 * Serves numeric constants and arrays from binary data embedded in the assembly. The first call to
 * any Get accessor runs the nested store's static constructor, which sets up the resource-name
 * provider, opens that manifest resource, passes it through klvray.diqdkb, and loads four typed
 * sections into the single Instance. ReadArray instead takes a caller's byte buffer, passes it
 * through the same routine and decodes one typed array from it. Section counts and 32- and 64-bit
 * values are XOR-masked with fixed keys in the stream.
 */
using System;
using System.IO;
using System.Reflection;

namespace AlleNo.Extensions
{
	internal class ConstantTable
	{
		/// <summary>
		/// Indexes straight into the loaded array, so an index out of range throws, and a section
		/// whose stored count was zero or negative leaves its array null.
		/// </summary>
		public static int GetInt32(int index)
		{
			return ConstantTable.ConstantStore.Instance.int32Values[index];
		}

		public static long GetInt64(int index)
		{
			return ConstantTable.ConstantStore.Instance.int64Values[index];
		}

		public static float GetSingle(int index)
		{
			return ConstantTable.ConstantStore.Instance.singleValues[index];
		}

		public static double GetDouble(int index)
		{
			return ConstantTable.ConstantStore.Instance.doubleValues[index];
		}

		public static Array ReadArray(byte[] data)
		{
			Array result;
			// The using block disposes the stream returned by klvray.diqdkb once DecodeArray has
			// read from it.
			using (MemoryStream memoryStream = klvray.diqdkb(new MemoryStream(data)))
			{
				result = ConstantTable.ConstantStore.DecodeArray(memoryStream);
			}
			return result;
		}

		public static string GetResourceName()
		{
			char[] array = "ÚæÞ÷ô".ToCharArray();
			int num = array.Length;
			// Each character is XORed with 141, walking from the last index down to the first.
			while (--num >= 0)
			{
				array[num] = (char)(array[num] ^ 141);
			}
			return new string(array);
		}

		private delegate string ResourceNameProvider();

		private sealed class ConstantStore
		{
			private static readonly ConstantTable.ResourceNameProvider resourceNameProvider;

			public static readonly ConstantTable.ConstantStore Instance;

			internal int[] int32Values;

			internal long[] int64Values;

			internal float[] singleValues;

			internal double[] doubleValues;

			static ConstantStore()
			{
				ConstantTable.ConstantStore.resourceNameProvider = new ConstantTable.ResourceNameProvider(ConstantTable.GetResourceName);
				ConstantTable.ConstantStore.Instance = new ConstantTable.ConstantStore();
			}

			private ConstantStore()
			{
				// GetManifestResourceStream returns null when no resource has that name, and the
				// stream is not disposed after loading.
				MemoryStream memoryStream = klvray.diqdkb(typeof(ConstantTable.ConstantStore).GetTypeInfo().Assembly.GetManifestResourceStream(ConstantTable.ConstantStore.resourceNameProvider()));
				this.Load(memoryStream);
			}

			private void Load(Stream stream)
			{
				BinaryReader binaryReader = new BinaryReader(stream);
				// Sections must appear in this order: Int32, Int64, Single, Double, each as a
				// masked count followed by its values. Loops fill from the last index down, so
				// with count 3 the first stored value goes to slot 2, then 1, then 0.
				int count = binaryReader.ReadInt32() ^ 1040503256;
				if (count > 0)
				{
					this.int32Values = new int[count];
					while (--count >= 0)
					{
						this.int32Values[count] = binaryReader.ReadInt32() ^ 1168951649;
					}
				}
				count = binaryReader.ReadInt32() ^ 1161506272;
				if (count > 0)
				{
					this.int64Values = new long[count];
					while (--count >= 0)
					{
						this.int64Values[count] = binaryReader.ReadInt64() ^ 1882165816L;
					}
				}
				count = binaryReader.ReadInt32() ^ 134156737;
				if (count > 0)
				{
					this.singleValues = new float[count];
					while (--count >= 0)
					{
						// Single and Double values are read as stored, with no mask.
						this.singleValues[count] = binaryReader.ReadSingle();
					}
				}
				count = binaryReader.ReadInt32() ^ 228991565;
				if (count > 0)
				{
					this.doubleValues = new double[count];
					while (--count >= 0)
					{
						this.doubleValues[count] = binaryReader.ReadDouble();
					}
				}
			}

			internal static Array DecodeArray(MemoryStream stream)
			{
				BinaryReader binaryReader = new BinaryReader(stream);
				string typeName = binaryReader.ReadString();
				// The layout is type name, masked count, then a kind byte. The type name is
				// resolved first and throws if not found, even though kinds 1 and 2 return byte or
				// char arrays without using it.
				int count = binaryReader.ReadInt32() ^ 1792633166;
				byte kind = binaryReader.ReadByte();
				Type elementType = Type.GetType(typeName, true);
				if (kind == 1)
				{
					byte[] bytes = new byte[count];
					binaryReader.Read(bytes, 0, count);
					return bytes;
				}
				if (kind == 2)
				{
					return binaryReader.ReadChars(count);
				}
				Array array = Array.CreateInstance(elementType, count);
				ConstantTable.ConstantStore.FillArray(kind, array, count, binaryReader);
				return array;
			}

			private static void FillArray(byte kind, Array array, int count, BinaryReader reader)
			{
				// SetValue needs elementType to accept the boxed value, so kind 6 needs an Int32
				// array. An unknown kind throws at the first element, while a count of zero reads
				// nothing and never throws.
				for (int i = 0; i < count; i++)
				{
					object value;
					switch (kind)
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
