/*
 * Counts the set bits of an int or long by summing bits in pairs, then in nibbles, then in bytes;
 * a multiply then adds every byte sum into the top byte, which the final shift returns.
 */
namespace AlleNo.Extensions
{
    internal static class qqyotm
    {
        public static int PopCount(int value)
        {
            // For negative input the shift copies in the sign bit, but the mask clears it.
            int num = value - ((value >> 1) & 0x55555555);
            num = (num & 0x33333333) + ((num >> 2) & 0x33333333);
            return ((num + (num >> 4)) & 0xF0F0F0F) * 16843009 >> 24;
        }
        public static int PopCount(long value)
        {
            long num = value - ((value >> 1) & 0x5555555555555555L);
            num = (num & 0x3333333333333333L) + ((num >> 2) & 0x3333333333333333L);
            return (int)((((num + (num >> 4)) & 0xF0F0F0F0F0F0F0FL) * 72340172838076673L) >> 56);
        }
    }
}
