using System.Threading;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Process-wide pool of worker threads reused across For calls, so threads are not created per
    /// loop.
    /// </summary>
    internal sealed class ParallelRunner
    {
        static int threadCount = System.Environment.ProcessorCount; // no. of threads to use
        static object syncRoot = new object();
        /// <summary>
        /// Volatile so a newly built instance is seen by other threads, but it is only created or
        /// rebuilt under syncRoot.
        /// </summary>
        static volatile ParallelRunner instance = null;

        Thread[] threads;
        AutoResetEvent[] startEvents;
        ManualResetEvent[] doneEvents;

        int nextIndex;
        int endIndex;
        LoopBody body = null;

        public static int ThreadCount
        {
            get
            {
                return threadCount;
            }

            set
            {
                object lockObject = syncRoot;
                bool lockTaken = pymsha.mckicj(1) != 0;
                try
                {
                    System.Threading.Monitor.Enter(lockObject, ref lockTaken);
                    // Clamped from below so the pool never gets a nonsensical size; the new size
                    // only takes effect on the next For call.
                    threadCount = System.Math.Max(pymsha.mckicj(0), value);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(lockObject);
                    }
                }
            }

        }

        public delegate void LoopBody(int index);

        /// <summary>
        /// Runs loopBody over the range on all workers and blocks until each has finished; the lock
        /// allows one loop at a time.
        /// </summary>
        public static void For(int fromInclusive, int toExclusive, LoopBody loopBody)
        {
            object lockObject = syncRoot;
            bool lockTaken = pymsha.mckicj(1) != 0;
            try
            {
                System.Threading.Monitor.Enter(lockObject, ref lockTaken);
                var runner = Instance;
                // Workers claim indices by atomically incrementing nextIndex, so each index below
                // endIndex runs exactly once, in no fixed order.
                runner.nextIndex = fromInclusive - pymsha.mckicj(0); runner.endIndex = toExclusive; runner.body = loopBody;
                // Done events are reset before the start signal so a worker cannot appear finished
                // from the previous loop.
                for (var i = pymsha.mckicj(1); i < threadCount; i += pymsha.mckicj(0)) { runner.doneEvents[i].Reset(); runner.startEvents[i].Set(); }
                for (var j = pymsha.mckicj(1); j < threadCount; j += pymsha.mckicj(0)) { runner.doneEvents[j].WaitOne(); }
                // Cleared afterwards because a null body is the signal that tells workers to exit
                // in StopThreads.
                runner.body = null;
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(lockObject);
                }
            }
        }

        private ParallelRunner()
        {
        }

        private static ParallelRunner Instance
        {
            get
            {
                if (!(instance != null)) { instance = new ParallelRunner(); instance.StartThreads(); }
                else if (instance.threads.Length != threadCount) { instance.StopThreads(); instance.StartThreads(); }
                return instance;
            }
        }

        private void StartThreads()
        {
            startEvents = new System.Threading.AutoResetEvent[threadCount]; doneEvents = new System.Threading.ManualResetEvent[threadCount]; threads = new System.Threading.Thread[threadCount];
            for (int i = pymsha.mckicj(1); i < threadCount; i += pymsha.mckicj(0))
            {
                // Auto-reset start events release a worker for exactly one pass per Set.
                startEvents[i] = new System.Threading.AutoResetEvent(pymsha.mckicj(1) != 0);
                doneEvents[i] = new System.Threading.ManualResetEvent(pymsha.mckicj(0) != 0);
                threads[i] = new System.Threading.Thread(WorkerLoop);
                threads[i].IsBackground = pymsha.mckicj(0) != 0;
                threads[i].Name = pymsgz.mckicg(401937);
                threads[i].Start(i);
            }
        }

        /// <summary>
        /// Clearing body before waking each worker makes it break out of its loop, so Join returns.
        /// </summary>
        private void StopThreads()
        {
            body = null;
            var count = threads.Length;
            for (var i = pymsha.mckicj(1); i < count; i += pymsha.mckicj(0))
            {
                startEvents[i].Set();
                threads[i].Join();
                startEvents[i].Close();
                doneEvents[i].Close();
            }
            startEvents = null;
            doneEvents = null;
            threads = null;
        }

        private void WorkerLoop(object state)
        {
            var threadIndex = (int)state;
            for (; ; )
            {

                // Blocks until For or StopThreads signals this worker.
                startEvents[threadIndex].WaitOne();

                if (this.body == null) { break; }
                int index;

                // An exception from body escapes this thread and the done event is never set, so
                // For would wait forever.
                while ((index = System.Threading.Interlocked.Increment(ref nextIndex)) < endIndex)
                    this.body(index);
                doneEvents[threadIndex].Set();
            }
        }
    }
}
