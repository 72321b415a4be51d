/*
 * Formats a byte count as a short string by dividing by 1024 until the value is at most 1024,
 * stepping through the unit prefixes, and then rounding. The int overloads and the long extension
 * methods forward to the long version, which uses one decimal by default.
 */
using System.Collections.Generic;

namespace Valnezo
{
    public static class IO
    {
        public static string HumanFileSize(int size)
        {
            return Valnezo.IO.HumanFileSize((long)size, 1);
        }
        public static string HumanFileSize(int size, int decimals)
        {
            return Valnezo.IO.HumanFileSize((long)size, decimals);
        }
        public static string HumanFileSize(long size)
        {
            return Valnezo.IO.HumanFileSize(size, 1);
        }
        public static string HumanFileSize(long size, int decimals)
        {
            Queue<string> prefixes = new Queue<string>(new string[] { "", "k", "M", "G", "T", "P" });
            decimal human = size;
            // The test is strictly greater-than, so 1024 stays "1024 B" while 1536 becomes "1.5
            // kB". Negative sizes skip the loop.
            while (human > 1024)
            {
                prefixes.Dequeue();
                human /= 1024;
            }
            human = System.Math.Round(human, decimals);

            // decimal.ToString uses the current culture, so the decimal separator may be a comma.
            return human.ToString() + " " + prefixes.Dequeue() + "B";
        }

        public static string AsHumanFileSize(this long size)
        {
            return Valnezo.IO.HumanFileSize(size);
        }

        public static string AsHumanFileSize(this long size, int decimals)
        {
            return Valnezo.IO.HumanFileSize(size, decimals);
        }
    }
}
