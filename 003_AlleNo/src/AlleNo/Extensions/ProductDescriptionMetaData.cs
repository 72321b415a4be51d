/*
 * String helpers used by the licensing code: substring tests with a chosen comparison, a
 * first-occurrence replace, upper-case trimming normalization, and an encoding of a double's raw
 * bytes through qqypaa.
 */
namespace AlleNo.Extensions;

using System;

internal static class ProductDescriptionMetaData
{
    public static bool IsTrial(string productName)
    {
        // Tests two fixed substrings with the same comparison; the second is consulted only when
        // the first test does not hold.
        if (!productName.ContainsText(qqytdy.bvtfwe(515250), (StringComparison)qqytdz.bvtfwh(5)))
        {
            return productName.ContainsText(qqytdy.bvtfwe(515200), (StringComparison)qqytdz.bvtfwh(5));
        }
        return qqytdz.bvtfwh(0) != 0;
    }

    public static string ReplaceFirst(string text, string search, string replacement)
    {
        // Splices the replacement over the first match found with the given comparison, otherwise
        // returning the text unchanged.
        int index = text.IndexOf(search, (StringComparison)qqytdz.bvtfwh(5));
        if (index >= qqytdz.bvtfwh(1))
        {
            return text.Substring(qqytdz.bvtfwh(1), index) + replacement + text.Substring(index + search.Length);
        }
        return text;
    }

    public static string Normalize(this string text)
    {
        return text.ToUpperInvariant().Trim().Replace(qqytdy.bvtfwe(515217), qqytdy.bvtfwe(515219));
    }

    public static string EncodeDouble(double value)
    {
        return qqypaa.wyinek(BitConverter.GetBytes(value), qqytdz.bvtfwh(1) != 0);
    }

    public static bool ContainsText(this string text, string value, StringComparison comparison)
    {
        // A null value throws ArgumentNullException, and a null text fails inside IndexOf.
        if (value != null)
        {
            return (text.IndexOf(value, comparison) == -1 ? 1 : 0) == qqytdz.bvtfwh(1);
        }
        throw new System.ArgumentNullException(qqytdy.bvtfwe(515221));
    }
}
