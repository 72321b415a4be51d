/*
 * Three collectors derived from OpenHandle, each writing into the OpenContextClass held by the
 * base class when Collect is called. One records process details: the path and command line when
 * an ApplicationExit service is registered, the process bitness, whether a debugger is attached,
 * and a process description built at the detail level from its ProcessOptions. The other two pass
 * a fixed list of table strings to CheckDependencies and store the result under a table-string
 * key.
 */
using System;
using System.Diagnostics;

namespace IronXL.Extensions
{
    internal sealed class OpenContext : OpenHandle
    {
        private ProcessOptions options;
        public OpenContext(OpenContextClass context, ProcessOptions options) : base(context)
        {
            this.options = options;
        }

        public override void Collect()
        {
            // The 'as' cast gives null when no ApplicationExit is registered or the registered
            // object has another type. In that case path and command line are skipped, but the
            // remaining values are still recorded.
            var applicationExiting = ServiceLocator.Current.Resolve(typeof(ApplicationExit)) as ApplicationExit;
            if (applicationExiting != null)
            {
                Context.AddString("FullPath", applicationExiting.FullPath);
                Context.AddString("CommandLine", applicationExiting.CommandLine);
            }
            // The ProcessArchitecture entry holds a bool that is true for a 64-bit process, not an
            // architecture name.
            Context.AddValue("ProcessArchitecture", Environment.Is64BitProcess);
            Context.AddValue("IsDebugAttach", Debugger.IsAttached);
            var process = Process.GetCurrentProcess();
            // The options field must be non-null by the time Collect runs, because Detail is read
            // here without a check.
            Context.AddValue("ProcessName", OpenContextBuilder.FromProcess(process, options.Detail));
        }
    }

    internal sealed class OpenContextNode : OpenHandle
    {
        public OpenContextNode(OpenContextClass context) : base(context)
        {
        }
        public override void Collect()
        {
            string[] dependencies =
            {
                StringTable.Get(496),
                StringTable.Get(500),
                StringTable.Get(501),
                StringTable.Get(502),
                StringTable.Get(503),
                StringTable.Get(504),
                StringTable.Get(505),
                StringTable.Get(506)
            };
            string[] array = dependencies;
            this.Context.AddEntry(StringTable.Get(507), CheckDependencies(array, StringTable.Get(508)));
        }
    }

    internal sealed class OpenContextDotnet : OpenHandle
    {
        public OpenContextDotnet(OpenContextClass context) : base(context)
        {
        }

        public override void Collect()
        {
            string[] array =
            {
                StringTable.Get(509),
                StringTable.Get(510),
                StringTable.Get(511),
                StringTable.Get(512),
                StringTable.Get(513),
                StringTable.Get(514),
                StringTable.Get(515),
                StringTable.Get(516),
                StringTable.Get(517),
                StringTable.Get(518),
                StringTable.Get(519),
                StringTable.Get(520),
                StringTable.Get(521),
                StringTable.Get(522)
            };
            string[] dependencies = array;
            Context.AddEntry(StringTable.Get(523), CheckDependencies(dependencies, StringTable.Get(524)));
        }
    }
}
