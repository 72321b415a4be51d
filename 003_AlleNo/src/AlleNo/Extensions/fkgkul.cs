/*
 * Takes the shared number, key and product, reduces the number, and either forwards everything to
 * fkgkum.Loop or returns a looked-up boolean after building a message and hashing a remainder. The
 * two switch loops run in sequence: the first may end the method early by forwarding, while the
 * second always ends in a return, so control never falls off the method's end.
 */
namespace AlleNo.Extensions
{
  using System.Linq;

  internal static class fkgkul
  {
    internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
    {
      int hashedValue = default;
      message = null;
      pointless_number %= (ulong)fkgozg.fmodpn(3849);
      // State starts from ifogww and, after the XOR, is shifted by +168 so decoded values -168 to
      // -165 become cases 0 to 3.
      int state = IronXL.Xml.Dml.CT_Camera.ifogww(90);
      for (;;)
      {
        state ^= fkgozg.fmodpn(666);
        switch (state + 168)
        {
          case 0:
            // Case 0 takes its next state from fkgoyw.gvfngo, a different helper from the other
            // cases.
            state = fkgoyw.gvfngo(85);
            continue;
          case 1:
            if (pointless_number >= (ulong)fkgozg.fmodpn(1035))
              return fkgkum.Loop(pointless_number, key, product, out message);
            state = -22;
            continue;
          case 2:
            // A remainder at or above the looked-up limit breaks out; smaller ones move to state
            // -21.
            if (pointless_number % (ulong)fkgozg.fmodpn(3850) >= (ulong)fkgozg.fmodpn(6))
              break;
            state = -21;
            continue;
          case 3:
            pointless_number ^= (ulong)fkgozg.fmodpn(3851);
            break;
          default:
            state = IronXL.Xml.Dml.CT_Camera.ifogww(90);
            continue;
        }
        break;
      }
      // Taken after the first loop, so it reflects any XOR applied in case 3.
      ulong hashPart = pointless_number % (ulong)fkgozg.fmodpn(3852);
      int step = fkgozg.fmodpn(456);
      for (;;)
      {
        step ^= fkgozg.fmodpn(666);
        switch (step)
        {
          case 170:
            step = 26;
            continue;
          case 171:
            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
            step = 31;
            continue;
          case 172:
            message = string.Format(fkgozf.fmodpk(516855), pointless_number);
            step = 27;
            continue;
          case 173:
            // Too short a string sends the walk to a looked-up step; otherwise fkgkum takes over
            // with the same arguments.
            if (string.Concat(hashedValue.ToString(), fkgozf.fmodpk(516614)).ToArray().Count() < fkgozg.fmodpn(6))
            {
              step = fkgozg.fmodpn(394);
              continue;
            }
            return fkgkum.Loop(pointless_number, key, product, out message);
          case 174:
            // The format string from fkgozf.fmodpk controls how the remainder prints, which
            // changes the hashed text and so the hash.
            hashedValue = hashPart.ToString(fkgozf.fmodpk(516623)).GetHashCode();
            step = 29;
            continue;
          case 175:
            return fkgozg.fmodpn(1) != 0;
          default:
            step = fkgozg.fmodpn(456);
            continue;
        }
      }
    }
  }
}
