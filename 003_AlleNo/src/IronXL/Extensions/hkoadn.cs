using System.Linq;
using System.Reflection;
namespace IronXL.Extensions
{
    internal static class hkoadn<T> where T : hknzzi, new()
    {
        internal static bool lfnbhv(ulong seed, string key, string name, Assembly assembly, out string message)
        {
            message = null;
            seed %= (ulong)hkocwy.eudxrm(3041);
            int state = hkocwy.eudxrm(5);
            int step = -15;
            while (true)
            {
                step ^= hkocwy.eudxrm(169);
                int branch = step + 89;
                if (branch == 0)
                {
                    state = hkocwy.eudxrm(5);
                    step = -15;
                    continue;
                }
                if (branch == 2)
                {
                    step = -14;
                    continue;
                }
                if (branch == 1)
                {
                    if (state == 86)
                    {
                        state = 10;
                    }
                    else if (state == 87)
                    {
                        if (seed % (ulong)hkocwy.eudxrm(3043) >= (ulong)hkocwy.eudxrm(28))
                        {
                            break;
                        }
                        state = 5;
                    }
                    else if (state == 88)
                    {
                        if (seed >= (ulong)hkocwy.eudxrm(3042))
                        {
                            return hkoado<T>.fhpknq(seed, key, name, assembly, out message);
                        }
                        state = hkocwy.eudxrm(28);
                    }
                    else if (state == 89)
                    {
                        seed ^= (ulong)hkocwy.eudxrm(3044);
                        break;
                    }
                    else
                    {
                        step = hkocdm.ktomho(34);
                        continue;
                    }
                }
                if (branch == 1 || branch == 3)
                {
                    state ^= hkocwy.eudxrm(201);
                }
                step = hkochf.slgehi(37);
            }
            ulong reduced = seed % (ulong)hkocwy.eudxrm(248);
            int hash = 0;
            int check = hkoagw.tmgkuv(36);
            while (true)
            {
                check ^= hkocwy.eudxrm(145);
                switch (check)
                {
                    case -93:
                        hash = reduced.ToString(hkocxb.eudxrw("", 59150)).GetHashCode();
                        check = -11;
                        continue;
                    case -92:
                        message = string.Format(hkocxb.eudxrw("", 59445), seed);
                        check = -12;
                        continue;
                    case -91:
                        check = -10;
                        continue;
                    case -90:
                        if (string.Concat(hash.ToString(), hkocxb.eudxrw("", 62731)).Length < hkocwy.eudxrm(4))
                        {
                            check = -9;
                            continue;
                        }
                        return hkoado<T>.fhpknq(seed, key, name, assembly, out message);
                    case -89:
                        return hkocwy.eudxrm(1) != 0;
                }
                check = hkoagw.tmgkuv(36);
            }
        }
    }
    internal static class hkoado<T> where T : hknzzi, new()
    {
        internal static bool fhpknq(ulong seed, string key, string name, Assembly assembly, out string message)
        {
            message = null;
            seed %= (ulong)hkocwy.eudxrm(3045);
            int state = hkoagw.tmgkuv(29);
            int step = hkocwy.eudxrm(11);
            while (true)
            {
                step ^= hkocwy.eudxrm(151);
                int branch = step - 89;
                if (branch == 0)
                {
                    state = hkoagw.tmgkuv(29);
                    step = hkocwy.eudxrm(11);
                    continue;
                }
                if (branch == 1)
                {
                    step = 14;
                    continue;
                }
                if (branch == 2)
                {
                    if (state == -82)
                    {
                        if (seed >= (ulong)hkocwy.eudxrm(3046))
                        {
                            return hkoadp<T>.fvpwno(seed, key, name, assembly, out message);
                        }
                        state = -22;
                    }
                    else if (state == -81)
                    {
                        state = IronXL.Xml.Wordprocessing.CT_Object.baxtjz(62);
                    }
                    else if (state == -80)
                    {
                        if (seed % (ulong)hkocwy.eudxrm(3047) >= (ulong)hkocwy.eudxrm(2))
                        {
                            break;
                        }
                        state = -21;
                    }
                    else if (state == -79)
                    {
                        seed ^= (ulong)hkocwy.eudxrm(3048);
                        break;
                    }
                    else
                    {
                        step = 13;
                        continue;
                    }
                }
                if (branch == 2 || branch == 3)
                {
                    state ^= hkocwy.eudxrm(197);
                }
                step = hkocwy.eudxrm(32);
            }
            ulong reduced = seed % (ulong)hkocwy.eudxrm(202);
            int hash = 0;
            int check = hkochf.slgehi(37);
            while (true)
            {
                check ^= hkocwy.eudxrm(154);
                switch (check)
                {
                    case -92:
                        message = string.Format(hkocxb.eudxrw("", 60328), seed);
                        check = IronXL.Xml.Vml.Presentation.CT_Empty.wwepab(21);
                        continue;
                    case -91:
                        if (string.Concat(hash.ToString(), hkocxb.eudxrw("", 57539)).Length < hkocwy.eudxrm(4))
                        {
                            check = -15;
                            continue;
                        }
                        return hkoadp<T>.fvpwno(seed, key, name, assembly, out message);
                    case -90:
                        hash = reduced.ToString(hkocxb.eudxrw("", 58416)).GetHashCode();
                        check = -16;
                        continue;
                    case -89:
                        check = -14;
                        continue;
                    case -88:
                        return hkocwy.eudxrm(1) != 0;
                }
                check = hkochf.slgehi(37);
            }
        }
    }
}
