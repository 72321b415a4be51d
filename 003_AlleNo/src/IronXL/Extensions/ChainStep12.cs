/*
 * Twelfth step: narrows value with its own lookups, while the early result and length limit use
 * the same lookups as steps one to fifteen.
 */
namespace IronXL.Extensions
{
    internal static class ChainStep12<T> where T : hknzzi, new()
    {
        internal static bool Evaluate(ulong value, string text)
        {
            value %= (ulong)(long)hkocwy.eudxrm(3130);
            if ((decimal)value < new decimal(hkocwy.eudxrm(195)))
            {
                // The sub-remainder test decides whether to XOR; a sub-divisor of zero would throw
                // here.
                if (value % (ulong)(long)hkocwy.eudxrm(134) < (ulong)(long)hkocwy.eudxrm(3131))
                    value ^= (ulong)hkocwy.eudxrm(3132);
                ulong remainder = value % (ulong)(long)hkocwy.eudxrm(3133);
                if ((remainder.ToString(hkocxb.eudxrw("", 60526)) + hkocxb.eudxrw("", 59205)).Length < hkocwy.eudxrm(4))
                    return hkocwy.eudxrm(1) != 0;
            }
            return ChainStep13<T>.Evaluate(value, text);
        }
    }
}
