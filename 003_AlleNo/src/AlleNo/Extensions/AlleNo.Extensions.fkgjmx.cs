/*
 * Builds a system report from the flags in a SystemReportOptions object. ylwpel looks up the
 * ISystemInformation service from LicenseServices.Current and adds its identity fields to a new
 * section. It then runs one collector for each enabled category, all writing into that same
 * section. Each collector's exception goes to maswgc without stopping the others. Finally the
 * section goes to maswgb and to pgvcrk.hujcfq.
 */
using Babel.Licensing;
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal sealed class fkgjmx : fkgjmn
    {
        private SystemReportOptions options;
        /// <summary>
        /// Set in ylwpel before AddSystemInformation reads it; the "as" cast leaves it null if the
        /// service is absent or of another type.
        /// </summary>
        private ISystemInformation systemInformation;

        /// <summary>
        /// Constructor
        /// </summary>
        public fkgjmx(fkgjnr section, SystemReportOptions reportOptions) : base(section)
        {
            this.options = reportOptions;
        }

        /// <summary>
        /// Collects the system information selected in the report options.
        /// </summary>
        public override void ylwpel()
        {
            // With no options, nothing is looked up, collected or reported.
            if (this.options == null)
            {
                return;
            }
            // Shared by every collector below; it is new for each call, not the section given to
            // the constructor.
            var section = new fkgjnr();
            var collectors = new List<fkgjmn>();
            // Must come before AddSystemInformation, which returns early while this is null.
            this.systemInformation = LicenseServices.Current.GetService(typeof(ISystemInformation)) as ISystemInformation;
            this.AddSystemInformation(section);
            if (this.options.CollectMemoryInformation)
            {
                collectors.Add(new fkgjmt(section));
            }
            if (this.options.CollectOsInformation)
            {
                collectors.Add(new fkgjmv(section));
            }
            if (this.options.CollectProcessorInformation)
            {
                collectors.Add(new fkgjmw(section));
            }
            if (this.options.CollectDiskInformation)
            {
                collectors.Add(new fkgjmo(section));
            }
            if (this.options.CollectDisplayInformation)
            {
                collectors.Add(new fkgjmp(section));
            }
            if (this.options.CollectNetworkInformation)
            {
                collectors.Add(new fkgjmu(section));
            }
            var enumerator = collectors.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext();)
                {
                    var collector = enumerator.Current;
                    // Each collector gets its own try, so if the disk collector throws, the
                    // display and network collectors still run.
                    try
                    {
                        collector.ylwpel();
                    }
                    catch (Exception exception)
                    {
                        this.maswgc(exception);
                    }
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            this.maswgb(section);
            pgvcrk.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(70894), fkgozg.fmodpn(954)), section);
        }

        private void AddSystemInformation(fkgjnr section)
        {
            // If the flag is off or the service is missing, the section just lacks these fields;
            // the other collectors are unaffected.
            if (!this.options.CollectSystemInformation)
            {
                return;
            }
            if (this.systemInformation == null)
            {
                return;
            }
            // One try covers all five fields, so a throwing property skips the fields after it but
            // keeps those already added.
            try
            {
                section.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(70659), fkgozg.fmodpn(1722)), this.systemInformation.SystemName);
                section.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(70688), fkgozg.fmodpn(1723)), this.systemInformation.BiosSerialNumber);
                section.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(70739), fkgozg.fmodpn(874)), this.systemInformation.MotherboardSerialNumber);
                section.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(68505), fkgozg.fmodpn(1357)), this.systemInformation.SystemManufacturer);
                section.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(68558), fkgozg.fmodpn(1724)), this.systemInformation.SystemProductName);
            }
            catch (Exception exception)
            {
                this.maswgc(exception);
            }
        }
    }
}
