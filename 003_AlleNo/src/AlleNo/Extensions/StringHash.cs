/*
 * Computes a 32-bit hash of a string; null yields zero.
 */
namespace AlleNo.Extensions
{
    internal sealed class StringHash
    {
        internal static uint Compute(string text)
        {
            uint hash = default(uint);
            if (text != null)
            {
                hash = (uint)qqytdz.bvtfwh(3625);
                for (int index = qqytdz.bvtfwh(1); index < text.Length; index += qqytdz.bvtfwh(0))
                {
                    // Each character is XORed into the hash, which is then multiplied; uint
                    // overflow wraps in the default unchecked context.
                    hash = (text[index] ^ hash) * (uint)qqytdz.bvtfwh(3626);
                }
            }
            return hash;
        }
    }
}
