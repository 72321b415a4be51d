/*
 * Builds text for a tmsjyd, or for plain values, by joining fixed strings from tmskab.vsvfkf with
 * the caller's fields in a set order. Several builders take an optional API key, which is appended
 * after its own separator only when it is non-null and non-empty. Private helpers first normalise
 * the endings of field values, each returning an empty string for null or empty input.
 */
namespace AlleNo.Extensions;

internal static class PartnerStrings
{
    public static string ComposeInfo(tmsjyd info)
    {
        return string.Concat(new string[]
        {
            tmskab.vsvfkf(7072),
            info.tphpfv,
            tmskab.vsvfkf(7071),
            EnsureEnding(info.tphpfw),
            tmskab.vsvfkf(6378),
            EnsureEnding(info.tphpga)
        });
    }

    public static string ComposeUpper(tmsjyd info, string apiKey = null)
    {
        // Only the name is upper-cased; tphpgd goes through TrimLastMark, so a trailing mark is
        // removed before the closing text is added.
        string text = string.Concat(new string[]
        {
            tmskab.vsvfkf(6332),
            info.tphpfv.ToUpper(),
            tmskab.vsvfkf(6593),
            TrimLastMark(info.tphpgd),
            tmskab.vsvfkf(1545)
        });
        if (!string.IsNullOrEmpty(apiKey))
        {
            text = text + tmskab.vsvfkf(1743) + apiKey;
        }

        return text;
    }

    public static string ComposeWithKey(tmsjyd info, string apiKey = null)
    {
        string text = string.Concat(new string[]
        {
            tmskab.vsvfkf(1714),
            info.tphpfv,
            tmskab.vsvfkf(1852),
            EnsureEnding(info.tphpfw),
            tmskab.vsvfkf(2031)
        });
        if (!string.IsNullOrEmpty(apiKey))
        {
            text = text + tmskab.vsvfkf(1137) + apiKey;
        }

        return text;
    }

    public static string ComposeShort(tmsjyd info, string apiKey = null)
    {
        string text = info.tphpfv + tmskab.vsvfkf(1140) + EnsureEnding(info.tphpfw);
        if (!string.IsNullOrEmpty(apiKey))
        {
            text = text + tmskab.vsvfkf(1292) + apiKey;
        }

        return text;
    }

    public static string ComposeSigned(string id, int number, string value, string apiKey = null)
    {
        string text = string.Concat(new string[]
        {
            tmskab.vsvfkf(1523),
            id,
            tmskab.vsvfkf(1490),
            string.Format(tmskab.vsvfkf(1476), number),
            tmskab.vsvfkf(1471),
            value,
            tmskab.vsvfkf(617)
        });
        if (!string.IsNullOrEmpty(apiKey))
        {
            text = text + tmskab.vsvfkf(681) + apiKey;
        }

        return text;
    }

    /// <summary>
    /// Chooses the text by whether flag is set at all, not by its value: Select(true) and
    /// Select(false) return the same string, and only Select() or Select(null) returns the other.
    /// </summary>
    public static string Select(bool? flag = null)
        => tmskab.vsvfkf(flag.HasValue ? 852 : 684);


    /// <summary>
    /// The arguments are emitted in reverse, so second appears before first in the result.
    /// </summary>
    public static string ComposePair(string first, string second)
    {
        return string.Concat(new string[]
        {
            tmskab.vsvfkf(957),
            second,
            tmskab.vsvfkf(145),
            first,
            tmskab.vsvfkf(128)
        });
    }

    public static string ComposeRange(int from, int to)
    {
        return tmskab.vsvfkf(357) + string.Format(tmskab.vsvfkf(331), from, to) + tmskab.vsvfkf(258);
    }

    /// <summary>
    /// Removes at most one of two endings, tried in order so that the second is checked only if the
    /// first is absent, then trims a further ending if the result now ends with it.
    /// </summary>
    private static string TrimEnding(string value)
    {
        if (string.IsNullOrEmpty(value))
            return string.Empty;

        string result = value;
        if (result.EndsWith(tmskab.vsvfkf(4044)))
        {
            result = result.Substring(tmskac.vsvfki(0), result.Length - tmskac.vsvfki(4));
        }
        else if (result.EndsWith(tmskab.vsvfkf(4023)))
        {
            result = result.Substring(tmskac.vsvfki(0), result.Length - tmskac.vsvfki(8));
        }
        if (result.EndsWith(tmskab.vsvfkf(4025)))
        {
            result = result.Substring(tmskac.vsvfki(0), result.Length - tmskac.vsvfki(1));
        }
        return result;
    }

    /// <summary>
    /// A value is trimmed at most once, even if the mark repeats at its end.
    /// </summary>
    private static string TrimLastMark(string value)
    {
        if (string.IsNullOrEmpty(value))
            return string.Empty;

        if (value.EndsWith(tmskab.vsvfkf(4031))) {
            value = value.Substring(tmskac.vsvfki(0), value.Length - tmskac.vsvfki(1));
        }

        return value;
    }

    /// <summary>
    /// A value that already contains the marker anywhere is returned unchanged; otherwise the
    /// separator is added if missing and then the marker, so a value that already ends in the
    /// separator gains only the marker.
    /// </summary>
    private static string EnsureEnding(string value)
    {
        if (string.IsNullOrEmpty(value))
            return string.Empty;

        if (!value.Contains(tmskab.vsvfkf(4029)))
        {
            if (!value.EndsWith(tmskab.vsvfkf(3990)))
            {
                value += tmskab.vsvfkf(3990);
            }
            value += tmskab.vsvfkf(4029);
        }
        return value;
    }
}
