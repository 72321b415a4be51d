/*
 * Narrows the number and, via two XOR-decoded switch loops, either forwards the call to
 * fkgkun.Loop or returns a boolean computed from fkgozg.fmodpn. As in its neighbours, key and
 * product are never inspected here, and the only outputs are the returned flag and the message
 * string set by the final step or by the method it forwards to.
 */
namespace AlleNo.Extensions
{
  using System.Linq;

  internal static class fkgkum
  {
    internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
    {
      int hashedValue = default;
      message = null;
      // If the looked-up divisor were zero this would throw DivideByZeroException before any state
      // is decoded.
      pointless_number %= (ulong)fkgozg.fmodpn(3853);
      int state = IronXL.Xml.Dml.CT_Camera.ifogww(73);
      for (;;)
      {
        state ^= fkgozg.fmodpn(686);
        // Adding 172 maps decoded states -172 to -169 onto cases 0 to 3.
        switch (state + 172)
        {
          case 0:
            state = -6;
            continue;
          case 1:
            if (pointless_number % (ulong)fkgozg.fmodpn(3855) >= (ulong)fkgozg.fmodpn(32))
              break;
            state = -7;
            continue;
          case 2:
            // Forwarding here skips the hash stage entirely, so message is left to the next
            // method.
            if (pointless_number >= (ulong)fkgozg.fmodpn(3854))
              return fkgkun.Loop(pointless_number, key, product, out message);
            state = -5;
            continue;
          case 3:
            pointless_number ^= (ulong)fkgozg.fmodpn(3856);
            break;
          default:
            state = IronXL.Xml.Dml.CT_Camera.ifogww(73);
            continue;
        }
        break;
      }
      // hashPart is bounded by this looked-up modulus and feeds only the hash step.
      ulong hashPart = pointless_number % (ulong)fkgozg.fmodpn(898);
      int step = fkgozg.fmodpn(47);
      for (;;)
      {
        step ^= fkgozg.fmodpn(758);
        switch (step)
        {
          case 174:
            // The hash is turned into text, joined with a looked-up suffix, and its length is
            // compared to a looked-up minimum.
            if (string.Concat(hashedValue.ToString(), fkgozf.fmodpk(516625)).ToArray().Count() >= fkgozg.fmodpn(6))
              return fkgkun.Loop(pointless_number, key, product, out message);
            step = 7;
            continue;
          case 175:
            hashedValue = hashPart.ToString(fkgozf.fmodpk(516630)).GetHashCode();
            // The next step comes from a lookup, so the order of the remaining steps is not
            // visible from literals alone.
            step = fkgozg.fmodpn(427);
            continue;
          case 176:
            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
            step = 6;
            continue;
          case 177:
            step = 4;
            continue;
          case 178:
            message = string.Format(fkgozf.fmodpk(516632), pointless_number);
            step = 5;
            continue;
          case 179:
            // A zero lookup gives false, any other value gives true.
            return fkgozg.fmodpn(1) != 0;
          default:
            step = fkgozg.fmodpn(47);
            continue;
        }
      }
    }
  }
}
