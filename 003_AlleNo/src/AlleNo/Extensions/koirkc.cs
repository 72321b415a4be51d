/*
 * Holds two static lookup tables, string to int array and string to string, behind plain settable
 * properties. Nothing here creates them, so they stay null until assigned from outside.
 */
using TorteNo.Exceptions;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal static class koirkc
    {
        private static Dictionary<string, int[]> hgpmal;

        private static Dictionary<string, string> hgpmam;

        public static Dictionary<string, int[]> abkjne
        {
            get
            {
                return hgpmal;
            }
            set
            {
                hgpmal = value;
            }
        }

        public static Dictionary<string, string> abkjnf
        {
            get
            {
                return hgpmam;
            }
            set
            {
                hgpmam = value;
            }
        }
    }
}
