using System;
using System.Text;

namespace AlleNo.Extensions
{
    internal static class HashFunctions
    {
        public static string GetHash1(string data, int[] salt)
        {
            var hash = 0xfa01ec2a25ac0491;

            for (int i = 0; i < data.Length; i++)
            {
                hash += data[i];
                hash *= 2765527681;
            }

            return (Base56.Encode(BitConverter.GetBytes(hash ^ (ulong)salt[1]), false) + "==").Substring(0, 6);
        }

        public static string GetHash2(string data)
        {
            var hash = 0xfa01ec2a25ac0497;

            for (int i = 0; i < data.Length; i++)
            {
                hash += data[data.Length - 1 - i];
                hash *= 3612234371;
            }

            return (Base56.Encode(BitConverter.GetBytes(hash), false) + "=").Substring(0, 6);
        }

        public static string GetHash3(string data)
        {
            var hash = 0xfa01ec2a25ac0497;

            for (int i = 0; i < data.Length; i++)
            {
                hash += data[i];
                hash *= 4210221253;
            }

            return (hash.ToString("d") + "=").Substring(0, 34);
        }

        public static string GetHash4(string data, int[] salt)
        {
            var hash = 0xfa01ec2a25ac0499 + (ulong)salt[3];

            for (int i = 0; i < data.Length; i++)
            {
                hash += data[i];
                hash *= 2008413629;
            }

            return ((hash.ToString("d")) + "=").Substring(0, 8);
        }

        public static string GetHash5(string data, int[] salt)
        {
            var hash = 0xfa01ec2a25ac0491;
            for (int i = 0; i < data.Length; i++)
            {
                hash += (ulong)salt[0];
                hash += data[i];
                hash *= 3388262813;
            }

            return (Base56.Encode(BitConverter.GetBytes(hash), false) + "==").Substring(0, 6);
        }

        public static string GetHash6(string data, int[] salt)
        {
            var hash = 0xfa01ec2a25ac0499 + (ulong)salt[3] - (ulong)salt[0];

            for (int i = 0; i < data.Length; i++)
            {
                hash += data[i];
                hash *= 2207053109;
            }

            return (Base56.Encode(BitConverter.GetBytes(hash), false) + "==").Substring(0, 6);
        }

        public static int GetHash7(string data, int[] salt)
        {
            var hash = 0xfa01ec2a25ac0498;
            for (int i = 0; i < data.Length; i++)
            {
                i += i % salt[1] == 0 ? 1 : 0;
                hash *= 1125637921;
                hash += data[data.Length - 1 - i];
            }

            return Math.Abs((int)hash);
        }
    }
}
