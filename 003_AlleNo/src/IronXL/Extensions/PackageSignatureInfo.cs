using System;
using System.Linq;

namespace IronXL.Extensions
{
    /// <summary>
    /// Licence restrictions based on allowed identities and locations.
    /// </summary>
    internal sealed class PackageSignatureInfo : PackageSignaturePolicy
    {
        private string allowedIdentities;
        private string allowedLocations;
        private bool? allowSpecialEnvironment;

        /// <summary>
        /// Name: Package
        /// </summary>
        public override string Name
        {
            get
            {
                return nameof(PackageSignatureInfo);
            }
        }

        /// <summary>
        /// Separated list of identities the licence may be used with.
        /// </summary>
        public string AllowedIdentities
        {
            get
            {
                object[] value = new object[] { Name, nameof(AllowedIdentities) };
                ActivateKeyChecks(value);
                return allowedIdentities;
            }
            set
            {
                allowedIdentities = value;
            }
        }

        /// <summary>
        /// Separated list of locations the licence may be used in.
        /// </summary>
        public string AllowedLocations
        {
            get
            {
                object[] value = new object[] { Name, nameof(AllowedLocations) };
                ActivateKeyChecks(value);
                return allowedLocations;
            }
            set
            {
                allowedLocations = value;
            }
        }

        /// <summary>
        /// Whether the licence may be used in the special environment.
        /// </summary>
        public bool? AllowSpecialEnvironment
        {
            get
            {
                object[] value = new object[] { Name, nameof(AllowSpecialEnvironment) };
                ActivateKeyChecks(value);
                return allowSpecialEnvironment;
            }
            set
            {
                allowSpecialEnvironment = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PackageSignatureInfo() : base() { }

        /// <summary>
        /// Checks the licence restrictions.
        /// </summary>
        /// <param name="inputSourceManager">Manager that provides the input sources</param>
        /// <param name="inputSourceType">Input source type to check with</param>
        /// <param name="parameterManager">Parameters manager</param>
        /// <returns>The state of the licence</returns>
        public override PackageState InstanceKeyState(InputSourceManager inputSourceManager, Type inputSourceType, object parameterManager)
        {
            if (inputSourceManager == null)
            {
                throw new ArgumentNullException(nameof(inputSourceManager));
            }

            InputSourceData inputSource = (InputSourceData)inputSourceManager.GetInputSource(typeof(InputSourceData));
            if (inputSource == null)
            {
                throw new InvalidOperationException("Input source data is not available.");
            }

            if (!string.IsNullOrEmpty(allowedIdentities)
                && !ListContains(allowedIdentities, inputSource.GetIdentity(inputSourceManager)))
            {
                return PackageState.Invalid;
            }

            if (!string.IsNullOrEmpty(allowedLocations)
                && !ListContains(allowedLocations, inputSource.Location))
            {
                return PackageState.Invalid;
            }

            if (allowSpecialEnvironment.HasValue && !allowSpecialEnvironment.Value && inputSource.IsSpecialEnvironment)
            {
                return PackageState.Invalid;
            }

            return base.InstanceKeyState(inputSourceManager, inputSourceType, parameterManager);
        }

        private static bool ListContains(string list, string value)
        {
            string[] entries = list.Split(',', ';');
            return entries.Any(entry => string.Equals(entry.Trim(), value, StringComparison.OrdinalIgnoreCase));
        }
    }
}
