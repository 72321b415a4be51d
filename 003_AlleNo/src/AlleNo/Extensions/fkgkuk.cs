/*
 * Runs the shared pattern of the Loop chain and passes on to fkgkul.Loop when either the early
 * threshold or the hash-length test is met. Its second state machine mixes starting values and
 * targets from ifogww and fkgmqm.arminl.xmyvsp, so its path through the cases is driven by several
 * lookup helpers at once.
 */
namespace AlleNo.Extensions
{
  using System.Linq;

  internal static class fkgkuk
  {
    internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
    {
      int hashedValue = default;
      message = null;
      pointless_number %= (ulong)fkgozg.fmodpn(3844);
      // The first loop decodes state - 176, so cases 0 to 3 stand for decoded states 176 to 179.
      int state = fkgozg.fmodpn(427);
      for (;;)
      {
        state ^= fkgozg.fmodpn(501);
        switch (state - 176)
        {
          case 0:
            state = fkgozg.fmodpn(393);
            continue;
          case 1:
            // If the remainder is at or above the limit, the loop ends without the XOR in case 3;
            // otherwise state 26 is set and decoded on the next pass.
            if (pointless_number % (ulong)fkgozg.fmodpn(3846) >= (ulong)fkgozg.fmodpn(22))
              break;
            state = 26;
            continue;
          case 2:
            if (pointless_number >= (ulong)fkgozg.fmodpn(3845))
              return fkgkul.Loop(pointless_number, key, product, out message);
            state = 24;
            continue;
          case 3:
            pointless_number ^= (ulong)fkgozg.fmodpn(3847);
            break;
          default:
            state = fkgozg.fmodpn(427);
            continue;
        }
        break;
      }
      ulong hashPart = pointless_number % (ulong)fkgozg.fmodpn(3848);
      // Negative step values occur here, such as -171 to -166, so the start value and mask produce
      // negative results after XOR.
      int step = IronXL.Xml.Dml.CT_Camera.ifogww(90);
      for (;;)
      {
        step ^= fkgozg.fmodpn(666);
        switch (step)
        {
          case -171:
            message = string.Format(fkgozf.fmodpk(516829), pointless_number);
            step = -24;
            continue;
          case -170:
            // This is the one step whose next value comes from fkgmqm.arminl.xmyvsp rather than a
            // literal.
            step = fkgmqm.arminl.xmyvsp(108);
            continue;
          case -169:
            // Count() on the character array equals the string length, so this compares the digits
            // of hashedValue plus the suffix.
            if (string.Concat(hashedValue.ToString(), fkgozf.fmodpk(516844)).ToArray().Count() >= fkgozg.fmodpn(6))
              return fkgkul.Loop(pointless_number, key, product, out message);
            step = -27;
            continue;
          case -168:
            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
            step = -22;
            continue;
          case -167:
            hashedValue = hashPart.ToString(fkgozf.fmodpk(516853)).GetHashCode();
            step = -25;
            continue;
          case -166:
            // The flag is true for any nonzero lookup value.
            return fkgozg.fmodpn(1) != 0;
          default:
            step = IronXL.Xml.Dml.CT_Camera.ifogww(90);
            continue;
        }
      }
    }
  }
}
