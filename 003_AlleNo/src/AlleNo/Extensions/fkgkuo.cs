/*
 * Follows the same two-phase pattern as the rest of the chain, ending either in a call to
 * fkgkup.Loop or in returning a looked-up boolean. The first phase reduces the number and may
 * forward it early, and the second builds a remainder, message and hash whose string length
 * decides the outcome; the mask for both phases is one lookup.
 */
namespace AlleNo.Extensions
{
  using System.Linq;

  internal static class fkgkuo
  {
    internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
    {
      int hashedValue = default;
      message = null;
      pointless_number %= (ulong)fkgozg.fmodpn(3861);
      // Start value 0 means the first decoded state is just the mask minus 176.
      int state = fkgozg.fmodpn(0);
      for (;;)
      {
        state ^= fkgozg.fmodpn(700);
        switch (state - 176)
        {
          case 0:
            // A remainder at or above the limit ends the first loop; a smaller one sets state 0,
            // which brings the walk back to this same case after the next XOR.
            if (pointless_number % (ulong)fkgozg.fmodpn(3863) >= (ulong)fkgozg.fmodpn(5))
              break;
            state = 0;
            continue;
          case 1:
            state = 2;
            continue;
          case 2:
            // Only numbers that reach the looked-up threshold after the modulo are forwarded
            // early.
            if (pointless_number >= (ulong)fkgozg.fmodpn(3862))
              return fkgkup.Loop(pointless_number, key, product, out message);
            state = fkgozg.fmodpn(6);
            continue;
          case 3:
            pointless_number ^= (ulong)fkgozg.fmodpn(3864);
            break;
          default:
            state = fkgozg.fmodpn(0);
            continue;
        }
        break;
      }
      // Computed once both possible number changes in the first loop have happened.
      ulong hashPart = pointless_number % (ulong)fkgozg.fmodpn(3865);
      int step = fkgozg.fmodpn(394);
      for (;;)
      {
        step ^= fkgozg.fmodpn(700);
        switch (step)
        {
          case 173:
            step = 30;
            continue;
          case 174:
            message = string.Format(fkgozf.fmodpk(516674), pointless_number);
            step = 3;
            continue;
          case 175:
            // string.GetHashCode can change between processes in .NET, so the length test that
            // follows may differ from run to run.
            hashedValue = hashPart.ToString(fkgozf.fmodpk(516690)).GetHashCode();
            step = 2;
            continue;
          case 176:
            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
            step = 1;
            continue;
          case 177:
            // Short strings move to step 29 and go on; long enough ones forward to fkgkup.
            if (string.Concat(hashedValue.ToString(), fkgozf.fmodpk(516692)).ToArray().Count() < fkgozg.fmodpn(6))
            {
              step = 29;
              continue;
            }
            return fkgkup.Loop(pointless_number, key, product, out message);
          case 178:
            return fkgozg.fmodpn(1) != 0;
          default:
            step = fkgozg.fmodpn(394);
            continue;
        }
      }
    }
  }
}
