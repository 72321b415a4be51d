/*
 * Fourth step: narrows value and can end the chain; when it doesn't, ChainStep05 receives the
 * value after any XOR applied here.
 */
namespace IronXL.Extensions
{
    internal static class ChainStep04<T> where T : hknzzi, new()
    {
        internal static bool Evaluate(ulong value, string text)
        {
            value %= (ulong)(long)hkocwy.eudxrm(3104);
            if ((decimal)value < new decimal(hkocwy.eudxrm(204)))
            {
                // The mask is applied only when the sub-remainder falls below the threshold, so
                // later steps may see a different value.
                if (value % (ulong)(long)hkocwy.eudxrm(2876) < (ulong)(long)hkocwy.eudxrm(170))
                    value ^= (ulong)hkocwy.eudxrm(3105);
                ulong remainder = value % (ulong)(long)hkocwy.eudxrm(3106);
                if ((remainder.ToString(hkocxb.eudxrw("", 62926)) + hkocxb.eudxrw("", 60288)).Length < hkocwy.eudxrm(4))
                    return hkocwy.eudxrm(1) != 0;
            }
            return ChainStep05<T>.Evaluate(value, text);
        }
    }
}
