/*
 * Tenth step: reduces value modulo a looked-up number, may XOR it, may return early, and otherwise
 * calls ChainStep11.
 */
namespace IronXL.Extensions
{
    internal static class ChainStep10<T> where T : hknzzi, new()
    {
        internal static bool Evaluate(ulong value, string text)
        {
            // With a modulus of 1000, for instance, a value of 123456 becomes 456 before the bound
            // check.
            value %= (ulong)(long)hkocwy.eudxrm(3123);
            if ((decimal)value < new decimal(hkocwy.eudxrm(196)))
            {
                if (value % (ulong)(long)hkocwy.eudxrm(3124) < (ulong)(long)hkocwy.eudxrm(71))
                    value ^= (ulong)hkocwy.eudxrm(3125);
                ulong remainder = value % (ulong)(long)hkocwy.eudxrm(3126);
                if ((remainder.ToString(hkocxb.eudxrw("", 57382)) + hkocxb.eudxrw("", 60445)).Length < hkocwy.eudxrm(4))
                    return hkocwy.eudxrm(1) != 0;
            }
            return ChainStep11<T>.Evaluate(value, text);
        }
    }
}
