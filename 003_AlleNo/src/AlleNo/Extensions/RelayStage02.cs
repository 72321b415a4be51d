/*
 * Repeats the relay step for the second link. Seed is cut down by its own table modulus. It is
 * then forwarded unchanged, optionally XORed with a mix value, or put through a hash-length test
 * whose loop may return early. When it does not return, RelayStage03.Forward receives the
 * resulting seed along with the untouched text and context.
 */
using System.Linq;

namespace AlleNo.Extensions
{
  internal static class RelayStage02
  {
    internal static void Forward(ulong seed
      , string text
      , mxpumu context)
    {
      int hashCode = default;
      // A zero table value as divisor would make this % throw DivideByZeroException.
      seed %= (ulong)mxpuot.jvjini(854);
      bool forward = false;
      bool mix = false;
      bool scanning = true;
      int state = mxpude.exucvn(50);
      while (scanning)
      {
        state ^= mxpuot.jvjini(1099);
        switch (state)
        {
          case -110:
            state = -8;
            break;
          case -109:
            if (seed >= (ulong)mxpuot.jvjini(855))
            {
              forward = true;
              scanning = false;
            }
            else
            {
              state = -2;
            }
            break;
          case -108:
            if (seed % (ulong)mxpuot.jvjini(856) >= (ulong)mxpuot.jvjini(6))
            {
              scanning = false;
            }
            else
            {
              state = -1;
            }
            break;
          case -107:
            mix = true;
            scanning = false;
            break;
          default:
            state = mxpude.exucvn(50);
            break;
        }
      }
      if (!forward)
      {
        if (mix)
        {
          // The mix XOR changes the seed that later stages receive, not only the local remainder
          // computed next.
          seed ^= (ulong)mxpuot.jvjini(857);
        }
        ulong remainder = seed % (ulong)mxpuot.jvjini(321);
        int step = mxpuot.jvjini(74);
        while (!forward)
        {
          step ^= mxpuot.jvjini(1103);
          switch (step)
          {
            case 115:
              hashCode = remainder.ToString(mxpuos.jvjinf(27975)).GetHashCode();
              step = 24;
              break;
            case 116:
              // The test counts the characters of the hash's decimal text plus a table suffix; a
              // negative hash adds one character for its minus sign.
              if ((hashCode.ToString() + mxpuos.jvjinf(27969)).ToArray().Count() >= mxpuot.jvjini(6))
              {
                forward = true;
              }
              else
              {
                step = 26;
              }
              break;
            case 117:
              step = 25;
              break;
            case 118:
              return;
            default:
              step = mxpuot.jvjini(74);
              break;
          }
        }
      }
      RelayStage03.Forward(seed, text, context);
    }
  }
}
