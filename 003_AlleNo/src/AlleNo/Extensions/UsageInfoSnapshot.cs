/*
 * Copies an IUsageInfo into a read-only record and also provides a static integer code mapping.
 * The constructor reads each property of the given info once. After that, changes to the source
 * and its live Timestamp no longer reach the snapshot. Key is the only value not carried over as
 * is: it is replaced by a looked-up string, and the source's Key moves to OriginalKey.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal class UsageInfoSnapshot : IUsageInfo
    {
        private readonly Assembly assembly;
        private readonly DateTime timestamp;
        private readonly string key;
        private readonly string edition;
        /// <summary>
        /// This keeps the Key of the info passed to the constructor, because this snapshot's own
        /// Key is a fixed lookup instead.
        /// </summary>
        private readonly string originalKey;
        private readonly string environment;
        private readonly string category;
        private readonly string source;
        private readonly string channel;
        private readonly string context;
        private readonly string productName;
        private readonly string productVersion;
        private readonly string platform;

        public Assembly Assembly => assembly;
        public DateTime Timestamp => timestamp;
        public string Key => key;
        public string Edition => edition;
        public string OriginalKey => originalKey;
        public string Environment => environment;
        public string Category => category;
        public string Source => source;
        public string Channel => channel;
        public string Context => context;
        public string ProductName => productName;
        public string ProductVersion => productVersion;
        public string Platform => platform;

        /// <summary>
        /// A null info throws NullReferenceException on the first property read, before any field
        /// is assigned.
        /// </summary>
        public UsageInfoSnapshot(IUsageInfo info)
        {
            assembly = info.Assembly;
            key = EncryptedStrings.Get(19626);
            productName = info.ProductName;
            platform = info.Platform;
            edition = info.Edition;
            originalKey = info.Key;
            channel = info.Channel;
            timestamp = info.Timestamp;
            context = info.Context;
            source = info.Source;
            productVersion = info.ProductVersion;
            environment = info.Environment;
            category = info.Category;
        }

        /// <summary>
        /// Maps a code by its offset from 118 to a fixed negative value. Twelve offsets are listed,
        /// and any other code, including every code below 118, returns -1. For example, 127 is
        /// offset 9 and returns -242, and 118 is offset 0 and returns -246. Code 121 is offset 3,
        /// which is not listed, so it returns -1.
        /// </summary>
        internal static int MapCode(int code)
        {
            int result;
            switch (code - 118)
            {
                case 9:
                    result = -242;
                    break;
                case 2:
                    result = -15;
                    break;
                case 1:
                    result = -12;
                    break;
                case 7:
                    result = -16;
                    break;
                case 8:
                    result = -11;
                    break;
                case 6:
                    result = -2;
                    break;
                case 0:
                    result = -246;
                    break;
                case 16:
                    result = -247;
                    break;
                case 17:
                    result = -6;
                    break;
                case 19:
                    result = -254;
                    break;
                case 10:
                    result = -253;
                    break;
                case 11:
                    result = -250;
                    break;
                default:
                    result = -1;
                    break;
            }
            return result;
        }
    }
}
