/*
 * Trims the number, may forward it to fkgkuq.Loop, and otherwise derives a message and a
 * hash-length test that choose between forwarding and returning a flag from fkgozg.fmodpn. Its
 * start states come from fkgoyw.gvfngo and ifogww rather than fkgozg.fmodpn, but the
 * XOR-and-switch walking is the same, so the cases reached depend on all three lookup helpers.
 */
namespace AlleNo.Extensions
{
  using System.Linq;

  internal static class fkgkup
  {
    internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
    {
      int hashedValue = default;
      message = null;
      // The modulus here is a different lookup index than in the neighbouring methods.
      pointless_number %= (ulong)fkgozg.fmodpn(2164);
      int state = fkgoyw.gvfngo(80);
      for (;;)
      {
        state ^= fkgozg.fmodpn(691);
        // Adding 168 maps decoded states -168 to -165 to cases 0 to 3.
        switch (state + 168)
        {
          case 0:
            if (pointless_number >= (ulong)fkgozg.fmodpn(3866))
              return fkgkuq.Loop(pointless_number, key, product, out message);
            state = -10;
            continue;
          case 1:
            // Passing leaves via the switch break and then the loop break with no XOR; otherwise
            // the next state comes from ifogww.
            if (pointless_number % (ulong)fkgozg.fmodpn(875) >= (ulong)fkgozg.fmodpn(5))
              break;
            state = IronXL.Xml.Dml.CT_Camera.ifogww(87);
            continue;
          case 2:
            state = -11;
            continue;
          case 3:
            // After this XOR the number is no longer bounded by the earlier modulus, but hashPart
            // below bounds it again.
            pointless_number ^= (ulong)fkgozg.fmodpn(3867);
            break;
          default:
            state = fkgoyw.gvfngo(80);
            continue;
        }
        break;
      }
      ulong hashPart = pointless_number % (ulong)fkgozg.fmodpn(3868);
      int step = fkgoyw.gvfngo(86);
      for (;;)
      {
        step ^= fkgozg.fmodpn(680);
        switch (step)
        {
          case -176:
            // The message embeds the reduced number through a looked-up format string.
            message = string.Format(fkgozf.fmodpk(516700), pointless_number);
            step = -7;
            continue;
          case -175:
            hashedValue = hashPart.ToString(fkgozf.fmodpk(516716)).GetHashCode();
            step = -2;
            continue;
          case -174:
            step = -1;
            continue;
          case -173:
            // Too few characters continue to step -3; otherwise fkgkuq receives the same four
            // arguments.
            if (string.Concat(hashedValue.ToString(), fkgozf.fmodpk(516718)).ToArray().Count() < fkgozg.fmodpn(6))
            {
              step = -3;
              continue;
            }
            return fkgkuq.Loop(pointless_number, key, product, out message);
          case -172:
            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
            step = IronXL.Xml.Dml.CT_Camera.ifogww(73);
            continue;
          case -171:
            // The boolean depends only on whether the looked-up value is zero.
            return fkgozg.fmodpn(1) != 0;
          default:
            step = fkgoyw.gvfngo(86);
            continue;
        }
      }
    }
  }
}
