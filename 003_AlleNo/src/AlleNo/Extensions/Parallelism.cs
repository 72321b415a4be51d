using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Proprty extensions for System.Threading.Tasks.Parallel based iterators
    /// </summary>
    internal static class Parallelism
    {
        /// <summary>
        /// Throttle all parallelism across the library in one central place
        /// </summary>
        static ParallelOptions POptions() => new ParallelOptions { MaxDegreeOfParallelism = Engine.ParallelismDegree, TaskScheduler = Engine.TaskScheduler };

        /// <summary>
        /// Partitions the entire source range into segments sized by the parallelism degree.
        /// Invokes an action delegate once per source segment.
        /// </summary>
        /// <param name="startInclusive">The start index, inclusive.</param>
        /// <param name="endExclusive">The end index, exclusive.</param>
        /// <param name="action">
        /// A callback function invoked once per segment with its start and end index,
        /// so that each segment can be processed sequentially within its task.</param>
        public static void ForEach(int startInclusive, int endExclusive, Action<int, int> action)
        {
            // The default segment size is the range length divided by the degree, at least 1. For
            // example, 0..100 at degree 4 gives 25, and 0..3 at degree 4 gives 1.
            ForEach(startInclusive, endExclusive, Math.Max(1, (endExclusive - startInclusive) / Engine.ParallelismDegree), action);
        }

        /// <summary>
        /// Partitions the entire source range into segments,
        /// Invokes an action delegate once per source segment.
        /// </summary>
        /// <param name="startInclusive">The start index, inclusive.</param>
        /// <param name="endExclusive">The end index, exclusive.</param>
        /// <param name="rangeSize">Define your own partition size</param>
        /// <param name="action">
        /// An callback function invoked once per chunked segements of the input range.
        /// These partitions are computed in parallel, but within each task, 
        /// the int values it computes operate sequentially. </param>
        public static void ForEach(int startInclusive, int endExclusive, int rangeSize, Action<int, int> action)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            if (startInclusive < 0) throw new ArgumentOutOfRangeException(nameof(startInclusive));
            if (startInclusive > endExclusive) throw new ArgumentOutOfRangeException(nameof(startInclusive));
            if (rangeSize < 1) throw new ArgumentOutOfRangeException(nameof(rangeSize));

            var count = endExclusive - startInclusive;
            if (count <= 0) return;

            // With fewer than two full segments, the whole range goes to one call on the caller's
            // thread. For example, count 10 with rangeSize 6 runs once, while rangeSize 5 splits
            // into two segments.
            if (Engine.ParallelismDegree < 2 || rangeSize * 2 > count)
            {
                action(startInclusive, endExclusive);
            }
            else
            {
                // Each tuple is a half-open [Item1, Item2) slice, and the last one may be shorter.
                // Segments can run concurrently and in any order, so the action must tolerate
                // both.
                Parallel.ForEach(
                    Partitioner.Create(startInclusive, endExclusive, rangeSize),
                    POptions(),
                    range => action(range.Item1, range.Item2));
            }
        }

        public static void Invoke(params Action[] actions)
        {
            if (actions.Length < 1) return;
            if (actions.Length == 1)
            {
                // A single action runs directly on the caller's thread, without the scheduler.
                actions[0].Invoke();
                return;
            }
            if (Engine.ParallelismDegree < 2)
            {
                // When parallelism is off, actions run one after another in array order.
                for (var index = 0; index < actions.Length; index++)
                {
                    actions[index].Invoke();
                }
                return;
            }
            Parallel.Invoke(POptions(), actions);
        }

        /// <summary>
        /// Partitions the entire source range into segments.
        /// For each segment, iterates over the range sequentially.
        /// Invokes a delegate once per source element while returning an output
        /// </summary>
        /// <param name="startInclusive">The start index, inclusive.</param>
        /// <param name="endExclusive">The end index, exclusive.</param>
        /// <param name="iteration">
        /// A callback function invoked once per source element.</param>
        /// <param name="subResultsCollector">
        /// A result returned by the aggregation function for each partition. A collection of partitions can be reduced to a value which can be saved and atomically
        /// reduced back in a loop to break up a loop into sequential parts of reasonable size
        /// </param>
        public static TOut ForEach<TOut>(int startInclusive, int endExclusive, Func<int, TOut> iteration, Func<TOut[], TOut> subResultsCollector)
        {
            var array = default(TOut[]);
            var syncRoot = default(object);
            var subResults = default(List<TOut>);

            if (iteration == null) throw new ArgumentNullException(nameof(iteration));
            if (subResultsCollector == null) throw new ArgumentNullException(nameof(subResultsCollector));

            // An empty or inverted range still calls the collector once, with an empty array, so
            // Aggregate yields its seed.
            if (startInclusive >= endExclusive)
            {
                return subResultsCollector(Array.Empty<TOut>());
            }

            if (startInclusive == endExclusive - 1)
            {
                return subResultsCollector(new[] { iteration(startInclusive) });
            }

            if (Engine.ParallelismDegree < 2)
            {
                array = new TOut[endExclusive - startInclusive];
                for (var index = 0; index < array.Length; index++)
                {
                    array[index] = iteration(index + startInclusive);
                }
                return subResultsCollector(array);
            }
            else
            {
                subResults = new List<TOut>();
                syncRoot = new object();

                // Without a range size the partitioner chooses chunk sizes itself, so chunk
                // boundaries are not fixed.
                Parallel.ForEach(
                    Partitioner.Create(startInclusive, endExclusive),
                    POptions(),
                    () => new List<TOut>(),
                    (range, loopState, localCollection) =>
                    {
                        var results = new TOut[range.Item2 - range.Item1];
                        for (var index = 0; index < results.Length; index++)
                            results[index] = iteration(index + range.Item1);

                        // The collector runs here outside any lock, so it can run on several
                        // threads at once and must be thread-safe. It is applied per chunk, again
                        // per worker and once more at the end, so it must accept its own outputs
                        // and give the same value however they are grouped.
                        localCollection.Add(subResultsCollector(results));
                        return localCollection;
                    },
                    (localData) =>
                    {
                        // localFinally callbacks from different workers can run concurrently, and
                        // List<T> is not thread-safe, so adding to the shared list is locked.
                        lock (syncRoot)
                            if (localData.Count > 0)
                                subResults.Add(subResultsCollector(localData.ToArray()));
                    });
            }
            // The final reduce sees one value per worker, in completion order, which can change
            // from run to run.
            return subResultsCollector(subResults.ToArray());
        }

        public static TOut ForEach<TIn, TOut>(TIn[] indexable, Func<int, TIn, TOut> iteration, Func<TOut[], TOut> subResultsCollector)
        {
            var array = default(TOut[]);
            var syncRoot = default(object);
            var subResults = default(List<TOut>);

            if (iteration == null) throw new ArgumentNullException(nameof(iteration));
            if (subResultsCollector == null) throw new ArgumentNullException(nameof(subResultsCollector));

            // A null array is handled the same as an empty one.
            if (indexable == null || indexable.Length == 0)
            {
                return subResultsCollector(Array.Empty<TOut>());
            }

            if (indexable.Length == 1)
            {
                return subResultsCollector(new[] { iteration(0, indexable[0]) });
            }

            if (Engine.ParallelismDegree < 2)
            {
                array = new TOut[indexable.Length];
                for (var index = 0; index < array.Length; index++)
                {
                    array[index] = iteration(index, indexable[index]);
                }
                return subResultsCollector(array);
            }

            subResults = new List<TOut>();
            syncRoot = new object();
            Parallel.ForEach(
                Partitioner.Create(0, indexable.Length),
                POptions(),
                () => new List<TOut>(),
                (range, loopState, localCollection) =>
                {
                    var results = new TOut[range.Item2 - range.Item1];
                    for (var index = 0; index < results.Length; index++)
                        results[index] = iteration(index + range.Item1, indexable[index + range.Item1]);

                    localCollection.Add(subResultsCollector(results));
                    return localCollection;
                },
                (localData) =>
                {
                    lock (syncRoot)
                        if (localData.Count > 0)
                            subResults.Add(subResultsCollector(localData.ToArray()));
                });
            return subResultsCollector(subResults.ToArray());
        }

        public static TOut Aggregate<TOut>(int startInclusive, int endExclusive, Func<int, TOut> iteration, Func<TOut, TOut, TOut> aggregation, TOut seed)
        {
            return ForEach(startInclusive, endExclusive, iteration, (subResults) =>
            {
                // The seed is returned only when there are no sub-results. It is never passed to
                // the aggregation otherwise, so summing 0..3 with seed 7 gives 3, not 10.
                if (subResults == null || subResults.Length == 0) return seed;
                if (subResults.Length == 1) return subResults[0];
                // This folds left in array order. The parallel path's order varies, so aggregation
                // should be associative and commutative to match the sequential result.
                var result = subResults[0];
                for (var index = 1; index < subResults.Length; index++)
                    result = aggregation(result, subResults[index]);
                return result;
            });
        }

        public static TOut Aggregate<TIn, TOut>(TIn[] indexable, Func<int, TIn, TOut> iteration, Func<TOut, TOut, TOut> aggregation, TOut seed)
        {
            return ForEach(indexable, iteration, (subResults) =>
            {
                if (subResults == null || subResults.Length == 0) return seed;
                if (subResults.Length == 1) return subResults[0];
                var result = subResults[0];
                for (var index = 1; index < subResults.Length; index++)
                    result = aggregation(result, subResults[index]);
                return result;
            });
        }
    }
}
