using System.Linq;
using System.Reflection;
namespace IronXL.Extensions
{
    internal static class hkoadq<T> where T : hknzzi, new()
    {
        internal static bool ahsddz(ulong seed, string key, string name, Assembly assembly, out string message)
        {
            message = null;
            seed %= (ulong)hkocwy.eudxrm(3054);
            int state = hkoagw.tmgkuv(42);
            int step = -15;
            while (true)
            {
                step ^= hkocwy.eudxrm(156);
                int branch = step + 92;
                if (branch == 0)
                {
                    state = hkoagw.tmgkuv(42);
                    step = -15;
                    continue;
                }
                if (branch == 1)
                {
                    step = hkochf.slgehi(37);
                    continue;
                }
                if (branch == 2)
                {
                    if (state == -91)
                    {
                        if (seed >= (ulong)hkocwy.eudxrm(3055))
                        {
                            return hkoadr<T>.pesmqn(seed, key, name, assembly, out message);
                        }
                        state = -16;
                    }
                    else if (state == -90)
                    {
                        state = -15;
                    }
                    else if (state == -89)
                    {
                        if (seed % (ulong)hkocwy.eudxrm(3056) >= (ulong)hkocwy.eudxrm(22))
                        {
                            break;
                        }
                        state = -1;
                    }
                    else if (state == -88)
                    {
                        seed ^= (ulong)hkocwy.eudxrm(3057);
                        break;
                    }
                    else
                    {
                        step = -14;
                        continue;
                    }
                }
                if (branch == 2 || branch == 3)
                {
                    state ^= hkocwy.eudxrm(155);
                }
                step = hkoagw.tmgkuv(36);
            }
            ulong reduced = seed % (ulong)hkocwy.eudxrm(3058);
            int hash = 0;
            int check = hkochf.slgehi(37);
            while (true)
            {
                check ^= hkocwy.eudxrm(157);
                switch (check)
                {
                    case -86:
                        hash = reduced.ToString(hkocxb.eudxrw("", 59110)).GetHashCode();
                        check = -11;
                        continue;
                    case -85:
                        check = hkoagw.tmgkuv(42);
                        continue;
                    case -84:
                        if (string.Concat(hash.ToString(), hkocxb.eudxrw("", 61171)).Length < hkocwy.eudxrm(4))
                        {
                            check = -12;
                            continue;
                        }
                        return hkoadr<T>.pesmqn(seed, key, name, assembly, out message);
                    case -83:
                        message = string.Format(hkocxb.eudxrw("", 61527), seed);
                        check = -9;
                        continue;
                    case -82:
                        return hkocwy.eudxrm(1) != 0;
                }
                check = hkochf.slgehi(37);
            }
        }
    }
}
