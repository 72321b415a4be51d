/*
 * Ninth step: the same arithmetic gate as its neighbours with its own lookups, continuing to
 * ChainStep10 when the early exit isn't taken.
 */
namespace IronXL.Extensions
{
    internal static class ChainStep09<T> where T : hknzzi, new()
    {
        internal static bool Evaluate(ulong value, string text)
        {
            value %= (ulong)(long)hkocwy.eudxrm(3119);
            // Values at or above the bound skip both the XOR and the length test and go straight
            // on.
            if ((decimal)value < new decimal(hkocwy.eudxrm(164)))
            {
                if (value % (ulong)(long)hkocwy.eudxrm(3120) < (ulong)(long)hkocwy.eudxrm(285))
                    value ^= (ulong)hkocwy.eudxrm(3121);
                ulong remainder = value % (ulong)(long)hkocwy.eudxrm(3122);
                if ((remainder.ToString(hkocxb.eudxrw("", 59496)) + hkocxb.eudxrw("", 63338)).Length < hkocwy.eudxrm(4))
                    return hkocwy.eudxrm(1) != 0;
            }
            return ChainStep10<T>.Evaluate(value, text);
        }
    }
}
