/*
 * Fourteenth step: the same gate with its own constants; text flows through unchanged to
 * ChainStep15 along with the updated value.
 */
namespace IronXL.Extensions
{
    internal static class ChainStep14<T> where T : hknzzi, new()
    {
        internal static bool Evaluate(ulong value, string text)
        {
            value %= (ulong)(long)hkocwy.eudxrm(3138);
            if ((decimal)value < new decimal(hkocwy.eudxrm(156)))
            {
                if (value % (ulong)(long)hkocwy.eudxrm(286) < (ulong)(long)hkocwy.eudxrm(2771))
                    value ^= (ulong)hkocwy.eudxrm(3139);
                ulong remainder = value % (ulong)(long)hkocwy.eudxrm(3140);
                // Returning here skips every later step, including the time-based check in
                // ChainStep16.
                if ((remainder.ToString(hkocxb.eudxrw("", 60477)) + hkocxb.eudxrw("", 59865)).Length < hkocwy.eudxrm(4))
                    return hkocwy.eudxrm(1) != 0;
            }
            return ChainStep15<T>.Evaluate(value, text);
        }
    }
}
