/*
 * Serves numeric constants by index from an embedded resource that is read once, the first time
 * any getter runs, and deserializes byte arrays into arrays of primitive, string or decimal
 * values. Every getter goes through Storage.Instance, whose static constructor sets up the
 * resource name provider and then builds the instance, so the first call pays for reading the
 * whole table. The resource stream goes through gfviim.cnjjij before it is parsed. The four tables
 * are read in a fixed order: Int32, Int64, Single, then Double.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace AlleNo.Extensions
{
    internal sealed class ConstantTable
    {
        /// <summary>
        /// The index is used as is: an index out of range throws IndexOutOfRangeException, and if
        /// the resource held no Int32 entries the array is still null and this throws
        /// NullReferenceException.
        /// </summary>
        public static int GetInt32(int index)
        {
            return Storage.Instance.Int32Values[index];
        }

        public static long GetInt64(int index)
        {
            return Storage.Instance.Int64Values[index];
        }

        public static float GetSingle(int index)
        {
            return Storage.Instance.SingleValues[index];
        }

        public static double GetDouble(int index)
        {
            return Storage.Instance.DoubleValues[index];
        }

        public static Array DeserializeArray(byte[] data)
        {
            return Storage.DeserializeArray(data);
        }

        public static string GetResourceName()
        {
            char[] chars = "".ToCharArray();
            for (int i = chars.Length - 1; i >= 0; i--)
            {
                chars[i] = (char)(chars[i] ^ 109);
            }
            return new string(chars);
        }

        private class Storage
        {
            private static readonly ResourceNameProvider resourceName;
            internal static readonly Storage Instance;

            internal int[] Int32Values;
            internal long[] Int64Values;
            internal float[] SingleValues;
            internal double[] DoubleValues;

            static Storage()
            {
                // This must come before Instance is created, because the private constructor calls
                // resourceName; static initialization runs these two statements in order.
                resourceName = new ResourceNameProvider(GetResourceName);
                Instance = new Storage();
            }

            private Storage()
            {
                Stream stream = gfviim.cnjjij(Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName.Invoke()));
                Load(stream);
            }

            private void Load(Stream stream)
            {
                BinaryReader reader = new BinaryReader(stream);

                // Each table starts with an Int32 count XORed with its own constant; a count of
                // zero or less skips the table and leaves its array null.
                int count = reader.ReadInt32() ^ 2061921168;
                if (count > 0)
                {
                    Int32Values = new int[count];
                    // Entries are filled from the last index down to zero, so the order is
                    // reversed: with a count of 3, the first value read goes to index 2 and the
                    // last to index 0.
                    while (--count >= 0)
                    {
                        Int32Values[count] = reader.ReadInt32() ^ 663399663;
                    }
                }

                count = reader.ReadInt32() ^ 1279792326;
                if (count > 0)
                {
                    Int64Values = new long[count];
                    while (--count >= 0)
                    {
                        // The mask is a positive Int32 widened to long, so only the low 32 bits of
                        // each Int64 entry change.
                        Int64Values[count] = reader.ReadInt64() ^ 158496000;
                    }
                }

                count = reader.ReadInt32() ^ 1602132323;
                if (count > 0)
                {
                    SingleValues = new float[count];
                    while (--count >= 0)
                    {
                        // Single and Double entries are read raw, with no mask.
                        SingleValues[count] = reader.ReadSingle();
                    }
                }

                count = reader.ReadInt32() ^ 1518225720;
                if (count > 0)
                {
                    DoubleValues = new double[count];
                    while (--count >= 0)
                    {
                        DoubleValues[count] = reader.ReadDouble();
                    }
                }
            }

            internal static Array DeserializeArray(byte[] data)
            {
                MemoryStream memory = new MemoryStream(data);
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new PrimitiveArrayBinder();
                // The wrapped stream, not the MemoryStream, is what the finally block disposes
                // once deserialization ends, whether it succeeds or throws.
                Stream stream = gfviim.cnjjij(memory);
                try
                {
                    return (Array)formatter.Deserialize(stream);
                }
                finally
                {
                    if (stream != null)
                    {
                        ((IDisposable)stream).Dispose();
                    }
                }
            }
        }

        private sealed class PrimitiveArrayBinder : SerializationBinder
        {
            /// <summary>
            /// Accepts a type only when it, or its element type if it is an array, is primitive,
            /// string or decimal. For example, System.Int32[] gives element Int32 and is accepted,
            /// while int[][] gives element int[] and System.DateTime is not primitive, so both
            /// throw. A name that does not resolve also throws.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                Type element = type != null && type.IsArray ? type.GetElementType() : type;
                if (element != null && (element.IsPrimitive || element == typeof(string) || element == typeof(decimal)))
                {
                    return type;
                }
                throw new SerializationException("Type not allowed: " + typeName);
            }
        }

        private delegate string ResourceNameProvider();
    }
}
