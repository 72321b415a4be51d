/*
 * Looks up an hknzas license for a type and instance. GetLicense first turns the key that the
 * context's uwqhty returns into a license through CreateLicense, which hands the key to the
 * provider kept in licenseProvider. It can then fall back to a key read from the type's assembly,
 * and it can store the key back in the context through uwqhtz. Each branch runs or not by
 * comparing an hkocwy.eudxrm lookup with zero, so the path taken depends on those values.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class hknywt : hknytv
    {
        /// <summary>
        /// One provider serves every CreateLicense call on this instance. GetProvider either builds
        /// it with hknzaj.pmdkym from the current key or returns the stored one.
        /// </summary>
        private hknzaj licenseProvider;

        public override hknzas GetLicense(hknyvr context, Type type, object instance)
        {
            // It stays null unless some CreateLicense call runs, so callers can get null back.
            hknzas result = null;
            try
            {
                string licenseKey = context.uwqhty(type);
                if ((licenseKey != null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
                {
                    result = CreateLicense(licenseKey, context, type, instance);
                }
                if ((result != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
                {
                    licenseKey = ReadAssemblyLicenseKey(type, instance);
                    if ((licenseKey != null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
                    {
                        result = CreateLicense(licenseKey, context, type, instance);
                    }
                }
                if ((result != null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
                {
                    context.uwqhtz(type, licenseKey);
                }
            }
            catch(Exception exception)
            {
                // Depending on the hknytt type test, the exception is either rethrown unchanged,
                // keeping its stack trace, or wrapped in a new hknytt that carries the type, the
                // instance, the message and the original as its inner exception.
                if((exception is hknytt ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
                {
                    throw;
                }
                throw new hknytt(type, instance, exception.Message, exception);
            }
            return result;
        }

        protected hknzas CreateLicense(string licenseKey, hknyvr context, Type type, object instance)
        {
            return GetProvider(licenseKey).pmdkyu(licenseKey, context, type, instance);
        }

        protected string GetAssemblyLicenseKey(Type type, object instance)
        {
            hknzaz reader = new hknzaz();
            return reader.gfoeyg(type.Assembly);
        }

        /// <summary>
        /// Any failure while reading the assembly key comes out as hknytt, with a message built by
        /// nwhvvs and the original exception kept as its inner exception.
        /// </summary>
        private string ReadAssemblyLicenseKey(Type type, object instance)
        {
            try
            {
                return GetAssemblyLicenseKey(type, instance);
            }
            catch(Exception exception)
            {
                throw new hknytt(hknzkg.nwhvvs(hkocxb.eudxrw("", 58053), hkocwy.eudxrm(699)), exception);
            }
        }

        private hknzaj GetProvider(string licenseKey)
        {
            if ((licenseProvider != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                licenseProvider = hknzaj.pmdkym(licenseKey);
            }
            return licenseProvider;
        }

        /// <summary>
        /// Subtracts an offset computed from hkocwy.eudxrm lookups from value and switches on the
        /// difference. Each listed case and the default return an expression of further lookups, so
        /// every result depends on what those lookups return.
        /// </summary>
        internal static int alioou(int value)
        {
            switch (value - ~(~(hkocwy.eudxrm(700) ^ hkocwy.eudxrm(701)) - hkocwy.eudxrm(702)))
            {
                case 0:
                    // By C# precedence this reads ((a >> b) - c) ^ d, because shift binds tighter
                    // than subtraction, which binds tighter than XOR.
                    return (hkocwy.eudxrm(703) >> hkocwy.eudxrm(0)) - hkocwy.eudxrm(704) ^ hkocwy.eudxrm(705);
                case 1:
                    return ~(((hkocwy.eudxrm(706) + hkocwy.eudxrm(707) ^ hkocwy.eudxrm(708)) >> hkocwy.eudxrm(3)) - hkocwy.eudxrm(709));
                case 3:
                    return (hkocwy.eudxrm(710) + hkocwy.eudxrm(711) ^ hkocwy.eudxrm(712)) >> hkocwy.eudxrm(4);
                case 15:
                    return hkocwy.eudxrm(713) >> hkocwy.eudxrm(4);
                case 12:
                    return hkocwy.eudxrm(714) + hkocwy.eudxrm(715) >> hkocwy.eudxrm(4);
                case 10:
                    return ~-(hkocwy.eudxrm(716) >> hkocwy.eudxrm(22));
                case 7:
                    // This parses as ((~a) - b) >> c, so the subtraction happens before the shift.
                    return ~hkocwy.eudxrm(717) - hkocwy.eudxrm(718) >> hkocwy.eudxrm(3);
                case 4:
                    return hkocwy.eudxrm(719) ^ hkocwy.eudxrm(720);
                case 5:
                    return hkocwy.eudxrm(721) + hkocwy.eudxrm(722) - hkocwy.eudxrm(723) + hkocwy.eudxrm(724);
                default:
                    return hkocwy.eudxrm(725) + hkocwy.eudxrm(726) - hkocwy.eudxrm(727);
            }
        }
    }
}
