using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Contains parallel methods that fall back to sequential execution when little concurrency is available.
    /// This uses <see cref="ParallelSettings"/> to set concurrency to the number of available CPUs, or a specified setting.
    /// </summary>
    internal static class ParallelHelper
    {
        private static ParallelOptions GetOptions()
        {
            // A new options object is built on every call, so changes to ParallelSettings apply to
            // the next operation.
            return new ParallelOptions() { MaxDegreeOfParallelism = ParallelSettings.MaxDegreeOfParallelism, TaskScheduler = ParallelSettings.TaskScheduler };
        }

        /// <summary>
        /// Executes a set of operations over a given range in parallel.
        /// </summary>
        /// <param name="fromInclusive">The beginning of the loop (inclusive).</param>
        /// <param name="toExclusive">The ending bound of the loop (exclusive).</param>
        /// <param name="action">The method to be called for each step in the loop.
        /// <para>Is passed the current before and after values.</para>
        /// </param>
        public static void For(int fromInclusive, int toExclusive, Action<int, int> action)
        {
            // Splits the range into about one chunk per allowed worker, with at least 1. For
            // example, 1000 items and MaxDegreeOfParallelism 8 give a rangeSize of 125. A range of
            // 3 with 8 workers gives 1, and 1 * 5 > 3 keeps it sequential.
            For(fromInclusive, toExclusive, Math.Max(1, (toExclusive - fromInclusive) / ParallelSettings.MaxDegreeOfParallelism), action);
        }

        /// <summary>
        /// Executes a set of operations over a given range in parallel.
        /// </summary>
        /// <param name="fromInclusive">The beginning of the loop (inclusive).</param>
        /// <param name="toExclusive">The ending bound of the loop (exclusive).</param>
        /// <param name="rangeSize">The size of the step for each operation.</param>
        /// <param name="action">The method to be called for each step in the loop.
        /// <para>Is passed the current before and after values.</para>
        /// </param>
        public static void For(int fromInclusive, int toExclusive, int rangeSize, Action<int, int> action)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            if (fromInclusive < 0) throw new ArgumentOutOfRangeException(nameof(fromInclusive));
            if (fromInclusive > toExclusive) throw new ArgumentOutOfRangeException(nameof(fromInclusive));
            if (rangeSize < 1) throw new ArgumentOutOfRangeException(nameof(rangeSize));

            var range = toExclusive - fromInclusive;
            // An empty range (from == to) passes validation but never calls the action.
            if (range <= 0)
            {
                return;
            }

            // Runs as one call unless at least five chunks of rangeSize fit. For example, a range
            // of 40 with rangeSize 10 gives 50 > 40, so the action is called once with (from, to).
            if (ParallelSettings.MaxDegreeOfParallelism < 5 || rangeSize * 5 > range)
            {
                //too little concurrency or work, run as a single range
                action(fromInclusive, toExclusive);
                return;
            }

            // Each tuple is a half-open [Item1, Item2) slice no longer than rangeSize, and the
            // last one may be shorter. Slices can run in any order and at the same time, so the
            // action must not depend on order or shared unsynchronised state.
            Parallel.ForEach(Partitioner.Create(fromInclusive, toExclusive, rangeSize), GetOptions(), tuple =>
            {
                action(tuple.Item1, tuple.Item2);
            });
        }

        /// <summary>
        /// Executes a set of operations in parallel.
        /// </summary>
        /// <param name="actions">The actions to be executed in parallel.</param>
        public static void Invoke(params Action[] actions)
        {
            if (actions.Length == 0)
            {
                return;
            }

            // A single action runs inline on the caller's thread, with no scheduler involved.
            if (actions.Length == 1)
            {
                actions[0]();
                return;
            }

            // Uses the same threshold of five as For and Partition. Parallel.Invoke runs every
            // action and gathers failures into an AggregateException. The sequential loop instead
            // stops at the first throwing action.
            if (ParallelSettings.MaxDegreeOfParallelism >= 5)
            {
                Parallel.Invoke(GetOptions(), actions);
            }
            else
            {
                for (int i = 0; i < actions.Length; i++)
                {
                    actions[i]();
                }
            }
        }

        /// <summary>
        /// Performs partitioned operations, then combines the results into a single result.
        /// </summary>
        /// <typeparam name="T">The result type.</typeparam>
        /// <param name="fromInclusive">The beginning of the loop (inclusive).</param>
        /// <param name="toExclusive">The ending bound of the loop (exclusive).</param>
        /// <param name="action">The method to be called for each step in the loop.
        /// <para>Is passed the current index.</para>
        /// </param>
        /// <param name="outputProvider">Receives a list of results to combine into a single <typeparamref name="T"/>.</param>
        /// <returns>Returns the output provided by the provider.</returns>
        public static T Partition<T>(int fromInclusive, int toExclusive, Func<int, T> action, Func<T[], T> outputProvider)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            if (outputProvider == null) throw new ArgumentNullException(nameof(outputProvider));
            // An empty range still goes through the provider, so the provider must handle an empty
            // array. Combine returns defaultSeed for it.
            if (fromInclusive >= toExclusive) return outputProvider(Array.Empty<T>());

            //single item
            if (fromInclusive == toExclusive - 1)
            {
                return outputProvider(new[] { action(fromInclusive) });
            }

            // The sequential path keeps results in index order and calls the provider only once.
            if(ParallelSettings.MaxDegreeOfParallelism < 5)
            {
                //linear
                var results = new T[toExclusive - fromInclusive];
                var counter = 0;

                for (int i = 0; i < results.Length; i++)
                {
                    results[counter] = action(counter + fromInclusive);
                    counter++;
                }
                return outputProvider(results);
            }

            //parallel
            List<T> observedSubResults = new List<T>();
            object locker = new object();

            // outputProvider is applied at three levels: once per chunk, once per worker's list of
            // chunk results, and once on the final list. It must therefore accept its own outputs
            // as input, as Combine does.
            _ = Parallel.ForEach(
                Partitioner.Create(fromInclusive, toExclusive),
                GetOptions(),
                () => new List<T>(),
                (tuple, pState, localResult) =>
                {
                    var collectedResults = new T[tuple.Item2 - tuple.Item1];
                    var counter = 0;

                    for (int i = 0; i < collectedResults.Length; i++)
                    {
                        collectedResults[counter] = action(counter + tuple.Item1);
                        counter++;
                    }

                    // Each chunk is reduced right away, so the thread-local list holds one value
                    // per chunk rather than one per index.
                    localResult.Add(outputProvider(collectedResults));
                    return localResult;
                },
                localResult =>
                {
                    lock (locker)
                    {
                        // localFinally runs concurrently on several workers, so adding to the
                        // shared list must stay under the lock. Sub-results arrive in worker
                        // completion order, not index order, so outputProvider should give the
                        // same answer for any order and for any grouping.
                        if (localResult.Count > 0)
                            observedSubResults.Add(outputProvider(localResult.ToArray()));
                    }
                });

            return outputProvider(observedSubResults.ToArray());
        }

        /// <summary>
        /// Performs partitioned operations, then combines the results into a single result.
        /// </summary>
        /// <typeparam name="T">The lists type.</typeparam>
        /// <typeparam name="TOut">The output type.</typeparam>
        /// <param name="array">The array to be processed.</param>
        /// <param name="action">The method to be called for each step in the loop.
        /// <para>Is passed the current index (first item) and the item in the array.</para>
        /// </param>
        /// <param name="outputProvider">Receives a list of results to convert into the <typeparamref name="TOut"/>.</param>
        /// <returns>Returns the output provided by the provider.</returns>
        public static TOut Partition<T, TOut>(T[] array, Func<int, T, TOut> action, Func<TOut[], TOut> outputProvider)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            if (outputProvider == null) throw new ArgumentNullException(nameof(outputProvider));
            // A null array is treated like an empty one.
            if (array == null || array.Length <= 0) return outputProvider(Array.Empty<TOut>());

            //single item
            if (array.Length == 1)
            {
                return outputProvider(new[] { action(0, array[0]) });
            }

            if(ParallelSettings.MaxDegreeOfParallelism < 5)
            {
                //linear
                var results = new TOut[array.Length];

                for (int i = 0; i < results.Length; i++)
                {
                    results[i] = action(i, array[i]);
                }
                return outputProvider(results);
            }

            //parallel
            var observedSubResults = new List<TOut>();
            object locker = new object();

            _ = Parallel.ForEach(
                Partitioner.Create(0, array.Length),
                GetOptions(),
                () => new List<TOut>(),
                (tuple, pState, localResult) =>
                {
                    var collectedResults = new TOut[tuple.Item2 - tuple.Item1];

                    for (int i = 0; i < collectedResults.Length; i++)
                    {
                        // Indexes passed to the action are absolute positions in the array, not
                        // positions within the chunk.
                        collectedResults[i] = action(i + tuple.Item1, array[i + tuple.Item1]);
                    }

                    localResult.Add(outputProvider(collectedResults));
                    return localResult;
                },
                localResult =>
                {
                    lock (locker)
                    {
                        if (localResult.Count > 0)
                            observedSubResults.Add(outputProvider(localResult.ToArray()));
                    }
                });

            return outputProvider(observedSubResults.ToArray());
        }

        /// <summary>
        /// A parallel reduce using binary operations that are performed first on a range of elements,
        /// then on the partitioned results.
        /// </summary>
        /// <example>
        /// <c>i1 + i2 + i3 + ... + (ni-1 + ni)</c> where <c>ni</c> is last. Partitions are used for optimization.
        /// </example>
        /// <typeparam name="T">The array type.</typeparam>
        /// <param name="fromInclusive">The beginning of the linear loop (inclusive).</param>
        /// <param name="toExclusive">The ending bound of the linear loop (exclusive).</param>
        /// <param name="action">The method to be called for each step in the loop.
        /// <para>Is passed the current index.</para>
        /// </param>
        /// <param name="binaryOperator">The second part of bound binary operation.</param>
        /// <param name="defaultSeed">The default output if the range is empty. Or the result of the binary operation if there are no items to operate on.</param>
        /// <returns>Returns a result from the binary operations.</returns>
        public static T Reduce<T>(int fromInclusive, int toExclusive, Func<int, T> action, Func<T, T, T> binaryOperator, T defaultSeed)
        {
            return Partition(fromInclusive, toExclusive, action, results => Combine(results, binaryOperator, defaultSeed));
        }

        /// <summary>
        /// A parallel reduce using binary operations that are performed first on a range of elements,
        /// then on the partitioned results.
        /// </summary>
        /// <example>
        /// <c>i1 + i2 + i3 + ... + (ni-1 + ni)</c> where <c>ni</c> is last. Partitions are used for optimization.
        /// </example>
        /// <typeparam name="TIn">The lists type.</typeparam>
        /// <typeparam name="T">The result type.</typeparam>
        /// <param name="array">The lists to work on.</param>
        /// <param name="action">The method to be called for each step in the loop.
        /// <para>Is passed the current index (first item) and the item in the array.</para>
        /// </param>
        /// <param name="binaryOperator">The second part of bound binary operation.</param>
        /// <param name="defaultSeed">The default output if the range is empty. Or the result of the binary operation if there are no items to operate on.</param>
        /// <returns>Returns a result from the binary operations.</returns>
        public static T Reduce<TIn, T>(TIn[] array, Func<int, TIn, T> action, Func<T, T, T> binaryOperator, T defaultSeed)
        {
            return Partition(array, action, results => Combine(results, binaryOperator, defaultSeed));
        }

        private static T Combine<T>(T[] results, Func<T, T, T> binaryOperator, T defaultSeed)
        {
            // defaultSeed is used only when there is nothing to combine and is never folded into a
            // non-empty result. It therefore does not need to be an identity element.
            if (results == null || results.Length == 0) return defaultSeed; //operating on nothing

            if (results.Length == 1) //operating on a single item
                return results[0];

            // Folds left to right. For example, [1, 2, 3] with + gives (1 + 2) + 3 = 6.
            var result = results[0];
            for (int i = 1; i < results.Length; i++)
            {
                result = binaryOperator(result, results[i]);
            }
            return result;
        }
    }
}
