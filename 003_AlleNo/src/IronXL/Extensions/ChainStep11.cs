/*
 * Eleventh step: keeps the chain pattern and passes value and text to ChainStep12 when no early
 * result is returned.
 */
namespace IronXL.Extensions
{
    internal static class ChainStep11<T> where T : hknzzi, new()
    {
        internal static bool Evaluate(ulong value, string text)
        {
            value %= (ulong)(long)hkocwy.eudxrm(3127);
            if ((decimal)value < new decimal(hkocwy.eudxrm(303)))
            {
                if (value % (ulong)(long)hkocwy.eudxrm(195) < (ulong)(long)hkocwy.eudxrm(293))
                    value ^= (ulong)hkocwy.eudxrm(3128);
                ulong remainder = value % (ulong)(long)hkocwy.eudxrm(3129);
                // ToString with a format string applies numeric formatting, and that formatting
                // decides the text's length.
                if ((remainder.ToString(hkocxb.eudxrw("", 59307)) + hkocxb.eudxrw("", 59854)).Length < hkocwy.eudxrm(4))
                    return hkocwy.eudxrm(1) != 0;
            }
            return ChainStep12<T>.Evaluate(value, text);
        }
    }
}
