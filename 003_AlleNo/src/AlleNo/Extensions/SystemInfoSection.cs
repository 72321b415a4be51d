/*
 * Assembles the system part of a report. It writes basic machine details into a new qqynuj, runs
 * each sub-section enabled in SystemReportOptions against that same object, passes the object to
 * hvhnlx, and adds it to the shared qqynuj under one key. The ISystemInformation service is looked
 * up on each vagkro call and kept in a field for AddSystemDetails to read. Failures in a
 * sub-section or in the detail reads go to hvhnly, so one failing part does not stop the rest.
 */
using System;
using System.Collections.Generic;
using Babel.Licensing;

namespace AlleNo.Extensions
{
	internal sealed class SystemInfoSection : qqyntf
	{
		private SystemReportOptions options;
		private ISystemInformation systemInformation;
		public SystemInfoSection(qqynuj data, SystemReportOptions reportOptions)
			: base(data)
		{
			options = reportOptions;
		}

		public override void vagkro()
		{
			SystemReportOptions systemReportOptions = options;
			// With no options, nothing is written, not even an empty section.
			if (systemReportOptions == null)
			{
				return;
			}

			qqynuj section = new qqynuj();
			List<qqyntf> list = new List<qqyntf>();
			// The lookup must come before AddSystemDetails, which reads this field and returns
			// early when it is null.
			systemInformation = LicenseServices.Current.GetService(typeof(ISystemInformation)) as ISystemInformation;
			AddSystemDetails(section);

			if (options.CollectMemoryInformation)
			{
				list.Add(new MemoryInfoSection(section));
			}
			if (options.CollectOsInformation)
			{
				list.Add(new OsInfoSection(section));
			}
			if (options.CollectProcessorInformation)
			{
				list.Add(new ProcessorInfoSection(section));
			}
			if (options.CollectDiskInformation)
			{
				list.Add(new qqyntg(section));
			}
			if (options.CollectDisplayInformation)
			{
				list.Add(new qqynth(section));
			}
			if (options.CollectNetworkInformation)
			{
				list.Add(new NetworkInfoSection(section));
			}

			// Sub-sections run in the order they were added: memory, OS, processor, qqyntg,
			// qqynth, then network. Each one writes into the same section object.
			foreach (qqyntf current in list)
			{
				try
				{
					current.vagkro();
				}
				catch (Exception ex)
				{
					hvhnly(ex);
				}
			}

			hvhnlx(section);
			ssvfby.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(89035), qqytdz.bvtfwh(945)), section);
		}

		private void AddSystemDetails(qqynuj pk)
		{
			// Machine details are skipped when system information collection is disabled or when
			// the service was not found.
			bool collectSystemInformation = options.CollectSystemInformation;
			if (!collectSystemInformation)
			{
				return;
			}
			if (systemInformation == null)
			{
				return;
			}

			try
			{
				pk.ovthta(qqyoen.nqiuyv(qqytdy.bvtfwe(89054), qqytdz.bvtfwh(1712)), systemInformation.SystemName);
				pk.ovthta(qqyoen.nqiuyv(qqytdy.bvtfwe(83108), qqytdz.bvtfwh(1348)), systemInformation.SystemManufacturer);
				pk.ovthta(qqyoen.nqiuyv(qqytdy.bvtfwe(83179), qqytdz.bvtfwh(1714)), systemInformation.SystemProductName);
				pk.ovthta(qqyoen.nqiuyv(qqytdy.bvtfwe(83054), qqytdz.bvtfwh(865)), systemInformation.MotherboardSerialNumber);
				pk.ovthta(qqyoen.nqiuyv(qqytdy.bvtfwe(83005), qqytdz.bvtfwh(1713)), systemInformation.BiosSerialNumber);
			}
			catch (Exception ex)
			{
				hvhnly(ex);
			}
		}
	}
}
