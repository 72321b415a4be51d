/*
 * Follows the same two-loop pattern as the preceding step, with its own moduli and thresholds, and
 * forwards to pymopq<b>.Loop instead. The first loop may forward early, flip bits with an XOR, or
 * leave unchanged. The second loop sets Message, hashes the formatted checksum, and then returns
 * the pymsha.mckicj(1) boolean or forwards. Message is cleared up front so the out parameter is
 * always assigned.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class pymopp<b> where b : pymolh,new()
    {
        internal static bool Loop (ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
        Message = null;
        int IncorrectCheckSum = default;
        // The number is cut down by this step's own modulus before any comparison, so thresholds
        // below apply to the reduced value.
        pointless_number %= (ulong)(long)pymsha.mckicj(3769);
        int loop_state = pymqwp.uajbon(35);
        bool dispatching = true;
        while (dispatching)
        {
        loop_state ^= pymsha.mckicj(677);
        // XORing with pymsha.mckicj(677) and adding 120 maps the state onto cases 0 to 3;
        // unmatched values restart from the initial state.
        switch (loop_state + 120)
        {
        case 0:
        if (pointless_number >= (ulong)(long)pymsha.mckicj(3770))
        {
        // A forward hands Key, Product, AssemblyBeingLicensed and Message through unchanged, so
        // the chain's later result replaces anything set here.
        return pymopq<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
        loop_state = -16;
        break;
        case 1:
        if (pointless_number % (ulong)(long)pymsha.mckicj(3771) >= (ulong)(long)pymsha.mckicj(23))
        {
        dispatching = false;
        break;
        }
        loop_state = pymokz.itlxxq(62);
        break;
        case 2:
        loop_state = -13;
        break;
        case 3:
        pointless_number ^= (ulong)pymsha.mckicj(3772);
        dispatching = false;
        break;
        default:
        loop_state = pymqwp.uajbon(35);
        break;
        }
        }

        ulong CalculatedCheckSum = pointless_number % (ulong)(long)pymsha.mckicj(3773);
        int loopstate = pymqwp.uajbon(35);
        while (true)
        {
        loopstate ^= pymsha.mckicj(373);
        // The second loop has no exit condition and ends only through one of the two return
        // statements.
        switch (loopstate)
        {
        case -122:
        loopstate = -16;
        break;
        case -121:
        // The checksum is formatted with a format string from pymsgz before hashing, so the hash
        // depends on that text rather than on the number itself.
        IncorrectCheckSum = CalculatedCheckSum.ToString(pymsgz.mckicg(395402)).GetHashCode();
        loopstate = -2;
        break;
        case -120:
        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(IncorrectCheckSum.ToString() + pymsgz.mckicg(395404))) < pymsha.mckicj(5))
        {
        loopstate = -1;
        break;
        }
        return pymopq<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        case -119:
        Message = string.Format(pymsgz.mckicg(395395), pointless_number);
        loopstate = -4;
        break;
        case -118:
        return pymsha.mckicj(1) != 0;
        default:
        loopstate = pymqwp.uajbon(35);
        break;
        }
        }
        }
    }
}
