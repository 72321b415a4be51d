/*
 * Evaluates a licence against optional limits: a fixed expiry date, a number of days after the
 * creation time read from a checker file, a usage count, a processor count and the age of the
 * release. A limit is checked only when its nullable field has a value, and the limits are set
 * through the property setters. Each getter first passes this class's name and the property name
 * to ActivateKeyChecks. InstanceKeyState returns Expired or Invalid at the first limit that is
 * exceeded, and otherwise hands off to the base policy. Along the way it writes remainingTime and
 * remainingUsageCount, which the read-only properties return.
 */
using System;
using System.IO;

namespace IronXL.Extensions
{
    /// <summary>
    /// Licence restrictions based on expiry, usage, processor count and release age.
    /// </summary>
    internal sealed class PackageDigitalSignatureManager : PackageSignaturePolicy
    {
        private string tag;
        /// <summary>
        /// Counted in days from the checker's CreationTime, not from a fixed date.
        /// </summary>
        private int? expirationDays;
        private int? maximumProcessorCount;
        private int? maximumUsageCount;
        /// <summary>
        /// Written only by InstanceKeyState, and only when a usage limit is set, so it stays null
        /// until such a check has run.
        /// </summary>
        private int? remainingUsageCount;
        private TimeSpan? maximumTimeSinceRelease;
        /// <summary>
        /// Holds the smallest time left among the expiry date, the day limit and the release-age
        /// limit, as found by the latest InstanceKeyState call.
        /// </summary>
        private TimeSpan? remainingTime;

        /// <summary>
        /// Name of the restriction.
        /// </summary>
        public override string Name
        {
            get
            {
                return nameof(PackageDigitalSignatureManager);
            }
        }

        /// <summary>
        /// Number of days the licence stays valid after its first use.
        /// </summary>
        public int? ExpirationDays
        {
            get
            {
                // The getters pass the class name and the property name to ActivateKeyChecks
                // before returning the field, but the setters do not.
                object[] value = new object[] { Name, nameof(ExpirationDays) };
                ActivateKeyChecks(value);
                return expirationDays;
            }
            set
            {
                expirationDays = value;
            }
        }

        /// <summary>
        /// Maximum number of processors allowed.
        /// </summary>
        public int? MaximumProcessorAllowed
        {
            get
            {
                object[] value = new object[] { Name, nameof(MaximumProcessorAllowed) };
                ActivateKeyChecks(value);
                return maximumProcessorCount;
            }
            set
            {
                maximumProcessorCount = value;
            }
        }

        /// <summary>
        /// Maximum number of uses allowed.
        /// </summary>
        public int? MaximumUsageCount
        {
            get
            {
                object[] value = new object[] { Name, nameof(MaximumUsageCount) };
                ActivateKeyChecks(value);
                return maximumUsageCount;
            }
            set
            {
                maximumUsageCount = value;
            }
        }

        /// <summary>
        /// Number of uses left after the last check.
        /// </summary>
        public int? RemainingUsageCount
        {
            // There is no setter, so this value comes only from the usage check in
            // InstanceKeyState.
            get
            {
                object[] value = new object[] { Name, nameof(RemainingUsageCount) };
                ActivateKeyChecks(value);
                return remainingUsageCount;
            }
        }

        /// <summary>
        /// Maximum time allowed since the release of the component.
        /// </summary>
        public TimeSpan? MaximumTimeSinceRelease
        {
            get
            {
                object[] value = new object[] { Name, nameof(MaximumTimeSinceRelease) };
                ActivateKeyChecks(value);
                return maximumTimeSinceRelease;
            }
            set
            {
                maximumTimeSinceRelease = value;
            }
        }

        /// <summary>
        /// Free text attached to the restriction.
        /// </summary>
        public string Tag
        {
            get
            {
                object[] value = new object[] { Name, nameof(Tag) };
                ActivateKeyChecks(value);
                return tag;
            }
            set
            {
                tag = value;
            }
        }

        /// <summary>
        /// Shortest time left before one of the limits is reached.
        /// </summary>
        public TimeSpan? RemainingTime
        {
            get
            {
                object[] value = new object[] { Name, nameof(RemainingTime) };
                ActivateKeyChecks(value);
                return remainingTime;
            }
        }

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

            // One UTC snapshot is taken so that every limit below is measured against the same
            // instant.
            DateTime now = DateTime.UtcNow;

            DateTime? expirationDate = ExpirationDate;
            if (expirationDate.HasValue)
            {
                if (now > expirationDate.Value)
                {
                    return PackageState.Expired;
                }
                // This is a direct assignment that seeds the minimum; later limits can only lower
                // it through UpdateRemainingTime.
                remainingTime = expirationDate.Value - now;
            }

            InputSourceData inputSource = (InputSourceData)inputSourceManager.GetInputSource(typeof(InputSourceData));

            // The checker file is read only when a usage or day limit needs it.
            if (maximumUsageCount.HasValue || expirationDays.HasValue)
            {
                // With no input source the path is just the class name plus FileExtension, with no
                // directory in front.
                string path = (inputSource != null ? inputSource.Location : string.Empty) + Name + FileExtension;
                try
                {
                    // If building or reading the checker throws IOException, the day and usage
                    // checks are skipped and evaluation goes on to the processor limit.
                    ValidateChecker checker = new ValidateChecker(path);

                    // In strict mode a reset input source counts as expired before any counts or
                    // dates are compared.
                    if (inputSourceManager.Options != null && inputSourceManager.Options.IsStrict
                        && inputSource != null && inputSource.IsReset)
                    {
                        return PackageState.Expired;
                    }

                    if (expirationDays.HasValue)
                    {
                        // If the file was created 20 days ago and ExpirationDays is 30, about 10
                        // days remain and that value is passed to UpdateRemainingTime.
                        DateTime expiresAt = checker.CreationTime.AddDays(expirationDays.Value);
                        if (now > expiresAt)
                        {
                            return PackageState.Expired;
                        }
                        UpdateRemainingTime(expiresAt - now);
                    }

                    if (maximumUsageCount.HasValue)
                    {
                        // Only a count strictly above the limit fails. With a maximum of 5, a
                        // usage of 5 leaves 0 remaining and a usage of 6 returns Expired.
                        if (checker.UsageCount > maximumUsageCount.Value)
                        {
                            return PackageState.Expired;
                        }
                        remainingUsageCount = maximumUsageCount.Value - checker.UsageCount;
                    }
                }
                catch (IOException)
                {
                }
            }

            // The processor limit is skipped when there is no input source, and exceeding it gives
            // Invalid rather than Expired.
            if (maximumProcessorCount.HasValue && inputSource != null
                && inputSource.ProcessorCount > maximumProcessorCount.Value)
            {
                return PackageState.Invalid;
            }

            if (maximumTimeSinceRelease.HasValue)
            {
                // With a maximum of 365 days and a release 300 days ago, the difference is 65
                // days, which becomes the new remaining time only if it is smaller.
                TimeSpan timeSinceRelease = now - ReleaseInfo.ReleaseDate;
                if (timeSinceRelease > maximumTimeSinceRelease.Value)
                {
                    return PackageState.Invalid;
                }
                UpdateRemainingTime(maximumTimeSinceRelease.Value - timeSinceRelease);
            }

            // The base policy's result is returned only after every limit in this class has
            // passed.
            return base.InstanceKeyState(inputSourceManager, inputSourceType, parameterManager);
        }

        private void UpdateRemainingTime(TimeSpan candidate)
        {
            // The candidate is taken when there is no value yet or when it is shorter. For
            // example, 10 days followed by a candidate of 3 days leaves 3 days.
            if (!remainingTime.HasValue || remainingTime.Value > candidate)
            {
                remainingTime = candidate;
            }
        }
    }
}
