/*
 * Builds an exception report: gfvfwy gathers the exception, report properties, system and
 * environment details into a gfvfxy tree, then nests that tree under a header and encrypts it when
 * a key is given. gfvfwx is the system step: it collects top-level system values plus each
 * collector enabled in the options into a nested result, then adds that result to its parent. Each
 * section runs inside its own try block, so a failing section leaves the rest of the report
 * intact. Content is built lazily from the final tree and cached until the next Build.
 */
using System;
using System.Collections.Generic;
using Babel.Licensing;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
	internal sealed class gfvfwx : gfvfwn
	{
		private SystemReportOptions options;

		private ISystemInformation systemInformation;

		public gfvfwx(gfvfxy results, SystemReportOptions reportOptions)
			: base(results)
		{
			options = reportOptions;
		}

		/// <summary>
		/// Null options add nothing at all. All child collectors write into innerResults rather
		/// than the base results, and each runs in its own try block, so one failing collector does
		/// not stop the ones after it.
		/// </summary>
		public override void xihogx()
		{
			if (options == null)
			{
				return;
			}
			gfvfxy innerResults = new gfvfxy();
			// The service is looked up on every call; the as-cast yields null when it is missing,
			// and AddSystemInformation then skips the system values.
			systemInformation = LicenseServices.Current.GetService(typeof(ISystemInformation)) as ISystemInformation;
			AddSystemInformation(innerResults);
			List<gfvfwn> list = new List<gfvfwn>();
			if (options.CollectMemoryInformation)
			{
				list.Add(new gfvfwt(innerResults));
			}
			if (options.CollectOsInformation)
			{
				list.Add(new gfvfwv(innerResults));
			}
			if (options.CollectProcessorInformation)
			{
				list.Add(new gfvfww(innerResults));
			}
			if (options.CollectDiskInformation)
			{
				list.Add(new gfvfwo(innerResults));
			}
			if (options.CollectDisplayInformation)
			{
				list.Add(new gfvfwp(innerResults));
			}
			if (options.CollectNetworkInformation)
			{
				list.Add(new gfvfwu(innerResults));
			}
			foreach (gfvfwn current in list)
			{
				try
				{
					current.xihogx();
				}
				catch (Exception exception)
				{
					almsvc(exception);
				}
			}
			almsvb(innerResults);
			// The nested results are added as one entry even when no collector was enabled and the
			// entry is empty.
			jsehyz.paqxev(gfvgif.fmuscf(gfviil.cnjjig("", 58715), gfviii.cnjjhw(917)), innerResults);
		}

		private void AddSystemInformation(gfvfxy results)
		{
			if (!options.CollectSystemInformation)
			{
				return;
			}
			if (systemInformation == null)
			{
				return;
			}
			// All five values share one try block, so an exception in any getter keeps the values
			// already added and skips the rest.
			try
			{
				results.paqxex(gfvgif.fmuscf(gfviil.cnjjig("", 59278), gfviii.cnjjhw(918)), systemInformation.SystemName);
				results.paqxex(gfvgif.fmuscf(gfviil.cnjjig("", 59927), gfviii.cnjjhw(919)), systemInformation.SystemProductName);
				results.paqxex(gfvgif.fmuscf(gfviil.cnjjig("", 61533), gfviii.cnjjhw(920)), systemInformation.SystemManufacturer);
				results.paqxex(gfvgif.fmuscf(gfviil.cnjjig("", 62610), gfviii.cnjjhw(921)), systemInformation.BiosSerialNumber);
				results.paqxex(gfvgif.fmuscf(gfviil.cnjjig("", 62114), gfviii.cnjjhw(922)), systemInformation.MotherboardSerialNumber);
			}
			catch (Exception ex)
			{
				almsvc(ex);
			}
		}
	}
}
namespace AlleNo.Extensions
{
	internal sealed class gfvfwy : Report
	{
		private ExceptionReportOptions options;

		private gfvfxh encryptor;

		private Exception exception;

		private gfvfxy data;

		private string content;

		public Exception iyrgmw => exception;

		internal gfvfxy iyrgmx => data;

		public override string Content
		{
			get
			{
				// Build sets content back to null, so the first read after a rebuild recomputes
				// the text from the new tree.
				if (content == null)
				{
					content = data.ToString();
				}
				return content;
			}
		}

		public gfvfwy(Exception error, ExceptionReportOptions reportOptions)
			: base(gfvgif.fmuscf(gfviil.cnjjig("", 62203), gfviii.cnjjhw(923)))
		{
			if (error == null)
			{
				throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 57856), gfviii.cnjjhw(924)));
			}
			if (reportOptions == null)
			{
				throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 62993), gfviii.cnjjhw(925)));
			}
			exception = error;
			options = reportOptions;
			// An empty key counts as no key, so no encryptor is created and the body stays plain
			// text.
			if (!string.IsNullOrEmpty(reportOptions.EncryptionKey))
			{
				encryptor = new gfvfxj(reportOptions.EncryptionKey);
			}
		}

		public override void Build()
		{
			// The Add steps write through iyrgmx, which reads this field, so it must be assigned
			// before they run. At the end of Build it is replaced by the header, and iyrgmx then
			// returns the header tree.
			data = new gfvfxy();
			data.xhnjtg = options.Formatted;
			AddProperties();
			AddException();
			AddSystemInformation();
			AddEnvironmentInformation();
			gfvfxy header = CreateHeader();
			content = null;
			gfvfxw body = new gfvfxw(gfvgif.fmuscf(gfviil.cnjjig("", 59488), gfviii.cnjjhw(926)), data);
			if (encryptor != null)
			{
				gfvfxf cipher = encryptor.msctno();
				if (cipher != null)
				{
					// Formatting is switched off before the body is turned into text and
					// encrypted. The body value then becomes the encrypted string instead of the
					// tree.
					data.xhnjtg = false;
					body.ttrprw = cipher.loctnx(body.ttrprw.ToString());
				}
			}
			header.Add(body);
			data = header;
		}

		private gfvfxy CreateHeader()
		{
			gfvfxy header = new gfvfxy
			{
				xhnjtg = options.Formatted
			};
			header.paqxev(gfvgif.fmuscf(gfviil.cnjjig("", 58214), gfviii.cnjjhw(927)), gfvgif.fmuscf(gfviil.cnjjig("", 62352), gfviii.cnjjhw(928)));
			header.paqxev(gfvgif.fmuscf(gfviil.cnjjig("", 61489), gfviii.cnjjhw(929)), Babel.Licensing.Report.FormatVersion);
			// Uses the report's Date when set; otherwise it uses the current UTC time.
			header.paqxev(gfvgif.fmuscf(gfviil.cnjjig("", 60808), gfviii.cnjjhw(930)), Date ?? DateTime.UtcNow);
			// Records only whether a non-empty key was given, not whether the encryption step ran.
			header.paqxev(gfvgif.fmuscf(gfviil.cnjjig("", 59005), gfviii.cnjjhw(931)), !string.IsNullOrEmpty(options.EncryptionKey));
			return header;
		}

		private void AddProperties()
		{
			// Errors are swallowed so that a failing section does not abort Build.
			try
			{
				iyrgmx.paqxev(gfvgif.fmuscf(gfviil.cnjjig("", 61366), gfviii.cnjjhw(664)), Properties);
			}
			catch
			{
			}
		}

		private void AddException()
		{
			Exception error = iyrgmw;
			if (error == null)
			{
				return;
			}
			try
			{
				gfvfxy value = gfvfyd.hhcmbj(error, true, true);
				iyrgmx.paqxev(gfvgif.fmuscf(gfviil.cnjjig("", 63719), gfviii.cnjjhw(932)), value);
			}
			catch
			{
			}
		}

		private void AddSystemInformation()
		{
			try
			{
				new gfvfwx(iyrgmx, options.System).xihogx();
			}
			catch
			{
			}
		}

		private void AddEnvironmentInformation()
		{
			try
			{
				new gfvfwq(iyrgmx, options.Environment).xihogx();
			}
			catch
			{
			}
		}
	}
}
