/*
 * Seventh step: reduces value, may return the looked-up result, else forwards to ChainStep08; its
 * bound and threshold lookups match those of ChainStep02.
 */
namespace IronXL.Extensions
{
    internal static class ChainStep07<T> where T : hknzzi, new()
    {
        internal static bool Evaluate(ulong value, string text)
        {
            value %= (ulong)(long)hkocwy.eudxrm(3114);
            if ((decimal)value < new decimal(hkocwy.eudxrm(1542)))
            {
                if (value % (ulong)(long)hkocwy.eudxrm(273) < (ulong)(long)hkocwy.eudxrm(158))
                    value ^= (ulong)hkocwy.eudxrm(3115);
                ulong remainder = value % (ulong)(long)hkocwy.eudxrm(3116);
                // Format and suffix strings come from lookups, so the outcome of the length test
                // depends on their contents.
                if ((remainder.ToString(hkocxb.eudxrw("", 61021)) + hkocxb.eudxrw("", 58368)).Length < hkocwy.eudxrm(4))
                    return hkocwy.eudxrm(1) != 0;
            }
            return ChainStep08<T>.Evaluate(value, text);
        }
    }
}
