/*
 * Builds an environment report as a new qqynuj when options are supplied, filling it section by
 * section under the switches in EnvironmentReportOptions. vagkro resolves IEnvironmentInformation
 * from LicenseServices.Current, then runs each Add method in a fixed order on the same report; the
 * virtual machine step relies on that field being set first. Each section catches its own
 * exceptions and passes them to hvhnly, so one failing section does not stop the rest. Assembly,
 * process and environment variable entries are kept only where qqynvb.uooliw accepts the name
 * against the matching option list, ignoring case.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;
using Babel.Licensing;
using System.Reflection;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Passes its qqynuj parent to the qqyntf base; the report built in vagkro is a separate new
    /// qqynuj.
    /// </summary>
    internal sealed class qqynti : qqyntf
    {
        EnvironmentReportOptions options;
        /// <summary>
        /// Set at the start of each vagkro run and stays null when no IEnvironmentInformation
        /// service is registered, which makes the virtual machine section add nothing.
        /// </summary>
        IEnvironmentInformation environmentInformation;

        public qqynti(qqynuj parent, EnvironmentReportOptions reportOptions) : base(parent)
        {
            options = reportOptions;
        }

        public override void vagkro()
        {
            qqynuj report = default;
            // The loop returns at the end of its first pass, so it acts as an if: with null
            // options nothing is collected.
            for (; options != null;)
            {
                // Resolved before the Add calls because AddVirtualMachineInformation reads this
                // field.
                environmentInformation = LicenseServices.Current.GetService(typeof(IEnvironmentInformation)) as IEnvironmentInformation;
                report = new qqynuj();

                AddLoadedAssemblies(report);
                AddApplicationInformation(report);
                hvhnlx(report);
                AddVirtualMachineInformation(report);
                AddEnvironmentVariables(report);
                // The report goes to ssvfby.ovthsy here, before the user and process sections are
                // added to it.
                ssvfby.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(89628), qqytdz.bvtfwh(1647)), report);
                AddUserInformation(report);
                AddProcessInformation(report);
                return;
            }
        }

        void AddApplicationInformation(qqynuj report)
        {
            // Same single-pass loop: the body runs once, and only when the switch is on.
            for (; options.CollectApplicationInformation;)
            {
                try
                {
                    // qqynte receives the same report and options and does the work for this
                    // section.
                    new qqynte(report, options).vagkro();
                }
                catch (Exception ex) { hvhnly(ex); }

                return;
            }
        }

        void AddUserInformation(qqynuj report)
        {
            for (; options.CollectUserInformation;)
            {
                try { report.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(89726), qqytdz.bvtfwh(1648)), Environment.UserName); }
                catch (Exception ex) { hvhnly(ex); }

                return;
            }
        }

        void AddVirtualMachineInformation(qqynuj report)
        {
            for (; options.CollectVirtualMachineInformation;)
            {
                // A missing service skips the section without calling hvhnly.
                if (environmentInformation == null)
                {
                    return;
                }

                try
                {
                    // The two flags go through ovthsy, while VirtualEnvironment uses ovthta.
                    report.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(89671), qqytdz.bvtfwh(1649)), environmentInformation.IsVirtualEnvironment);
                    report.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(89736), qqytdz.bvtfwh(1650)), environmentInformation.IsSystemClockRollback);
                    report.ovthta(qqyoen.nqiuyv(qqytdy.bvtfwe(89800), qqytdz.bvtfwh(1651)), environmentInformation.VirtualEnvironment);
                }
                catch (Exception ex) { hvhnly(ex); }

                return;
            }
        }

        void AddEnvironmentVariables(qqynuj report)
        {
            for (; options.CollectEnvironmentVariables;)
            {
                List<string> variableNames = options.EnvironmentVariables;
                try
                {
                    // Matches go into a nested qqynuj that is added as one value; if enumeration
                    // throws, the catch runs and nothing is added.
                    qqynuj variables = new qqynuj();

                    IDictionaryEnumerator enumerator = Environment.GetEnvironmentVariables().GetEnumerator();
                    try
                    {
                        for (; enumerator.MoveNext();)
                        {
                            DictionaryEntry entry = (DictionaryEntry)enumerator.Current;
                            string name = (string)entry.Key;

                            // With OrdinalIgnoreCase, a list entry "path" matches a variable named
                            // "PATH".
                            if (qqynvb.uooliw(variableNames, name, StringComparison.OrdinalIgnoreCase))
                            {
                                variables.ovthsx(name, entry.Value);
                            }
                        }
                    }
                    finally
                    {
                        // IDictionaryEnumerator is not declared IDisposable, so disposal is
                        // checked at run time.
                        IDisposable disposable = enumerator as IDisposable;

                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }

                    report.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(89891), qqytdz.bvtfwh(1652)), variables);
                }
                catch (Exception ex) { hvhnly(ex); }

                return;
            }
        }

        void AddLoadedAssemblies(qqynuj report)
        {
            for (; options.CollectLoadedAssemblies;)
            {
                // Created outside the try so the list is still added after a failure, holding
                // whatever matched before it.
                List<qqynug> entries = new List<qqynug>();
                List<string> assemblyNames = options.AssemblyNames;

                try
                {
                    Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();

                    for (int index = 0; index < assemblies.Length; index++)
                    {
                        Assembly assembly = assemblies[index];

                        // Compared against FullName, which includes version and culture, not just
                        // the simple name.
                        if (qqynvb.uooliw(assemblyNames, assembly.FullName, StringComparison.OrdinalIgnoreCase))
                        {
                            entries.Add((qqynug)qqynvb.uooljr(assembly));
                        }
                    }
                }
                catch (Exception ex) { hvhnly(ex); }

                report.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(89952), qqytdz.bvtfwh(1653)), entries);
                return;
            }
        }

        void AddProcessInformation(qqynuj report)
        {
            for (; options.CollectProcessInformation;)
            {
                List<qqynug> entries = new List<qqynug>();
                List<string> processNames = options.ProcessNames;
                try
                {
                    Process[] processes = Process.GetProcesses();

                    for (int index = 0; index < processes.Length; index++)
                    {
                        Process process = processes[index];

                        // Per-process guard: an error on one process skips it silently, without
                        // hvhnly, and the loop moves on.
                        try
                        {
                            if (qqynvb.uooliw(processNames, process.ProcessName, StringComparison.OrdinalIgnoreCase))
                            {
                                // uooljs is called with true as its second argument, and its
                                // result is cast to qqynug.
                                entries.Add((qqynug)qqynvb.uooljs(process, true));
                            }
                        }
                        catch { }
                    }
                }
                catch (Exception ex) { hvhnly(ex); }

                // Added even when empty or partial, as in AddLoadedAssemblies.
                report.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(89937), qqytdz.bvtfwh(1654)), entries);
                return;
            }
        }
    }
}
