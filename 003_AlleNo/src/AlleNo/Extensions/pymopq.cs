/*
 * Applies one more modulus-and-threshold stage before handing the call to pymopr<b>.Loop. A
 * flattened switch loop decides whether to forward at once, XOR the number, or keep it. A second
 * loop sets a formatted Message, hashes the checksum text, and either returns the pymsha.mckicj(1)
 * boolean or forwards. The state in both loops is XORed before each dispatch, so the next case
 * depends on the previous state.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class pymopq<b> where b : pymolh,new()
    {
        internal static bool Loop (ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
        Message = null;
        int IncorrectCheckSum = default;
        pointless_number %= (ulong)(long)pymsha.mckicj(3774);
        int loop_state = pymsha.mckicj(12);
        bool dispatching = true;
        while (dispatching)
        {
        loop_state ^= pymsha.mckicj(680);
        // Here the offset is subtracted, so XOR results of 114 to 117 become cases 0 to 3.
        switch (loop_state - 114)
        {
        case 0:
        if (pointless_number >= (ulong)(long)pymsha.mckicj(3775))
        {
        return pymopr<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
        loop_state = 14;
        break;
        case 1:
        loop_state = 9;
        break;
        case 2:
        // Both the modulus and the threshold come from pymsha; a remainder at or above the
        // threshold ends the loop with the number left untouched.
        if (pointless_number % (ulong)(long)pymsha.mckicj(680) >= (ulong)(long)pymsha.mckicj(23))
        {
        dispatching = false;
        break;
        }
        loop_state = pymsha.mckicj(33);
        break;
        case 3:
        // Flipping bits with this XOR changes the remainder taken on the next line, so the
        // checksum differs from the untouched path.
        pointless_number ^= (ulong)pymsha.mckicj(3776);
        dispatching = false;
        break;
        default:
        loop_state = pymsha.mckicj(12);
        break;
        }
        }

        ulong CalculatedCheckSum = pointless_number % (ulong)(long)pymsha.mckicj(3777);
        int loopstate = pymsha.mckicj(13);
        while (true)
        {
        loopstate ^= pymsha.mckicj(374);
        // Cases 122 to 126 are the only ones that do work; any other XOR result resets the state
        // to pymsha.mckicj(13) and tries again.
        switch (loopstate)
        {
        case 122:
        Message = string.Format(pymsgz.mckicg(395636), pointless_number);
        loopstate = 14;
        break;
        case 123:
        loopstate = 11;
        break;
        case 124:
        IncorrectCheckSum = CalculatedCheckSum.ToString(pymsgz.mckicg(395621)).GetHashCode();
        loopstate = 13;
        break;
        case 125:
        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(IncorrectCheckSum.ToString() + pymsgz.mckicg(395623))) < pymsha.mckicj(5))
        {
        loopstate = 10;
        break;
        }
        // Passing the out Message to pymopr<b> means any message formatted in case 122 is
        // overwritten by that call.
        return pymopr<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        case 126:
        return pymsha.mckicj(1) != 0;
        default:
        loopstate = pymsha.mckicj(13);
        break;
        }
        }
        }
    }
}
