/*
 * Sorts a list in place by key, optionally moving one or two parallel lists so each of their
 * elements ends at the same index as its key. Every public Sort substitutes Comparer<TKey>.Default
 * for a null comparer and returns early for zero or one element. Except the last overload, each
 * does a single compare-and-swap for two elements, insertion sort up to c_QuickSortThreshold
 * elements, and above that Array.Sort or List<T>.Sort when the concrete types allow it, else the
 * private QuickSort overloads. The ranged overloads validate startIndex and length first and touch
 * only that slice; the key-then-value overload always goes to QuickSort.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    static partial class SortExtensions
    {
        #region :" Fields "

        /// <summary>
        /// Ranges of at most 27 elements are insertion-sorted; longer ranges go to the library sort
        /// or to QuickSort.
        /// </summary>
        private const int c_QuickSortThreshold = 27;

        #endregion

        #region :" Methods "

        /// <summary>
        /// Sorts keys[left..right] inclusive and makes the same swaps in values; callers pass left
        /// &lt; right. It partitions around a median-of-three pivot, recurses into the smaller side
        /// and loops on the larger one, so recursion depth stays near log2 of the range length.
        /// </summary>
        private static void QuickSort<TKey, TValue>(IList<TKey> keys, IList<TValue> values, IComparer<TKey> comparer, int left, int right)
        {
            do
            {
                int a = left;
                int b = right;

                // Pick pivot from the middle

                int middle = a + ((b - a) >> 1);

                // The three compare-and-swaps leave keys[a] <= keys[middle] <= keys[b]; for
                // example keys 9, 1, 5 at a, middle, b become 1, 9, 5 and then 1, 5, 9, so the
                // pivot is 5.
                if (comparer.Compare(keys[a], keys[middle]) > 0)
                {
                    Swap(keys, a, middle);
                    Swap(values, a, middle);
                }

                if (comparer.Compare(keys[a], keys[b]) > 0)
                {
                    Swap(keys, a, b);
                    Swap(values, a, b);
                }

                if (comparer.Compare(keys[middle], keys[b]) > 0)
                {
                    Swap(keys, middle, b);
                    Swap(values, middle, b);
                }

                // The pivot key is copied because later swaps can move the element out of index
                // middle.
                var pivot = keys[middle];

                do
                {
                    // This is safe and will never read past end of our list - IComparer.Compare(0, 0) always returns 0
                    while (comparer.Compare(keys[a], pivot) < 0) a++;

                    while (comparer.Compare(pivot, keys[b]) < 0) b--;

                    // Crossed indices mean every index below a is <= pivot and every index above b
                    // is >= pivot, so the partition is complete.
                    if (a > b) break;

                    // When a == b that element equals the pivot, so no swap is needed, but both
                    // indices still advance below.
                    if (a < b)
                    {
                        Swap(keys, a, b);
                        Swap(values, a, b);
                    }

                    // Advancing after each swap guarantees progress when both scans stop on keys
                    // equal to the pivot; without it they would stop on the same pair again.
                    a++;
                    b--;
                } while (a <= b);

                // Chooses the shorter side for the recursive call; e.g. left 0, right 9, b 2, a 4
                // recurses on 0..2 and the loop continues with left = 4.
                if (b - left <= right - a)
                {
                    if (left < b) QuickSort(keys, values, comparer, left, b);

                    left = a;
                }
                else
                {
                    if (a < right) QuickSort(keys, values, comparer, a, right);

                    right = b;
                }
            } while (left < right);
        }

        /// <summary>
        /// Keys-only form of the same partition scheme; Sort uses it for whole lists and ranges
        /// that are neither arrays nor List&lt;T&gt;.
        /// </summary>
        private static void QuickSort<TKey>(IList<TKey> keys, IComparer<TKey> comparer, int left, int right)
        {
            do
            {
                int a = left;
                int b = right;
                int middle = a + ((b - a) >> 1);

                if (comparer.Compare(keys[a], keys[middle]) > 0) Swap(keys, a, middle);

                if (comparer.Compare(keys[a], keys[b]) > 0) Swap(keys, a, b);

                if (comparer.Compare(keys[middle], keys[b]) > 0) Swap(keys, middle, b);

                // Copied for the same reason as the pivot in the keys-with-values form: swaps can
                // move the middle element.
                TKey y = keys[middle];

                do
                {
                    while (comparer.Compare(keys[a], y) < 0) a++;

                    while (comparer.Compare(y, keys[b]) < 0) b--;

                    if (a > b) break;

                    if (a < b) Swap(keys, a, b);

                    a++;
                    b--;
                } while (a <= b);

                if (b - left <= right - a)
                {
                    if (left < b) QuickSort(keys, comparer, left, b);

                    left = a;
                }
                else
                {
                    if (a < right) QuickSort(keys, comparer, a, right);

                    right = b;
                }
            } while (left < right);
        }

        /// <summary>
        /// Same algorithm as the one-values form, with every key swap mirrored in both values1 and
        /// values2.
        /// </summary>
        private static void QuickSort<TKey, TValue1, TValue2>(IList<TKey> keys, IList<TValue1> values1, IList<TValue2> values2, IComparer<TKey> comparer, int left, int right)
        {
            do
            {
                int a = left;
                int b = right;

                // Pick pivot from the middle

                int middle = a + ((b - a) >> 1);

                if (comparer.Compare(keys[a], keys[middle]) > 0)
                {
                    Swap(keys, a, middle);
                    Swap(values1, a, middle);
                    Swap(values2, a, middle);
                }

                if (comparer.Compare(keys[a], keys[b]) > 0)
                {
                    Swap(keys, a, b);
                    Swap(values1, a, b);
                    Swap(values2, a, b);
                }

                if (comparer.Compare(keys[middle], keys[b]) > 0)
                {
                    Swap(keys, middle, b);
                    Swap(values1, middle, b);
                    Swap(values2, middle, b);
                }

                var pivot = keys[middle];

                do
                {
                    // This is safe and will never read past end of our list - IComparer.Compare(0, 0) always returns 0
                    while (comparer.Compare(keys[a], pivot) < 0) a++;

                    while (comparer.Compare(pivot, keys[b]) < 0) b--;

                    if (a > b) break;

                    if (a < b)
                    {
                        Swap(keys, a, b);
                        Swap(values1, a, b);
                        Swap(values2, a, b);
                    }

                    a++;
                    b--;
                } while (a <= b);

                if (b - left <= right - a)
                {
                    if (left < b) QuickSort(keys, values1, values2, comparer, left, b);

                    left = a;
                }
                else
                {
                    if (a < right) QuickSort(keys, values1, values2, comparer, a, right);

                    right = b;
                }
            } while (left < right);
        }

        /// <summary>
        /// Orders by key and, on equal keys, by value, so rows with identical keys come out ordered
        /// by their value.
        /// </summary>
        private static void QuickSort<TKey, TValue>(IList<TKey> keys, IList<TValue> values, IComparer<TKey> keyComparer, IComparer<TValue> valueComparer, int left, int right)
        {
            do
            {
                int a = left;
                int b = right;

                // Pick pivot from the middle

                int middle = a + ((b - a) >> 1);

                // The key result is kept in order so valueComparer is only consulted when the keys
                // tie.
                int order = keyComparer.Compare(keys[a], keys[middle]);

                if (order > 0 || order == 0 && valueComparer.Compare(values[a], values[middle]) > 0)
                {
                    Swap(keys, a, middle);
                    Swap(values, a, middle);
                }

                order = keyComparer.Compare(keys[a], keys[b]);

                if (order > 0 || order == 0 && valueComparer.Compare(values[a], values[b]) > 0)
                {
                    Swap(keys, a, b);
                    Swap(values, a, b);
                }

                order = keyComparer.Compare(keys[middle], keys[b]);

                if (order > 0 || order == 0 && valueComparer.Compare(values[middle], values[b]) > 0)
                {
                    Swap(keys, middle, b);
                    Swap(values, middle, b);
                }

                // Both halves of the pivot pair are copied, because the tie-break compares against
                // the pivot value too.
                var pivotKey = keys[middle];
                var pivotValue = values[middle];

                // The scans use the same key-then-value comparison as the median-of-three step;
                // both stop on an element equal to the pivot in key and value.
                do
                {
                    while ((order = keyComparer.Compare(keys[a], pivotKey)) < 0 || order == 0 && valueComparer.Compare(values[a], pivotValue) < 0) a++;

                    while ((order = keyComparer.Compare(pivotKey, keys[b])) < 0 || order == 0 && valueComparer.Compare(pivotValue, values[b]) < 0) b--;

                    if (a > b) break;

                    if (a < b)
                    {
                        Swap(keys, a, b);
                        Swap(values, a, b);
                    }

                    a++;
                    b--;
                } while (a <= b);

                // Same smaller-side recursion as in the other QuickSort forms, here over key-value
                // pairs.
                if (b - left <= right - a)
                {
                    if (left < b) QuickSort(keys, values, keyComparer, valueComparer, left, b);

                    left = a;
                }
                else
                {
                    if (a < right) QuickSort(keys, values, keyComparer, valueComparer, a, right);

                    right = b;
                }
            } while (left < right);
        }

        /// <summary>
        /// Sorts the whole list by key.
        /// </summary>
        public static void Sort<TKey>(this IList<TKey> @this, IComparer<TKey> comparer = null)
        {
            int length = @this.Count;

            if (length <= 1) return;

            // A null comparer is replaced here, so the code below never checks for null again.
            if (comparer == null) comparer = Comparer<TKey>.Default;

            // Two elements need only one comparison.
            if (length == 2)
            {
                if (comparer.Compare(@this[0], @this[1]) > 0) Swap(@this, 0, 1);

                return;
            }

            if (length <= c_QuickSortThreshold)
            {
                // Insertion sort: each key is held while larger predecessors shift one slot right.
                // The strict > 0 test leaves equal keys in their input order. Trace for 3, 1, 2: i
                // = 1 shifts 3 and gives 1, 3, 2; i = 2 shifts 3 again and gives 1, 2, 3.
                for (int i = 1; i < length; i += 1)
                {
                    TKey key = @this[i];
                    int j = i - 1;

                    while (j >= 0 && comparer.Compare(@this[j], key) > 0)
                    {
                        @this[j + 1] = @this[j];

                        j -= 1;
                    }

                    @this[j + 1] = key;
                }

                return;
            }

            // Arrays and List<T> are passed to the library sort with the same comparer; other
            // IList implementations use QuickSort over indices 0 to length - 1.
            if (@this is TKey[] array) Array.Sort(array, comparer);
            else if (@this is List<TKey> list) list.Sort(comparer);
            else QuickSort(@this, comparer, 0, length - 1);
        }

        public static void Sort<TKey, TValue>(this IList<TKey> @this, IList<TValue> values, IComparer<TKey> comparer = null)
        {
            int length = @this.Count;

            if (length <= 1) return;

            if (comparer == null) comparer = Comparer<TKey>.Default;

            if (length == 2)
            {
                if (comparer.Compare(@this[0], @this[1]) > 0)
                {
                    Swap(@this, 0, 1);
                    Swap(values, 0, 1);
                }

                return;
            }

            if (length <= c_QuickSortThreshold)
            {
                for (int i = 1; i < length; i += 1)
                {
                    TKey key = @this[i];
                    // The value is saved with its key, because the shifting loop overwrites slot i
                    // in both lists.
                    TValue value = values[i];

                    int j = i - 1;

                    while (j >= 0 && comparer.Compare(@this[j], key) > 0)
                    {
                        @this[j + 1] = @this[j];
                        values[j + 1] = values[j];

                        j -= 1;
                    }

                    @this[j + 1] = key;
                    values[j + 1] = value;
                }

                return;
            }

            // The library sort that carries a second array is used only when both lists are
            // arrays; any other pairing goes to QuickSort.
            if (@this is TKey[] keys && values is TValue[] items) Array.Sort(keys, items, comparer);
            else QuickSort(@this, values, comparer, 0, length - 1);
        }

        /// <summary>
        /// Sorts keys and moves both value lists in step; above the threshold it always uses the
        /// three-list QuickSort.
        /// </summary>
        public static void Sort<TKey, TValue1, TValue2>(this IList<TKey> @this, IList<TValue1> values1, IList<TValue2> values2, IComparer<TKey> comparer = null)
        {
            int length = @this.Count;

            if (length <= 1) return;

            if (comparer == null) comparer = Comparer<TKey>.Default;

            if (length == 2)
            {
                if (comparer.Compare(@this[0], @this[1]) > 0)
                {
                    Swap(@this, 0, 1);
                    Swap(values1, 0, 1);
                    Swap(values2, 0, 1);
                }

                return;
            }

            if (length <= c_QuickSortThreshold)
            {
                for (int i = 1; i < length; i += 1)
                {
                    // The key and both values are held together, since shifting overwrites slot i
                    // in all three lists.
                    TKey key = @this[i];
                    TValue1 value1 = values1[i];
                    TValue2 value2 = values2[i];
                    int j = i - 1;

                    while (j >= 0 && comparer.Compare(@this[j], key) > 0)
                    {
                        @this[j + 1] = @this[j];
                        values1[j + 1] = values1[j];
                        values2[j + 1] = values2[j];

                        j -= 1;
                    }

                    @this[j + 1] = key;
                    values1[j + 1] = value1;
                    values2[j + 1] = value2;
                }

                return;
            }

            QuickSort(@this, values1, values2, comparer, 0, length - 1);
        }

        /// <summary>
        /// Sorts only the slice [startIndex, startIndex + length) and leaves the rest of the list
        /// untouched.
        /// </summary>
        public static void Sort<TKey>(this IList<TKey> @this, int startIndex, int length, IComparer<TKey> comparer = null)
        {
            if (startIndex < 0) throw new ArgumentOutOfRangeException(nameof(startIndex));

            // Rejects a slice that runs past the end: startIndex 5 with length 3 on a 7-element
            // list needs index 7 and throws.
            if (length < 0 || startIndex + length > @this.Count) throw new ArgumentOutOfRangeException(nameof(length));

            // Empty and one-element slices return only after the bounds checks, so invalid
            // arguments throw even then.
            if (length <= 1) return;

            if (comparer == null) comparer = Comparer<TKey>.Default;

            if (length == 2)
            {
                if (comparer.Compare(@this[startIndex], @this[startIndex + 1]) > 0) Swap(@this, startIndex, startIndex + 1);
                return;
            }

            if (length <= c_QuickSortThreshold)
            {
                // endIndex is exclusive, one past the slice's last element.
                int endIndex = startIndex + length;

                for (int i = startIndex + 1; i < endIndex; i += 1)
                {
                    TKey key = @this[i];
                    int j = i - 1;

                    // The j >= startIndex bound stops shifting at the slice's first element
                    // instead of index 0.
                    while (j >= startIndex && comparer.Compare(@this[j], key) > 0)
                    {
                        @this[j + 1] = @this[j];
                        j -= 1;
                    }
                    @this[j + 1] = key;
                }

                return;
            }

            // QuickSort takes an inclusive right bound, hence startIndex + length - 1.
            if (@this is TKey[] array) Array.Sort(array, startIndex, length, comparer);
            else if (@this is List<TKey> list) list.Sort(startIndex, length, comparer);
            else QuickSort(@this, comparer, startIndex, startIndex + length - 1);
        }

        /// <summary>
        /// Ranged sort of keys that moves values in step over the same slice.
        /// </summary>
        public static void Sort<TKey, TValue>(this IList<TKey> @this, IList<TValue> values, int startIndex, int length, IComparer<TKey> comparer = null)
        {
            if (startIndex < 0) throw new ArgumentOutOfRangeException(nameof(startIndex));

            if (length < 0 || startIndex + length > @this.Count) throw new ArgumentOutOfRangeException(nameof(length));

            if (length <= 1) return;

            if (comparer == null) comparer = Comparer<TKey>.Default;

            if (length == 2)
            {
                if (comparer.Compare(@this[startIndex], @this[startIndex + 1]) > 0)
                {
                    Swap(@this, startIndex, startIndex + 1);
                    Swap(values, startIndex, startIndex + 1);
                }

                return;
            }

            if (length <= c_QuickSortThreshold)
            {
                // Same insertion sort as the whole-list form, bounded to the slice.
                int endIndex = startIndex + length;

                for (int i = startIndex + 1; i < endIndex; i += 1)
                {
                    TKey key = @this[i];
                    TValue value = values[i];
                    int j = i - 1;

                    while (j >= startIndex && comparer.Compare(@this[j], key) > 0)
                    {
                        @this[j + 1] = @this[j];
                        values[j + 1] = values[j];

                        j -= 1;
                    }

                    @this[j + 1] = key;
                    values[j + 1] = value;
                }

                return;
            }

            // The array pair uses Array.Sort over the same index and length; every other pairing
            // uses QuickSort with an inclusive end.
            if (@this is TKey[] keys && values is TValue[] items) Array.Sort(keys, items, startIndex, length, comparer);
            else QuickSort(@this, values, comparer, startIndex, startIndex + length - 1);
        }

        /// <summary>
        /// Ranged sort of keys that moves both value lists over the same slice.
        /// </summary>
        public static void Sort<TKey, TValue1, TValue2>(this IList<TKey> @this, IList<TValue1> values1, IList<TValue2> values2, int startIndex, int length, IComparer<TKey> comparer = null)
        {
            if (startIndex < 0) throw new ArgumentOutOfRangeException(nameof(startIndex));

            if (length < 0 || startIndex + length > @this.Count) throw new ArgumentOutOfRangeException(nameof(length));

            if (length <= 1) return;

            if (comparer == null) comparer = Comparer<TKey>.Default;

            if (length == 2)
            {
                if (comparer.Compare(@this[startIndex], @this[startIndex + 1]) > 0)
                {
                    Swap(@this, startIndex, startIndex + 1);
                    Swap(values1, startIndex, startIndex + 1);
                    Swap(values2, startIndex, startIndex + 1);
                }

                return;
            }

            // Insertion sort of the slice, shifting all three lists together.
            if (length <= c_QuickSortThreshold)
            {
                int endIndex = startIndex + length;

                for (int i = startIndex + 1; i < endIndex; i += 1)
                {
                    TKey key = @this[i];
                    TValue1 value1 = values1[i];
                    TValue2 value2 = values2[i];
                    int j = i - 1;

                    while (j >= startIndex && comparer.Compare(@this[j], key) > 0)
                    {
                        @this[j + 1] = @this[j];
                        values1[j + 1] = values1[j];
                        values2[j + 1] = values2[j];

                        j -= 1;
                    }

                    @this[j + 1] = key;
                    values1[j + 1] = value1;
                    values2[j + 1] = value2;
                }

                return;
            }

            // Above the threshold the slice always goes to QuickSort.
            QuickSort(@this, values1, values2, comparer, startIndex, startIndex + length - 1);
        }

        /// <summary>
        /// Orders pairs by key and then by value, substituting default comparers for null ones.
        /// </summary>
        public static void Sort<TKey, TValue>(this IList<TKey> @this, IList<TValue> values, IComparer<TKey> keyComparer = null, IComparer<TValue> valueComparer = null)
        {
            // Only one or zero elements skip sorting; two elements and short lists still go
            // through QuickSort, since this overload has no small-size shortcuts.
            if (@this.Count <= 1) return;

            if (keyComparer == null) keyComparer = Comparer<TKey>.Default;

            if (valueComparer == null) valueComparer = Comparer<TValue>.Default;

            // The whole list is sorted, with right bound Count - 1.
            QuickSort(@this, values, keyComparer, valueComparer, 0, @this.Count - 1);
        }

        #endregion
    }
}
