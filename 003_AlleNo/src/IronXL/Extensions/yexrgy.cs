/*
 * Static helpers whose signatures convert between System.Drawing.Color and other forms: FromHtml
 * takes a string, two methods take an int, one returns a string and two return an int. Every one
 * throws PlatformNotSupportedException before reading its argument, so a null or empty string to
 * FromHtml fails the same way.
 */
using IronXL.Extensions;
using System;
using System.Drawing;

namespace IronXL.Extensions
{
    internal static class yexrgy
    {
        public static Color FromHtml(string name)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public static Color GetIdenticalOneColor(int argb)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public static Color PngChunk(int i)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public static string HexTable(Color value)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public static int Registers(Color value)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public static int Completed(Color c)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
    }
}
