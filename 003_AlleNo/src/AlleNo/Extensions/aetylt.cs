namespace AlleNo.Extensions;

using System;
using System.Text;

internal static class aetylt
{
    /// <summary>
    /// 32-symbol alphabet without I, L, O and U, 5 bits per symbol.
    /// </summary>
    private const string dfargq = "0123456789ABCDEFGHJKMNPQRSTVWXYZ";
    private const int dfargr = 5;
    /// <summary>
    /// Encodes big-endian with no padding. The final partial group is left-aligned with zero fill,
    /// so 1 byte (8 bits) gives 2 chars.
    /// </summary>
    public static string egstuz(byte[] oekuxd)
    {
        int uyxnjb = default;
        int uyxnew = default;
        byte[] uyxnfc = default;
        int uyxnfd = default;
        if (oekuxd == null)
            throw new ArgumentNullException("bytes");
        var uyxnfe = new StringBuilder((oekuxd.Length * 8 + 5 - 1) / 5);
        uyxnfc = oekuxd;
        for (uyxnfd = 0; uyxnfd < uyxnfc.Length; uyxnfd++)
        {
            byte uyxnem = uyxnfc[uyxnfd];
            // Earlier bits stay in the int but are masked off by the "& 31" on output.
            uyxnew = (uyxnew << 8) | uyxnem;
            uyxnjb += 8;
            while (uyxnjb >= 5)
            {
                uyxnjb -= 5;
                uyxnfe.Append("0123456789ABCDEFGHJKMNPQRSTVWXYZ"[(uyxnew >> (uyxnjb & 31)) & 31]);
            }
        }
        if (uyxnjb > 0)
        {
            uyxnfe.Append("0123456789ABCDEFGHJKMNPQRSTVWXYZ"[(uyxnew << (5 - uyxnjb & 31)) & 31]);
        }
        return uyxnfe.ToString();
    }
}
