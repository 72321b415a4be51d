/*
 * Turns either a yexmxw value, or a string key plus format arguments, into message text built by
 * yexnkv.crgplb. The first overload handles fourteen listed enum members and returns an empty
 * string for any other value. The second overload recognises two keys. For either key it fills the
 * matching template with the arguments, and for any other key it returns an empty string.
 */
namespace IronXL.Extensions;

internal static class yexnbi
{
    public static string fvjdgi(yexmxw kind)
    {
        switch (kind)
        {
            case yexmxw.ghlkvp:
                return yexnkv.crgplb(yexryt.qobowp(75312), yexryu.qobowp(1789));
            case yexmxw.ghlkvq:
                return yexnkv.crgplb(yexryt.qobowp(75237), yexryu.qobowp(1790));
            case yexmxw.ghlkvr:
                return yexnkv.crgplb(yexryt.qobowp(75173), yexryu.qobowp(1791));
            case yexmxw.ghlkvs:
                return yexnkv.crgplb(yexryt.qobowp(75099), yexryu.qobowp(1792));
            case yexmxw.ghlkvu:
                return yexnkv.crgplb(yexryt.qobowp(75008), yexryu.qobowp(1793));
            case yexmxw.ghlkvt:
                return yexnkv.crgplb(yexryt.qobowp(74944), yexryu.qobowp(1794));
            case yexmxw.ghlkvw:
                return yexnkv.crgplb(yexryt.qobowp(74890), yexryu.qobowp(1795));
            case yexmxw.ghlkvx:
                return yexnkv.crgplb(yexryt.qobowp(74836), yexryu.qobowp(1796));
            case yexmxw.ghlkvy:
                return yexnkv.crgplb(yexryt.qobowp(74781), yexryu.qobowp(1797));
            case yexmxw.ghlkvz:
                return yexnkv.crgplb(yexryt.qobowp(121801), yexryu.qobowp(1798));
            case yexmxw.ghlkwa:
                return yexnkv.crgplb(yexryt.qobowp(121746), yexryu.qobowp(1799));
            case yexmxw.ghlkwb:
                return yexnkv.crgplb(yexryt.qobowp(121724), yexryu.qobowp(1121));
            case yexmxw.ghlkvv:
                return yexnkv.crgplb(yexryt.qobowp(121550), yexryu.qobowp(1800));
            case yexmxw.ghlkwc:
                return yexnkv.crgplb(yexryt.qobowp(121483), yexryu.qobowp(1801));
            // This branch also covers integers cast to yexmxw that match no declared member.
            default:
                return string.Empty;
        }
    }

    public static string fvjdgi(string key, params object[] args)
    {
        string result = null;

        if (key == yexnkv.crgplb(yexryt.qobowp(121440), yexryu.qobowp(1802)))
        {
            result = yexnkv.crgplb(yexryt.qobowp(121329), yexryu.qobowp(1804));
        }
        else if (key == yexnkv.crgplb(yexryt.qobowp(121383), yexryu.qobowp(1803)))
        {
            result = yexnkv.crgplb(yexryt.qobowp(120922), yexryu.qobowp(1805));
        }

        // An unrecognised key, including null, ends here, and the arguments are never used.
        if (result == null)
        {
            return string.Empty;
        }

        // string.Format throws a FormatException if the template refers to more arguments than the
        // caller passed.
        return string.Format(result, args);
    }
}
