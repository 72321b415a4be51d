/*
 * Third step: reduces value modulo a looked-up number, tests it against a bound, and either
 * returns early or forwards to ChainStep04.
 */
namespace IronXL.Extensions
{
    internal static class ChainStep03<T> where T : hknzzi, new()
    {
        internal static bool Evaluate(ulong value, string text)
        {
            value %= (ulong)(long)hkocwy.eudxrm(3101);
            // The comparison goes through decimal, which holds every ulong exactly, so no
            // precision is lost against the bound.
            if ((decimal)value < new decimal(hkocwy.eudxrm(159)))
            {
                if (value % (ulong)(long)hkocwy.eudxrm(12) < (ulong)(long)hkocwy.eudxrm(2623))
                    value ^= (ulong)hkocwy.eudxrm(3102);
                ulong remainder = value % (ulong)(long)hkocwy.eudxrm(3103);
                if ((remainder.ToString(hkocxb.eudxrw("", 62973)) + hkocxb.eudxrw("", 60532)).Length < hkocwy.eudxrm(4))
                    return hkocwy.eudxrm(1) != 0;
            }
            return ChainStep04<T>.Evaluate(value, text);
        }
    }
}
