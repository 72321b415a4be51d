/*
 * Reduces the number and runs two masked switch loops that either pass everything to fkgkur.Loop
 * or return a looked-up boolean. Compared with its neighbours, only the looked-up divisors, masks,
 * case offsets and next-state values differ, so any change to one step's lookups changes which
 * numbers reach the next method.
 */
namespace AlleNo.Extensions
{
  using System.Linq;

  internal static class fkgkuq
  {
    internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
    {
      int hashedValue = default;
      message = null;
      // The rest of the method sees only this reduced value.
      pointless_number %= (ulong)fkgozg.fmodpn(3869);
      int state = fkgozg.fmodpn(390);
      for (;;)
      {
        state ^= fkgozg.fmodpn(691);
        // Subtracting 176 turns decoded states 176 to 179 into cases 0 to 3.
        switch (state - 176)
        {
          case 0:
            // Case 0 assigns its next state from a lookup, so where it leads cannot be read from a
            // literal.
            state = fkgozg.fmodpn(855);
            continue;
          case 1:
            if (pointless_number % (ulong)fkgozg.fmodpn(3871) >= (ulong)fkgozg.fmodpn(8))
              break;
            state = 28;
            continue;
          case 2:
            // A large enough remainder forwards at once, bypassing the hash stage.
            if (pointless_number >= (ulong)fkgozg.fmodpn(3870))
              return fkgkur.Loop(pointless_number, key, product, out message);
            state = 30;
            continue;
          case 3:
            pointless_number ^= (ulong)fkgozg.fmodpn(3872);
            break;
          default:
            state = fkgozg.fmodpn(390);
            continue;
        }
        break;
      }
      // hashPart is bounded by this modulus and used only for the hash step.
      ulong hashPart = pointless_number % (ulong)fkgozg.fmodpn(3873);
      int step = fkgoyw.gvfngo(85);
      for (;;)
      {
        step ^= fkgozg.fmodpn(675);
        switch (step)
        {
          case -169:
            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
            step = -18;
            continue;
          case -168:
            // For example, a hash printing as "42" has two characters plus the suffix; the total
            // must reach the looked-up minimum to forward.
            if (string.Concat(hashedValue.ToString(), fkgozf.fmodpk(516727)).ToArray().Count() >= fkgozg.fmodpn(6))
              return fkgkur.Loop(pointless_number, key, product, out message);
            step = -21;
            continue;
          case -167:
            message = string.Format(fkgozf.fmodpk(516732), pointless_number);
            step = -27;
            continue;
          case -166:
            hashedValue = hashPart.ToString(fkgozf.fmodpk(516495)).GetHashCode();
            step = -22;
            continue;
          case -165:
            step = -23;
            continue;
          case -164:
            // True for any nonzero lookup value, false for zero.
            return fkgozg.fmodpn(1) != 0;
          default:
            step = fkgoyw.gvfngo(85);
            continue;
        }
      }
    }
  }
}
