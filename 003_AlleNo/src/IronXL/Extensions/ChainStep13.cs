/*
 * Thirteenth step: reduce, bound test, optional XOR, length check, then ChainStep14 when the chain
 * isn't ended here.
 */
namespace IronXL.Extensions
{
    internal static class ChainStep13<T> where T : hknzzi, new()
    {
        internal static bool Evaluate(ulong value, string text)
        {
            value %= (ulong)(long)hkocwy.eudxrm(3134);
            if ((decimal)value < new decimal(hkocwy.eudxrm(174)))
            {
                if (value % (ulong)(long)hkocwy.eudxrm(3135) < (ulong)(long)hkocwy.eudxrm(176))
                    value ^= (ulong)hkocwy.eudxrm(3136);
                // The remainder uses a separate divisor from the first reduction, so it can differ
                // from value.
                ulong remainder = value % (ulong)(long)hkocwy.eudxrm(3137);
                if ((remainder.ToString(hkocxb.eudxrw("", 62478)) + hkocxb.eudxrw("", 63204)).Length < hkocwy.eudxrm(4))
                    return hkocwy.eudxrm(1) != 0;
            }
            return ChainStep14<T>.Evaluate(value, text);
        }
    }
}
