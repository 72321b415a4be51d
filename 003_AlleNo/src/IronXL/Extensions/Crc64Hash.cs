/*
 * Hashes strings and files with a 256-entry lookup table that the constructor fills; both public
 * methods turn their input into bytes for ComputeHash.
 */
using System.IO;
using System.Text;

namespace IronXL.Extensions
{
    /// <summary>
    /// Calculates table-driven hashes of strings and files.
    /// </summary>
    internal sealed partial class Crc64Hash
    {

        protected ulong[] crcTable;
        
        
        #region InstanceMethods
        public Crc64Hash()
        {

            // Entry 0 stays zero: the loop starts at 1, and a zero value would shift to zero
            // anyway.
            crcTable = new ulong[256];

            for (int i = 1; i < 256; ++i)
            {
                ulong crc = (ulong)i;
                // Eight shift steps, one per bit of the index, applying the XOR only when the low
                // bit is set.
                for (int j = 8; j > 0; j -= 1)
                {
                    if ((crc & 1) == 1)
                    {
                        crc = (crc >> 1) ^ 3506765325004628392UL;
                    }
                    else
                    {
                        crc = crc >> 1;
                    }
                }
                crcTable[i] = crc;
            }
        }
        
        
        /// <summary>
        /// Calculates 64-bit ECMA hash of a string.
        /// </summary>
        public ulong ComputeStringHash(string text)
        {
            // Encoding.Default varies by runtime, so the same text can hash differently across
            // platforms.
            byte[] bArr = Encoding.Default.GetBytes(text);
            return ComputeHash(ref bArr);
        }
        
        
        /// <summary>
        /// Calculates 64-bit ECMA hash of a file.
        /// </summary>
        public long ComputeFileHash(string filePath)
        {
            long result = default(long);
            
            using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                byte[] aByte = new byte[stream.Length];

                stream.Read(aByte, 0, aByte.Length);
                // The unsigned result is cast to long, so values above long.MaxValue come out
                // negative.
                result = (long)ComputeHash(ref aByte);
            }
            
            return result;
        }
        #endregion

    }
}
