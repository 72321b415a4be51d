/*
 * Maps Babel.Licensing validation statuses to message strings and builds formatted messages from a
 * key and arguments. The message texts are produced at call time by gfvgif.fmuscf from a
 * gfviil.cnjjig result and a gfviii.cnjjhw value, not held as literals. The two methods are
 * independent and keep no state.
 */
namespace AlleNo.Extensions
{
    internal static class gfvfze
    {
        public static string jgrdqt(Babel.Licensing.LicenseStatus status)
        {
            // Each listed failure status returns its own message. Valid and any status not listed
            // fall through to the default branch, so an empty result means either success or an
            // unlisted status.
            switch (status)
            {
                case Babel.Licensing.LicenseStatus.InternalError:
                    return gfvgif.fmuscf(gfviil.cnjjig("", 61465), gfviii.cnjjhw(1435));
                case Babel.Licensing.LicenseStatus.TimeRollback:
                    return gfvgif.fmuscf(gfviil.cnjjig("", 61467), gfviii.cnjjhw(1301));
                case Babel.Licensing.LicenseStatus.LicenseExpired:
                    return gfvgif.fmuscf(gfviil.cnjjig("", 59170), gfviii.cnjjhw(1436));
                case Babel.Licensing.LicenseStatus.BadLicenseFormat:
                    return gfvgif.fmuscf(gfviil.cnjjig("", 58853), gfviii.cnjjhw(1344));
                case Babel.Licensing.LicenseStatus.AssemblyNotLicensed:
                    return gfvgif.fmuscf(gfviil.cnjjig("", 60758), gfviii.cnjjhw(1437));
                case Babel.Licensing.LicenseStatus.AssemblyNotSigned:
                    return gfvgif.fmuscf(gfviil.cnjjig("", 57783), gfviii.cnjjhw(1438));
                case Babel.Licensing.LicenseStatus.NoSignature:
                    return gfvgif.fmuscf(gfviil.cnjjig("", 57658), gfviii.cnjjhw(1439));
                case Babel.Licensing.LicenseStatus.NoPublicKey:
                    return gfvgif.fmuscf(gfviil.cnjjig("", 58632), gfviii.cnjjhw(1440));
                case Babel.Licensing.LicenseStatus.InvalidSignature:
                    return gfvgif.fmuscf(gfviil.cnjjig("", 57449), gfviii.cnjjhw(1441));
                case Babel.Licensing.LicenseStatus.BadRestrictionFormat:
                    return gfvgif.fmuscf(gfviil.cnjjig("", 60913), gfviii.cnjjhw(1442));
                case Babel.Licensing.LicenseStatus.InvalidRestriction:
                    return gfvgif.fmuscf(gfviil.cnjjig("", 60097), gfviii.cnjjhw(1443));
                case Babel.Licensing.LicenseStatus.RestrictionExpired:
                    return gfvgif.fmuscf(gfviil.cnjjig("", 57430), gfviii.cnjjhw(1444));
                case Babel.Licensing.LicenseStatus.ComponentNotLicensed:
                    return gfvgif.fmuscf(gfviil.cnjjig("", 61914), gfviii.cnjjhw(1445));
                case Babel.Licensing.LicenseStatus.MultipleLicenseValidationErrors:
                    return gfvgif.fmuscf(gfviil.cnjjig("", 61628), gfviii.cnjjhw(488));
                case Babel.Licensing.LicenseStatus.Valid:
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Picks a format string by comparing key against two key strings produced at call time; ==
        /// on strings is ordinal, so case must match exactly.
        /// </summary>
        public static string jgrdqu(string key, params object[] args)
        {
            string format = null;
            if (key == gfvgif.fmuscf(gfviil.cnjjig("", 62534), gfviii.cnjjhw(1446)))
            {
                format = gfvgif.fmuscf(gfviil.cnjjig("", 57804), gfviii.cnjjhw(1448));
            }
            else if (key == gfvgif.fmuscf(gfviil.cnjjig("", 58890), gfviii.cnjjhw(1447)))
            {
                format = gfvgif.fmuscf(gfviil.cnjjig("", 61408), gfviii.cnjjhw(1449));
            }
            // An unknown key, including null, gives an empty string instead of throwing.
            if (format == null)
                return string.Empty;
            // Arguments are placed into the chosen format. string.Format throws FormatException if
            // the format refers to more arguments than were passed.
            return string.Format(format, args);
        }
    }
}
