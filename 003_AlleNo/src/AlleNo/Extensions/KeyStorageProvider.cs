/*
 * Declares a key-storage-provider type with a name, two static instances, value equality and a
 * string form, but every member throws PlatformNotSupportedException with qqyryd.ojfjya. The
 * constructor throws, and the static SmartCardStorage and SoftwareStorage properties throw when
 * read. As a result, no instance is ever available to compare, hash or print.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace AlleNo.Extensions
{
    internal sealed class KeyStorageProvider : IEquatable<KeyStorageProvider>
    {
        public KeyStorageProvider(string provider)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public static KeyStorageProvider SmartCardStorage => throw new PlatformNotSupportedException(qqyryd.ojfjya);
        public static KeyStorageProvider SoftwareStorage => throw new PlatformNotSupportedException(qqyryd.ojfjya);
        public string ProviderName => throw new PlatformNotSupportedException(qqyryd.ojfjya);

        /// <summary>
        /// Both Equals overloads throw for any argument, including null.
        /// </summary>
        public override bool Equals(object obj)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public bool Equals(KeyStorageProvider other)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public override int GetHashCode()
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        /// <summary>
        /// Both operators throw even when both sides are null, so == and != offer no null-safe
        /// shortcut.
        /// </summary>
        public static bool operator ==(KeyStorageProvider left, KeyStorageProvider right)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public static bool operator !=(KeyStorageProvider left, KeyStorageProvider right)
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }

        public override string ToString()
        {
            throw new PlatformNotSupportedException(qqyryd.ojfjya);
        }
    }
}
