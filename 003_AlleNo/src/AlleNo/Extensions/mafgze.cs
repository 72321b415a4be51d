using System;
using System.Linq;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    internal static class mafgze
    {
        /// <summary>
        /// Returns false if the text contains either marker, and true otherwise.
        /// </summary>
        public static bool vvwypy(string text)
        {
            // Either marker alone is enough to reject the text.
            if (text.Contains(maflmp.lhgapx(496875)))
                return maflmq.lhgaqa(0) != 0;
            if (text.Contains(maflmp.lhgapx(496857)))
                return maflmq.lhgaqa(0) != 0;
            return maflmq.lhgaqa(1) != 0;
        }

        public static bool vvwypz()
        {
            // An attached debugger makes the method return false straight away.
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                /// Are we a CommonLanguageRuntime App Domain with a given name?
                try
                {
                    // The domain name check can throw on some hosts; that case is swallowed and
                    // treated as passing.
                    if (AppDomain.CurrentDomain.FriendlyName.EndsWith(maflmp.lhgapx(496842)))
                        return maflmq.lhgaqa(0) != 0;
                }
                catch 
                {
                    //do nothing
                }

                // Reached when no debugger is attached and the domain name does not match.
                return maflmq.lhgaqa(1) != 0;
            }

            return maflmq.lhgaqa(0) != 0;
        }
    }
}
