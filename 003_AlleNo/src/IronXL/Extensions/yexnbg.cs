using System;
using System.Globalization;

namespace IronXL.Extensions;

internal sealed class yexnbg
{
    private readonly int majorVersion;

    private readonly int? minorVersion;

    private readonly int? buildVersion;

    private readonly int? revisionVersion;

    /// <summary>
    /// Parses up to four dot-separated parts; parts past the fourth are ignored, and any part
    /// that fails to parse makes the whole result false with result null.
    /// </summary>
    public static bool xghyqb(string text, out yexnbg result)
    {
        result = null;

        if (string.IsNullOrEmpty(text))
        {
            return false;
        }

        // Splitting on dots, so "1.2" gives major 1 and minor 2.
        string[] array = text.Split('.');
        // Split always returns at least one element, and the text is known to be non-empty here,
        // so reading array[0] is safe.
        int length = array.Length;

        int? major = ParsePart(array[0]);
        if (!major.HasValue)
        {
            return false;
        }

        // With only one part, the later parts stay null, so the pattern matches any minor, build
        // and revision.
        if (length <= 1)
        {
            result = new yexnbg(major.Value);
            return true;
        }

        int? minor = ParsePart(array[1]);
        if (!minor.HasValue)
        {
            return false;
        }

        if (length <= 2)
        {
            result = new yexnbg(major.Value, minor.Value);
            return true;
        }

        int? build = ParsePart(array[2]);
        if (!build.HasValue)
        {
            return false;
        }

        if (length <= 3)
        {
            result = new yexnbg(major.Value, minor.Value, build.Value);
            return true;
        }

        int? revision = ParsePart(array[3]);
        if (!revision.HasValue)
        {
            return false;
        }

        result = new yexnbg(major.Value, minor.Value, build.Value, revision.Value);
        return true;
    }

    public bool xghyqb(string text)
    {
        if (text == null)
        {
            throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(75497), yexryu.qobowp(1778)));
        }

        // System.Version.TryParse needs two to four components, so text like "1" gives false here
        // rather than an exception.
        return System.Version.TryParse(text, out var result) && xghyqb(result);
    }

    public bool xghyqb(System.Version version)
    {
        if (version == (System.Version)null)
        {
            throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(75511), yexryu.qobowp(1779)));
        }

        // A major of -1 matches any major. The following checks apply the same rule to each
        // optional part, which must be non-null and not -1 before it can reject.
        if (majorVersion != -1 && version.Major != majorVersion)
        {
            return false;
        }

        if (minorVersion.HasValue && minorVersion.Value != version.Minor && minorVersion.Value != -1)
        {
            return false;
        }

        // System.Version reports Build and Revision as -1 when they are absent, so a pattern with
        // build 3 does not match the version "1.2".
        if (buildVersion.HasValue && buildVersion.Value != -1 && buildVersion.Value != version.Build)
        {
            return false;
        }

        if (revisionVersion.HasValue && revisionVersion.Value != -1 && revisionVersion.Value != version.Revision)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Each constructor accepts -1 as a wildcard and rejects anything lower. Parts a constructor
    /// does not take stay null and so match any value.
    /// </summary>
    public yexnbg(int major)
    {
        if (major < -1)
        {
            throw new ArgumentOutOfRangeException(yexnkv.crgplb(yexryt.qobowp(75421), yexryu.qobowp(1061)));
        }

        majorVersion = major;
    }

    public yexnbg(int major, int minor)
    {
        if (major < -1)
        {
            throw new ArgumentOutOfRangeException(yexnkv.crgplb(yexryt.qobowp(75437), yexryu.qobowp(1780)));
        }

        if (minor < -1)
        {
            throw new ArgumentOutOfRangeException(yexnkv.crgplb(yexryt.qobowp(75453), yexryu.qobowp(1781)));
        }

        majorVersion = major;
        minorVersion = minor;
    }

    public yexnbg(int major, int minor, int build)
    {
        if (major < -1)
        {
            throw new ArgumentOutOfRangeException(yexnkv.crgplb(yexryt.qobowp(75341), yexryu.qobowp(1782)));
        }

        if (minor < -1)
        {
            throw new ArgumentOutOfRangeException(yexnkv.crgplb(yexryt.qobowp(75357), yexryu.qobowp(1499)));
        }

        if (build < -1)
        {
            throw new ArgumentOutOfRangeException(yexnkv.crgplb(yexryt.qobowp(75373), yexryu.qobowp(1783)));
        }

        majorVersion = major;
        minorVersion = minor;
        buildVersion = build;
    }

    public yexnbg(int major, int minor, int build, int revision)
    {
        if (major < -1)
        {
            throw new ArgumentOutOfRangeException(yexnkv.crgplb(yexryt.qobowp(75389), yexryu.qobowp(1784)));
        }

        if (minor < -1)
        {
            throw new ArgumentOutOfRangeException(yexnkv.crgplb(yexryt.qobowp(75277), yexryu.qobowp(1785)));
        }

        if (build < -1)
        {
            throw new ArgumentOutOfRangeException(yexnkv.crgplb(yexryt.qobowp(75293), yexryu.qobowp(1786)));
        }

        if (revision < -1)
        {
            throw new ArgumentOutOfRangeException(yexnkv.crgplb(yexryt.qobowp(75309), yexryu.qobowp(1787)));
        }

        majorVersion = major;
        minorVersion = minor;
        buildVersion = build;
        revisionVersion = revision;
    }

    /// <summary>
    /// Returns -1 for one marker string, returns null for text that does not parse or parses to a
    /// negative number, and otherwise returns the parsed value.
    /// </summary>
    private static int? ParsePart(string part)
    {
        if (part == yexnkv.crgplb(yexryt.qobowp(75316), yexryu.qobowp(1788)))
        {
            return -1;
        }

        int value;

        // The invariant culture keeps the result the same on every machine locale.
        if (!int.TryParse(part, (System.Globalization.NumberStyles)yexryu.qobowp(8), (IFormatProvider)CultureInfo.InvariantCulture, out value))
        {
            return null;
        }

        // Negative parsed values are refused, so -1 can only come from the marker string and never
        // from numeric text.
        if (value < 0)
        {
            return null;
        }

        return value;
    }
}
