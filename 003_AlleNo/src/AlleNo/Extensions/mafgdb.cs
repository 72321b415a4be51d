/*
 * Declares a struct with sequential layout, so its fields keep declaration order: two shorts, a
 * ulong, then two shorts.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace AlleNo.Extensions
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct mafgdb
    {
        public const int tndmex = 2;
        public const int tndmey = 2;
        public const int tndmez = 4;
        public short tndmfa;
        public short tndmfb;
        public ulong tndmfc;
        public short tndmfd;
        public short tndmfe;

        /// <summary>
        /// Both branches take their result from maflmq.lhgaqa; wide only picks the argument passed.
        /// </summary>
        public static int hvajas(bool wide)
        {
            if (wide)
            {
                return maflmq.lhgaqa(34);
            }
            return maflmq.lhgaqa(8);
        }
    }
}
