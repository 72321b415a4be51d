/*
 * Classes derived from yexmyj each add entries to the yexnan report passed to their constructor,
 * and yexmyu uses them to build a report for an exception. yexmyt reads flags from its settings,
 * adds runtime details, then runs the chosen collectors against a shared fresh yexnan. Each
 * collector's failure goes to nblclh and does not stop the others. yexmyu.uousui fills a details
 * node through helper methods, may replace the section's content with mnlgvq output, and finally
 * swaps its report for a header that holds that section.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
	internal sealed class yexmyp: yexmyj
	{
		public yexmyp(yexnan report) : base(report) { }

		public override void xdcmgg()
		{
			// The `as` cast gives null both when nothing is found and when the result is not a
			// yexmxo, and either case adds nothing.
			var info = yexmxv.llpcrl.ygxnbb(typeof(yexmxo)) as yexmxo;
			if (info == null)
				return;

			nqmdeb.nwvewz(yexnkv.crgplb(yexryt.qobowp(68723), yexryu.qobowp(1504)), info.dyatpl);
			nqmdeb.nwvewz(yexnkv.crgplb(yexryt.qobowp(68661), yexryu.qobowp(1505)), info.dyatpm);
		}
	}

	internal sealed class yexmyq: yexmyj
	{
		public yexmyq(yexnan report) : base(report) { }

		/// <summary>
		/// Adds nothing, so enabling vbfeym only puts a no-op collector in the list.
		/// </summary>
		public override void xdcmgg()
		{
		}
	}

	internal sealed class yexmyr: yexmyj
	{
		public yexmyr(yexnan report) : base(report) { }

		public override void xdcmgg()
		{
			try
			{
				var os = Environment.OSVersion;
				if (os != null)
				{
					// The four operating system values go into one nested node, which is added
					// under a single key.
					var details = new yexnan();

					details.nwvewz(yexnkv.crgplb(yexryt.qobowp(66530), yexryu.qobowp(1506)), os.Platform);
					details.nwvewz(yexnkv.crgplb(yexryt.qobowp(66545), yexryu.qobowp(1507)), os.Version);
					details.nwvewz(yexnkv.crgplb(yexryt.qobowp(66463), yexryu.qobowp(141)), Environment.Is64BitOperatingSystem);
					details.nwvewz(yexnkv.crgplb(yexryt.qobowp(66469), yexryu.qobowp(1508)), os.ServicePack);

					nqmdeb.nwvewz(yexnkv.crgplb(yexryt.qobowp(66375), yexryu.qobowp(1126)), details);
				}
			}
			catch (Exception error)
			{
				nblclh(error);
			}
		}
	}

	internal sealed class yexmys: yexmyj
	{
		public yexmys(yexnan report) : base(report) { }

		/// <summary>
		/// Values go into a nested node, which is stored as a one-element array rather than as a
		/// bare node.
		/// </summary>
		public override void xdcmgg()
		{
			var info = yexmxv.llpcrl.ygxnbb(typeof(yexmxo)) as yexmxo;
			if (info == null)
				return;

			var details = new yexnan();
			details.nwvewy(yexnkv.crgplb(yexryt.qobowp(66396), yexryu.qobowp(1509)), info.dyatpr);
			details.nwvewy(yexnkv.crgplb(yexryt.qobowp(66420), yexryu.qobowp(1510)), info.dyatpp);
			details.nwvewz(yexnkv.crgplb(yexryt.qobowp(66326), yexryu.qobowp(916)), info.dyatpt);
			details.nwvewz(yexnkv.crgplb(yexryt.qobowp(66242), yexryu.qobowp(1511)), info.dyatpo);
			details.nwvewz(yexnkv.crgplb(yexryt.qobowp(66178), yexryu.qobowp(1512)), info.dyatpn);
			details.nwvewy(yexnkv.crgplb(yexryt.qobowp(66231), yexryu.qobowp(1456)), info.dyatpq);
			nqmdeb.nwvewz(yexnkv.crgplb(yexryt.qobowp(66159), yexryu.qobowp(1513)), new yexnan[] { details });
		}
	}

	internal sealed class yexmyt: yexmyj
	{
		private readonly yexmyw settings;
		private yexmxo runtimeInfo;

		public yexmyt(yexnan report, yexmyw settings) : base(report) { this.settings = settings; }

		public override void xdcmgg()
		{
			if (settings == null)
				return;

			var details = new yexnan();

			var collectors = new List<yexmyj>();
			// This must be assigned before AddRuntimeDetails, which returns early when it is null.
			runtimeInfo = yexmxv.llpcrl.ygxnbb(typeof(yexmxo)) as yexmxo;
			AddRuntimeDetails(details);

			// Each enabled flag adds one collector, and all of them write into the same details
			// node in this order.
			if (settings.vbfeyk) collectors.Add(new yexmyp(details));
			if (settings.vbfeyh) collectors.Add(new yexmyr(details));
			if (settings.vbfeyi) collectors.Add(new yexmys(details));
			if (settings.vbfeyj) collectors.Add(new yexmyk(details));
			if (settings.vbfeyl) collectors.Add(new yexmyl(details));
			if (settings.vbfeym) collectors.Add(new yexmyq(details));

			foreach (var collector in collectors)
			{
				// Each collector is guarded separately, so one that throws still lets the later
				// ones run.
				try
				{
					collector.xdcmgg();
				}
				catch (Exception error)
				{
					nblclh(error);
				}
			}

			nblclh(details);
			nqmdeb.nwvewz(yexnkv.crgplb(yexryt.qobowp(66060), yexryu.qobowp(1514)), details);
		}

		private void AddRuntimeDetails(yexnan details)
		{
			// Runtime details are skipped when vbfeyg is off or no yexmxo was found. If one write
			// throws, entries added before it stay in details.
			if (!settings.vbfeyg) return;

			if (runtimeInfo == null) return;

			try
			{
				details.nwvewy(yexnkv.crgplb(yexryt.qobowp(66073), yexryu.qobowp(1515)), runtimeInfo.dyatpi);
				details.nwvewy(yexnkv.crgplb(yexryt.qobowp(66110), yexryu.qobowp(1516)), runtimeInfo.dyatpj);
				details.nwvewy(yexnkv.crgplb(yexryt.qobowp(66023), yexryu.qobowp(1517)), runtimeInfo.dyatpw);
				details.nwvewy(yexnkv.crgplb(yexryt.qobowp(65981), yexryu.qobowp(1518)), runtimeInfo.dyatpx);
				details.nwvewy(yexnkv.crgplb(yexryt.qobowp(65900), yexryu.qobowp(1519)), runtimeInfo.dyatpk);
			}
			catch (Exception error)
			{
				nblclh(error);
			}
		}
	}

	internal sealed class yexmyu: yexmzi
	{
		private readonly yexmyy options;
		private yexmzl cipher;
		private readonly Exception originalException;
		private yexnan report;
		private string reportText;

		/// <summary>
		/// Gets the original <see cref="System.Exception"/> object.
		/// </summary>
		public Exception OriginalException { get { return originalException; } }

		/// <summary>
		/// Renders report lazily and caches the text. report is null until uousui runs.
		/// </summary>
		public override string yriphm
		{
			get
			{
				if (reportText == null)
					reportText = report.ToString();
				return reportText;
			}
		}

		internal yexnan Report { get { return report; } }

		/// <summary>
		/// Both arguments are required, and a null for either throws ArgumentNullException before
		/// any field is set.
		/// </summary>
		public yexmyu(Exception exception, yexmyy options) : base(yexnkv.crgplb(yexryt.qobowp(65816), yexryu.qobowp(645)))
		{
			if (exception == null)
				throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(65742), yexryu.qobowp(1520)));
			if (options == null)
				throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(65746), yexryu.qobowp(169)));

			originalException = exception;
			this.options = options;

			// A cipher exists only for a non-empty pahlto, and uousui later relies on that null
			// check.
			if (!string.IsNullOrEmpty(options.pahlto))
				cipher = new yexmzn(options.pahlto);
		}

		/// <summary>
		/// Builds the report for the <see cref="OriginalException"/> object.
		/// </summary>
		public override void uousui()
		{
			var details = new yexnan();
			// Helpers write through Report, so they fill this details node until it is replaced by
			// the header.
			report = details;

			var header = CreateHeader();
			var section = new yexnal(yexnkv.crgplb(yexryt.qobowp(65784), yexryu.qobowp(1521)), details);

			AddApplicationDetails();
			AddExceptionDetails();
			AddEnvironmentDetails();

			// Clears text cached by an earlier read, so yriphm renders the rebuilt report.
			reportText = null;
			AddTimestamp();

			report.wwmvwv = options.pahlto;
			// When encryption applies, the section's vadjyj is replaced by the mnlgvq output of
			// its string form, and wwmvwv is set false.
			if (cipher != null)
			{
				var encryptor = cipher.vkdpel();
				if (encryptor != null)
				{
					report.wwmvwv = false;
					section.vadjyj = encryptor.mnlgvq(section.vadjyj.ToString());
				}
			}

			header.Add(section);
			// After this, Report returns the header rather than the details node.
			report = header;
		}

		private yexnan CreateHeader()
		{
			var header = new yexnan() { wwmvwv = options.pahlto };

			header.nwvewz(yexnkv.crgplb(yexryt.qobowp(65670), yexryu.qobowp(1522)), yexnkv.crgplb(yexryt.qobowp(65685), yexryu.qobowp(1523)));
			header.nwvewz(yexnkv.crgplb(yexryt.qobowp(65611), yexryu.qobowp(1524)), yexmzi.ydvgwj);
			// Uses qjdaso when it has a value, otherwise the current UTC time.
			header.nwvewz(yexnkv.crgplb(yexryt.qobowp(65617), yexryu.qobowp(1525)), qjdaso != null ? qjdaso.GetValueOrDefault() : DateTime.UtcNow);
			header.nwvewz(yexnkv.crgplb(yexryt.qobowp(65636), yexryu.qobowp(1526)), !string.IsNullOrEmpty(options.pahlto));

			return header;
		}

		private void AddTimestamp()
		{
			try
			{
				// Writes qjdaso as it is, possibly null. Any failure is swallowed.
				Report.nwvewz(yexnkv.crgplb(yexryt.qobowp(65544), yexryu.qobowp(1527)), qjdaso);
			}
			catch { }
		}

		private void AddExceptionDetails()
		{
			var exception = OriginalException;
			if (exception == null)
				return;

			try
			{
				// Failures while building or adding the exception details are swallowed, so the
				// report is still produced without them.
				var exceptionDetails = yexnbj.qwjktv(exception, true, true);
				Report.nwvewz(yexnkv.crgplb(yexryt.qobowp(65577), yexryu.qobowp(1528)), exceptionDetails);
			}
			catch { }
		}

		private void AddEnvironmentDetails()
		{
			try
			{
				var collector = new yexmyt(Report, options.pahlto);
				collector.xdcmgg();
			}
			catch { }
		}

		private void AddApplicationDetails()
		{
			try
			{
				var collector = new yexmym(Report, options.pahlto);
				collector.xdcmgg();
			}
			catch { }
		}
	}
}
