/*
 * Runs a loop body over an integer range on a shared pool of background threads, one for each unit
 * of ThreadCount. For takes a static lock and gets the single instance, which starts the workers
 * or restarts them if ThreadCount has changed. It then publishes the range and body, wakes every
 * worker and blocks until each one signals done. Workers claim indices by atomically incrementing
 * a shared counter, so each index runs once but the order across threads is not fixed.
 */
using System;
using System.Linq;
using System.Threading;

namespace IronXL.Extensions
{
    sealed class ParallelLoop
    {
        Thread[] workers;
        AutoResetEvent[] startSignals;
        ManualResetEvent[] doneSignals;

        int currentIndex;
        int endIndex;
        LoopBody body;

        /// <summary>
        /// Defaults to the processor count. The setter clamps it to at least 1, and Instance
        /// rebuilds the pool at the next For call if the size no longer matches.
        /// </summary>
        static int threadCount = Environment.ProcessorCount;

        public static int ThreadCount
        {
            get { return threadCount; }
            set
            {
                lock (syncRoot)
                {
                    threadCount = Math.Max(1, value);
                }
            }
        }

        static object syncRoot = new object();
        static volatile ParallelLoop instance = null;
        /// <summary>
        /// Read only inside For's lock, which keeps the null check and the restart from racing each
        /// other.
        /// </summary>
        static ParallelLoop Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ParallelLoop();
                    instance.StartWorkers();
                }
                else if (instance.workers.Length != threadCount)
                {
                    instance.StopWorkers();
                    instance.StartWorkers();
                }
                return instance;
            }
        }

        private ParallelLoop()
        {
        }

        void StartWorkers()
        {
            startSignals = new AutoResetEvent[threadCount];
            doneSignals = new ManualResetEvent[threadCount];
            workers = new Thread[threadCount];

            for (int i = 0; i < threadCount; i++)
            {
                startSignals[i] = new AutoResetEvent(false);
                doneSignals[i] = new ManualResetEvent(true);
                workers[i] = new Thread(WorkerLoop);
                workers[i].Name = "IronXL.Parallel.For.Worker.";
                workers[i].IsBackground = true;
                workers[i].Start(i);
            }
        }

        void StopWorkers()
        {
            // A null body is the exit signal: each woken worker sees it and leaves its loop, so
            // Join can return.
            body = null;
            int count = workers.Length;
            for (int i = 0; i < count; i++)
            {
                startSignals[i].Set();
                workers[i].Join();
                startSignals[i].Close();
                doneSignals[i].Close();
            }

            startSignals = null;
            doneSignals = null;
            workers = null;
        }

        void WorkerLoop(object state)
        {
            int workerIndex = (int)state;
            while (true)
            {
                startSignals[workerIndex].WaitOne();

                if (body == null) break;

                // Example: For(0, 3, b) sets currentIndex to -1, so the increments hand out 0, 1
                // and 2, and the next claim of 3 fails the endIndex test.
                int index = Interlocked.Increment(ref currentIndex);
                while (index < endIndex)
                {
                    body(index);
                    index = Interlocked.Increment(ref currentIndex);
                }

                // For waits on every one of these signals, so it returns only after all workers
                // have run out of indices.
                doneSignals[workerIndex].Set();
            }
        }

        public static void For(int fromInclusive, int toExclusive, LoopBody body)
        {
            lock (syncRoot)
            {
                ParallelLoop loop = Instance;
                loop.endIndex = toExclusive;
                loop.currentIndex = fromInclusive - 1;
                loop.body = body;
                for (int i = 0; i < threadCount; i++)
                {
                    loop.doneSignals[i].Reset();
                    loop.startSignals[i].Set();
                }

                for (int i = 0; i < threadCount; i++)
                {
                    loop.doneSignals[i].WaitOne();
                }

                // Cleared so that a later wake-up from StopWorkers makes the workers exit instead
                // of running the last body again.
                loop.body = null;
            }
        }

        public delegate void LoopBody(int index);
    }
}
