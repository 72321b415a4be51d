/*
 * Reduces the incoming number with a modulus, then runs a switch loop whose state is XOR-updated
 * on each pass, until the loop either forwards the whole call to pymopp<b>.Loop or exits. A second
 * state loop then derives a checksum and its hash text. It then either returns the boolean from
 * pymsha.mckicj(1) or forwards to pymopp<b>.Loop. Message is set to null first so the out
 * parameter is assigned on every exit. Which cases actually run depends on the values returned by
 * pymsha, pymqwp and HSSFHyperlink.ekjqkd.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class pymopo<b> where b : pymolh,new()
    {
        internal static bool Loop (ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
        Message = null;
        int IncorrectCheckSum = default;
        // The remainder keeps the number below the returned modulus; a zero modulus would throw
        // DivideByZeroException here.
        pointless_number %= (ulong)(long)pymsha.mckicj(3764);
        int loop_state = pymqwp.uajbon(22);
        bool dispatching = true;
        while (dispatching)
        {
        loop_state ^= pymsha.mckicj(374);
        // The XOR result plus 124 selects cases 0 to 3; any other value hits default, which
        // reloads the starting state so the loop keeps going.
        switch (loop_state + 124)
        {
        case 0:
        if (pointless_number % (ulong)(long)pymsha.mckicj(3766) >= (ulong)(long)pymsha.mckicj(28))
        {
        dispatching = false;
        break;
        }
        loop_state = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(43);
        break;
        case 1:
        loop_state = -11;
        break;
        case 2:
        // When the reduced number reaches the threshold, pymopp<b>.Loop takes over, and its result
        // and Message become this method's.
        if (pointless_number >= (ulong)(long)pymsha.mckicj(3765))
        {
        return pymopp<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
        loop_state = -12;
        break;
        case 3:
        pointless_number ^= (ulong)pymsha.mckicj(3767);
        dispatching = false;
        break;
        default:
        loop_state = pymqwp.uajbon(22);
        break;
        }
        }

        ulong CalculatedCheckSum = pointless_number % (ulong)(long)pymsha.mckicj(3768);
        int loopstate = pymsha.mckicj(0);
        while (true)
        {
        loopstate ^= pymsha.mckicj(680);
        switch (loopstate)
        {
        case 122:
        Message = string.Format(pymsgz.mckicg(395424), pointless_number);
        loopstate = 4;
        break;
        case 123:
        // string.GetHashCode is not stable across .NET Core processes, so IncorrectCheckSum can
        // differ between runs for the same checksum.
        IncorrectCheckSum = CalculatedCheckSum.ToString(pymsgz.mckicg(395409)).GetHashCode();
        loopstate = pymsha.mckicj(23);
        break;
        case 124:
        loopstate = 6;
        break;
        case 125:
        // The hash text plus a suffix is counted by characters; a short count sends the loop on,
        // otherwise the call forwards.
        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(IncorrectCheckSum.ToString() + pymsgz.mckicg(395411))) < pymsha.mckicj(5))
        {
        loopstate = 0;
        break;
        }
        return pymopp<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        case 126:
        return pymsha.mckicj(1) != 0;
        default:
        loopstate = pymsha.mckicj(0);
        break;
        }
        }
        }
    }
}
