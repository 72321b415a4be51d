/*
 * Trims an incoming number, runs two switch-driven state machines, and then either hands every
 * argument to fkgkug.Loop or returns a boolean read from fkgozg.fmodpn. Each divisor, mask,
 * threshold and format string is looked up through fkgozg.fmodpn, fkgozf.fmodpk or ifogww, so the
 * route a given number takes depends on those looked-up values.
 */
namespace AlleNo.Extensions
{
  using System.Linq;

  internal static class fkgkuf
  {
    internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
    {
      int hashedValue = default;
      // Set first so the out parameter is assigned on every path; a forwarding call overwrites it.
      message = null;
      pointless_number %= (ulong)fkgozg.fmodpn(3822);
      int state = fkgozg.fmodpn(6);
      for (;;)
      {
        // The mask is applied on every pass, so case 1 setting state to 0 makes the next switch
        // value the mask itself minus 171.
        state ^= fkgozg.fmodpn(686);
        switch (state - 171)
        {
          case 0:
            state = fkgozg.fmodpn(4);
            continue;
          case 1:
            // This break only leaves the switch; the break after the switch then ends the loop,
            // making this and case 3 the two exits.
            if (pointless_number % (ulong)fkgozg.fmodpn(2327) >= (ulong)fkgozg.fmodpn(32))
              break;
            state = 0;
            continue;
          case 2:
            if (pointless_number >= (ulong)fkgozg.fmodpn(3823))
              return fkgkug.Loop(pointless_number, key, product, out message);
            state = 2;
            continue;
          case 3:
            pointless_number ^= (ulong)fkgozg.fmodpn(3824);
            break;
          default:
            state = fkgozg.fmodpn(6);
            continue;
        }
        break;
      }
      ulong hashPart = pointless_number % (ulong)fkgozg.fmodpn(3825);
      int step = IronXL.Xml.Dml.CT_Camera.ifogww(78);
      for (;;)
      {
        step ^= fkgozg.fmodpn(690);
        switch (step)
        {
          case -179:
            // Uses the remainder left by the first loop, which case 3 may already have XORed.
            hashedValue = hashPart.ToString(fkgozf.fmodpk(516952)).GetHashCode();
            step = -3;
            continue;
          case -178:
            message = string.Format(fkgozf.fmodpk(516954), pointless_number);
            step = -4;
            continue;
          case -177:
            step = -29;
            continue;
          case -176:
            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
            step = IronXL.Xml.Dml.CT_Camera.ifogww(74);
            continue;
          case -175:
            // ToArray().Count() is simply the character count, so a hash of -12345 gives six
            // digits and sign before the suffix is added.
            if (string.Concat(hashedValue.ToString(), fkgozf.fmodpk(516973)).ToArray().Count() < fkgozg.fmodpn(6))
            {
              step = -30;
              continue;
            }
            return fkgkug.Loop(pointless_number, key, product, out message);
          case -174:
            return fkgozg.fmodpn(1) != 0;
          default:
            step = IronXL.Xml.Dml.CT_Camera.ifogww(78);
            continue;
        }
      }
    }
  }
}
