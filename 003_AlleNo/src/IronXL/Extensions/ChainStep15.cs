/*
 * Fifteenth and last arithmetic step: reduces value and either returns early or hands value and
 * text to ChainStep16.
 */
namespace IronXL.Extensions
{
    internal static class ChainStep15<T> where T : hknzzi, new()
    {
        internal static bool Evaluate(ulong value, string text)
        {
            value %= (ulong)(long)hkocwy.eudxrm(3141);
            if ((decimal)value < new decimal(hkocwy.eudxrm(268)))
            {
                if (value % (ulong)(long)hkocwy.eudxrm(3142) < (ulong)(long)hkocwy.eudxrm(2810))
                    value ^= (ulong)hkocwy.eudxrm(3143);
                ulong remainder = value % (ulong)(long)hkocwy.eudxrm(3144);
                if ((remainder.ToString(hkocxb.eudxrw("", 59534)) + hkocxb.eudxrw("", 61172)).Length < hkocwy.eudxrm(4))
                    return hkocwy.eudxrm(1) != 0;
            }
            // Reaching ChainStep16 means none of the fifteen arithmetic gates returned early.
            return ChainStep16<T>.Evaluate(value, text);
        }
    }
}
