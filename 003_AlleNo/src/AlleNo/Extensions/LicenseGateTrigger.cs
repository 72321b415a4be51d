/*
 * Ends the step chain. It offsets the key by the clock's current millisecond and compares two
 * strings built from it. It calls udrmbm.xdeuti unless a match has been latched.
 */
using System;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{

    internal static class LicenseGateTrigger
    {
        internal static bool matched = false;

        internal static void Run(ulong key, string exceptionBehavior, udrmcw exceptionBehaviorEnum)
        {
            key += (ulong)DateTime.Now.Millisecond;
            string built = key.ToString() + udrmer.kmpgxr(46682) + exceptionBehavior + udrmer.kmpgxr(46686);
            // Once matched is true it is never reset, so every later call returns early.
            if (!matched)
                matched = built == key.ToString(udrmer.kmpgxr(46671));

            if (matched)
                return;

            udrmbm.xdeuti(exceptionBehavior, exceptionBehaviorEnum);
        }
    }

}
