/*
 * Holds a mafjkd value, set once in the constructor and exposed through Inner, beside a mutable
 * flag and a static factoryCache.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal class ExtensionWrapper
    {
        /// <summary>
        /// Being volatile, every thread reads the latest cache reference that was assigned.
        /// </summary>
        private static volatile mafjlv<Type, Func<mafjkd, ExtensionWrapper>> factoryCache;

        internal readonly mafjkd inner;

        internal bool flag;

        internal ExtensionWrapper(mafjkd raw) { inner = raw; }

        public mafjkd Inner { get { return inner; } }
    }
}
