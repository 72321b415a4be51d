/*
 * Computes the same hash as StringHash.Compute: the seed is XORed with each visited character and
 * multiplied by a fixed factor, all constants coming from gfviii.cnjjhw.
 */
namespace AlleNo.Extensions
{
    internal sealed class StringHashAlternate
    {
        internal static uint Compute(string text)
        {
            uint num = 0U;
            int num2 = 0;
            // With null input the result stays 0.
            if (text != null)
            {
                num = (uint)gfviii.cnjjhw(52);
                num2 = gfviii.cnjjhw(1);
                while (num2 < text.Length)
                {
                    num = (text[num2] ^ num) * (uint)gfviii.cnjjhw(53);
                    num2 += gfviii.cnjjhw(0);
                }
            }
            return num;
        }
    }
}
