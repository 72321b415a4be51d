/*
 * Reduces the number, decides through two masked switch loops whether to forward, and either calls
 * fkgkuo.Loop with every argument or returns a boolean drawn from a lookup. The start state comes
 * from fkgmqm.arminl.xmyvsp and both loops share one mask from fkgozg.fmodpn, so every case value
 * is that mask XOR a start or literal.
 */
namespace AlleNo.Extensions
{
  using System.Linq;

  internal static class fkgkun
  {
    internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
    {
      int hashedValue = default;
      message = null;
      pointless_number %= (ulong)fkgozg.fmodpn(3857);
      // Decoded as (start XOR mask) + 168 to select among cases 0 to 3.
      int state = fkgmqm.arminl.xmyvsp(117);
      for (;;)
      {
        state ^= fkgozg.fmodpn(675);
        switch (state + 168)
        {
          case 0:
            // Case 0 is the early exit: a large enough remainder hands off straight to fkgkuo.
            if (pointless_number >= (ulong)fkgozg.fmodpn(3858))
              return fkgkuo.Loop(pointless_number, key, product, out message);
            state = -24;
            continue;
          case 1:
            state = -21;
            continue;
          case 2:
            // Breaking here leaves the loop with the number unchanged; case 3 is the only path
            // that XORs it first.
            if (pointless_number % (ulong)fkgozg.fmodpn(3859) >= (ulong)fkgozg.fmodpn(5))
              break;
            state = IronXL.Xml.Dml.CT_Camera.ifogww(90);
            continue;
          case 3:
            pointless_number ^= (ulong)fkgozg.fmodpn(3860);
            break;
          default:
            state = fkgmqm.arminl.xmyvsp(117);
            continue;
        }
        break;
      }
      // Every value after this point uses the reduced and possibly XORed number.
      ulong hashPart = pointless_number % (ulong)fkgozg.fmodpn(537);
      int step = fkgozg.fmodpn(6);
      for (;;)
      {
        step ^= fkgozg.fmodpn(675);
        switch (step)
        {
          case 175:
            // An int of 0 prints as "0", one character, while the longest is 11, so the suffix
            // length decides how many hashes can pass.
            if (string.Concat(hashedValue.ToString(), fkgozf.fmodpk(516648)).ToArray().Count() >= fkgozg.fmodpn(6))
              return fkgkuo.Loop(pointless_number, key, product, out message);
            step = fkgozg.fmodpn(5);
            continue;
          case 176:
            message = string.Format(fkgozf.fmodpk(516657), pointless_number);
            step = 0;
            continue;
          case 177:
            hashedValue = hashPart.ToString(fkgozf.fmodpk(516672)).GetHashCode();
            step = 29;
            continue;
          case 178:
            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
            step = 6;
            continue;
          case 179:
            step = 1;
            continue;
          case 180:
            // Any nonzero lookup value makes this true.
            return fkgozg.fmodpn(1) != 0;
          default:
            step = fkgozg.fmodpn(6);
            continue;
        }
      }
    }
  }
}
