/*
 * Hashes a string into a uint by an XOR-then-multiply pass over its characters, with the seed,
 * multiplier, start index and step all taken from gfviii.cnjjhw.
 */
namespace AlleNo.Extensions
{
    internal sealed class StringHash
    {
        internal static uint Compute(string text)
        {
            uint num = 0U;
            int num2 = 0;
            // A null text skips the loop and returns 0.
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
