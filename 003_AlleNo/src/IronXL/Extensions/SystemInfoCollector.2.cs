/*
 * Builds a snapshot of the running machine and process as a nested section and adds it to the
 * report passed to the base class. xdcmgg creates one empty yexnan, runs the collectors in a fixed
 * order, calls nblclh on the section, and then stores the section in nqmdeb under a single key.
 * Each collector runs only when its own flag in options is set, and each catches its own
 * exceptions and passes them to nblclh, so one failure does not stop the rest. Environment
 * variables, assemblies and processes go through yexnbj.qwjktv with a string list from options,
 * which decides what gets in.
 */
namespace IronXL.Extensions
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Reflection;

    internal sealed class SystemInfoCollector : yexmyj
    {
        /// <summary>
        /// When this is null, xdcmgg returns at once and adds nothing to the report.
        /// </summary>
        private yexmyv options;
        /// <summary>
        /// Set again on every xdcmgg call before any collector runs; CollectHostInfo reads it and
        /// does nothing while it is null.
        /// </summary>
        private yexmwu hostInfo;

        public SystemInfoCollector(yexnan report, yexmyv options) : 
            base(report)
        {
            this.options = options;
        }

        public override void xdcmgg()
        {
            if (this.options == null)
                return;
            // The `as` cast leaves hostInfo null if the resolved object is not a yexmwu, rather
            // than throwing.
            this.hostInfo = yexmxv.llpcrl.ygxnbb(typeof(yexmwu)) as yexmwu;
            yexnan section = new yexnan();
            this.CollectGeneralInfo(section);
            this.CollectUserName(section);
            this.CollectHostInfo(section);
            this.CollectEnvironmentVariables(section);
            this.CollectAssemblies(section);
            this.CollectProcesses(section);
            this.nblclh(section);
            // The section is added only after every collector has run, so the report gets one
            // finished entry.
            this.nqmdeb.nwvewz(yexnkv.crgplb(yexryt.qobowp(69615), yexryu.qobowp(1028)), section);
        }

        private void CollectGeneralInfo(yexnan section)
        {
            if (!this.options.bpevsc)
                return;
            try
            {
                // yexmyi writes into the same section with the same options.
                new yexmyi(section, this.options).xdcmgg();
            }
            catch (Exception ex)
            {
                this.nblclh(ex);
            }
        }

        private void CollectUserName(yexnan section)
        {
            if (!this.options.bpevsd)
                return;
            try
            {
                section.nwvewz(yexnkv.crgplb(yexryt.qobowp(69513), yexryu.qobowp(1479)), Environment.UserName);
            }
            catch (Exception ex)
            {
                this.nblclh(ex);
            }
        }

        private void CollectHostInfo(yexnan section)
        {
            if (!this.options.bpevsf)
                return;
            // Host info needs both its flag and a resolved hostInfo, so a null yexmwu skips all
            // three entries.
            if (this.hostInfo == null)
                return;
            try
            {
                section.nwvewz(yexnkv.crgplb(yexryt.qobowp(69520), yexryu.qobowp(1097)), (object)this.hostInfo.ewbbhw);
                section.nwvewy(yexnkv.crgplb(yexryt.qobowp(69443), yexryu.qobowp(1480)), this.hostInfo.ewbbhx);
                section.nwvewz(yexnkv.crgplb(yexryt.qobowp(69492), yexryu.qobowp(1481)), (object)this.hostInfo.ewbbhy);
            }
            catch (Exception ex)
            {
                this.nblclh(ex);
            }
        }

        private void CollectEnvironmentVariables(yexnan section)
        {
            if (!this.options.bpevse)
                return;
            // This list is passed to qwjktv with each variable name to decide whether that
            // variable is copied.
            List<string> list = this.options.bpevsc;
            try
            {
                yexnan variables = new yexnan();
                // The enumerator is walked by hand and disposed in the finally block only if it
                // implements IDisposable, as foreach does.
                IDictionaryEnumerator enumerator = Environment.GetEnvironmentVariables().GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        DictionaryEntry current = (DictionaryEntry)enumerator.Current;
                        string text = (string)current.Key;
                        // Only entries that qwjktv accepts are copied, keyed by their name.
                        if (yexnbj.qwjktv(list, text, (StringComparison)yexryu.qobowp(2)))
                        {
                            variables.nwvewy(text, current.Value);
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                // Variables sit in their own nested yexnan, which is added even when no name
                // matched.
                section.nwvewz(yexnkv.crgplb(yexryt.qobowp(69428), yexryu.qobowp(1482)), variables);
            }
            catch (Exception ex)
            {
                this.nblclh(ex);
            }
        }

        private void CollectAssemblies(yexnan section)
        {
            if (!this.options.bpevsg)
                return;
            // Created outside the try, so matches found before an exception are still added at the
            // end.
            List<yexnak> list = new List<yexnak>();
            List<string> list2 = this.options.bpevsd;
            try
            {
                Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
                for (int i = 0; i < assemblies.Length; i++)
                {
                    Assembly assembly = assemblies[i];
                    if (yexnbj.qwjktv(list2, assembly.FullName, (StringComparison)yexryu.qobowp(2)))
                    {
                        list.Add((yexnak)yexnbj.ziq(assembly));
                    }
                }
            }
            catch (Exception ex)
            {
                this.nblclh(ex);
            }
            // Added even after a failure; for example, if the third assembly throws, the two
            // matched before it stay in the list.
            section.nwvewz(yexnkv.crgplb(yexryt.qobowp(69371), yexryu.qobowp(1483)), list);
        }

        private void CollectProcesses(yexnan section)
        {
            if (!this.options.bpevsi)
                return;
            List<yexnak> list = new List<yexnak>();
            List<string> list2 = this.options.bpevse;
            try
            {
                Process[] processes = Process.GetProcesses();
                for (int i = 0; i < processes.Length; i++)
                {
                    Process process = processes[i];
                    // Per-process errors are swallowed, so a process that cannot be read, such as
                    // one that exits during the loop, is skipped instead of ending the scan.
                    try
                    {
                        if (yexnbj.qwjktv(list2, process.ProcessName, (StringComparison)yexryu.qobowp(2)))
                        {
                            list.Add((yexnak)yexnbj.qwjktv(process, false));
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                this.nblclh(ex);
            }
            // As with assemblies, the list is added even when empty or only partly filled.
            section.nwvewz(yexnkv.crgplb(yexryt.qobowp(69290), yexryu.qobowp(1484)), list);
        }
    }
}
