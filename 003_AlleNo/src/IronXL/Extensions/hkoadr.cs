using System;
using System.Linq;
using System.Reflection;
namespace IronXL.Extensions
{
    internal static class hkoads<T> where T : hknzzi, new()
    {
        internal static bool xgjulo(ulong seed, string key, string name, Assembly assembly, out string message)
        {
            message = null;
            seed %= (ulong)hkocwy.eudxrm(3063);
            int state = hkocwy.eudxrm(3);
            int step = -2;
            while (true)
            {
                step ^= hkocwy.eudxrm(151);
                int branch = step + 89;
                if (branch == 0)
                {
                    state = hkocwy.eudxrm(3);
                    step = -2;
                    continue;
                }
                if (branch == 2)
                {
                    step = -3;
                    continue;
                }
                if (branch == 1)
                {
                    if (state == 85)
                    {
                        state = 0;
                    }
                    else if (state == 86)
                    {
                        if (seed % (ulong)hkocwy.eudxrm(1609) >= (ulong)hkocwy.eudxrm(28))
                        {
                            break;
                        }
                        state = hkocwy.eudxrm(25);
                    }
                    else if (state == 87)
                    {
                        if (seed >= (ulong)hkocwy.eudxrm(3064))
                        {
                            return hkoadt<T>.xmvcmh(seed, key, name, assembly, out message);
                        }
                        state = 3;
                    }
                    else if (state == 88)
                    {
                        seed ^= (ulong)hkocwy.eudxrm(3065);
                        break;
                    }
                    else
                    {
                        step = hkochf.slgehi(37);
                        continue;
                    }
                }
                if (branch == 1 || branch == 3)
                {
                    state ^= hkocwy.eudxrm(154);
                }
                step = hkocdm.ktomho(34);
            }
            ulong reduced = seed % (ulong)hkocwy.eudxrm(3066);
            int hash = 0;
            int check = hkocdm.ktomho(25);
            while (true)
            {
                check ^= hkocwy.eudxrm(191);
                switch (check)
                {
                    case -90:
                        if (string.Concat(hash.ToString(), hkocxb.eudxrw("", 61904)).Length >= hkocwy.eudxrm(4))
                        {
                            return hkoadt<T>.xmvcmh(seed, key, name, assembly, out message);
                        }
                        check = -10;
                        continue;
                    case -89:
                        check = hkochf.slgehi(44);
                        continue;
                    case -88:
                        message = string.Format(hkocxb.eudxrw("", 59046), seed);
                        check = -12;
                        continue;
                    case -87:
                        hash = reduced.ToString(hkocxb.eudxrw("", 59445)).GetHashCode();
                        check = -8;
                        continue;
                    case -86:
                        return hkocwy.eudxrm(1) != 0;
                }
                check = hkocdm.ktomho(25);
            }
        }
    }
    internal static class hkoadt<T> where T : hknzzi, new()
    {
        internal static bool isMatched;
        internal static bool xmvcmh(ulong seed, string key, string name, Assembly assembly, out string message)
        {
            long shifted = (long)seed + System.DateTime.Now.Millisecond;
            seed = (ulong)shifted;
            string[] parts = new string[hkocwy.eudxrm(2)];
            parts[hkocwy.eudxrm(1)] = seed.ToString();
            parts[hkocwy.eudxrm(0)] = hkocxb.eudxrw("", 61552);
            parts[hkocwy.eudxrm(3)] = key;
            parts[hkocwy.eudxrm(4)] = name;
            parts[hkocwy.eudxrm(5)] = hkocxb.eudxrw("", 61236);
            string combined = string.Concat(parts);
            if (!hkoadt<T>.isMatched)
            {
                hkoadt<T>.isMatched = combined == seed.ToString(hkocxb.eudxrw("", 62512));
            }
            if (hkoadt<T>.isMatched)
            {
                message = string.Concat(name, hkocxb.eudxrw("", 57826));
                return hkocwy.eudxrm(0) != 0;
            }
            return hkoaeu<T>.fanytu(key, name, assembly, out message);
        }
    }
}
