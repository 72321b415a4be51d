/*
 * Fifth step: the same reduce, test, optional XOR and length check as earlier steps, with its own
 * constants, then delegates to ChainStep06.
 */
namespace IronXL.Extensions
{
    internal static class ChainStep05<T> where T : hknzzi, new()
    {
        internal static bool Evaluate(ulong value, string text)
        {
            value %= (ulong)(long)hkocwy.eudxrm(3107);
            if ((decimal)value < new decimal(hkocwy.eudxrm(158)))
            {
                // A negative looked-up number cast through long to ulong would wrap to a very
                // large divisor or threshold.
                if (value % (ulong)(long)hkocwy.eudxrm(59) < (ulong)(long)hkocwy.eudxrm(2876))
                    value ^= (ulong)hkocwy.eudxrm(3108);
                ulong remainder = value % (ulong)(long)hkocwy.eudxrm(3109);
                if ((remainder.ToString(hkocxb.eudxrw("", 59223)) + hkocxb.eudxrw("", 60873)).Length < hkocwy.eudxrm(4))
                    return hkocwy.eudxrm(1) != 0;
            }
            return ChainStep06<T>.Evaluate(value, text);
        }
    }
}
