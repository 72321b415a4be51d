/*
 * Parses dotted version patterns of up to four numeric parts, where "*" stands for any value, and
 * tests System.Version values against a parsed pattern. Parsing turns "*" into -1, and the
 * constructors accept -1 as a wildcard while rejecting anything lower. A component that was never
 * supplied stays null. Matching skips any component that is null or -1 and requires every other
 * component to equal the version's.
 */
using System;
using System.Globalization;
namespace IronXL.Extensions
{
    internal sealed partial class hknzbd
    {
        /// <summary>
        /// -1 means any major version.
        /// </summary>
        private int major;

        /// <summary>
        /// Null when only major was given and -1 for "*"; the match treats both as a wildcard.
        /// </summary>
        private int? minor;

        /// <summary>
        /// Set only by the four-argument constructor.
        /// </summary>
        private int? build;

        private int? revision;

        /// <summary>
        /// Only the first four parts are read, so in "1.2.3.4.5" the trailing ".5" is ignored.
        /// "1.*" yields major 1 with a wildcard minor, while "1." fails because the empty part does
        /// not parse.
        /// </summary>
        public static bool jmxncj(string text, out hknzbd result)
        {
            result = null;
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            // Splitting non-empty text always yields at least one element, so reading parts[0] is
            // always valid.
            string[] parts = text.Split(new char[]
            {
                '.'
            });
            int count = parts.Length;
            int? majorPart = ParsePart(parts[0]);
            if (!majorPart.HasValue)
            {
                return false;
            }

            if (count <= 1)
            {
                result = new hknzbd(majorPart.Value);
                return true;
            }

            int? minorPart = ParsePart(parts[1]);
            if (!minorPart.HasValue)
            {
                return false;
            }

            if (count <= 2)
            {
                result = new hknzbd(majorPart.Value, minorPart.Value);
                return true;
            }

            int? buildPart = ParsePart(parts[2]);
            if (!buildPart.HasValue)
            {
                return false;
            }

            if (count <= 3)
            {
                // With three parts the revision is stored as -1, so any revision matches.
                result = new hknzbd(majorPart.Value, minorPart.Value, buildPart.Value, -1);
                return true;
            }

            int? revisionPart = ParsePart(parts[3]);
            if (!revisionPart.HasValue)
            {
                return false;
            }

            result = new hknzbd(majorPart.Value, minorPart.Value, buildPart.Value, revisionPart.Value);
            return true;
        }

        /// <summary>
        /// Version.TryParse needs two to four numeric components and rejects "*", so an input such
        /// as "1" returns false rather than matching.
        /// </summary>
        public bool jmxnck(string version)
        {
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }

            Version parsed;
            if (Version.TryParse(version, out parsed))
            {
                return jmxncl(parsed);
            }

            return false;
        }

        public bool jmxncl(Version version)
        {
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }

            if (major != -1 && version.Major != major)
            {
                return false;
            }

            if (minor.HasValue && minor.Value != -1 && minor.Value != version.Minor)
            {
                return false;
            }

            if (build.HasValue && build.Value != -1 && build.Value != version.Build)
            {
                return false;
            }

            if (revision.HasValue && revision.Value != -1 && revision.Value != version.Revision)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// -1 is allowed as the wildcard, and any lower value is rejected.
        /// </summary>
        public hknzbd(int major)
        {
            if (major < -1)
            {
                throw new ArgumentOutOfRangeException("major");
            }

            this.major = major;
        }

        public hknzbd(int major, int minor)
        {
            if (major < -1)
            {
                throw new ArgumentOutOfRangeException("major");
            }

            if (minor < -1)
            {
                throw new ArgumentOutOfRangeException("minor");
            }

            this.major = major;
            this.minor = minor;
        }

        public hknzbd(int major, int minor, int build, int revision)
        {
            if (major < -1)
            {
                throw new ArgumentOutOfRangeException("major");
            }

            if (minor < -1)
            {
                throw new ArgumentOutOfRangeException("minor");
            }

            if (build < -1)
            {
                throw new ArgumentOutOfRangeException("build");
            }

            if (revision < -1)
            {
                throw new ArgumentOutOfRangeException("revision");
            }

            this.major = major;
            this.minor = minor;
            this.build = build;
            this.revision = revision;
        }

        private static int? ParsePart(string part)
        {
            if (part == "*")
            {
                return -1;
            }

            int a;
            // NumberStyles.None rejects signs and whitespace, so the text "-1" fails and -1 arises
            // only from "*". Values beyond int.MaxValue also fail and yield null.
            if (int.TryParse(part, NumberStyles.None, CultureInfo.InvariantCulture, out a) && a >= 0)
            {
                return a;
            }

            return null;
        }
    }
}
