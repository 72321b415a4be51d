/*
 * Acts as the tenth relay link, using the same sequence as its neighbours. It applies a modulus
 * reduction, a state-loop classification and an optional mix XOR. A hash-length step loop then
 * either continues to RelayStage11.Forward or returns.
 */
using System.Linq;

namespace AlleNo.Extensions
{
  internal static class RelayStage10
  {
    internal static void Forward(ulong seed
      , string text
      , mxpumu context)
    {
      int hashCode = default;
      seed %= (ulong)mxpuot.jvjini(893);
      bool forward = false;
      bool mix = false;
      bool scanning = true;
      int state = mxpuot.jvjini(33);
      while (scanning)
      {
        state ^= mxpuot.jvjini(815);
        switch (state)
        {
          case 104:
            state = 14;
            break;
          case 105:
            // Meeting this threshold forwards seed as it was reduced on entry, with no XOR
            // applied.
            if (seed >= (ulong)mxpuot.jvjini(894))
            {
              forward = true;
              scanning = false;
            }
            else
            {
              state = 12;
            }
            break;
          case 106:
            // This modulo test uses the same divisor entry as RelayStage06 but compares the result
            // against a different threshold entry.
            if (seed % (ulong)mxpuot.jvjini(875) >= (ulong)mxpuot.jvjini(5))
            {
              scanning = false;
            }
            else
            {
              state = 13;
            }
            break;
          case 107:
            mix = true;
            scanning = false;
            break;
          default:
            state = mxpuot.jvjini(33);
            break;
        }
      }
      if (!forward)
      {
        if (mix)
        {
          seed ^= (ulong)mxpuot.jvjini(895);
        }
        ulong remainder = seed % (ulong)mxpuot.jvjini(896);
        int step = mxpunh.ejbgxv(59);
        while (!forward)
        {
          step ^= mxpuot.jvjini(1096);
          switch (step)
          {
            case -117:
              // Formats remainder with a table format string and hashes the text. Only the length
              // of the hash's decimal form matters afterwards.
              hashCode = remainder.ToString(mxpuos.jvjinf(28400)).GetHashCode();
              step = -24;
              break;
            case -116:
              step = -23;
              break;
            case -115:
              if ((hashCode.ToString() + mxpuos.jvjinf(28402)).ToArray().Count() >= mxpuot.jvjini(6))
              {
                forward = true;
              }
              else
              {
                step = -21;
              }
              break;
            case -114:
              // Return stops the chain before RelayStage11.
              return;
            default:
              step = mxpunh.ejbgxv(59);
              break;
          }
        }
      }
      RelayStage11.Forward(seed, text, context);
    }
  }
}
