namespace AlleNo.Extensions;

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

internal static class aetyls
{
    private static readonly char[] hegyfq;
    private static readonly int hegyfr;
    private static readonly int hegyfs;
    private static readonly Dictionary<char, int> hegyft;
    private const string hegyfu = "-";
    public class xrrxmm : Exception
    {
        internal xrrxmm(string oekuxd) : base(oekuxd) { }
    }
    /// <summary>
    /// The alphabet's characters map back to their indexes for decoding. hegyfs is the bits per
    /// character, and hegyfr is the mask for one character's value.
    /// </summary>
    static aetyls()
    {
        hegyft = new Dictionary<char, int>();
        hegyfq = aetyps.alufbm(3280).ToCharArray();
        hegyfs = osrkod(hegyfq.Length);
        hegyfr = hegyfq.Length - 1;
        for (var tqidad = 0; tqidad < hegyfq.Length; tqidad++)
        {
            hegyft[hegyfq[tqidad]] = tqidad;
        }
    }
    /// <summary>
    /// Counts trailing zero bits of oekuxd by halving shifts, and returns 32 for zero. For a
    /// power-of-two length this is log2, so 32 gives 5.
    /// </summary>
    private static int osrkod(int oekuxd)
    {
        if (oekuxd == 0)
            return 32;
        var oekuxe = 31;
        var oekuxf = oekuxd << 16;
        if (oekuxf != 0)
        {
            oekuxe -= 16;
            oekuxd = oekuxf;
        }
        oekuxf = oekuxd << 8;
        if (oekuxf != 0)
        {
            oekuxe -= 8;
            oekuxd = oekuxf;
        }
        oekuxf = oekuxd << 4;
        if (oekuxf != 0)
        {
            oekuxe -= 4;
            oekuxd = oekuxf;
        }
        oekuxf = oekuxd << 2;
        if (oekuxf != 0)
        {
            oekuxe -= 2;
            oekuxd = oekuxf;
        }
        return oekuxe - (int)((uint)(oekuxd << 1) >> 31);
    }
    public static byte[] osrkoe(string oekuxd)
    {
        int yyieru = default;
        byte[] yyierv = default;
        int yyierw = default;
        int yyierx = default;
        int yyiery = default;
        char[] yyierz = default;
        int yyiesa = default;
        // Spaces anywhere and whitespace at the ends are dropped, and input is upper-cased, so
        // lower-case text decodes too.
        oekuxd = oekuxd.Trim().Replace(" ", "");
        oekuxd = Regex.Replace(oekuxd, "^\\s+$[\\r\\n]*", "");
        oekuxd = oekuxd.ToUpper();
        if (oekuxd.Length == 0)
            return new byte[0];
        var ugxzgr = oekuxd.Length;
        // Output length rounds down, so trailing bits that don't fill a byte are discarded. For
        // example, 8 chars × 5 bits give 40 bits, which is 5 bytes.
        yyieru = ugxzgr * hegyfs / 8;
        yyierv = new byte[yyieru];
        yyierw = 0;
        yyierx = 0;
        yyiery = 0;
        yyierz = oekuxd.ToCharArray();
        for (yyiesa = 0; yyiesa < yyierz.Length; yyiesa++)
        {
            var ugxzgs = yyierz[yyiesa];
            // Any character outside the alphabet, padding included, throws xrrxmm.
            if (!hegyft.ContainsKey(ugxzgs))
            {
                throw new xrrxmm("Character is not Base32 encoding: " + ugxzgs.ToString());
            }
            // Only the low bits are ever read from the accumulator, so bits shifted past 32 do no
            // harm.
            yyierx = yyierx << (hegyfs & 31);
            yyierx |= hegyft[ugxzgs] & hegyfr;
            yyiery += hegyfs;
            if (yyiery >= 8)
            {
                yyierv[yyierw++] = (byte)(yyierx >> (yyiery - 8 & 31));
                yyiery -= 8;
            }
        }
        return yyierv;
    }
    public static string osrkof(byte[] oekuxd, bool oekuxe = false)
    {
        System.Text.StringBuilder osrkjn = default;
        int osrkjo = default;
        int osrkjp = default;
        int osrkjq = default;
        if (oekuxd.Length == 0)
            return "";
        // Lengths at or above the aetypt limit are refused before any output is sized.
        if (oekuxd.Length >= aetypt.alufbp(1054))
            throw new ArgumentOutOfRangeException("InsaneBytesArraySize");
        // Ceiling of bits over bits-per-char. For example, 5 bytes give 40 bits, which is 8 chars,
        // and 1 byte gives 2 chars.
        int osrkjr = (oekuxd.Length * 8 + hegyfs - 1) / hegyfs;
        osrkjn = new System.Text.StringBuilder(osrkjr);
        osrkjo = oekuxd[0];
        osrkjp = 1;
        osrkjq = 8;
        // Runs until all bytes are consumed and no bits are left. A final partial group is
        // zero-padded on the right at the step below.
        while (osrkjq > 0 || osrkjp < oekuxd.Length)
        {
            if (osrkjq < hegyfs)
            {
                if (osrkjp < oekuxd.Length)
                {
                    osrkjo <<= 8;
                    osrkjo |= oekuxd[osrkjp++] & 255;
                    osrkjq += 8;
                }
                else
                {
                    int osrkjs = hegyfs - osrkjq;
                    osrkjo <<= (osrkjs & 31);
                    osrkjq += osrkjs;
                }
            }
            var osrkjt = hegyfr & osrkjo >> (osrkjq - hegyfs & 31);
            osrkjq -= hegyfs;
            osrkjn.Append(hegyfq[osrkjt]);
        }
        // Optional padding fills the output up to a multiple of 8 chars, and adds nothing when it
        // is already aligned.
        if (oekuxe)
        {
            var tqidad = 8 - osrkjn.Length % 8;
            if (tqidad > 0)
            {
                osrkjn.Append(new string((char)aetypt.alufbp(13), tqidad == 8 ? 0 : tqidad));
            }
        }
        return osrkjn.ToString();
    }
}
