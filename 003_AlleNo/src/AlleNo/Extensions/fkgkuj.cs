/*
 * Forms one step in a chain of near-identical Loop methods, this one handing off to fkgkuk.Loop.
 * It narrows the number by modulo, may XOR it, then formats a message and tests the length of a
 * hash string; depending on the looked-up constants it either forwards all four arguments or
 * returns a flag derived from fkgozg.fmodpn.
 */
namespace AlleNo.Extensions
{
  using System.Linq;

  internal static class fkgkuj
  {
    internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
    {
      int hashedValue = default;
      message = null;
      // A modulo keeps the number below the looked-up modulus for the rest of the method.
      pointless_number %= (ulong)fkgozg.fmodpn(3839);
      int state = fkgozg.fmodpn(390);
      for (;;)
      {
        // Each pass XORs with the mask; since XOR twice cancels, assigning a literal k makes the
        // next switch value k XOR mask.
        state ^= fkgozg.fmodpn(501);
        switch (state - 178)
        {
          case 0:
            // Case 0 here holds the modulo test; this method arranges its cases differently from
            // its neighbours, so the case numbers must be read against this switch only.
            if (pointless_number % (ulong)fkgozg.fmodpn(3841) >= (ulong)fkgozg.fmodpn(22))
              break;
            state = 28;
            continue;
          case 1:
            state = 26;
            continue;
          case 2:
            if (pointless_number >= (ulong)fkgozg.fmodpn(3840))
              return fkgkuk.Loop(pointless_number, key, product, out message);
            state = 27;
            continue;
          case 3:
            pointless_number ^= (ulong)fkgozg.fmodpn(3842);
            break;
          default:
            state = fkgozg.fmodpn(390);
            continue;
        }
        break;
      }
      // hashPart is only used by the hash step below.
      ulong hashPart = pointless_number % (ulong)fkgozg.fmodpn(3843);
      int step = fkgozg.fmodpn(394);
      for (;;)
      {
        step ^= fkgozg.fmodpn(501);
        switch (step)
        {
          case 181:
            hashedValue = hashPart.ToString(fkgozf.fmodpk(516803)).GetHashCode();
            step = fkgozg.fmodpn(34);
            continue;
          case 182:
            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
            step = 19;
            continue;
          case 183:
            step = 30;
            continue;
          case 184:
            message = string.Format(fkgozf.fmodpk(516805), pointless_number);
            step = 31;
            continue;
          case 185:
            // A short string continues to step 17; reaching the required length forwards to fkgkuk
            // instead.
            if (string.Concat(hashedValue.ToString(), fkgozf.fmodpk(516820)).ToArray().Count() < fkgozg.fmodpn(6))
            {
              step = 17;
              continue;
            }
            return fkgkuk.Loop(pointless_number, key, product, out message);
          case 186:
            // Returning here ends the chain without touching the next class, and message keeps
            // whatever value it held.
            return fkgozg.fmodpn(1) != 0;
          default:
            step = fkgozg.fmodpn(394);
            continue;
        }
      }
    }
  }
}
