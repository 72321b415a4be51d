/*
 * Parses dotted licence version patterns of one to four numeric parts and tests concrete
 * System.Version values against them. In any part, one special token becomes -1, which acts as a
 * wildcard. TryParse splits the text, turns each part into a number through ParsePart and picks
 * the constructor that fits how many parts it read. Matches then compares field by field and skips
 * any field that is -1 or was never set, so a shorter pattern accepts every value in the positions
 * it leaves out.
 */
using System;
using System.Globalization;

namespace AlleNo.Extensions
{
    internal sealed partial class LicenceVersion
    {
        /// <summary>
        /// Always set, and -1 means any major version matches.
        /// </summary>
        private int major;
        /// <summary>
        /// Null when the pattern has fewer parts; null or -1 accepts any value, and build and
        /// revision follow the same rule.
        /// </summary>
        private Nullable<int> minor;
        private Nullable<int> build;
        private Nullable<int> revision;

        public static bool TryParse(string text, out LicenceVersion result)
        {
            result = null;
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            string[] parts = text.Split(new char[] { '.' });
            int count = parts.Length;

            // Split on a non-empty string yields at least one element, so parts[0] is always
            // present.
            Nullable<int> majorPart = LicenceVersion.ParsePart(parts[0]);
            if (!majorPart.HasValue)
            {
                return false;
            }
            // Each stage returns as soon as the parts run out, and a bad part at any stage fails
            // the whole parse with result left null.
            if (count <= 1)
            {
                result = new LicenceVersion(majorPart.Value);
                return true;
            }

            Nullable<int> minorPart = LicenceVersion.ParsePart(parts[1]);
            if (!minorPart.HasValue)
            {
                return false;
            }
            if (count <= 2)
            {
                result = new LicenceVersion(majorPart.Value, minorPart.Value);
                return true;
            }

            Nullable<int> buildPart = LicenceVersion.ParsePart(parts[2]);
            if (!buildPart.HasValue)
            {
                return false;
            }
            if (count <= 3)
            {
                result = new LicenceVersion(majorPart.Value, minorPart.Value, buildPart.Value);
                return true;
            }

            Nullable<int> revisionPart = LicenceVersion.ParsePart(parts[3]);
            if (!revisionPart.HasValue)
            {
                return false;
            }
            result = new LicenceVersion(majorPart.Value, minorPart.Value, buildPart.Value, revisionPart.Value);
            return true;
        }

        public bool Matches(string version)
        {
            if (version == null)
            {
                throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 59265), gfviii.cnjjhw(1425)));
            }
            Version parsed;
            // Text that System.Version cannot parse simply fails to match instead of throwing.
            if (!Version.TryParse(version, out parsed))
            {
                return false;
            }
            return this.Matches(parsed);
        }

        public bool Matches(Version version)
        {
            if (version == null)
            {
                throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 61933), gfviii.cnjjhw(1426)));
            }
            if (this.major != -1 && version.Major != this.major)
            {
                return false;
            }
            if (this.minor.HasValue && this.minor.Value != -1 && this.minor.Value != version.Minor)
            {
                return false;
            }
            // System.Version reports -1 for an absent build or revision, so a pattern with build 5
            // rejects "2.1" because -1 differs from 5.
            if (this.build.HasValue && this.build.Value != -1 && this.build.Value != version.Build)
            {
                return false;
            }
            if (this.revision.HasValue && this.revision.Value != -1 && this.revision.Value != version.Revision)
            {
                return false;
            }
            return true;
        }

        public LicenceVersion(int major)
        {
            // -1 is allowed as the wildcard, and anything lower is rejected; the other
            // constructors apply the same bound to every part.
            if (major < -1)
            {
                throw new ArgumentOutOfRangeException(gfvgif.fmuscf(gfviil.cnjjig("", 60548), gfviii.cnjjhw(1345)));
            }
            this.major = major;
        }

        public LicenceVersion(int major, int minor)
        {
            if (major < -1)
            {
                throw new ArgumentOutOfRangeException(gfvgif.fmuscf(gfviil.cnjjig("", 58929), gfviii.cnjjhw(1427)));
            }
            if (minor < -1)
            {
                throw new ArgumentOutOfRangeException(gfvgif.fmuscf(gfviil.cnjjig("", 58577), gfviii.cnjjhw(1428)));
            }
            this.major = major;
            this.minor = new Nullable<int>(minor);
        }

        public LicenceVersion(int major, int minor, int build, int revision)
        {
            if (major < -1)
            {
                throw new ArgumentOutOfRangeException(gfvgif.fmuscf(gfviil.cnjjig("", 59388), gfviii.cnjjhw(1430)));
            }
            if (minor < -1)
            {
                throw new ArgumentOutOfRangeException(gfvgif.fmuscf(gfviil.cnjjig("", 63045), gfviii.cnjjhw(1431)));
            }
            if (build < -1)
            {
                throw new ArgumentOutOfRangeException(gfvgif.fmuscf(gfviil.cnjjig("", 62166), gfviii.cnjjhw(1432)));
            }
            if (revision < -1)
            {
                throw new ArgumentOutOfRangeException(gfvgif.fmuscf(gfviil.cnjjig("", 59671), gfviii.cnjjhw(1433)));
            }
            this.major = major;
            this.minor = new Nullable<int>(minor);
            this.build = new Nullable<int>(build);
            this.revision = new Nullable<int>(revision);
        }

        private static Nullable<int> ParsePart(string part)
        {
            // The token compared here yields -1, the wildcard value that Matches skips.
            if (part == gfvgif.fmuscf(gfviil.cnjjig("", 61493), gfviii.cnjjhw(1434)))
            {
                return new Nullable<int>(-1);
            }
            int value;
            // NumberStyles.Integer permits surrounding whitespace and a leading sign, so " 4"
            // parses to 4 and "-3" parses but is refused below.
            if (!int.TryParse(part, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return null;
            }
            // Negatives are refused so that only the token can produce -1.
            if (value < 0)
            {
                return null;
            }
            return new Nullable<int>(value);
        }
    }
}
