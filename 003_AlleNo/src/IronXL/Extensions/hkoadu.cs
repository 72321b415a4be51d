using System;
using System.Linq;
using System.Reflection;
namespace IronXL.Extensions
{
    internal static class hkoadu<T> where T : hknzzi, new()
    {
        public static bool gdjisc(string key, string name, Assembly assembly)
        {
            try
            {
                return hkoadv<T>.cqgpyz((ulong)hkocwy.eudxrm(3067), key);
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                if (message == null)
                {
                    message = "";
                }
                TorteNo.Exceptions.LicensingException.Throw(message.Trim());
            }
            throw new Exception(hkocxb.eudxrw("", 58774));
        }
    }
    internal static class hkoadv<T> where T : hknzzi, new()
    {
        internal static bool cqgpyz(ulong seed, string key)
        {
            seed %= (ulong)hkocwy.eudxrm(3068);
            if ((decimal)seed < new decimal(hkocwy.eudxrm(156)))
            {
                if (seed % (ulong)hkocwy.eudxrm(1626) < (ulong)hkocwy.eudxrm(35))
                {
                    seed ^= (ulong)hkocwy.eudxrm(3069);
                }
                ulong reduced = seed % (ulong)hkocwy.eudxrm(3070);
                if (string.Concat(reduced.ToString(hkocxb.eudxrw("", 63191)), hkocxb.eudxrw("", 57557)).Length < hkocwy.eudxrm(4))
                {
                    return hkocwy.eudxrm(1) != 0;
                }
            }
            return hkoadw<T>.rhiwnk(seed, key);
        }
    }
    internal static class hkoadw<T> where T : hknzzi, new()
    {
        internal static bool rhiwnk(ulong seed, string key)
        {
            seed %= (ulong)hkocwy.eudxrm(3071);
            if ((decimal)seed < new decimal(hkocwy.eudxrm(303)))
            {
                if (seed % (ulong)hkocwy.eudxrm(3072) < (ulong)hkocwy.eudxrm(173))
                {
                    seed ^= (ulong)hkocwy.eudxrm(3073);
                }
                ulong reduced = seed % (ulong)hkocwy.eudxrm(3074);
                if (string.Concat(reduced.ToString(hkocxb.eudxrw("", 62744)), hkocxb.eudxrw("", 59116)).Length < hkocwy.eudxrm(4))
                {
                    return hkocwy.eudxrm(1) != 0;
                }
            }
            return hkoadx<T>.utfvcn(seed, key);
        }
    }
    internal static class hkoadx<T> where T : hknzzi, new()
    {
        internal static bool utfvcn(ulong seed, string key)
        {
            seed %= (ulong)hkocwy.eudxrm(3075);
            if ((decimal)seed < new decimal(hkocwy.eudxrm(134)))
            {
                if (seed % (ulong)hkocwy.eudxrm(3076) < (ulong)hkocwy.eudxrm(256))
                {
                    seed ^= (ulong)hkocwy.eudxrm(3077);
                }
                ulong reduced = seed % (ulong)hkocwy.eudxrm(3078);
                if (string.Concat(reduced.ToString(hkocxb.eudxrw("", 58118)), hkocxb.eudxrw("", 59634)).Length < hkocwy.eudxrm(4))
                {
                    return hkocwy.eudxrm(1) != 0;
                }
            }
            return hkoady<T>.twjnlh(seed, key);
        }
    }
    internal static class hkoady<T> where T : hknzzi, new()
    {
        internal static bool twjnlh(ulong seed, string key)
        {
            seed %= (ulong)hkocwy.eudxrm(3079);
            if ((decimal)seed < new decimal(hkocwy.eudxrm(61)))
            {
                if (seed % (ulong)hkocwy.eudxrm(3080) < (ulong)hkocwy.eudxrm(30))
                {
                    seed ^= (ulong)hkocwy.eudxrm(3081);
                }
                ulong reduced = seed % (ulong)hkocwy.eudxrm(3082);
                if (string.Concat(reduced.ToString(hkocxb.eudxrw("", 58996)), hkocxb.eudxrw("", 61627)).Length < hkocwy.eudxrm(4))
                {
                    return hkocwy.eudxrm(1) != 0;
                }
            }
            return hkoadz<T>.kpyyyf(seed, key);
        }
    }
    internal static class hkoadz<T> where T : hknzzi, new()
    {
        internal static bool kpyyyf(ulong seed, string key)
        {
            seed %= (ulong)hkocwy.eudxrm(3083);
            if ((decimal)seed < new decimal(hkocwy.eudxrm(303)))
            {
                if (seed % (ulong)hkocwy.eudxrm(93) < (ulong)hkocwy.eudxrm(7))
                {
                    seed ^= (ulong)hkocwy.eudxrm(3084);
                }
                ulong reduced = seed % (ulong)hkocwy.eudxrm(3085);
                if (string.Concat(reduced.ToString(hkocxb.eudxrw("", 62855)), hkocxb.eudxrw("", 60029)).Length < hkocwy.eudxrm(4))
                {
                    return hkocwy.eudxrm(1) != 0;
                }
            }
            return hkoaea<T>.yrsoei(seed, key);
        }
    }
    internal static class hkoaea<T> where T : hknzzi, new()
    {
        internal static bool yrsoei(ulong seed, string key)
        {
            seed %= (ulong)hkocwy.eudxrm(3086);
            if ((decimal)seed < new decimal(hkocwy.eudxrm(33)))
            {
                if (seed % (ulong)hkocwy.eudxrm(31) < (ulong)hkocwy.eudxrm(9))
                {
                    seed ^= (ulong)hkocwy.eudxrm(3087);
                }
                ulong reduced = seed % (ulong)hkocwy.eudxrm(3088);
                if (string.Concat(reduced.ToString(hkocxb.eudxrw("", 57986)), hkocxb.eudxrw("", 61157)).Length < hkocwy.eudxrm(4))
                {
                    return hkocwy.eudxrm(1) != 0;
                }
            }
            return hkoaeb<T>.rnabut(seed, key);
        }
    }
    internal static class hkoaeb<T> where T : hknzzi, new()
    {
        internal static bool rnabut(ulong seed, string key)
        {
            seed %= (ulong)hkocwy.eudxrm(3089);
            if ((decimal)seed < new decimal(hkocwy.eudxrm(7)))
            {
                if (seed % (ulong)hkocwy.eudxrm(2843) < (ulong)hkocwy.eudxrm(157))
                {
                    seed ^= (ulong)hkocwy.eudxrm(682);
                }
                ulong reduced = seed % (ulong)hkocwy.eudxrm(3090);
                if (string.Concat(reduced.ToString(hkocxb.eudxrw("", 58194)), hkocxb.eudxrw("", 60434)).Length < hkocwy.eudxrm(4))
                {
                    return hkocwy.eudxrm(1) != 0;
                }
            }
            return hkoaec<T>.xecclw(seed, key);
        }
    }
    internal static class hkoaec<T> where T : hknzzi, new()
    {
        internal static bool xecclw(ulong seed, string key)
        {
            seed %= (ulong)hkocwy.eudxrm(3091);
            if ((decimal)seed < new decimal(hkocwy.eudxrm(1542)))
            {
                if (seed % (ulong)hkocwy.eudxrm(144) < (ulong)hkocwy.eudxrm(282))
                {
                    seed ^= (ulong)hkocwy.eudxrm(3092);
                }
                ulong reduced = seed % (ulong)hkocwy.eudxrm(3093);
                if (string.Concat(reduced.ToString(hkocxb.eudxrw("", 60143)), hkocxb.eudxrw("", 57471)).Length < hkocwy.eudxrm(4))
                {
                    return hkocwy.eudxrm(1) != 0;
                }
            }
            return hkoaed<T>.wlkbve(seed, key);
        }
    }
}
