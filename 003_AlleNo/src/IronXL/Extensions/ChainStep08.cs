/*
 * Eighth step: narrows value and either ends the chain or passes it, possibly XOR-altered, to
 * ChainStep09.
 */
namespace IronXL.Extensions
{
    internal static class ChainStep08<T> where T : hknzzi, new()
    {
        internal static bool Evaluate(ulong value, string text)
        {
            value %= (ulong)(long)hkocwy.eudxrm(3117);
            if ((decimal)value < new decimal(hkocwy.eudxrm(188)))
            {
                if (value % (ulong)(long)hkocwy.eudxrm(730) < (ulong)(long)hkocwy.eudxrm(2946))
                    value ^= (ulong)hkocwy.eudxrm(3062);
                ulong remainder = value % (ulong)(long)hkocwy.eudxrm(3118);
                if ((remainder.ToString(hkocxb.eudxrw("", 59789)) + hkocxb.eudxrw("", 63611)).Length < hkocwy.eudxrm(4))
                    return hkocwy.eudxrm(1) != 0;
            }
            return ChainStep09<T>.Evaluate(value, text);
        }
    }
}
