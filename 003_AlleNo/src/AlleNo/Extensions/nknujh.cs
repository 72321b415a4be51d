/*
 * Reduces the incoming seed and passes it to nknuji.vwvtej once a threshold test or a length test
 * succeeds. The first loop steps by XOR with nknuvs.gpkltw(32) and can settle with a flag that
 * XORs the seed with nknuvs.gpkltw(113). The second loop starts from
 * TorteNo.Properties.Resources.nntrle(98) and steps with nknuvs.gpkltw(1089). It formats the seed
 * into message, hashes the remainder modulo nknuvs.gpkltw(114), and forwards or returns
 * nknuvs.gpkltw(0) != 0. An unmatched state goes back to the loop's start value.
 */
using System;
using System.Linq;


using AlleNo.Extensions;
namespace AlleNo.Extensions
{
  internal static class nknujh
  {
    internal static bool wtdmmv(ulong seed, string licenseKey, nknutt loggingMode, out string message)
    {
        int hash = default;
        message = string.Empty;
        // As in each step of the chain, a zero divisor here throws DivideByZeroException, which
        // reaches nknuix.yaaprp and becomes a LicensingException.
        seed %= (ulong)(long)nknuvs.gpkltw(110);
        bool scramble = false;
        bool settled = false;
        int state = IronXL.DataValidations.DataValidationsCollection.vunuvv(73);
        while (!settled)
        {
            state ^= nknuvs.gpkltw(32);
            switch (state)
            {
                case -113:
                    // Settling here leaves scramble false, so the seed skips the XOR with
                    // nknuvs.gpkltw(113).
                    if (seed % (ulong)(long)nknuvs.gpkltw(112) >= (ulong)(long)nknuvs.gpkltw(6))
                    {
                        settled = true;
                        break;
                    }
                    state = -2;
                    break;
                case -112:
                    state = TorteNo.Properties.Resources.nntrle(102);
                    break;
                case -111:
                    if (seed >= (ulong)(long)nknuvs.gpkltw(111))
                    {
                        return nknuji.vwvtej(seed, licenseKey, loggingMode, out message);
                    }
                    state = -29;
                    break;
                case -110:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = IronXL.DataValidations.DataValidationsCollection.vunuvv(73);
                    break;
            }
        }
        if (scramble)
        {
            // Only case -110 sets scramble. For example, a seed of 6 XORed with 3 becomes 5.
            seed ^= (ulong)nknuvs.gpkltw(113);
        }
        ulong remainder = seed % (ulong)(long)nknuvs.gpkltw(114);
        state = TorteNo.Properties.Resources.nntrle(98);
        while (true)
        {
            state ^= nknuvs.gpkltw(1089);
            switch (state)
            {
                case -107:
                    hash = remainder.ToString(nknuvr.gpkltt(1866)).GetHashCode();
                    state = -9;
                    break;
                case -106:
                    state = -8;
                    break;
                case -105:
                    message = string.Format(nknuvr.gpkltt(1864), (object)seed);
                    state = -10;
                    break;
                case -104:
                    message.Substring(nknuvs.gpkltw(0), message.Length - nknuvs.gpkltw(1));
                    state = -12;
                    break;
                case -103:
                    if (string.Concat(hash.ToString(), nknuvr.gpkltt(1190)).ToArray().Count<char>() >= nknuvs.gpkltw(6))
                    {
                        return nknuji.vwvtej(seed, licenseKey, loggingMode, out message);
                    }
                    state = nknuux.vxoyrw(94);
                    break;
                case -102:
                    // This returns without forwarding. message keeps whatever value was formatted
                    // before, or stays empty.
                    return nknuvs.gpkltw(0) != 0;
                default:
                    state = TorteNo.Properties.Resources.nntrle(98);
                    break;
            }
        }
    }
  }
}
