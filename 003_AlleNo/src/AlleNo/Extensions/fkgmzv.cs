/*
 * Serves localized message strings from a ResourceManager created lazily over the type held in
 * resourceType. Each property below reads one key, produced by fkgozf.fmodpk from a fixed number,
 * through gpjdmm; the result is the resource text, or null when the resource set or key is absent.
 * gpjdmm can put a fallback in place of a value that echoes its key. gpjdmn builds a message
 * either with string.Format or by joining the format and argument, and UseJoinedFormat picks which
 * way at run time.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.Resources;
    using System.Runtime.CompilerServices;

    internal static class fkgmzv
    {
        /// <summary>
        /// Cached manager: null until Resources is first read, then reused for every later lookup.
        /// </summary>
        private static ResourceManager resourceManager;

        /// <summary>
        /// The ResourceManager uses this type to locate the resource set; it returns resourceType,
        /// the static field initialized at the end of the class.
        /// </summary>
        internal static Type jgqxuh => resourceType;

        /// <summary>
        /// Creates the manager on first access and stores it in resourceManager, so later reads
        /// skip construction.
        /// </summary>
        private static ResourceManager Resources => resourceManager = resourceManager ?? new ResourceManager(jgqxuh);

        /// <summary>
        /// Each of these properties does a fresh lookup on every read and passes no fallback, so it
        /// yields null when the resource or key is missing.
        /// </summary>
        internal static string jgqxui => gpjdmm(fkgozf.fmodpk(969760), null);
        internal static string jgqxuj => gpjdmm(fkgozf.fmodpk(969789), null);
        internal static string jgqxuk => gpjdmm(fkgozf.fmodpk(969821), null);
        internal static string jgqxul => gpjdmm(fkgozf.fmodpk(969845), null);
        internal static string jgqxum => gpjdmm(fkgozf.fmodpk(967566), null);
        internal static string jgqxun => gpjdmm(fkgozf.fmodpk(967601), null);
        internal static string jgqxuo => gpjdmm(fkgozf.fmodpk(967629), null);
        internal static string jgqxup => gpjdmm(fkgozf.fmodpk(967435), null);
        internal static string jgqxuq => gpjdmm(fkgozf.fmodpk(967476), null);
        internal static string jgqxur => gpjdmm(fkgozf.fmodpk(967518), null);
        internal static string jgqxus => gpjdmm(fkgozf.fmodpk(967307), null);
        internal static string jgqxut => gpjdmm(fkgozf.fmodpk(967354), null);
        internal static string jgqxuu => gpjdmm(fkgozf.fmodpk(967400), null);
        internal static string jgqxuv => gpjdmm(fkgozf.fmodpk(967186), null);
        internal static string jgqxuw => gpjdmm(fkgozf.fmodpk(967237), null);
        internal static string jgqxux => gpjdmm(fkgozf.fmodpk(967275), null);
        internal static string jgqxuy => gpjdmm(fkgozf.fmodpk(967051), null);
        internal static string jgqxuz => gpjdmm(fkgozf.fmodpk(967081), null);
        internal static string jgqxva => gpjdmm(fkgozf.fmodpk(967118), null);
        internal static string jgqxvb => gpjdmm(fkgozf.fmodpk(967160), null);
        internal static string jgqxvc => gpjdmm(fkgozf.fmodpk(966936), null);
        internal static string jgqxvd => gpjdmm(fkgozf.fmodpk(966975), null);
        internal static string jgqxve => gpjdmm(fkgozf.fmodpk(967011), null);
        internal static string jgqxvf => gpjdmm(fkgozf.fmodpk(966788), null);
        internal static string jgqxvg => gpjdmm(fkgozf.fmodpk(966824), null);
        internal static string jgqxvh => gpjdmm(fkgozf.fmodpk(966861), null);
        internal static string jgqxvi => gpjdmm(fkgozf.fmodpk(966892), null);
        internal static string jgqxvj => gpjdmm(fkgozf.fmodpk(966661), null);
        internal static string jgqxvk => gpjdmm(fkgozf.fmodpk(966702), null);
        internal static string jgqxvl => gpjdmm(fkgozf.fmodpk(966737), null);
        internal static string jgqxvm => gpjdmm(fkgozf.fmodpk(966773), null);
        internal static string jgqxvn => gpjdmm(fkgozf.fmodpk(968600), null);
        internal static string jgqxvo => gpjdmm(fkgozf.fmodpk(968633), null);
        internal static string jgqxvp => gpjdmm(fkgozf.fmodpk(968662), null);
        internal static string jgqxvq => gpjdmm(fkgozf.fmodpk(968449), null);
        internal static string jgqxvr => gpjdmm(fkgozf.fmodpk(968483), null);
        internal static string jgqxvs => gpjdmm(fkgozf.fmodpk(968520), null);
        internal static string jgqxvt => gpjdmm(fkgozf.fmodpk(968558), null);
        internal static string jgqxvu => gpjdmm(fkgozf.fmodpk(968356), null);
        internal static string jgqxvv => gpjdmm(fkgozf.fmodpk(968411), null);
        internal static string jgqxvw => gpjdmm(fkgozf.fmodpk(968200), null);
        internal static string jgqxvx => gpjdmm(fkgozf.fmodpk(968261), null);
        internal static string jgqxvy => gpjdmm(fkgozf.fmodpk(968314), null);
        internal static string jgqxvz => gpjdmm(fkgozf.fmodpk(968081), null);
        internal static string jgqxwa => gpjdmm(fkgozf.fmodpk(968136), null);
        internal static string jgqxwb => gpjdmm(fkgozf.fmodpk(968181), null);
        internal static string jgqxwc => gpjdmm(fkgozf.fmodpk(967981), null);
        internal static string jgqxwd => gpjdmm(fkgozf.fmodpk(968031), null);
        internal static string jgqxwe => gpjdmm(fkgozf.fmodpk(967827), null);
        internal static string jgqxwf => gpjdmm(fkgozf.fmodpk(967863), null);
        internal static string jgqxwg => gpjdmm(fkgozf.fmodpk(967914), null);

        /// <summary>
        /// Picks the branch gpjdmn takes; NoInlining keeps this a separate method call on each use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool UseJoinedFormat() => fkgozg.fmodpn(1) != 0;

        /// <summary>
        /// Looks up key in the resources. A null defaultValue means no fallback, so the raw lookup
        /// result, possibly null, is returned.
        /// </summary>
        internal static string gpjdmm(string key, string defaultValue)
        {
            string value = null;
            try
            {
                // GetString reads under the current UI culture and returns null for an unknown
                // key; only a missing resource set throws, and that is caught below.
                value = Resources.GetString(key);
            }
            catch (MissingManifestResourceException)
            {
            }

            // The fallback replaces value only when the stored text equals the key itself, under a
            // comparison mode from fkgozg.fmodpn. A null value never matches, because
            // string.Equals with a null argument is false, so null is returned even when a default
            // is given.
            if (defaultValue != null && key.Equals(value, (StringComparison)fkgozg.fmodpn(7)))
            {
                return defaultValue;
            }

            return value;
        }

        internal static string gpjdmn(string format, object argument)
        {
            if (UseJoinedFormat())
            {
                // Joined branch: sizes the array with fkgozg.fmodpn(5), places format and argument
                // at two indices taken from fkgozg.fmodpn, and joins every slot with a separator
                // from fkgozf.fmodpk; string.Join writes any slot left null as empty text.
                object[] array = new object[fkgozg.fmodpn(5)];
                array[fkgozg.fmodpn(1)] = format;
                array[fkgozg.fmodpn(0)] = argument;
                return string.Join(fkgozf.fmodpk(969759), array);
            }

            // Composite formatting with the current culture; throws FormatException when format's
            // placeholders need more than the one argument or are malformed.
            return string.Format(format, argument);
        }

        /// <summary>
        /// Static field initializers run before any static member of the class is used, so jgqxuh
        /// sees this value even though it is declared last.
        /// </summary>
        private static readonly Type resourceType = typeof(fkgmzt);
    }
}
