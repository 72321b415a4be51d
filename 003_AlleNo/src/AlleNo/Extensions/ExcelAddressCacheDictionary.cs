namespace AlleNo.Extensions
{
    using System.Collections.Generic;
    using System;

    /// <summary>
    /// Represents an immutable sequence of <see cref="ExcelAddress"/> items. Instances are cached,
    /// so that sequences holding the same item references share one <see cref="ExcelAddressCacheDictionary"/> object.
    /// </summary>
    internal sealed partial class ExcelAddressCacheDictionary
    {
        /// <summary>
        /// Gets an empty <see cref="ExcelAddressCacheDictionary"/> instance.
        /// </summary>
        public static readonly ExcelAddressCacheDictionary Empty = new ExcelAddressCacheDictionary(Array.Empty<ExcelAddress>());
        
        #region Fields

        /// <summary>
        /// The cache dictionary storage that stores existing <see cref="ExcelAddressCacheDictionary"/> objects by the key controlled by its <see cref="CacheKey"/> structure.
        /// </summary>
        private static readonly Dictionary<CacheKey, ExcelAddressCacheDictionary> CachedDictionaries = new Dictionary<CacheKey, ExcelAddressCacheDictionary>();

        /// <summary>
        /// The cached array stored in this object.
        /// </summary>
        private readonly ExcelAddress[] cachedArray;
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExcelAddressCacheDictionary"/> class.
        /// </summary>
        /// <param name="itemArray">The array of items to store.</param>
        private ExcelAddressCacheDictionary(ExcelAddress[] itemArray)
        {
            // The array is stored as given, not copied. The cache key holds the same array, so
            // changing its contents afterwards would break both immutability and cache lookups.
            this.cachedArray = itemArray;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the number of items stored in this <see cref="ExcelAddressCacheDictionary"/> object.
        /// </summary>
        public int Length => this.cachedArray.Length;

        /// <summary>
        /// Gets the underlying cached array.
        /// </summary>
        public ExcelAddress[] CachedArray => this.cachedArray;

        /// <summary>
        /// Gets the item at the given position in this <see cref="ExcelAddressCacheDictionary"/> object.
        /// </summary>
        /// <param name="i">The position in this <see cref="ExcelAddressCacheDictionary"/> object.</param>
        /// <returns>The item at the given position.</returns>
        /// <remarks>
        /// Only a getter is implemented since <see cref="ExcelAddressCacheDictionary"/> is immutable.
        /// </remarks>
        public ExcelAddress this[int i]
        {
            get
            {
                // Indexes outside 0 to Length - 1 throw from the array access.
                return CachedArray[i];
            }            
        }
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Copies the data stored within this <see cref="ExcelAddressCacheDictionary"/> source object to the
        /// given destination array.
        /// </summary>
        /// <param name="srcOffset">The starting position in the source object.</param>
        /// <param name="length">The number of items to copy.</param>
        /// <param name="dest">The array to fill with the data.</param>
        public void CopyTo(int srcOffset, int length, ExcelAddress[] dest)
        {
            // Items are written from index 0 of dest, which must hold at least length items.
            Array.Copy(this.CachedArray, srcOffset, dest, 0, length);            
        }

        /// <summary>
        /// Gets a cached <see cref="ExcelAddressCacheDictionary"/> object holding the given range
        /// of items of the original object.
        /// </summary>
        /// <param name="len">The number of items to take.</param>
        /// <param name="original">The source object.</param>
        /// <param name="srcOffset">The starting position in the source object.</param>
        /// <returns>The cached object holding the range.</returns>
        public static ExcelAddressCacheDictionary CopyFrom(int len, ExcelAddressCacheDictionary original, int srcOffset)
        {
            // Any zero-length range maps to the shared Empty instance, whatever srcOffset is.
            if (len == 0) return Empty;
            // A range as long as the source can only start at 0, so the source object itself is
            // the result.
            if (original.Length == len) return original;
            var newArray = new ExcelAddress[len];
            // ConstrainedCopy leaves newArray untouched if the copy fails, so a bad offset or
            // length throws before anything is cached.
            Array.ConstrainedCopy((Array) original.CachedArray, srcOffset, (Array) newArray, 0, len);
            // newArray is fresh and unshared, so handing it to the cache is enough to keep it
            // unchanged.
            return GetCachedDictionary(newArray);
        }

        /// <summary>
        /// Creates a new cache object instance for the given items or gets the existing one.
        /// </summary>
        /// <param name="values">The items to store.</param>
        /// <returns>The cached object holding the items.</returns>
        public static ExcelAddressCacheDictionary GetCachedDictionary(params ExcelAddress[] values)
        {
            // Null and empty input both give the single Empty instance, so no empty list ever
            // enters the cache.
            if (values == null || values.Length == 0) return Empty;
            var key = new CacheKey(values);
            ExcelAddressCacheDictionary dictionary;
            // Only the first array seen for a given sequence of references is stored. Later equal
            // arrays get that earlier instance, and the caller's array is not kept.
            if (!CachedDictionaries.TryGetValue(key, out dictionary))
            {
                // The caller's array becomes the stored array, so callers must not change it after
                // this call.
                dictionary = new ExcelAddressCacheDictionary(values);
                CachedDictionaries.Add(key, dictionary);
            }

            return dictionary;
        }

        #region Concat

        /// <summary>
        /// Provides a cached <see cref="ExcelAddressCacheDictionary"/> object holding the items
        /// of both supplied objects.
        /// </summary>
        /// <param name="c1">The first cell cache dictionary.</param>
        /// <param name="c2">The second cell cache dictionary.</param>
        /// <returns>The object with concatenated elements.</returns>
        public static ExcelAddressCacheDictionary Concat(ExcelAddressCacheDictionary c1, ExcelAddressCacheDictionary c2)
        {
            var cachedArray = c1.CachedArray;
            // Returning the other operand as is keeps the result cached without copying. For
            // example, Concat(Empty, x) is x.
            if (cachedArray.Length == 0) return c2;
            var otherCachedArray = c2.CachedArray;
            if (otherCachedArray.Length == 0) return c1;
            var newArray = new ExcelAddress[cachedArray.Length + otherCachedArray.Length];            
            // The second list goes after the first: with lengths 3 and 2, c2 fills positions 3 and
            // 4 and c1 fills positions 0 to 2. The two copies touch separate ranges, so their
            // order does not matter.
            Array.Copy(otherCachedArray, 0, newArray, cachedArray.Length, otherCachedArray.Length);
            Array.Copy(cachedArray, 0, newArray, 0, cachedArray.Length);
            // The joined array goes through the cache, so joining the same pair again returns the
            // same instance.
            return GetCachedDictionary(newArray);
        }
        #endregion
        #endregion

        /// <summary>
        /// Represents the key used by <see cref="CachedDictionaries"/> to find an existing
        /// <see cref="ExcelAddressCacheDictionary"/> for a collection of items.
        /// </summary>
        private partial struct CacheKey : IEquatable<CacheKey>
        {
            /// <summary>
            /// The collection of objects supplied as the cache key.
            /// </summary>
            private readonly ExcelAddress[] values;

            /// <summary>
            /// The hash code of this structure's field value(s).
            /// </summary>
            private readonly int hashCode;

            /// <inheritdoc />
            public bool Equals(CacheKey other)
            {
                var otherValues = other.values;
                // Identical array references mean the same key without comparing items, which also
                // covers a lookup against the very array that was stored.
                if (ReferenceEquals(otherValues, this.values))
                    return true;
                var hc = this.hashCode;
                // A hash or length mismatch rules out equality cheaply before the item-by-item
                // loop.
                if (other.hashCode != hc || otherValues.Length != this.values.Length)
                    return false;
                for (var i = 0; i < values.Length; ++i)
                {
                    // Items are compared by reference, not by value, so two lists whose addresses
                    // are equal but are separate objects get separate cache entries.
                    if (!ReferenceEquals(this.values[i], otherValues[i]))
                        return false;
                }

                return true;
            }

            /// <inheritdoc />
            public override int GetHashCode()
            {
                // The hash is held in a field, so each dictionary lookup reads it and never walks
                // the array.
                return this.hashCode;
            }
        }
        

    }
}
