namespace AlleNo.Extensions
{
  using System.Linq;

  internal static class fkgkug
  {
    /// <summary>
    /// key and product are never read here; they only pass unchanged into the next Loop.
    /// </summary>
    internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
    {
      int hashedValue = default;
      message = null;
      pointless_number %= (ulong)fkgozg.fmodpn(3826);
      // The starting value comes from ifogww and is XORed with the mask before the first switch,
      // so the first case chosen is (start XOR mask) + 178.
      int state = IronXL.Xml.Dml.CT_Camera.ifogww(76);
      for (;;)
      {
        state ^= fkgozg.fmodpn(668);
        // Adding 178 maps the decoded states -178 to -175 onto cases 0 to 3; anything else falls
        // to default.
        switch (state + 178)
        {
          case 0:
            // Forwards early with the already reduced number, not the value the caller passed in.
            if (pointless_number >= (ulong)fkgozg.fmodpn(3827))
              return fkgkuh.Loop(pointless_number, key, product, out message);
            state = -31;
            continue;
          case 1:
            state = -2;
            continue;
          case 2:
            if (pointless_number % (ulong)fkgozg.fmodpn(3828) >= (ulong)fkgozg.fmodpn(9))
              break;
            state = -32;
            continue;
          case 3:
            pointless_number ^= (ulong)fkgozg.fmodpn(3829);
            // Case 3 changes the number before leaving, so the remainder and message below see the
            // XORed value.
            break;
          default:
            state = IronXL.Xml.Dml.CT_Camera.ifogww(76);
            continue;
        }
        break;
      }
      // If a looked-up divisor were zero, this modulo would throw DivideByZeroException.
      ulong hashPart = pointless_number % (ulong)fkgozg.fmodpn(3830);
      int step = fkgozg.fmodpn(37);
      for (;;)
      {
        step ^= fkgozg.fmodpn(709);
        switch (step)
        {
          case 182:
            message = string.Format(fkgozf.fmodpk(516978), pointless_number);
            step = 18;
            continue;
          case 183:
            step = 29;
            continue;
          case 184:
            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
            step = 17;
            continue;
          case 185:
            hashedValue = hashPart.ToString(fkgozf.fmodpk(516741)).GetHashCode();
            step = 16;
            continue;
          case 186:
            // An int prints as 1 to 11 characters, for example "-2147483648" is 11, plus whatever
            // the suffix adds.
            if (string.Concat(hashedValue.ToString(), fkgozf.fmodpk(516743)).ToArray().Count() < fkgozg.fmodpn(6))
            {
              step = 28;
              continue;
            }
            return fkgkuh.Loop(pointless_number, key, product, out message);
          case 187:
            return fkgozg.fmodpn(1) != 0;
          default:
            // Resetting to the start value means the next XOR reproduces the first decoded step,
            // so the walk restarts.
            step = fkgozg.fmodpn(37);
            continue;
        }
      }
    }
  }
}
