/*
 * Produces and checks a machine key tied to the current computer. The system details come from the
 * ISystemInformation service registered in LicenseServices.Current. ToMachineKey hashes these
 * details with the chosen hardware components and salt, encodes the hash together with the
 * component number and salt, then converts the result to base 36 in tokens. IsValid works from a
 * key alone: it reads the components and salt back out of the key, rehashes the local system and
 * has KeyGenerator compare the two.
 */
using System;

namespace Babel.Licensing
{
    internal class HardwareId
    {
        /// <summary>
        /// Stays null when the instance is built without a salt, and is passed to KeyGenerator
        /// unchanged.
        /// </summary>
        private byte[] salt;
        private HardwareComponents required;

        public byte[] Salt
        {
            get
            {
                return salt;
            }
            set
            {
                salt = value;
            }
        }

        public HardwareComponents RequiredComponents
        {
            get
            {
                return required;
            }
            set
            {
                required = value;
            }
        }

        public HardwareId()
        {
            // Without arguments, the Default component set is required.
            RequiredComponents = HardwareComponents.Default;
        }

        public HardwareId(HardwareComponents components)
        {
            RequiredComponents = components;
        }

        public HardwareId(HardwareComponents components, byte[] salt)
        {
            RequiredComponents = components;
            Salt = salt;
        }

        public string ToMachineKey(int tokenSize = 5)
        {
            var hash = buildHashData(RequiredComponents, Salt);
            // The encoded key and tokenSize are handed straight to ConvertToBase36.
            return KeyGenerator.ConvertToBase36(hash, tokenSize);
        }

        public static bool IsValid(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            // An empty key is rejected before the system service is looked up, so it fails with
            // ArgumentException rather than InvalidOperationException.
            if (key.Length == 0)
            {
                throw new ArgumentException("key");
            }
            var system = BuildSystemInformation();
            // The key carries its own component set and salt, so validation needs no HardwareId
            // instance or settings.
            var components = (HardwareComponents)KeyGenerator.DecodeLength(key);
            var salt = KeyGenerator.DecodeSalt(key);
            var hash = KeyGenerator.BuildHash(system, components, salt);
            return KeyGenerator.Validate(key, hash, salt);
        }

        private string buildHashData(HardwareComponents components, byte[] salt)
        {
            var hash = KeyGenerator.BuildHash(BuildSystemInformation(), components, salt);
            return KeyGenerator.EncodeKey((int)components, hash, salt);
        }

        private static ISystemInformation BuildSystemInformation()
        {
            var sys = (ISystemInformation)LicenseServices.Current.GetService(typeof(ISystemInformation));
            // Fails with InvalidOperationException when no ISystemInformation service is
            // registered.
            if (sys == null)
            {
                throw new InvalidOperationException();
            }
            return sys;
        }
    }
}
