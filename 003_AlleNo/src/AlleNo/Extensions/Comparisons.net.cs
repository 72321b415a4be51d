/*
 * Sorts an IList in place, either alone or with one or two parallel lists that are reordered in
 * step with it so that entries at the same index stay paired. Each public overload applies the
 * same cutoffs. Ranges of zero or one element return at once, two elements take a single
 * compare-and-swap, up to 22 elements use insertion sort, and larger ranges go to
 * System.Array.Sort, List.Sort or a quicksort. The SortArrayMulti overloads are that quicksort for
 * the parallel-list cases, and every element move goes through Swap on each list with the same two
 * indices. The key/value overload breaks ties between equal keys with a second comparer and always
 * uses the quicksort.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal static partial class ArrayExtended
    {
        /// <summary>
        /// Sorts the array using the specified comparer or, if not specified, the default comparer.
        /// </summary>
        public static void Sort<T>(this IList<T> Array, IComparer<T> comparer = null)
        {
            int high = Array.Count;

            // Empty and single-element lists are already sorted, so the method returns before the
            // comparer is resolved.
            if (high <= 1)
                return;

            if (comparer == null)
                comparer = Comparer<T>.Default;

            // With exactly two elements, one comparison decides the order, so the insertion loop
            // is not needed.
            if (high == 2)
            {
                if (comparer.Compare(Array[0], Array[1]) > 0)
                    Swap(Array, 0, 1);

                return;
            }

            // For up to 22 elements, insertion sort is used. It shifts an element only when its
            // left neighbour compares strictly greater, so equal elements keep their original
            // order.
            if (high <= 22)
            {
                #region Insertion Sort

                for (int i = 1; i < high; i++)
                {
                    var temp = Array[i];
                    int j = i - 1;
                    // The loop walks j left while elements exceed temp, moving each one right by
                    // one slot. For [3, 1, 2] with i = 1, the 3 moves to index 1 and the 1 lands
                    // at index 0.
                    while (j >= 0 && comparer.Compare(Array[j], temp) > 0)
                        Array[j + 1] = Array[j--];

                    Array[j + 1] = temp;
                }

                #endregion

                return;
            }

            // Larger lists that are really arrays or List<T> go to the framework sort, which makes
            // no promise about the order of equal elements.
            var array = Array as T[];

            if (array != null)
            {
                System.Array.Sort(array, comparer);
                return;
            }

            var actualList = Array as List<T>;

            if (actualList != null)
            {
                actualList.Sort(comparer);
                return;
            }

            // Any other IList implementation is sorted over the inclusive range 0 to high - 1.
            SortArray<T>(Array, comparer, 0, high - 1);
        }

        /// <summary>
        /// Sorts the array using the specified comparer or, if not specified, the default comparer.
        /// </summary>
        public static void Sort<T, TEvery>(this IList<T> List, IList<TEvery> EveryList, IComparer<T> comparer = null)
        {
            // EveryList is read and written at the same indices as List, so it must hold at least
            // List.Count elements.
            TEvery dataMirror;
            int j;
            int high = List.Count;

            if (high <= 1)
                return;

            if (comparer == null)
                comparer = Comparer<T>.Default;

            if (high == 2)
            {
                if (comparer.Compare(List[0], List[1]) > 0)
                {
                    Swap(List, 0, 1);
                    // Each swap or shift in List is repeated on EveryList, which keeps every key
                    // beside its paired item.
                    Swap(EveryList, 0, 1);
                }
                return;
            }

            if (high <= 22)
            {
                #region Insertion Sort

                for (int i = 1; i < high; i++)
                {
                    var temp = List[i];
                    // The paired item is saved along with temp, because the shifting loop below
                    // overwrites slot i in both lists.
                    dataMirror = EveryList[i];
                    j = i - 1;
                    while (j >= 0 && comparer.Compare(List[j], temp) > 0)
                    {
                        List[j + 1] = List[j];
                        EveryList[j + 1] = EveryList[j--];
                    }

                    List[j + 1] = temp;
                    EveryList[j + 1] = dataMirror;
                }

                #endregion

                return;
            }

            // System.Array.Sort with keys and items can only be used when both lists are arrays.
            // If either one is not an array, the code falls through to the quicksort.
            var keys = List as T[];

            if (keys != null)
            {
                var items = EveryList as TEvery[];

                if (items != null)
                {
                    System.Array.Sort<T, TEvery>(keys, items, comparer);
                    return;
                }
            }

            // The quicksort receives the inclusive bounds 0 and high - 1.
            SortArrayMulti<T, TEvery>(List, EveryList, comparer, 0, high - 1);
        }

        /// <summary>
        /// Sorts the array using the specified comparer or, if not specified, the default comparer.
        /// </summary>
        public static void Sort<T, TMirror1, TMirror2>(this IList<T> List, IList<TMirror1> Mirror1, IList<TMirror2> Mirror2, IComparer<T> comparer = null)
        {
            TMirror1 dataMirror1;
            TMirror2 dataMirror2;
            int j;
            int high = List.Count;

            if (high <= 1)
                return;

            if (comparer == null)
                comparer = Comparer<T>.Default;

            if (high == 2)
            {
                if (comparer.Compare(List[0], List[1]) > 0)
                {
                    Swap(List, 0, 1);
                    Swap(Mirror1, 0, 1);
                    Swap(Mirror2, 0, 1);
                }

                return;
            }

            // This overload skips the framework sort and sends ranges longer than 22 straight to
            // the three-list quicksort.
            if (high > 22)
            {
                SortArrayMulti<T, TMirror1, TMirror2>(List, Mirror1, Mirror2, comparer, 0, high - 1);

                return;
            }

            #region Insertion Sort

            for (int i = 1; i < high; i++)
            {
                var temp = List[i];
                dataMirror1 = Mirror1[i];
                dataMirror2 = Mirror2[i];
                j = i - 1;
                // j is moved down by a separate statement because three lists shift at each step,
                // and every one of them must use the same j.
                while (j >= 0 && comparer.Compare(List[j], temp) > 0)
                {
                    List[j + 1] = List[j];
                    Mirror1[j + 1] = Mirror1[j];
                    Mirror2[j + 1] = Mirror2[j];
                    j--;
                }

                List[j + 1] = temp;
                Mirror1[j + 1] = dataMirror1;
                Mirror2[j + 1] = dataMirror2;
            }

            #endregion
        }

        /// <summary>
        /// Sorts the range of a list from a specified index to the end of the list using the 
        /// specified comparer or, if not specified, the default comparer.
        /// </summary>
        public static void Sort<T>(this IList<T> List, int index, int count, IComparer<T> comparer = null)
        {
            // The range is validated before anything else. If the checks pass, index to index +
            // count - 1 lies inside List, and count is at least 1.
            if (index < 0)
                throw new ArgumentOutOfRangeException("index", "Argument 'index' can not be less than 0");

            if (count < 1)
                throw new ArgumentOutOfRangeException("count", "Argument 'count' can not be less than 1");

            if (index + count > List.Count)
                throw new ArgumentOutOfRangeException("count", "Argument 'index' and 'count' taken together " +
                    "must reference a valid range.");

            // Because count below 1 has already thrown, this return is reached only when count is
            // 1.
            if (count <= 1)
                return;

            if (comparer == null)
                comparer = Comparer<T>.Default;

            #region optimizations

            if (count == 2)
            {
                if (comparer.Compare(List[index], List[index + 1]) > 0)
                    Swap(List, index, index + 1);

                return;
            }

            if (count <= 22)
            {
                #region Insertion Sort

                // j is the exclusive end of the range. For index = 5 and count = 4, positions 6, 7
                // and 8 are inserted into the already sorted prefix starting at 5.
                for (int i = index + 1, j = index + count; i < j; i++)
                {
                    var x = List[i];

                    int k = i - 1;

                    // The scan stops at index rather than 0, so elements before the range are
                    // never compared or moved.
                    while (k >= index && comparer.Compare(List[k], x) > 0)
                        List[k + 1] = List[k--];

                    List[k + 1] = x;
                }

                #endregion

                return;
            }

            // The framework range overloads take index and count, while SortArray takes inclusive
            // first and last positions, so index + count - 1 is passed.
            var array = List as T[];

            if (array != null)
                System.Array.Sort(array, index, count, comparer);
            else
            {
                var actualList = List as List<T>;

                if (actualList != null)
                    actualList.Sort(index, count, comparer);
                else
                    SortArray(List, comparer, index, index + count - 1);
            }

            #endregion
        }

        /// <summary>
        /// Sorts the range of a list from a specified index to the end of the list using the 
        /// specified comparer or, if not specified, the default comparer.
        /// </summary>
        public static void Sort<T, TEvery>(this IList<T> List, IList<TEvery> EveryList, int index,
            int count, IComparer<T> comparer = null)
        {
            if (index < 0)
                throw new ArgumentOutOfRangeException("index", "Argument 'index' can not be less than 0");

            if (count < 1)
                throw new ArgumentOutOfRangeException("count", "Argument 'count' can not be less than 1");

            if (index + count > List.Count)
                throw new ArgumentOutOfRangeException("count", "Argument 'index' and 'count' taken together " +
                    "must reference a valid range.");

            if (count <= 1)
                return;

            if (comparer == null)
                comparer = Comparer<T>.Default;

            if (count == 2)
            {
                if (comparer.Compare(List[index], List[index + 1]) > 0)
                {
                    Swap(List, index, index + 1);
                    Swap(EveryList, index, index + 1);
                }

                return;
            }

            if (count <= 22)
            {
                #region Insertion Sort

                for (int i = index + 1, j = index + count; i < j; i++)
                {
                    var temp = List[i];
                    TEvery dataMirror = EveryList[i];
                    // k starts at the insertion slot itself, and the loop compares the element at
                    // k - 1, stopping at index. This gives the same result as the k = i - 1 form
                    // used in the other overloads.
                    int k = i;

                    while (k > index && comparer.Compare(List[k - 1], temp) > 0)
                    {
                        List[k] = List[k - 1];
                        EveryList[k] = EveryList[k - 1];
                        k--;
                    }

                    List[k] = temp;
                    EveryList[k] = dataMirror;
                }

                #endregion

                return;
            }

            // The keys/items range sort is used only when both lists are arrays. Otherwise the
            // two-list quicksort handles the range.
            var array = List as T[];

            if (array != null)
            {
                var items = EveryList as TEvery[];

                if (items != null)
                {
                    System.Array.Sort<T, TEvery>(array, items, index, count, comparer);
                    return;
                }
            }

            SortArrayMulti<T, TEvery>(List, EveryList, comparer, index, index + count - 1);
        }

        /// <summary>
        /// Sorts the range of a list from a specified index to the end of the list using the 
        /// specified comparer or, if not specified, the default comparer.
        /// </summary>
        public static void Sort<T, TMirror1, TMirror2>(this IList<T> List, IList<TMirror1> Mirror1,
            IList<TMirror2> Mirror2, int index, int count, IComparer<T> comparer = null)
        {
            if (index < 0)
                throw new ArgumentOutOfRangeException("index", "Argument 'index' can not be less than 0");

            if (count < 1)
                throw new ArgumentOutOfRangeException("count", "Argument 'count' can not be less than 1");

            if (index + count > List.Count)
                throw new ArgumentOutOfRangeException("count", "Argument 'index' and 'count' taken together " +
                    "must reference a valid range.");

            if (count <= 1)
                return;

            if (comparer == null)
                comparer = Comparer<T>.Default;

            #region Optimizations

            if (count == 2)
            {
                if (comparer.Compare(List[index], List[index + 1]) > 0)
                {
                    Swap(List, index, index + 1);
                    Swap(Mirror1, index, index + 1);
                    Swap(Mirror2, index, index + 1);
                }

                return;
            }

            if (count <= 22)
            {
                // high is the exclusive end of the range, so positions index + 1 up to high - 1
                // are inserted in turn.
                int high = index + count;
                for (int i = index + 1; i < high; i++)
                {
                    var temp = List[i];
                    TMirror1 dataMirror1 = Mirror1[i];
                    TMirror2 dataMirror2 = Mirror2[i];
                    int j = i;

                    while (j > index && comparer.Compare(List[j - 1], temp) > 0)
                    {
                        List[j] = List[j - 1];
                        Mirror1[j] = Mirror1[j - 1];
                        Mirror2[j] = Mirror2[j - 1];
                        j--;
                    }

                    List[j] = temp;
                    Mirror1[j] = dataMirror1;
                    Mirror2[j] = dataMirror2;
                }

                return;
            }

            #endregion

            // Ranges longer than 22 always go to the three-list quicksort with inclusive bounds.
            SortArrayMulti(List, Mirror1, Mirror2, comparer, index, index + count - 1);
        }

        /// <summary>
        /// Sorts the keys list, reordering the values list in step with it, using the specified comparers
        /// or, if not specified, the default comparers. Equal keys are ordered by their values.
        /// </summary>
        public static void Sort<TKey, TValue>(this IList<TKey> List, IList<TValue> Mirror, IComparer<TKey> keyComparer = null,
            IComparer<TValue> valueComparer = null)
        {
            // Both comparers are resolved before the length check, and a null one falls back to
            // the type's default comparer.
            if (keyComparer == null)
                keyComparer = Comparer<TKey>.Default;

            if (valueComparer == null)
                valueComparer = Comparer<TValue>.Default;

            if (List.Count <= 1)
                return;

            // There is no small-list shortcut here. Every list with two or more elements is sorted
            // by the tie-breaking quicksort over 0 to Count - 1.
            SortArrayMulti(List, Mirror, keyComparer, valueComparer, 0, List.Count - 1);
        }

        /// <summary>
        /// Quicksorts the inclusive range begin to reserveMax of list, applying every swap to
        /// mirror as well. Each call expects at least two elements in that range. The method
        /// recurses only into the smaller partition and loops on the larger one, which keeps the
        /// recursion depth logarithmic in the range length.
        /// </summary>
        private static void SortArrayMulti<T, TMirror>(IList<T> list,
            IList<TMirror> mirror, IComparer<T> comparer, int begin, int reserveMax)
        {
            do
            {
                // Quicksort

                var key = begin + ((reserveMax - begin) / 2); ;
                // key is the midpoint, written as begin plus half the span so the sum of both
                // bounds is never formed. For begin = 0 and reserveMax = 9, key is 4. The three
                // compares below sort the values at lo, key and hi. For example, 5, 1, 3 becomes
                // 1, 3, 5, so the median sits at key.
                var lo = begin;
                var hi = reserveMax;

                // Adjust middle

                if (comparer.Compare(list[lo], list[key]) > 0)
                {
                    Swap(list, lo, key);
                    Swap(mirror, lo, key);
                }

                if (comparer.Compare(list[lo], list[hi]) > 0)
                {
                    Swap(list, lo, hi);
                    Swap(mirror, lo, hi);
                }

                if (comparer.Compare(list[key], list[hi]) > 0)
                {
                    Swap(list, key, hi);
                    Swap(mirror, key, hi);
                }

                // The pivot value is copied because swaps during partitioning can move the element
                // stored at key. After the median step, list[begin] is no greater than the pivot
                // and list[reserveMax] is no smaller, so neither scan can run past the range ends.
                var pivotValue = list[key];

                // Hoare partition: lo moves right past smaller elements and hi moves left past
                // larger ones. Both stop on elements equal to the pivot, which keeps runs of equal
                // keys balanced between the two sides.
                while (true)
                {
                    while (comparer.Compare(list[lo], pivotValue) < 0) lo++;
                    while (comparer.Compare(pivotValue, list[hi]) < 0) hi--;

                    // Crossed scans mean every position up to hi holds values no greater than the
                    // pivot, and every position from lo onward holds values no smaller.
                    if (lo > hi) break;

                    // When lo equals hi, both scans have stopped on the same pivot-equal element,
                    // so no swap is needed and the indices just step past it.
                    if (lo < hi)
                    {
                        Swap(list, lo, hi);
                        Swap(mirror, lo, hi);
                    }

                    lo++;
                    hi--;

                    if (lo > hi) break;
                }

                // If the left part begin..hi is larger, the right part lo..reserveMax is sorted
                // recursively, and the loop continues on the left part by moving reserveMax to hi.
                if (hi - begin > reserveMax - lo)
                {
                    // A one-element partition needs no call, since lo equal to reserveMax is
                    // already in place.
                    if (lo < reserveMax)
#pragma warning disable S3776 // Cognitive Complexity of methods should not be too high
                        SortArrayMulti<T, TMirror>(list, mirror, comparer, lo, reserveMax);
#pragma warning restore S3776 // Cognitive Complexity of methods should not be too high

                    reserveMax = hi;
                }
                else
                {
                    // Otherwise the left part is recursed into, and the loop continues on the
                    // right part from lo. The do-while ends once the remaining range has fewer
                    // than two elements.
                    if (begin < hi)
                        SortArrayMulti<T, TMirror>(list, mirror, comparer, begin, hi);

                    begin = lo;

                }
            } while (begin < reserveMax);
        }

        /// <summary>
        /// The same quicksort as the two-list version, except that each swap is applied to list,
        /// mirror2 and mirror3, so all three stay aligned by index.
        /// </summary>
        private static void SortArrayMulti<T, TMirror2, TMirror3>(
            IList<T> list, IList<TMirror2> mirror2,
            IList<TMirror3> mirror3, IComparer<T> comparer,
            int begin, int reserveMax)
        {
            do
            {
                // Quicksort

                var key = begin + ((reserveMax - begin) / 2);
                var lo = begin;
                var hi = reserveMax;

                // Adjust middle

                if (comparer.Compare(list[lo], list[key]) > 0)
                {
                    Swap(list, lo, key);
                    Swap(mirror2, lo, key);
                    Swap(mirror3, lo, key);
                }

                if (comparer.Compare(list[lo], list[hi]) > 0)
                {
                    Swap(list, lo, hi);
                    Swap(mirror2, lo, hi);
                    Swap(mirror3, lo, hi);
                }

                if (comparer.Compare(list[key], list[hi]) > 0)
                {
                    Swap(list, key, hi);
                    Swap(mirror2, key, hi);
                    Swap(mirror3, key, hi);
                }

                // As in the two-list version, the median step makes the range ends act as
                // sentinels for the partition scans.
                var pivotValue = list[key];

                while (true)
                {
                    while (comparer.Compare(list[lo], pivotValue) < 0) lo++;
                    while (comparer.Compare(pivotValue, list[hi]) < 0) hi--;

                    if (lo > hi) break;

                    if (lo < hi)
                    {
                        Swap(list, lo, hi);
                        Swap(mirror2, lo, hi);
                        Swap(mirror3, lo, hi);
                    }

                    lo++;
                    hi--;

                    if (lo > hi) break;
                }

                // The smaller side is recursed into and the larger side is looped on, so the call
                // depth stays bounded for large ranges.
                if (hi - begin > reserveMax - lo)
                {
                    if (lo < reserveMax)
                        SortArrayMulti<T, TMirror2, TMirror3>(list, mirror2, mirror3, comparer, lo, reserveMax);

                    reserveMax = hi;
                }
                else
                {
                    if (begin < hi)
                        SortArrayMulti<T, TMirror2, TMirror3>(list, mirror2, mirror3, comparer, begin, hi);

                    begin = lo;
                }
            } while (begin < reserveMax);
        }

        /// <summary>
        /// Quicksorts the pairs (keyArray[i], valueArray[i]) in lexicographic order: first by key,
        /// and by value when keyComparer reports equal keys. Apart from the compound comparison,
        /// the median, partition and recursion steps match the other SortArrayMulti overloads.
        /// </summary>
        private static void SortArrayMulti<TKey, TValue>(IList<TKey> keyArray, IList<TValue> valueArray,
            IComparer<TKey> keyComparer, IComparer<TValue> valueComparer, int begin, int reserveMax)
        {
            do
            {
                // Quicksort
                var center = begin + ((reserveMax - begin) / 2); ;
                var lo = begin;
                var hi = reserveMax;

                // Adjust middle

                var comp = keyComparer.Compare(keyArray[lo], keyArray[center]);
                // A pair counts as greater when its key is greater, or when the keys are equal and
                // its value is greater. For keys 2, 2 with values 9, 4, the pairs at lo and center
                // are swapped.
                if (comp > 0 || (comp == 0) && valueComparer.Compare(valueArray[lo], valueArray[center]) > 0)
                {
                    Swap(keyArray, lo, center);
                    Swap(valueArray, lo, center);
                }

                comp = keyComparer.Compare(keyArray[lo], keyArray[hi]);
                if (comp > 0 || comp == 0 && valueComparer.Compare(valueArray[lo], valueArray[hi]) > 0)
                {
                    Swap(keyArray, lo, hi);
                    Swap(valueArray, lo, hi);
                }

                comp = keyComparer.Compare(keyArray[center], keyArray[hi]);
                if (comp > 0 || comp == 0 && valueComparer.Compare(valueArray[center], valueArray[hi]) > 0)
                {
                    Swap(keyArray, center, hi);
                    Swap(valueArray, center, hi);
                }

                // Both halves of the pivot pair are copied, because ties on the key are settled by
                // comparing against pivotValue.
                var pivotKey = keyArray[center];
                var pivotValue = valueArray[center];

                // The scans stop on pairs equal to the pivot in both key and value. Pairs with
                // equal keys but different values fall clearly on one side or the other.
                while (true)
                {
                    // While less than pivot

                    while ((comp = keyComparer.Compare(keyArray[lo], pivotKey)) < 0 ||
                        (comp == 0 && valueComparer.Compare(valueArray[lo], pivotValue) < 0))
                        ++lo;

                    // While greater than pivot

                    while ((comp = keyComparer.Compare(pivotKey, keyArray[hi])) < 0 ||
                        (comp == 0 && valueComparer.Compare(pivotValue, valueArray[hi]) < 0))
                        --hi;

                    // After the scans cross, every pair up to hi is ordered no later than the
                    // pivot pair, and every pair from lo onward no earlier.
                    if (lo > hi)
                        break;

                    if (lo < hi)
                    {
                        Swap(keyArray, lo, hi);
                        Swap(valueArray, lo, hi);
                    }

                    ++lo;
                    --hi;

                    if (lo > hi)
                        break;
                }

                // The recursion and looping follow the other overloads: the smaller side is
                // recursed into and the larger side is handled by the loop.
                if (hi - begin > reserveMax - lo)
                {
                    if (lo < reserveMax)
#pragma warning disable S3776 // Cognitive Complexity of methods should not be too high
                        SortArrayMulti<TKey, TValue>(keyArray, valueArray, keyComparer, valueComparer, lo, reserveMax);
#pragma warning restore S3776 // Cognitive Complexity of methods should not be too high
                    reserveMax = hi;
                }
                else
                {
                    if (begin < hi)
                        SortArrayMulti<TKey, TValue>(keyArray, valueArray, keyComparer, valueComparer, begin, hi);

                    begin = lo;
                }
            } while (begin < reserveMax);
        }

        /// <summary>
        /// Exchanges two entries of any IList. Every reorder in this class goes through it, so key
        /// lists and their paired lists move identically.
        /// </summary>
        private static void Swap<T>(IList<T> list, int index1, int index2)
        {
            // Equal indices return early, so the same slot is never read and rewritten.
            if (index1 == index2)
                return;

            // Both values are read before either is written, so neither write overwrites a value
            // that has not been saved yet.
            var temp = list[index2];
            var temp1 = list[index1];

            list[index2] = temp1;
            list[index1] = temp;
        }
    }
}
