/*
 * Base exception for koirkl through koirkr. Its static qfdmcz maps five integers to fixed negative
 * codes and anything else to -1.
 */
using System;

namespace AlleNo.Extensions
{
    internal class koirkj : Exception
    {
        public koirkj()
        {
        }

        public koirkj(string message) : base(message)
        {
        }

        public koirkj(string message, Exception inner) :
            base(message, inner)
        {
        }
        internal static int qfdmcz(int value)
        {
            switch (value)
            {
                // Example: 84 returns -21, while 0 or any unlisted value returns -1.
                case 73:
                    return -27;
                case 77:
                    return -90170552;
                case 84:
                    return -21;
                case 85:
                    return -26;
                case 88:
                    return -8;
                default:
                    return -1;
            }
        }
    }
}
