/*
 * Applies the same reduce, branch and hash-length test pattern as its neighbours, with its own
 * looked-up divisors and masks, and ends by calling fkgkui.Loop or returning a looked-up boolean.
 * Only the number changes on the way; key, product and the out message are handed through
 * untouched until a final step assigns the message.
 */
namespace AlleNo.Extensions
{
  using System.Linq;

  internal static class fkgkuh
  {
    internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
    {
      int hashedValue = default;
      message = null;
      // The caller's value is replaced here, so nothing later in the method can see the original
      // number.
      pointless_number %= (ulong)fkgozg.fmodpn(3831);
      int state = fkgozg.fmodpn(394);
      for (;;)
      {
        state ^= fkgozg.fmodpn(667);
        // Subtracting 182 turns decoded states 182 to 185 into cases 0 to 3.
        switch (state - 182)
        {
          case 0:
            state = 29;
            continue;
          case 1:
            if (pointless_number >= (ulong)fkgozg.fmodpn(3832))
              return fkgkui.Loop(pointless_number, key, product, out message);
            state = 19;
            continue;
          case 2:
            // Passing this test exits the loop by the switch break followed by the loop break;
            // failing it sets state 19, which is XORed again on the next pass.
            if (pointless_number % (ulong)fkgozg.fmodpn(303) >= (ulong)fkgozg.fmodpn(22))
              break;
            state = fkgozg.fmodpn(36);
            continue;
          case 3:
            pointless_number ^= (ulong)fkgozg.fmodpn(3833);
            break;
          default:
            state = fkgozg.fmodpn(394);
            continue;
        }
        break;
      }
      ulong hashPart = pointless_number % (ulong)fkgozg.fmodpn(423);
      int step = fkgozg.fmodpn(393);
      for (;;)
      {
        step ^= fkgozg.fmodpn(542);
        switch (step)
        {
          case 177:
            // string.GetHashCode is not guaranteed stable across processes in .NET, so this hash
            // and its digit count can differ between runs.
            hashedValue = hashPart.ToString(fkgozf.fmodpk(516751)).GetHashCode();
            step = 27;
            continue;
          case 178:
            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
            step = 30;
            continue;
          case 179:
            // The comparison is written as >= here, so a long enough string forwards at once and a
            // short one moves to step 28.
            if (string.Concat(hashedValue.ToString(), fkgozf.fmodpk(516753)).ToArray().Count() >= fkgozg.fmodpn(6))
              return fkgkui.Loop(pointless_number, key, product, out message);
            step = 28;
            continue;
          case 180:
            message = string.Format(fkgozf.fmodpk(516758), pointless_number);
            step = 26;
            continue;
          case 181:
            step = fkgozg.fmodpn(390);
            continue;
          case 182:
            // The boolean result comes entirely from the looked-up value: any nonzero value yields
            // true.
            return fkgozg.fmodpn(1) != 0;
          default:
            step = fkgozg.fmodpn(393);
            continue;
        }
      }
    }
  }
}
