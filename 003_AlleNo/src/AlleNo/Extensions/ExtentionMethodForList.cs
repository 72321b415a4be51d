/*
 * Extension methods that sort an IList in place by key, optionally moving one or two parallel
 * lists in step so the item at position k in each list stays with key k. Every public overload
 * replaces a null comparer with Comparer<TKey>.Default. Most of them skip sorting for zero or one
 * element, use a single compare-and-swap for two, and use insertion sort up to 18. Above that they
 * hand off to Array.Sort or List<T>.Sort where the concrete types allow, and otherwise call the
 * private median-of-three quicksort DoRecursiveDive. Range overloads validate index and length
 * first and touch only that window, and all element exchanges go through Swap.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Static holder for the extension overloads; being internal, they can be called only from
    /// within this assembly.
    /// </summary>
    internal static class ExtentionMethodForList
    {
        /// <summary>
        /// Sorts every key in place. Up to 18 keys the insertion sort keeps equal keys in their
        /// input order. Array.Sort, List&lt;T&gt;.Sort and the quicksort do not promise that, so
        /// the order of ties can depend on the list length.
        /// </summary>
        public static void Sort<TKey>(
            [NotNull] this IList<TKey> keys, [CanBeNull] IComparer<TKey> comparer = null)
        {
            var keysCount = keys.Count;
            // From here on every Compare call has a non-null comparer.
            comparer ??= Comparer<TKey>.Default;
            switch (keysCount)
            {
                case 0:
                case 1:
                    return;
                // Two keys need one comparison: they swap only if the second is strictly smaller,
                // so equal keys stay put.
                case 2:
                    if ((comparer ?? Comparer<TKey>.Default).Compare(keys[1], keys[0]) < 0)
                    {
                        keys.Swap(1, 0);
                    }

                    return;
                // Only counts 3 to 18 arrive here, since 0, 1 and 2 matched above. Each keyI is
                // lifted out, larger predecessors shift one slot right, and keyI drops into the
                // gap. Because the test is strictly > 0, shifting stops at an equal key. Example
                // [3,1,2]: at i=1 the 3 shifts, giving [1,3,2]; at i=2 the 3 shifts again, giving
                // [1,2,3].
                case <= 18:
                    for (var i = 1; i < keysCount; i++)
                    {
                        var keyI = keys[i];

                        var j = i - 1;
                        while (j >= 0 && comparer!.Compare(keys[j], keyI) > 0)
                        {
                            keys[j + 1] = keys[j];
                            j--;
                        }

                        keys[j + 1] = keyI;
                    }

                    return;
                default:
                    // A concrete array or List<T> is sorted by the framework; any other IList is
                    // sorted by the quicksort over the inclusive range 0..count-1.
                    if (keys is TKey[] array)
                    {
                        Array.Sort(array, comparer);
                    }
                    else if (keys is List<TKey> list)
                    {
                        list.Sort(comparer);
                    }
                    else
                    {
                        DoRecursiveDive(keys, comparer, 0, keysCount - 1);
                    }

                    break;
            }
        }

        /// <summary>
        /// Sorts keys and repeats each move on values, so values[k] stays paired with keys[k].
        /// values is read at key positions, so it must hold at least keys.Count items.
        /// </summary>
        public static void Sort<TKey, TValue>([NotNull] this IList<TKey> keys, [NotNull] IList<TValue> values, [CanBeNull] IComparer<TKey> comparer = null)
        {
            var keysCount = keys.Count;
            comparer ??= Comparer<TKey>.Default;

            switch (keysCount)
            {
                case 0:
                case 1:
                    return;
                case 2:
                    if (comparer.Compare(keys[1], keys[0]) < 0)
                    {
                        keys.Swap(1, 0);
                        values.Swap(1, 0);
                    }

                    return;
                case <= 18:
                    // Starting at i = 0 is harmless: j is -1, so the while loop is skipped and the
                    // element is written back where it was.
                    for (var i = 0; i < keysCount; i++)
                    {
                        var keyI = keys[i];
                        var valueI = values[i];

                        var j = i - 1;
                        while (j >= 0 && comparer.Compare(keys[j], keyI) > 0)
                        {
                            keys[j + 1] = keys[j];
                            values[j + 1] = values[j];
                            j--;
                        }

                        keys[j + 1] = keyI;
                        values[j + 1] = valueI;
                    }

                    return;
                default:

                    // Array.Sort on two arrays is used only when both lists are arrays. A
                    // List<TKey>, or array keys paired with non-array values, goes to the
                    // quicksort, which moves both lists together.
                    if (keys is TKey[] array0)
                    {
                        if (values is TValue[] array1)
                        {
                            Array.Sort(array0, array1, comparer);
                            return;
                        }
                    }

                    DoRecursiveDive(keys, values, comparer, 0, keysCount - 1);
                    return;
            }
        }

        /// <summary>
        /// Same shape as the key/value overload, but with no framework hand-off: above 18 keys the
        /// quicksort always runs, swapping first and second in step with keys.
        /// </summary>
        public static void Sort<TKey, TFist, TSecond>([NotNull] this IList<TKey> keys, [NotNull] IList<TFist> first,
            [NotNull] IList<TSecond> second, [CanBeNull] IComparer<TKey> comparer = null)
        {
            int keysCount = keys.Count;
            comparer ??= Comparer<TKey>.Default;
            switch (keysCount)
            {
                case 0:
                case 1:
                    return;
                case 2:
                    if (comparer.Compare(keys[1], keys[0]) < 0)
                    {
                        keys.Swap(1, 0);
                        first.Swap(1, 0);
                        second.Swap(1, 0);
                    }

                    return;
                case <= 18:
                    for (int i = 0; i < keysCount; i++)
                    {
                        var keyI = keys[i];
                        var firstI = first[i];
                        var secondI = second[i];

                        int j = i - 1;
                        while (j >= 0 && comparer.Compare(keys[j], keyI) > 0)
                        {
                            keys[j + 1] = keys[j];
                            first[j + 1] = first[j];
                            second[j + 1] = second[j];
                            j--;
                        }

                        keys[j + 1] = keyI;
                        first[j + 1] = firstI;
                        second[j + 1] = secondI;
                    }

                    return;
                default:

                    DoRecursiveDive(keys, first, second, comparer, 0, keysCount - 1);
                    return;
            }

        }

        /// <summary>
        /// Sorts only keys[index] through keys[index + length - 1] and leaves every element outside
        /// that window unchanged.
        /// </summary>
        public static void Sort<TKey>([NotNull] this IList<TKey> keys, int index, int length,
            [CanBeNull] IComparer<TKey> comparer = null)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            if (length < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(length));
            }

            // The window must end within the list: index 3 and length 5 on 7 keys throws, because
            // 3 + 5 > 7.
            if (index + length > keys.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(length));
            }

            // Only zero reaches this test, since negative lengths threw above. A length of 1 goes
            // on to the insertion branch, whose loop then runs no iterations.
            if (length <= 0)
            {
                return;
            }

            comparer ??= Comparer<TKey>.Default;
            switch (length)
            {
                // The pair is index and index+1. It swaps only when the first is strictly greater,
                // so equal keys keep their order.
                case 2:
                    if (comparer.Compare(keys[index], keys[index + 1]) > 0)
                    {
                        keys.Swap(index, index + 1);
                    }

                    return;
                case <= 18:
                    
                    int to = index + length;
                    // j stops at index rather than 0, so shifting never moves an element out of
                    // the window.
                    for (int i = index + 1; i < to; i++)
                    {
                        var keyI = keys[i];

                        int j = i - 1;
                        while (j >= index && comparer.Compare(keys[j], keyI) > 0)
                        {
                            keys[j + 1] = keys[j];
                            j--;
                        }

                        keys[j + 1] = keyI;
                    }

                    return;
                default:

                    if (keys is TKey[] array)
                    {
                        Array.Sort(array, index, length, comparer);
                    }
                    else
                    {
                        if (keys is List<TKey> list)
                        {
                            list.Sort(index, length, comparer);
                        }
                        else
                        {
                            // The quicksort takes inclusive bounds, hence index + length - 1.
                            DoRecursiveDive(keys, comparer, index, index + length - 1);
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Range form of the key/value sort: the same window checks as the key-only range overload,
        /// and every move on keys is repeated on values.
        /// </summary>
        public static void Sort<TKey, TValue>(
            [NotNull] this IList<TKey> keys,
            [NotNull] IList<TValue> values,
            int index,
            int length,
            [CanBeNull] IComparer<TKey> comparer = null)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            if (length < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(length));
            }

            if (index + length > keys.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(length));
            }

            if (length <= 0)
            {
                return;
            }

            comparer ??= Comparer<TKey>.Default;

            switch (length)
            {
                case 2:

                    if (comparer.Compare(keys[index], keys[index + 1]) > 0)
                    {
                        keys.Swap(index, index + 1);
                        values.Swap(index, index + 1);
                    }

                    return;
                case <= 18:

                    // i holds the exclusive end of the window and j the position being inserted; l
                    // walks back no further than index.
                    for (int i = index + length, j = index + 1; j < i; j++)
                    {
                        var keyJ = keys[j];
                        var valueJ = values[j];

                        int l = j - 1;
                        while (l >= index && comparer.Compare(keys[l], keyJ) > 0)
                        {
                            keys[l + 1] = keys[l];
                            values[l + 1] = values[l];
                            l--;
                        }

                        keys[l + 1] = keyJ;
                        values[l + 1] = valueJ;
                    }

                    return;
                default:

                    // Only when both lists are arrays does the framework sort the window; every
                    // other combination uses the quicksort on the inclusive bounds.
                    if (keys is TKey[] innerKeys)
                    {
                        if (values is TValue[] innerValues)
                        {
                            Array.Sort(innerKeys, innerValues, index, length, comparer);
                            return;
                        }
                    }

                    DoRecursiveDive(keys, values, comparer, index, index + length - 1);
                    return;
            }
        }

        /// <summary>
        /// Range form of the three-list sort. Above 18 elements it always uses the quicksort, which
        /// keeps first and second aligned with keys.
        /// </summary>
        public static void Sort<TKey, TFirst, TSecond>(
            [NotNull] this IList<TKey> keys,
            [NotNull] IList<TFirst> first,
            [NotNull] IList<TSecond> second,
            int index,
            int length,
            [CanBeNull] IComparer<TKey> comparer = null)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            if (length < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(length));
            }

            if (index + length > keys.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(length));
            }

            if (length <= 0)
            {
                return;
            }

            comparer ??= Comparer<TKey>.Default;

            switch (length)
            {
                case 2:

                    if (comparer.Compare(keys[index], keys[index + 1]) > 0)
                    {
                        keys.Swap(index, index + 1);
                        first.Swap(index, index + 1);
                        second.Swap(index, index + 1);
                    }

                    return;
                case <= 18:

                    // i is the exclusive end of the window and j the element being inserted; l
                    // stops at index so nothing before the window moves.
                    for (int i = index + length
                         , j = index + 1
                        ; j < i
                        ; j++)
                    {
                        var keyJ = keys[j];
                        var valueI = first[j];
                        var valueII = second[j];

                        int l = j - 1;
                        while (l >= index && comparer.Compare(keys[l], keyJ) > 0)
                        {
                            keys[l + 1] = keys[l];
                            first[l + 1] = first[l];
                            second[l + 1] = second[l];
                            l--;
                        }

                        keys[l + 1] = keyJ;
                        first[l + 1] = valueI;
                        second[l + 1] = valueII;
                    }

                    return;
                default:

                    DoRecursiveDive(keys, first, second, comparer, index, index + length - 1);
                    return;
            }
        }

        /// <summary>
        /// Orders pairs by key and, where keys compare equal, by value using secondaryComparer. It
        /// has no small-size shortcuts and no framework hand-off: any list of two or more goes to
        /// DoRecursiveDive_.
        /// </summary>
        public static void Sort<TKey, TValue>([NotNull] this IList<TKey> keys, [NotNull] IList<TValue> values,
            [CanBeNull] IComparer<TKey> comparer = null, [CanBeNull] IComparer<TValue> secondaryComparer = null)
        {
            comparer ??= Comparer<TKey>.Default;
            secondaryComparer ??= Comparer<TValue>.Default;

            if (keys.Count <= 1)
            {
                return;
            }

            DoRecursiveDive_<TKey, TValue>(keys, values, comparer, secondaryComparer, 0, keys.Count - 1);
        }

        /// <summary>
        /// Quicksort over keys[left..right] inclusive; callers only enter with left &lt; right.
        /// Each pass of the outer loop partitions the range, recurses into the smaller part and
        /// loops on the larger one. This keeps recursion depth near log2 of the range length even
        /// when partitions are lopsided.
        /// </summary>
        private static void DoRecursiveDive<TKey>(IList<TKey> keys, IComparer<TKey> comparer, int left, int right)
        {
            do
            {
                var i = left;

                // Midpoint by halving the bound sum: for left 0 and right 4, mid is 2.
                var mid = (right + left) >> 1;
                // These three compare-and-swaps leave keys[left] <= keys[mid] <= keys[right], so
                // keys[mid] holds the median of the three and becomes the pivot.
                if (comparer.Compare(keys[left], keys[mid]) > 0)
                {
                    keys.Swap(left, mid);
                }

                if (comparer.Compare(keys[left], keys[right]) > 0)
                {
                    keys.Swap(left, right);
                }

                if (comparer.Compare(keys[mid], keys[right]) > 0)
                {
                    keys.Swap(mid, right);
                }

                var j = right;
                // pivot is a copy of the value, not a position, so it stays fixed while the slot
                // it came from takes part in swaps.
                var pivot = keys[mid];
                do
                {
                    // Both scans stop at elements equal to the pivot. On the first pass they stop
                    // at mid at the latest. After a swap, the two exchanged elements stop the next
                    // scans, which keeps i and j inside left..right.
                    while (comparer.Compare(keys[i], pivot) < 0)
                    {
                        i++;
                    }

                    while (comparer.Compare(pivot, keys[j]) < 0)
                    {
                        j--;
                    }

                    // Once the scans cross, every element in left..j is <= pivot and every element
                    // in i..right is >= pivot; anything between them equals the pivot.
                    if (i > j)
                    {
                        break;
                    }

                    // When i equals j, that element equals the pivot and needs no swap; i and j
                    // still step past it so the loop ends.
                    if (i < j)
                    {
                        keys.Swap(i, j);
                    }

                    i++;
                    j--;
                } while (i <= j);

                // Example [5,1,4,2,3] over 0..4: the median step gives [3,1,4,2,5] with pivot 4. i
                // stops at 2 and j at 3; after the swap the list is [3,1,2,4,5], with j=2 and i=3.
                // The right part 3..4 is smaller, so it is recursed into, and right becomes 2 for
                // the next turn.
                if (j - left <= right - i)
                {
                    if (left < j)
                    {
                        DoRecursiveDive(keys, comparer, left, j);
                    }

                    left = i;
                    // continue jumps to the loop test, so if the remaining part has one element or
                    // none, the method ends.
                    continue;
                }

                if (i < right)
                {
                    DoRecursiveDive(keys, comparer, i, right);
                }

                right = j;
            } while (left < right);
        }

        /// <summary>
        /// Same partitioning as the key-only quicksort. Each swap of keys is repeated on values at
        /// the same two positions, which is what keeps the pairs together.
        /// </summary>
        private static void DoRecursiveDive<TKey, TValue>(IList<TKey> keys, IList<TValue> values,
            IComparer<TKey> comparer,
            int left, int right)
        {
            do
            {
                var i = left;

                var mid = (right + left) >> 1;
                if (comparer.Compare(keys[left], keys[mid]) > 0)
                {
                    keys.Swap(left, mid);
                    values.Swap(left, mid);
                }

                if (comparer.Compare(keys[left], keys[right]) > 0)
                {
                    keys.Swap(left, right);
                    values.Swap(left, right);
                }

                if (comparer.Compare(keys[mid], keys[right]) > 0)
                {
                    keys.Swap(mid, right);
                    values.Swap(mid, right);
                }

                var j = right;
                var pivot = keys[mid];
                do
                {
                    while (comparer.Compare(keys[i], pivot) < 0)
                    {
                        i++;
                    }

                    while (comparer.Compare(pivot, keys[j]) < 0)
                    {
                        j--;
                    }

                    if (i > j)
                    {
                        break;
                    }

                    if (i < j)
                    {
                        keys.Swap(i, j);
                        values.Swap(i, j);
                    }

                    i++;
                    j--;
                } while (i <= j);

                if (j - left <= right - i)
                {
                    if (left < j)
                    {
                        DoRecursiveDive(keys, values, comparer, left, j);
                    }

                    left = i;
                    continue;
                }

                if (i < right)
                {
                    DoRecursiveDive(keys, values, comparer, i, right);
                }

                right = j;
            } while (left < right);
        }

        /// <summary>
        /// Same partitioning again, with each key swap repeated on both firstValues and
        /// secondValues.
        /// </summary>
        private static void DoRecursiveDive<TKey, TFirst, TSecond>(IList<TKey> keys, IList<TFirst> firstValues,
            IList<TSecond> secondValues,
            IComparer<TKey> comparer,
            int left, int right)
        {
            do
            {
                var i = left;

                var mid = (right + left) >> 1;
                if (comparer.Compare(keys[left], keys[mid]) > 0)
                {
                    keys.Swap(left, mid);
                    firstValues.Swap(left, mid);
                    secondValues.Swap(left, mid);
                }

                if (comparer.Compare(keys[left], keys[right]) > 0)
                {
                    keys.Swap(left, right);
                    firstValues.Swap(left, right);
                    secondValues.Swap(left, right);
                }

                if (comparer.Compare(keys[mid], keys[right]) > 0)
                {
                    keys.Swap(mid, right);
                    firstValues.Swap(mid, right);
                    secondValues.Swap(mid, right);
                }

                var j = right;
                var pivot = keys[mid];
                do
                {
                    while (comparer.Compare(keys[i], pivot) < 0)
                    {
                        i++;
                    }

                    while (comparer.Compare(pivot, keys[j]) < 0)
                    {
                        j--;
                    }

                    if (i > j)
                    {
                        break;
                    }

                    if (i < j)
                    {
                        keys.Swap(i, j);
                        firstValues.Swap(i, j);
                        secondValues.Swap(i, j);
                    }

                    i++;
                    j--;
                } while (i <= j);

                if (j - left <= right - i)
                {
                    if (left < j)
                    {
                        DoRecursiveDive(keys, firstValues, secondValues, comparer, left, j);
                    }

                    left = i;
                    continue;
                }

                if (i < right)
                {
                    DoRecursiveDive(keys, firstValues, secondValues, comparer, i, right);
                }

                right = j;
            } while (left < right);
        }

        /// <summary>
        /// Quicksort on (key, value) pairs. A key comparison of zero falls through to
        /// secondaryComparer on the values at the same positions. Pairs that tie under both
        /// comparers count as equal and may end up in either order.
        /// </summary>
        private static void DoRecursiveDive_<TKey, TValue>(IList<TKey> keys,
            IList<TValue> values, IComparer<TKey> primaryComparer,
            IComparer<TValue> secondaryComparer, int left, int right)
        {
            do
            {
                var i = left;
                var mid = (right + left) >> 1;
                // The median step compares whole pairs: equal keys at left and mid still swap when
                // values[left] sorts after values[mid].
                if (primaryComparer.Compare(keys[left], keys[mid]) > 0 ||
                    primaryComparer.Compare(keys[left], keys[mid]) == 0 &&
                    secondaryComparer.Compare(values[left], values[mid]) > 0)
                {
                    keys.Swap(left, mid);
                    values.Swap(left, mid);
                }

                if (primaryComparer.Compare(keys[left], keys[right]) > 0 ||
                    primaryComparer.Compare(keys[left], keys[right]) == 0 &&
                    secondaryComparer.Compare(values[left], values[right]) > 0)
                {
                    keys.Swap(left, right);
                    values.Swap(left, right);
                }

                if (primaryComparer.Compare(keys[mid], keys[right]) > 0 ||
                    primaryComparer.Compare(keys[mid], keys[right]) == 0 &&
                    secondaryComparer.Compare(values[mid], values[right]) > 0)
                {
                    keys.Swap(mid, right);
                    values.Swap(mid, right);
                }

                var j = right;
                var pivot = keys[mid];
                // The pivot is a key and a value, both copied here, so later swaps do not change
                // what the scans compare against.
                var pivotK = values[mid];
                int compare;
                do
                {
                    // compare is assigned inside the condition, so each step makes one key
                    // comparison and reuses it for the tie test.
                    while ((compare = primaryComparer.Compare(keys[i], pivot)) < 0 ||
                           compare == 0 && secondaryComparer.Compare(values[i], pivotK) < 0)
                    {
                        i++;
                    }

                    // The right-hand scan puts the pivot first, so it stops at the first pair not
                    // strictly greater than the pivot pair.
                    while ((compare = primaryComparer.Compare(pivot, keys[j])) < 0 ||
                           compare == 0 && secondaryComparer.Compare(pivotK, values[j]) < 0)
                    {
                        j--;
                    }

                    if (i > j)
                    {
                        break;
                    }

                    if (i < j)
                    {
                        keys.Swap(i, j);
                        values.Swap(i, j);
                    }

                    i++;
                    j--;
                } while (i <= j);

                if (j - left <= right - i)
                {
                    if (left < j)
                    {
                        DoRecursiveDive_(keys, values, primaryComparer, secondaryComparer, left, j);
                    }

                    left = i;
                    continue;
                }

                if (i < right)
                {
                    DoRecursiveDive_(keys, values, primaryComparer, secondaryComparer, i, right);
                }

                right = j;
            } while (left < right);
        }

        /// <summary>
        /// Exchanges two positions of any IList. Equal indexes return without writing, and the
        /// tuple reads both elements before either write, so neither value is lost.
        /// </summary>
        private static void Swap<TKey>([NotNull] this IList<TKey> keys, int index0, int index1)
        {
            if (index0 == index1)
            {
                return;
            }


            var (newIndex0, newIndex1) = (keys[index1], keys[index0]);
            keys[index0] = newIndex0;
            keys[index1] = newIndex1;
        }
    }
}
