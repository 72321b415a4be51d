/*
 * Provides the last stage of the forwarding chain before the final check, using the same two-loop
 * layout as its predecessors. Here every forward goes to pymops<b>.Exit instead of another Loop.
 * The number is reduced, then possibly XORed, and its remainder becomes the checksum whose
 * formatted text is hashed. The method ends by returning the pymsha.mckicj(1) boolean or by
 * letting Exit supply the result and Message.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class pymopr<b> where b : pymolh,new()
    {
        internal static bool Loop (ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
        Message = null;
        int IncorrectCheckSum = default;
        // The reduction happens once on entry, so Exit receives a value below this modulus.
        pointless_number %= (ulong)(long)pymsha.mckicj(3778);
        int loop_state = pymsha.mckicj(29);
        bool dispatching = true;
        while (dispatching)
        {
        loop_state ^= pymsha.mckicj(653);
        // Subtracting 123 maps the XOR results onto cases 0 to 3, and the default resets the state
        // to pymsha.mckicj(29).
        switch (loop_state - 123)
        {
        case 0:
        if (pointless_number % (ulong)(long)pymsha.mckicj(2241) >= (ulong)(long)pymsha.mckicj(28))
        {
        dispatching = false;
        break;
        }
        loop_state = 11;
        break;
        case 1:
        if (pointless_number >= (ulong)(long)pymsha.mckicj(3779))
        {
        // Exit receives the same reduced number, so its millisecond adjustment starts from this
        // stage's value.
        return pymops<b>.Exit(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
        loop_state = 14;
        break;
        case 2:
        loop_state = pymsha.mckicj(12);
        break;
        case 3:
        pointless_number ^= (ulong)pymsha.mckicj(3780);
        dispatching = false;
        break;
        default:
        loop_state = pymsha.mckicj(29);
        break;
        }
        }

        ulong CalculatedCheckSum = pointless_number % (ulong)(long)pymsha.mckicj(3781);
        int loopstate = pymsha.mckicj(4);
        while (true)
        {
        // The state XOR uses pymsha.mckicj(672), so this loop's case labels 116 to 120 differ from
        // the other stages.
        loopstate ^= pymsha.mckicj(672);
        switch (loopstate)
        {
        case 116:
        Message = string.Format(pymsgz.mckicg(395614), pointless_number);
        loopstate = 15;
        break;
        case 117:
        IncorrectCheckSum = CalculatedCheckSum.ToString(pymsgz.mckicg(395598)).GetHashCode();
        loopstate = 0;
        break;
        case 118:
        loopstate = 1;
        break;
        case 119:
        // The character count of the hash text plus a suffix decides between looping on and
        // handing off to Exit.
        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(IncorrectCheckSum.ToString() + pymsgz.mckicg(395584))) < pymsha.mckicj(5))
        {
        loopstate = pymsha.mckicj(5);
        break;
        }
        return pymops<b>.Exit(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        case 120:
        return pymsha.mckicj(1) != 0;
        default:
        loopstate = pymsha.mckicj(4);
        break;
        }
        }
        }
    }
}
