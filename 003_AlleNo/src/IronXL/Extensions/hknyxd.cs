using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections;

namespace IronXL.Extensions
{
    /// <summary>
    /// System information extractor with granular control.
    /// </summary>
    internal sealed class hknyxd : hknyxa
    {
        private hknyxm settings;
        private hknyvm appState;

        public hknyxd(hknyzh report, hknyxm settings) : base(report)
        {
            this.settings = settings;
        }

        public override void wvylod()
        {
            if (this.settings == null)
                return;

            // Get application state if present
            this.appState = hknywi.kytmnu.yewtlx(typeof(hknyvm)) as hknyvm;

            // Populate output structure
            var info = new hknyzh();
            this.AddBaseInfo(info);
            this.AddUserName(info);
            this.AddAppState(info);
            this.AddEnvironmentVariables(info);
            this.AddAssemblies(info);
            this.AddProcesses(info);
            this.opmiyo(info);

            sxtvau.hbbsqp("System_Info", info);
        }

        // SysInfo base data
        private void AddBaseInfo(hknyzh info)
        {
            if (this.settings.xhssaf)
            {
                try
                {
                    new hknywz(info, this.settings).wvylod();
                }
                catch (Exception ex) { opmiyp(ex); }
            }
        }

        // Operating user name
        private void AddUserName(hknyzh info)
        {
            if (this.settings.xhssag)
            {
                try
                {
                    info.hbbsqp("User_Name", Environment.UserName);
                }
                catch (Exception ex) { opmiyp(ex); }
            }
        }

        // Application state data
        private void AddAppState(hknyzh info)
        {
            if (this.settings.xhssaj && null != this.appState)
            {
                try
                {
                    info.hbbsqp("Busy_Flag", this.appState.yqbmqn);
                    info.hbbsqp("Cpu_Load_Flag", this.appState.yqbmqp);
                    info.hbbsqr("Load_Limit", this.appState.yqbmqo);
                }
                catch (Exception ex) { opmiyp(ex); }
            }
        }

        // Environment variables
        private void AddEnvironmentVariables(hknyzh info)
        {
            if (this.settings.xhssah)
            {
                var filter = this.settings.xhssai;
                try
                {
                    // Get listing
                    var variables = new hknyzh();
                    foreach (DictionaryEntry entry in Environment.GetEnvironmentVariables())
                    {
                        var name = entry.Key.ToString();
                        if (hknyzm.qmcenu(filter, name, StringComparison.OrdinalIgnoreCase))
                            variables.hbbsqn(name, entry.Value);
                    }

                    info.hbbsqp("Configured_Paths", variables);
                }
                catch (Exception ex) { opmiyp(ex); }
            }
        }

        // Loaded assemblies of the AppDomain
        private void AddAssemblies(hknyzh info)
        {
            int index;

            if (this.settings.xhssak)
            {
                var assemblies = new List<hknyze>();
                var filter = this.settings.xhssam;
                try
                {
                    // Get listing
                    var loaded = AppDomain.CurrentDomain.GetAssemblies();
                    for (index = 0; index < loaded.Length; index += 1)
                    {
                        var assembly = loaded[index];
                        // Include?
                        if (!(hknyzm.qmcenu(filter, assembly.FullName, StringComparison.OrdinalIgnoreCase)))
                            continue;

                        // Add for display
                        assemblies.Add((hknyze)hknyzm.qmceoo(assembly));
                    }
                }
                catch (Exception ex) { opmiyp(ex); }

                info.hbbsqp("DMA_Skip", assemblies);
            }
        }

        // Running processes
        private void AddProcesses(hknyzh info)
        {
            int index;

            if (this.settings.xhssan)
            {
                var processes = new List<hknyze>();
                var filter = this.settings.xhssao;
                try
                {
                    // Get listing
                    var running = Process.GetProcesses();
                    for (index = 0; index < running.Length; index += 1)
                    {
                        Process process = running[index];
                        // Add for display
                        try
                        {
                            if (hknyzm.qmcenu(filter, process.ProcessName, StringComparison.OrdinalIgnoreCase))
                            {
                                processes.Add((hknyze)hknyzm.qmceop(process, false));
                            }
                        }
                        catch { }
                    }
                }
                catch (Exception ex) { opmiyp(ex); }

                info.hbbsqp("IntPower_Filter", processes);
            }
        }
    }
}
