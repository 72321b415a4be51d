/*
 * Defines an internal exception with the usual three constructors, plus a static lookup that turns
 * an integer code into a negative result code. MapCode keeps no state and needs no instance, so
 * callers can use it without creating or throwing the exception.
 */
using System;

namespace AlleNo.Extensions
{
    internal class ExtensionException : System.Exception
    {
#nullable disable
        public ExtensionException()
        {
        }

        public ExtensionException(string message)
          : base(message)
        {
        }

        public ExtensionException(string message, System.Exception innerException)
          : base(message, innerException)
        {
        }

        /// <summary>
        /// A switch maps each of twelve listed codes to its own negative value. For example, 109
        /// yields -30 and 128 yields -4.
        /// </summary>
        internal static int MapCode(int code)
        {
            int num;
            switch (code)
            {
                case 96:
                    num = -15;
                    break;
                case 105:
                    num = -13;
                    break;
                case 109:
                    num = -30;
                    break;
                case 111:
                    num = -6;
                    break;
                case 112:
                    num = -10;
                    break;
                case 116:
                    num = -14;
                    break;
                case 118:
                    num = -5;
                    break;
                case 120:
                    num = -26;
                    break;
                case 121:
                    num = -11;
                    break;
                case 125:
                    num = -25;
                    break;
                case 126:
                    num = -16;
                    break;
                case 128:
                    num = -4;
                    break;
                // Any unlisted input, such as zero, a negative number or a gap like 97, falls back
                // to -1.
                default:
                    num = -1;
                    break;
            }
            return num;
        }
    }
}
