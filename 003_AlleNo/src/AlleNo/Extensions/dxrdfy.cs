/*
 * Reduces a ulong by a modulus looked up in dxrdqs, then resolves two XOR-keyed state loops. These
 * loops decide between delegating to dxrdfz.utwnmg and returning a table-derived boolean. The
 * string and dxrdos arguments are only passed along. The out string is null on entry and is either
 * filled by the callee or formatted from lvrtbd.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class dxrdfy
    {
        internal static Boolean ofuomk(ulong lvrtbd, string lvrtbe, dxrdos lvrtbf, out string lvrtbg)
        {
            lvrtbg = null;
            Int32 hashCode = default(Int32);
            lvrtbd %= (ulong)dxrdqs.kfvkos(157);
            // The initial state comes from dxrdpz.ryfncm(51) and is matched after XOR with
            // kfvkos(1088); default restores it.
            int switchCaseDetector = dxrdpz.ryfncm(51);

            while (true)
            {
                switch (switchCaseDetector ^= dxrdqs.kfvkos(1088))
                {
                    case -88:
                        if ((lvrtbd % (ulong)dxrdqs.kfvkos(159)) < (ulong)dxrdqs.kfvkos(29)) { switchCaseDetector = -26; continue; }
                        break;
                    case -87:
                        // Case -87 reseeds the state from ryfncm(37) without testing anything.
                        switchCaseDetector = dxrdpz.ryfncm(37);
                        continue;
                    case -86:
                        if (lvrtbd < (ulong)dxrdqs.kfvkos(158)) { switchCaseDetector = -27; continue; }
                        // At or above the kfvkos(158) bound, the call is delegated at once.
                        return dxrdfz.utwnmg(lvrtbd, lvrtbe, lvrtbf, out lvrtbg);
                    case -85:
                        lvrtbd ^= (ulong)dxrdqs.kfvkos(160);
                        break;
                    default:
                        switchCaseDetector = dxrdpz.ryfncm(51);
                        continue;
                }
                break;
            }
            var mod = lvrtbd % (ulong)dxrdqs.kfvkos(161);

            // The second loop seeds from dxrdeb.jiijse, and case -79 also takes its next state
            // from that source.
            for (int switchState = dxrdeb.jiijse(61); ;)
                switch (switchState ^= dxrdqs.kfvkos(1088))
                {
                    case -80:
                        switchState = -3;
                        continue;
                    case -79:
                        lvrtbg = string.Format(dxrdqr.kfvkop(26283), lvrtbd);
                        switchState = dxrdeb.jiijse(57);
                        continue;
                    case -78:
                        lvrtbg.Substring(dxrdqs.kfvkos(0), lvrtbg.Length - dxrdqs.kfvkos(1));
                        switchState = -8;
                        continue;
                    case -77:
                        // If this case runs before case -76, hashCode is still 0, so its text is
                        // the single character 0.
                        if (hashCode.ToString().ToArray().Concat<char>(dxrdqr.kfvkop(26195).ToArray()).Count() >= dxrdqs.kfvkos(6)) { return dxrdfz.utwnmg(lvrtbd, lvrtbe, lvrtbf, out lvrtbg); }
                        switchState = -4;
                        continue;
                    case -76:
                        hashCode = mod.ToString(dxrdqr.kfvkop(26217)).GetHashCode();
                        switchState = -2;
                        continue;
                    case -75:
                        return dxrdqs.kfvkos(0) != 0;
                    default:
                        switchState = dxrdeb.jiijse(61);
                        continue;
                }
        }
    }
}
