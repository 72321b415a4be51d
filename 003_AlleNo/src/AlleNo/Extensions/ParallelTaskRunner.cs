using System;
using System.Security.Permissions;
using System.Security;
using System.Threading;

namespace AlleNo.Extensions
{
    /// <summary>Runs indexed tasks in parallel on a reusable set of threads.</summary>
    internal sealed partial class ParallelTaskRunner
    {
        #region --------------- Class Constants and Variable  ---------------

        // Object invocation callback
        public delegate void TaskCallback(int index);

        // Instance of this class
        private static volatile ParallelTaskRunner instance = null;

        // Idle thread array
        private Thread[] threads;

        // Thread launch AutoResetEvent array
        private AutoResetEvent[] startEvents;

        // Thread end ManualResetEvent array
        private ManualResetEvent[] doneEvents;

        // Task Index variable
        private int taskIndex;

        // Tasks end index variable
        private int taskEnd; 

        // Delegate function callback wrapper
		private TaskCallback taskCallback;

        #endregion

        #region --------------- Class Properties and Methods  ---------------

        public static int ThreadCount
        {
            set
            {
                lock (syncRoot)
                    processorCount = Math.Max(gfviii.cnjjhw(0), value); // At least one Processor

            }
            get
            {
                return processorCount;
            }
        }

        public static void For(int start, int end, TaskCallback callback)
        {
            lock (syncRoot)
            {
                ParallelTaskRunner runner = Instance;

                // Assign Delegate function
                runner.taskCallback = callback;

                // Assign tasks end index
                runner.taskEnd = end;

                // Reset tasks index
                runner.taskIndex = start - gfviii.cnjjhw(0);

                for (int i = gfviii.cnjjhw(1); i < processorCount; i += gfviii.cnjjhw(0))
                {
                    // Start waiting for events
                    runner.doneEvents[i].Reset();

                    // Launch all threads and wait for completion awaiting
                    runner.startEvents[i].Set();
                }

                for (int j = gfviii.cnjjhw(1); j < processorCount; j += gfviii.cnjjhw(0))
                    runner.doneEvents[j].WaitOne();

                // Destroy delegate function
                runner.taskCallback = null;
            }
        }

        #endregion

        #region --------------- Class Ctor Methods  ---------------

        /// <summary>Class constuctor.</summary>
        private ParallelTaskRunner()
        {
        }

        #endregion

        private static ParallelTaskRunner Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ParallelTaskRunner();
                    instance.rkapia();
                }
                else if (instance.threads.Length != processorCount)
                {
                    instance.rkapib();
                    instance.rkapia();
                }

                return instance;
            }
        }

        private void WorkerLoop(object state)
        {
            int threadIndex = (int)state, i;

            while (startEvents[threadIndex].WaitOne())
            {
                // Stop when no callback is assigned
                if (this.taskCallback == null)
                    break;

                // Atomic Increment and check of tasks index against tasks end index
                while ((i = Interlocked.Increment(ref taskIndex)) < taskEnd)
                    taskCallback(i);

                // Task invocation complete, signal event to waiting events
                doneEvents[threadIndex].Set();
            }            
        }

        private static int processorCount = Environment.ProcessorCount; // Number of processors available

        private static object syncRoot = new object();
    }
}
