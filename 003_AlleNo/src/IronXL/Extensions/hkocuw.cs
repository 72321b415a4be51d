/*
 * Holds a settable static path. It starts as the process's current directory joined with a decoded
 * suffix, captured once when the type initializes.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class hkocuw
    {
        public static string itspdj
        {
            get { return xtaitr; }
            set { xtaitr = value; }
        }

        #region Fields

        private static string xtaitr = string.Concat(Environment.CurrentDirectory,
            hkocxb.eudxrw("夸倰夭", 58689));

        #endregion
    }
}
