/*
 * Builds an exception report that holds the reported exception and its options. Its private Add
 * steps each write one part (custom properties, the exception, system details and environment
 * details) into the qqynuj Data object. Each step swallows its own failures, so one failing part
 * does not stop the others.
 */
using System;
using System.Collections.Generic;
using Babel.Licensing;

namespace AlleNo.Extensions
{
	internal sealed class ExceptionReport : Report
	{
		private ExceptionReportOptions options;

		private global::System.Exception exception;

		private qqynuj data;

		private string content;

		public global::System.Exception ReportedException
		{
			get
			{
				return this.exception;
			}
		}

		public override string Content
		{
			get
			{
				// Content is built from Data.ToString() on the first read and then cached, so
				// later changes to Data do not appear in it.
				if (this.content == null)
				{
					this.content = this.data.ToString();
				}
				return this.content;
			}
		}

		public override string BaseAddress
		{
			get
			{
				return qqyoen.nqiuyv(qqytdy.bvtfwe(83167), qqytdz.bvtfwh(1715));
			}
		}

		internal qqynuj Data
		{
			get
			{
				return this.data;
			}
		}

		public ExceptionReport(global::System.Exception pl, ExceptionReportOptions pm) : base(qqyoen.nqiuyv(qqytdy.bvtfwe(83210), qqytdz.bvtfwh(1716)))
		{
			// Both arguments are required; a null exception or null options object throws
			// ArgumentNullException before any field is set.
			if (pl == null)
			{
				throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(83320), qqytdz.bvtfwh(1717)));
			}
			if (pm == null)
			{
				throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(83268), qqytdz.bvtfwh(1718)));
			}
			this.exception = pl;
			this.options = pm;
		}

		private void AddProperties()
		{
			try
			{
				Dictionary<string, object> properties = base.Properties;
				// An empty property dictionary writes no entry at all, rather than an empty one.
				if (properties.Count == 0)
				{
					return;
				}
				this.Data.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(83517), qqytdz.bvtfwh(957)), properties);
			}
			catch
			{
			}
		}

		private void AddException()
		{
			global::System.Exception reportedException = this.ReportedException;
			if (reportedException == null)
			{
				return;
			}
			try
			{
				// If building or adding the exception section fails, the error is swallowed and
				// the report goes on without that part.
				qqynuj section = qqynvb.uooljp(reportedException, true, true);
				this.Data.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(83484), qqytdz.bvtfwh(727)), section);
			}
			catch
			{
			}
		}

		private void AddSystemInformation()
		{
			try
			{
				new SystemInfoSection(this.Data, this.options.System).vagkro();
			}
			catch
			{
			}
		}

		private void AddEnvironmentInformation()
		{
			try
			{
				new qqynti(this.Data, this.options.Environment).vagkro();
			}
			catch
			{
			}
		}
	}
}
