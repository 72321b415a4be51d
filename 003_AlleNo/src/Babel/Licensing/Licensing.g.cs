using AlleNo.Extensions;

namespace Babel.Licensing
{
    internal class RegistryLicenseProvider : BabelLicenseProvider
    {
        private gfvfyu keyValidator;

        public RegistryLicenseProvider()
        {
        }

        public override ILicense GetLicense(ILicenseContext context, global::System.Type type, object instance)
        {
            ILicense license = null;

            try
            {
                string text = context.LoadLicenseKey(type);
                if (text != null)
                {
                    license = this.ValidateLicenseKey(text, context, type, instance);
                }

                if (license == null)
                {
                    text = this.ReadRegistryKey(type, instance);
                    if (text != null)
                    {
                        license = this.ValidateLicenseKey(text, context, type, instance);
                    }
                }

                if (license != null)
                {
                    context.SaveLicenseKey(type, text);
                }
            }
            catch (global::System.Exception ex)
            {
                if (ex is BabelLicenseException)
                {
                    throw;
                }

                throw new BabelLicenseException(type, instance, ex.Message, ex);
            }

            return license;
        }

        protected virtual ILicense ValidateLicenseKey(string licenseKey, ILicenseContext context, global::System.Type type, object instance)
        {
            return this.GetValidator(licenseKey).lnclxs(licenseKey, context, type, instance);
        }

        protected virtual string GetRegistryKey(global::System.Type type, object instance)
        {
            RegistryKeys registryKeys = new RegistryKeys();
            return registryKeys.GetLicenseKey(type.Assembly);
        }

        private string ReadRegistryKey(global::System.Type type, object instance)
        {
            try
            {
                return this.GetRegistryKey(type, instance);
            }
            catch (global::System.Exception ex)
            {
                throw new BabelLicenseException(global::AlleNo.Extensions.gfvgif.fmuscf(global::AlleNo.Extensions.gfviil.cnjjig("IQIjIQY+ADghCxQcER4uGDI=", 60688), global::AlleNo.Extensions.gfviii.cnjjhw(698)), ex);
            }
        }

        private gfvfyu GetValidator(string licenseKey)
        {
            if (this.keyValidator == null)
            {
                this.keyValidator = gfvfyu.lnclxk(licenseKey);
            }

            return this.keyValidator;
        }

        internal static int ijhlaere(int value)
        {
            switch (value - ~(~(gfviii.cnjjhw(699) ^ gfviii.cnjjhw(700)) - gfviii.cnjjhw(701)))
            {
                case 0:
                    return (gfviii.cnjjhw(702) >> gfviii.cnjjhw(0)) - gfviii.cnjjhw(703) ^ gfviii.cnjjhw(704);
                case 1:
                    return ~(((gfviii.cnjjhw(705) + gfviii.cnjjhw(706) ^ gfviii.cnjjhw(707)) >> gfviii.cnjjhw(4)) - gfviii.cnjjhw(708));
                case 3:
                    return (gfviii.cnjjhw(709) + gfviii.cnjjhw(710) ^ gfviii.cnjjhw(711)) >> gfviii.cnjjhw(5);
                case 15:
                    return gfviii.cnjjhw(712) >> gfviii.cnjjhw(5);
                case 12:
                    return gfviii.cnjjhw(713) + gfviii.cnjjhw(714) >> gfviii.cnjjhw(5);
                case 10:
                    return ~-(gfviii.cnjjhw(715) >> gfviii.cnjjhw(23));
                case 7:
                    return ~gfviii.cnjjhw(716) - gfviii.cnjjhw(717) >> gfviii.cnjjhw(4);
                case 4:
                    return gfviii.cnjjhw(718) ^ gfviii.cnjjhw(719);
                case 5:
                    return gfviii.cnjjhw(720) + gfviii.cnjjhw(721) - gfviii.cnjjhw(722) + gfviii.cnjjhw(723);
                default:
                    return gfviii.cnjjhw(724) + gfviii.cnjjhw(725) - gfviii.cnjjhw(726);
            }
        }
    }
}
