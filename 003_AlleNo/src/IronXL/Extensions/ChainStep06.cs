/*
 * Sixth step: keeps the chain's pattern, leaving text untouched and only reshaping value before
 * calling ChainStep07.
 */
namespace IronXL.Extensions
{
    internal static class ChainStep06<T> where T : hknzzi, new()
    {
        internal static bool Evaluate(ulong value, string text)
        {
            value %= (ulong)(long)hkocwy.eudxrm(3110);
            if ((decimal)value < new decimal(hkocwy.eudxrm(66)))
            {
                if (value % (ulong)(long)hkocwy.eudxrm(3111) < (ulong)(long)hkocwy.eudxrm(38))
                    value ^= (ulong)hkocwy.eudxrm(3112);
                // This remainder only feeds the length test; the value passed on keeps its
                // pre-remainder form.
                ulong remainder = value % (ulong)(long)hkocwy.eudxrm(3113);
                if ((remainder.ToString(hkocxb.eudxrw("", 57900)) + hkocxb.eudxrw("", 62472)).Length < hkocwy.eudxrm(4))
                    return hkocwy.eudxrm(1) != 0;
            }
            return ChainStep07<T>.Evaluate(value, text);
        }
    }
}
