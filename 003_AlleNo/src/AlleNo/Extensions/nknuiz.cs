/*
 * Takes a seed from nknuiy, cuts it down with a modulo, and runs two XOR-stepped dispatch loops
 * that can forward to nknuja.hmixrj. The first loop forwards at once, ends plainly, or ends with a
 * flag that XORs the seed with nknuvs.gpkltw(76). The second loop hashes the seed's remainder as
 * text, then forwards again or returns nknuvs.gpkltw(0) != 0. The license key and logging mode are
 * only passed along and are never read here.
 */
using System;
using System.Linq;


using AlleNo.Extensions;
namespace AlleNo.Extensions
{
  internal static class nknuiz
  {
    internal static bool vosdwv(ulong seed, string licenseKey, nknutt loggingMode, out string message)
    {
        int hash = default;
        message = string.Empty;
        // After this line the seed is below the divisor, provided the divisor is nonzero. With a
        // divisor of 1000, for example, 12345 becomes 345.
        seed %= (ulong)(long)nknuvs.gpkltw(73);
        bool scramble = false;
        bool settled = false;
        int state = TorteNo.Properties.Resources.nntrle(102);
        while (!settled)
        {
            state ^= nknuvs.gpkltw(432);
            switch (state)
            {
                case -108:
                    // Passing this test ends the first loop with scramble still false, so the seed
                    // reaches the remainder step unchanged.
                    if (seed % (ulong)(long)nknuvs.gpkltw(75) >= (ulong)(long)nknuvs.gpkltw(46))
                    {
                        settled = true;
                        break;
                    }
                    state = IronXL.DataValidations.DataValidationsCollection.vunuvv(79);
                    break;
                case -107:
                    if (seed >= (ulong)(long)nknuvs.gpkltw(74))
                    {
                        return nknuja.hmixrj(seed, licenseKey, loggingMode, out message);
                    }
                    state = -3;
                    break;
                case -106:
                    state = -1;
                    break;
                case -105:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = TorteNo.Properties.Resources.nntrle(102);
                    break;
            }
        }
        if (scramble)
        {
            seed ^= (ulong)nknuvs.gpkltw(76);
        }
        ulong remainder = seed % (ulong)(long)nknuvs.gpkltw(77);
        state = nknuux.vxoyrw(94);
        while (true)
        {
            state ^= nknuvs.gpkltw(1090);
            switch (state)
            {
                case -111:
                    message = string.Format(nknuvr.gpkltt(1684), (object)seed);
                    state = nknuux.vxoyrw(88);
                    break;
                case -110:
                    state = -8;
                    break;
                case -109:
                    // hash is the string hash of the formatted remainder. Where string hashing is
                    // randomized per process, as on .NET Core, this number and the length of its
                    // text can differ between runs.
                    hash = remainder.ToString(nknuvr.gpkltt(1785)).GetHashCode();
                    state = -2;
                    break;
                case -108:
                    if (string.Concat(hash.ToString(), nknuvr.gpkltt(1791)).ToArray().Count<char>() >= nknuvs.gpkltw(6))
                    {
                        return nknuja.hmixrj(seed, licenseKey, loggingMode, out message);
                    }
                    state = -5;
                    break;
                case -107:
                    message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                    state = -4;
                    break;
                case -106:
                    return nknuvs.gpkltw(0) != 0;
                default:
                    state = nknuux.vxoyrw(94);
                    break;
            }
        }
    }
  }
}
