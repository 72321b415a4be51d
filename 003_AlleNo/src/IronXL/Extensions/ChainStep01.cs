/*
 * Opens a sixteen-step chain in which each step reduces value, may return a looked-up result
 * early, or else forwards value and text to the next step.
 */
namespace IronXL.Extensions
{
    internal static class ChainStep01<T> where T : hknzzi, new()
    {
        internal static bool Evaluate(ulong value, string text)
        {
            // With a looked-up modulus of 100, for instance, a value of 1234 becomes 34 here.
            value %= (ulong)(long)hkocwy.eudxrm(3094);
            if ((decimal)value < new decimal(hkocwy.eudxrm(170)))
            {
                if (value % (ulong)(long)hkocwy.eudxrm(251) < (ulong)(long)hkocwy.eudxrm(3095))
                    value ^= (ulong)hkocwy.eudxrm(3096);
                ulong remainder = value % (ulong)(long)hkocwy.eudxrm(3097);
                // The early exit needs the formatted remainder plus a suffix to be shorter than a
                // looked-up length.
                if ((remainder.ToString(hkocxb.eudxrw("", 57847)) + hkocxb.eudxrw("", 58613)).Length < hkocwy.eudxrm(4))
                    return hkocwy.eudxrm(1) != 0;
            }
            return ChainStep02<T>.Evaluate(value, text);
        }
    }
}
