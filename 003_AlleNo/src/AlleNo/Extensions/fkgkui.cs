/*
 * Reduces the number, optionally XORs it or forwards it to fkgkuj.Loop, then builds a remainder, a
 * formatted message and a hash whose string length picks between forwarding and returning a
 * looked-up flag. The two loops share only the number and hashedValue; the first must finish
 * before hashPart is taken, because case 3 may still alter the number.
 */
namespace AlleNo.Extensions
{
  using System.Linq;

  internal static class fkgkui
  {
    internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
    {
      // Starts at 0, so if the length test were reached before the hash step, it would measure "0"
      // plus the suffix.
      int hashedValue = default;
      message = null;
      pointless_number %= (ulong)fkgozg.fmodpn(3834);
      int state = fkgozg.fmodpn(9);
      for (;;)
      {
        // Unlike the other steps, case 1 assigns its next state from a lookup rather than a
        // literal.
        state ^= fkgozg.fmodpn(666);
        switch (state - 182)
        {
          case 0:
            if (pointless_number % (ulong)fkgozg.fmodpn(3836) >= (ulong)fkgozg.fmodpn(20))
              break;
            state = 9;
            continue;
          case 1:
            state = fkgozg.fmodpn(20);
            continue;
          case 2:
            // The threshold test uses the remainder from above, so it can only pass if the
            // looked-up threshold is below that modulus.
            if (pointless_number >= (ulong)fkgozg.fmodpn(3835))
              return fkgkuj.Loop(pointless_number, key, product, out message);
            state = 6;
            continue;
          case 3:
            pointless_number ^= (ulong)fkgozg.fmodpn(3837);
            break;
          default:
            state = fkgozg.fmodpn(9);
            continue;
        }
        break;
      }
      // The remainder is taken from the number after any XOR in case 3.
      ulong hashPart = pointless_number % (ulong)fkgozg.fmodpn(3838);
      int step = fkgozg.fmodpn(0);
      for (;;)
      {
        step ^= fkgozg.fmodpn(680);
        switch (step)
        {
          case 169:
            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
            step = 3;
            continue;
          case 170:
            // The message text depends on the reduced number, not on key or product.
            message = string.Format(fkgozf.fmodpk(516777), pointless_number);
            step = fkgozg.fmodpn(7);
            continue;
          case 171:
            if (string.Concat(hashedValue.ToString(), fkgozf.fmodpk(516792)).ToArray().Count() >= fkgozg.fmodpn(6))
              return fkgkuj.Loop(pointless_number, key, product, out message);
            step = 7;
            continue;
          case 172:
            hashedValue = hashPart.ToString(fkgozf.fmodpk(516801)).GetHashCode();
            step = 6;
            continue;
          case 173:
            step = 0;
            continue;
          case 174:
            return fkgozg.fmodpn(1) != 0;
          default:
            // Default restores the start value so the next XOR gives the first decoded step again.
            step = fkgozg.fmodpn(0);
            continue;
        }
      }
    }
  }
}
