/*
 * Builds an environment section of the report: xpecvy creates a fresh node, runs each collector in
 * a fixed order, attaches any recorded errors and then adds the node to the report. Each collector
 * is switched on by its own flag in EnvironmentReportOptions and passes its exceptions to
 * RecordError, so one failing source does not stop the rest. Environment variables, assemblies and
 * processes are each filtered with pymnqy.rucorj against a name list taken from the options.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Babel.Licensing;

namespace AlleNo.Extensions
{
	internal sealed class pymnpb : pymnoy
	{
		private EnvironmentReportOptions reportOptions;

		private IEnvironmentInformation environmentInformation;

		public pymnpb(pymnqf report, EnvironmentReportOptions options)
			: base(report)
		{
			reportOptions = options;
		}

		public override void xpecvy()
		{
			// With no options nothing is collected and the report is left as it was; the
			// collectors below read reportOptions without checking it again.
			if (reportOptions == null)
			{
				return;
			}
			// Kept in a field for AddVirtualMachineInformation, which treats null as nothing to
			// report.
			environmentInformation = LicenseServices.Current.GetService(typeof(IEnvironmentInformation)) as IEnvironmentInformation;
			pymnqf environment = new pymnqf();
			AddApplicationInformation(environment);
			AddUserInformation(environment);
			AddVirtualMachineInformation(environment);
			AddEnvironmentVariables(environment);
			AddLoadedAssemblies(environment);
			AddProcesses(environment);
			// Runs after every collector, so errors from all of them end up in the section.
			AddErrorList(environment);
			// The section is attached even when every flag is off, and in that case it holds no
			// entries.
			whqvqd.fgtwqg(pymoah.vflain(pymsgz.mckicg(119593), pymsha.mckicj(1420)), environment);
		}

		private void AddApplicationInformation(pymnqf node)
		{
			if (!reportOptions.CollectApplicationInformation)
			{
				return;
			}
			try
			{
				// Any exception that pymnox throws while filling this section's node goes into
				// this section's error list.
				new pymnox(node, reportOptions).xpecvy();
			}
			catch (Exception ex)
			{
				RecordError(ex);
			}
		}

		private void AddUserInformation(pymnqf node)
		{
			if (!reportOptions.CollectUserInformation)
			{
				return;
			}
			try
			{
				node.fgtwqg(pymoah.vflain(pymsgz.mckicg(119563), pymsha.mckicj(639)), Environment.UserName);
			}
			catch (Exception ex)
			{
				RecordError(ex);
			}
		}

		private void AddVirtualMachineInformation(pymnqf node)
		{
			if (!reportOptions.CollectVirtualMachineInformation)
			{
				return;
			}
			// When the licensing service was unavailable, the three entries are skipped and no
			// error is recorded.
			if (environmentInformation == null)
			{
				return;
			}
			try
			{
				node.fgtwqg(pymoah.vflain(pymsgz.mckicg(119796), pymsha.mckicj(1421)), environmentInformation.IsVirtualEnvironment);
				node.fgtwqi(pymoah.vflain(pymsgz.mckicg(119749), pymsha.mckicj(1369)), environmentInformation.VirtualEnvironment);
				node.fgtwqg(pymoah.vflain(pymsgz.mckicg(119696), pymsha.mckicj(1381)), environmentInformation.IsSystemClockRollback);
			}
			catch (Exception ex)
			{
				RecordError(ex);
			}
		}

		private void AddEnvironmentVariables(pymnqf node)
		{
			if (!reportOptions.CollectEnvironmentVariables)
			{
				return;
			}
			List<string> environmentVariables = reportOptions.EnvironmentVariables;
			try
			{
				pymnqf variables = new pymnqf();
				IDictionaryEnumerator enumerator = Environment.GetEnvironmentVariables().GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						DictionaryEntry dictionaryEntry = (DictionaryEntry)enumerator.Current;
						string text = (string)dictionaryEntry.Key;
						if (pymnqy.rucorj(environmentVariables, text, (StringComparison)pymsha.mckicj(3)))
						{
							variables.fgtwqf(text, dictionaryEntry.Value);
						}
					}
				}
				finally
				{
					(enumerator as IDisposable)?.Dispose();
				}
				// The variables node is attached only if enumeration finished; on an exception the
				// partial set is dropped and the error is recorded.
				node.fgtwqg(pymoah.vflain(pymsgz.mckicg(118864), pymsha.mckicj(1422)), variables);
			}
			catch (Exception ex)
			{
				RecordError(ex);
			}
		}

		private void AddLoadedAssemblies(pymnqf node)
		{
			if (!reportOptions.CollectLoadedAssemblies)
			{
				return;
			}
			List<pymnqc> list = new List<pymnqc>();
			List<string> assemblyNames = reportOptions.AssemblyNames;
			try
			{
				Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
				for (int i = 0; i < assemblies.Length; i++)
				{
					Assembly assembly = assemblies[i];
					if (pymnqy.rucorj(assemblyNames, assembly.FullName, (StringComparison)pymsha.mckicj(3)))
					{
						list.Add((pymnqc)pymnqy.rucosc(assembly));
					}
				}
			}
			catch (Exception ex)
			{
				RecordError(ex);
			}
			// Unlike the variables, the assembly list is attached even after an exception, holding
			// whatever matched before it.
			node.fgtwqg(pymoah.vflain(pymsgz.mckicg(118813), pymsha.mckicj(1423)), list);
		}

		private void AddProcesses(pymnqf node)
		{
			if (!reportOptions.CollectProcessInformation)
			{
				return;
			}
			List<pymnqc> list = new List<pymnqc>();
			List<string> processNames = reportOptions.ProcessNames;
			try
			{
				Process[] processes = Process.GetProcesses();
				for (int i = 0; i < processes.Length; i++)
				{
					Process process = processes[i];
					// An exception for a single process is swallowed, so that process is left out
					// without an error entry and the loop goes on.
					try
					{
						if (pymnqy.rucorj(processNames, process.ProcessName, (StringComparison)pymsha.mckicj(3)))
						{
							list.Add((pymnqc)pymnqy.rucosd(process, true));
						}
					}
					catch
					{
					}
				}
			}
			catch (Exception ex)
			{
				// Only a failure outside the per-process handler, such as in Process.GetProcesses,
				// reaches this point.
				RecordError(ex);
			}
			node.fgtwqg(pymoah.vflain(pymsgz.mckicg(119022), pymsha.mckicj(1424)), list);
		}
	}
}
