/*
 * Supplies numeric constants and typed arrays read from binary data. A singleton table reads an
 * embedded resource, passed first through qqyteg.bvtfyc, into separate int, long, float and double
 * arrays, and the four index getters read from those arrays. bvtfwl is separate: it turns a byte
 * buffer into an array, guided by a leading type name, length and type code. The resource name
 * comes from bvtfwm, through a delegate field on the table.
 */
using System;
using System.IO;
using System.Reflection;

namespace AlleNo.Extensions
{
  internal sealed class qqytdz
  {
    /// <summary>
    /// The index must fall inside the loaded array; a section whose stored count is zero or less
    /// leaves its array null, so any read from it throws.
    /// </summary>
    public static int bvtfwh(int index)
    {
      return qqytdz.ConstantTable.Instance.Int32Values[index];
    }

    public static long bvtfwi(int index)
    {
      return qqytdz.ConstantTable.Instance.Int64Values[index];
    }

    public static float bvtfwj(int index)
    {
      return qqytdz.ConstantTable.Instance.SingleValues[index];
    }

    public static double bvtfwk(int index)
    {
      return qqytdz.ConstantTable.Instance.DoubleValues[index];
    }

    public static Array bvtfwl(byte[] data)
    {
      // The returned stream is disposed in the finally block even when ReadArray throws.
      MemoryStream memoryStream = qqyteg.bvtfyc(new MemoryStream(data));
      try
      {
        return AlleNo.Extensions.qqytdz.ConstantTable.ReadArray(memoryStream);
      }
      finally
      {
        if (memoryStream != null)
          memoryStream.Dispose();
      }
    }

    public static string bvtfwm()
    {
      char[] source = "'>'#".ToCharArray();
      // Each character is XORed with 118; since every character gets the same treatment, the
      // backward walk does not affect the result.
      for (int index = source.Length - 1; index >= 0; --index)
        source[index] = (char) (source[index] ^ 118);
      return new string(source);
    }

    private sealed class ConstantTable
    {
      /// <summary>
      /// Held as a delegate so the name is produced only when the constructor opens the resource.
      /// </summary>
      private static readonly qqytdz.StringProvider ResourceName = qqytdz.bvtfwm;
      public static readonly qqytdz.ConstantTable Instance;
      internal int[] Int32Values;
      internal long[] Int64Values;
      internal float[] SingleValues;
      internal double[] DoubleValues;

      /// <summary>
      /// Runs once, on first use of Instance; an exception while loading surfaces as
      /// TypeInitializationException on that and every later access.
      /// </summary>
      static ConstantTable()
      {
        qqytdz.ConstantTable.Instance = new qqytdz.ConstantTable();
      }

      private ConstantTable()
      {
        MemoryStream stream = qqyteg.bvtfyc(typeof (qqytdz.ConstantTable).GetTypeInfo().Assembly.GetManifestResourceStream(qqytdz.ConstantTable.ResourceName()));
        this.Load(stream);
      }

      private void Load(Stream stream)
      {
        BinaryReader binaryReader = new BinaryReader(stream);
        // Each section's count is XORed with its own fixed value, and entries fill from the last
        // index down, so for a count of 3 the stream values v0, v1, v2 land at indexes 2, 1, 0.
        int length1 = binaryReader.ReadInt32() ^ 781735481;
        if (length1 > 0)
        {
          Int32Values = new int[length1];
          while (--length1 >= 0)
            this.Int32Values[length1] = binaryReader.ReadInt32() ^ 1606109040;
        }
        int length2 = binaryReader.ReadInt32() ^ 1141870390;
        if (length2 > 0)
        {
          Int64Values = new long[length2];
          while (--length2 >= 0)
            this.Int64Values[length2] = binaryReader.ReadInt64() ^ 1527152671L;
        }
        int length3 = binaryReader.ReadInt32() ^ 648644281;
        if (length3 > 0)
        {
          SingleValues = new float[length3];
          // Float and double entries are read without any mask.
          while (--length3 >= 0)
            this.SingleValues[length3] = binaryReader.ReadSingle();
        }
        int length4 = binaryReader.ReadInt32() ^ 555062427;
        // Doubles are the final section, so a non-positive count simply ends the load.
        if (length4 <= 0)
          return;
        DoubleValues = new double[length4];
        while (--length4 >= 0)
          this.DoubleValues[length4] = binaryReader.ReadDouble();
      }

      internal static Array ReadArray(MemoryStream stream)
      {
        BinaryReader binaryReader = new BinaryReader(stream);
        string typeName = binaryReader.ReadString();
        int length = binaryReader.ReadInt32();
        byte num1 = binaryReader.ReadByte();
        // Codes 2 and 14 read chars or raw bytes without using the type name; any other code
        // builds an array of the named type and fills it element by element.
        switch (num1)
        {
          case 2:
            return binaryReader.ReadChars(length);
          case 14:
            byte[] numArray = new byte[length];
            binaryReader.Read(numArray, 0, length);
            return numArray;
          default:
            // With throwOnError false, an unresolved name gives null, which CreateInstance
            // rejects.
            Array instance = Array.CreateInstance(Type.GetType(typeName, false), length);
            qqytdz.ConstantTable.FillArray(num1, instance, length, binaryReader);
            return instance;
        }
      }

      private static void FillArray(byte typeCode, Array array, int count, BinaryReader reader)
      {
        for (int index = 0; index < count; ++index)
        {
          // The code is checked per element, so an unknown code throws on the first element, while
          // a count of zero returns the empty array without checking.
          switch (typeCode)
          {
            case 3:
              array.SetValue(reader.ReadBoolean(), index);
              break;
            case 4:
              array.SetValue(reader.ReadDouble(), index);
              break;
            case 5:
              array.SetValue(reader.ReadInt16(), index);
              break;
            case 6:
              array.SetValue(reader.ReadInt32(), index);
              break;
            case 7:
              array.SetValue(reader.ReadInt64(), index);
              break;
            case 8:
              array.SetValue(reader.ReadSByte(), index);
              break;
            case 9:
              array.SetValue(reader.ReadSingle(), index);
              break;
            case 10:
              array.SetValue(reader.ReadUInt16(), index);
              break;
            case 11:
              array.SetValue(reader.ReadUInt32(), index);
              break;
            case 12:
              array.SetValue(reader.ReadUInt64(), index);
              break;
            case 13:
              array.SetValue(reader.ReadDecimal(), index);
              break;
            default:
              throw new InvalidOperationException();
          }
        }
      }
    }

    /// <summary>
    /// Signature of the ResourceName field, which bvtfwm satisfies.
    /// </summary>
    private delegate string StringProvider();
  }
}
