/*
 * Describes a UI policy built from a qqyryu protection level with an optional friendly name,
 * description, use context and creation title. Each of its five constructors and five read-only
 * properties throws PlatformNotSupportedException with qqyryd.ojfjya.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace AlleNo.Extensions
{
    internal sealed class UiPolicy
    {
        public UiPolicy(qqyryu protectionLevel)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        /// <summary>
        /// Each overload adds one trailing string argument, from friendly name up to creation
        /// title; none of them stores its arguments.
        /// </summary>
        public UiPolicy(qqyryu protectionLevel, string friendlyName)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public UiPolicy(qqyryu protectionLevel, string friendlyName, string description)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public UiPolicy(qqyryu protectionLevel, string friendlyName, string description, string useContext)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public UiPolicy(qqyryu protectionLevel, string friendlyName, string description, string useContext, string creationTitle)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        /// <summary>
        /// There are no backing fields, so each getter throws rather than returning a constructor
        /// argument.
        /// </summary>
        public string CreationTitle => throw new PlatformNotSupportedException(qqyryd.ojfjya);
        public string Description => throw new PlatformNotSupportedException(qqyryd.ojfjya);
        public string FriendlyName => throw new PlatformNotSupportedException(qqyryd.ojfjya);
        public qqyryu ProtectionLevel => throw new PlatformNotSupportedException(qqyryd.ojfjya);
        public string UseContext => throw new PlatformNotSupportedException(qqyryd.ojfjya);
    }
}
