/*
 * Second step with the same pattern as ChainStep01 but its own divisor, bound and mask, passing
 * the value to ChainStep03 after any XOR applied here.
 */
namespace IronXL.Extensions
{
    internal static class ChainStep02<T> where T : hknzzi, new()
    {
        internal static bool Evaluate(ulong value, string text)
        {
            // A zero divisor would throw DivideByZeroException; otherwise the result lies below
            // the divisor.
            value %= (ulong)(long)hkocwy.eudxrm(3098);
            if ((decimal)value < new decimal(hkocwy.eudxrm(1542)))
            {
                if (value % (ulong)(long)hkocwy.eudxrm(197) < (ulong)(long)hkocwy.eudxrm(158))
                    value ^= (ulong)hkocwy.eudxrm(3099);
                ulong remainder = value % (ulong)(long)hkocwy.eudxrm(3100);
                if ((remainder.ToString(hkocxb.eudxrw("", 57703)) + hkocxb.eudxrw("", 61339)).Length < hkocwy.eudxrm(4))
                    return hkocwy.eudxrm(1) != 0;
            }
            return ChainStep03<T>.Evaluate(value, text);
        }
    }
}
