/*
 * Holds numeric constants and arrays that are read from binary data at run time rather than
 * written into the code. The nested Store singleton opens a manifest resource, whose name comes
 * from GetResourceName, and loads four typed tables once, on first use. The static getters then
 * index into those tables. ReadArray decodes a self-describing array from a caller-supplied byte
 * buffer through the same Store reader helpers. MapCode is a separate fixed lookup.
 */
namespace AlleNo.Extensions {
    using System;
    using System.IO;
    using System.Reflection;
    
    
    internal class ConstantTable {
        
        /// <summary>
        /// The first call triggers Store's static constructor, which loads every table. If a
        /// table's stored count was zero or less, that table stays null and any lookup into it
        /// throws; an index outside the table throws IndexOutOfRangeException.
        /// </summary>
        public static int GetInt32(int index) {
            return ConstantTable.Store.Instance.int32Values[index];
        }
        
        public static long GetInt64(int index) {
            return ConstantTable.Store.Instance.int64Values[index];
        }
        
        public static float GetSingle(int index) {
            return ConstantTable.Store.Instance.singleValues[index];
        }
        
        public static double GetDouble(int index) {
            return ConstantTable.Store.Instance.doubleValues[index];
        }
        
        public static System.Array ReadArray(byte[] data) {
            // The stream passed on is the one returned by thpdle.nixbvl, not the raw MemoryStream.
            System.IO.Stream stream = thpdle.nixbvl(new System.IO.MemoryStream(data));
            try {
                return ConstantTable.Store.ReadArrayFrom(stream);
            }
            finally {
                // Runs even when ReadArrayFrom throws, so the wrapped stream is released on bad
                // input.
                if ((stream != null)) {
                    ((System.IDisposable)(stream)).Dispose();
                }
            }
        }

        public static string GetResourceName() {
            // Each character is XORed with a fixed key, working from the last to the first, and
            // the result names the resource that Store opens.
            char[] chars = "÷×û×é".ToCharArray();
            int index = chars.Length;
            while ((index = (index - 1)) >= 0) {
                chars[index] = ((char)((chars[index] ^ 145)));
            }
            return new string(chars);
        }
        
        internal static int MapCode(int code) {
            // Only these five codes map to distinct values; every other code, including zero and
            // negatives, yields -1.
            switch (code) {
                case 109:
                    return -30;
                case 114:
                    return -27;
                case 115:
                    return -24;
                case 121:
                    return -7;
                case 122:
                    return -22;
            }
            return -1;
        }
        
        private delegate string ResourceNameProvider();
        
        private sealed class Store {
            
            private static readonly ResourceNameProvider resourceNameProvider;
            
            public static readonly Store Instance;
            
            internal int[] int32Values;
            
            internal long[] int64Values;
            
            internal float[] singleValues;
            
            internal double[] doubleValues;
            
            /// <summary>
            /// The order matters: the provider must be assigned before new Store() runs, because
            /// the instance constructor calls it to find its resource.
            /// </summary>
            static Store() {
                resourceNameProvider = new ResourceNameProvider(GetResourceName);
                Instance = new Store();
            }
            
            private Store() {
                System.IO.Stream stream = thpdle.nixbvl(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceNameProvider()));
                Load(stream);
            }
            
            /// <summary>
            /// The sections are read in a fixed order (int, long, float, double), and each count is
            /// XORed with its own key. Each loop fills from the last index down to the first. For a
            /// count of 3, the first value read goes to index 2 and the last to index 0.
            /// </summary>
            private void Load(System.IO.Stream input) {
                System.IO.BinaryReader reader = new System.IO.BinaryReader(input);
                int count = (reader.ReadInt32() ^ 803493718);
                if ((count > 0)) {
                    int32Values = new int[count];
                    while ((count = (count - 1)) >= 0) {
                        int32Values[count] = (reader.ReadInt32() ^ 1419276252);
                    }
                }
                count = (reader.ReadInt32() ^ 1316873931);
                if ((count > 0)) {
                    int64Values = new long[count];
                    while ((count = (count - 1)) >= 0) {
                        // The int key is widened to long, so only the low 32 bits of each value
                        // are changed.
                        int64Values[count] = (reader.ReadInt64() ^ 1506464355);
                    }
                }
                count = (reader.ReadInt32() ^ 1799456813);
                if ((count > 0)) {
                    singleValues = new float[count];
                    while ((count = (count - 1)) >= 0) {
                        // Float and double values are stored as they are, with no XOR.
                        singleValues[count] = reader.ReadSingle();
                    }
                }
                count = (reader.ReadInt32() ^ 1862450446);
                if ((count > 0)) {
                    doubleValues = new double[count];
                    while ((count = (count - 1)) >= 0) {
                        doubleValues[count] = reader.ReadDouble();
                    }
                }
            }
            
            /// <summary>
            /// The header is a masked length, a type name and a kind byte. Kinds 1 and 2 return
            /// byte or char arrays directly and ignore the type name. Any other kind resolves the
            /// type name, and Type.GetType throws if it cannot be found.
            /// </summary>
            internal static System.Array ReadArrayFrom(System.IO.Stream input) {
                System.IO.BinaryReader reader = new System.IO.BinaryReader(input);
                int length = (reader.ReadInt32() ^ 1901590766);
                string typeName = reader.ReadString();
                byte kind = reader.ReadByte();
                if ((kind == 1)) {
                    byte[] bytes = new byte[length];
                    reader.Read(bytes, 0, length);
                    return bytes;
                }
                if ((kind == 2)) {
                    return reader.ReadChars(length);
                }
                System.Array result = System.Array.CreateInstance(System.Type.GetType(typeName, true), length);
                FillArray(kind, result, length, reader);
                return result;
            }
            
            /// <summary>
            /// Each value is read according to kind, boxed and stored with SetValue, so the element
            /// type resolved by the caller must accept it or SetValue throws. An unknown kind
            /// throws, but only when length is above zero, because otherwise the loop never runs.
            /// </summary>
            private static void FillArray(byte kind, System.Array target, int length, System.IO.BinaryReader reader) {
                int index = 0;
                while ((index < length)) {
                    System.Object value = null;
                    switch (kind) {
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
                            throw new System.InvalidOperationException();
                    }
                    target.SetValue(value, index);
                    index++;
                }
            }
        }
    }
}
