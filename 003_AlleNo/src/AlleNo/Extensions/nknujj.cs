/*
 * Applies the same kind of reduction and tests to the seed, and passes it on to nknujk.dushgz. The
 * first loop steps with nknuvs.gpkltw(432) and either forwards on the threshold nknuvs.gpkltw(121)
 * or settles, optionally marking the seed for XOR with nknuvs.gpkltw(123). The second loop steps
 * with nknuvs.gpkltw(883). It formats the seed, hashes the remainder modulo nknuvs.gpkltw(124),
 * checks a length, and forwards or returns a bool. The license key and logging mode are passed
 * along unchanged.
 */
using System;
using System.Linq;


using AlleNo.Extensions;
namespace AlleNo.Extensions
{
  internal static class nknujj
  {
    internal static bool rbswih(ulong seed, string licenseKey, nknutt loggingMode, out string message)
    {
        int hash = default;
        message = string.Empty;
        // For example, a seed of 5000 with a divisor of 4096 becomes 904, and a seed below the
        // divisor stays the same.
        seed %= (ulong)(long)nknuvs.gpkltw(120);
        bool scramble = false;
        bool settled = false;
        int state = IronXL.DataValidations.DataValidationsCollection.vunuvv(79);
        while (!settled)
        {
            state ^= nknuvs.gpkltw(432);
            switch (state)
            {
                case -106:
                    state = -1;
                    break;
                case -105:
                    // Forwarding here hands over the seed before any XOR, so the next method sees
                    // only the value after this method's modulo.
                    if (seed >= (ulong)(long)nknuvs.gpkltw(121))
                    {
                        return nknujk.dushgz(seed, licenseKey, loggingMode, out message);
                    }
                    state = -15;
                    break;
                case -104:
                    if (seed % (ulong)(long)nknuvs.gpkltw(122) >= (ulong)(long)nknuvs.gpkltw(41))
                    {
                        settled = true;
                        break;
                    }
                    state = -16;
                    break;
                case -103:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = IronXL.DataValidations.DataValidationsCollection.vunuvv(79);
                    break;
            }
        }
        if (scramble)
        {
            // The XOR key comes from nknuvs.gpkltw(123). Bits set in the key flip in the seed, so
            // 10 ^ 6 gives 12.
            seed ^= (ulong)nknuvs.gpkltw(123);
        }
        ulong remainder = seed % (ulong)(long)nknuvs.gpkltw(124);
        state = nknuux.vxoyrw(85);
        while (true)
        {
            state ^= nknuvs.gpkltw(883);
            switch (state)
            {
                case -109:
                    state = -2;
                    break;
                case -108:
                    message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                    state = -11;
                    break;
                case -107:
                    hash = remainder.ToString(nknuvr.gpkltt(1058)).GetHashCode();
                    state = -5;
                    break;
                case -106:
                    // The length of hash.ToString() depends only on the hash's digit count and
                    // sign. For example, 7 and -7 give lengths 1 and 2 before the suffix is added.
                    if (string.Concat(hash.ToString(), nknuvr.gpkltt(1056)).ToArray().Count<char>() >= nknuvs.gpkltw(6))
                    {
                        return nknujk.dushgz(seed, licenseKey, loggingMode, out message);
                    }
                    state = IronXL.DataValidations.DataValidationsCollection.vunuvv(71);
                    break;
                case -105:
                    message = string.Format(nknuvr.gpkltt(1139), (object)seed);
                    state = -7;
                    break;
                case -104:
                    // Reaching this case ends the chain here with nknuvs.gpkltw(0) != 0, which is
                    // true only when that value is nonzero.
                    return nknuvs.gpkltw(0) != 0;
                default:
                    state = nknuux.vxoyrw(85);
                    break;
            }
        }
    }
  }
}
