/*
 * Builds a report. pxsure fills a fresh hknyzh with a version entry and the output of three
 * collectors, each given its own section of the hknyxy settings. It then wraps that document as a
 * payload inside an envelope of header values, encrypting the payload first when possible. vtbmev
 * returns the finished text, computed once and cached. pxsure must run before vtbmev or asntus is
 * used, since document is null until then.
 */
using System;

namespace IronXL.Extensions
{
	internal sealed class hknyxw : hknyxz
	{
		private hknyxy settings;

		private hknyyc encryptor;

		private hknyzh document;

		private string cachedText;

		public override string vtbmev
		{
			get
			{
				if (cachedText == null)
				{
					cachedText = document.ToString();
				}
				return cachedText;
			}
		}

		internal hknyzh asntus => document;

		public hknyxw(hknyxy reportSettings)
			: base(hknzkg.nwhvvs(hkocxb.eudxrw("", 58230), hkocwy.eudxrm(938)))
		{
			if (reportSettings == null)
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 63703), hkocwy.eudxrm(939)));
			}
			settings = reportSettings;
			// A null or empty iudcim leaves encryptor null, so the payload stays unencrypted and
			// the envelope's last header is false.
			if (!string.IsNullOrEmpty(reportSettings.iudcim))
			{
				encryptor = new hknyye(reportSettings.iudcim);
			}
		}

		public override void pxsure()
		{
			document = new hknyzh();
			document.tdnbrf = settings.iudcio;
			AddLibraryVersion();
			RunPrimaryCollector();
			RunSecondaryCollector();
			RunTertiaryCollector();
			hknyzf payload = new hknyzf(hknzkg.nwhvvs(hkocxb.eudxrw("", 60963), hkocwy.eudxrm(940)), document);
			// Drops text cached from an earlier build so vtbmev reflects the envelope assigned
			// below.
			cachedText = null;
			hknyzh envelope = CreateEnvelope();
			// Encryption needs both an encryptor and a non-null cipher from it; tdnbrf is set
			// false on the inner document just before the payload's string form is encrypted and
			// replaced.
			if (encryptor != null)
			{
				hknyya cipher = encryptor.gvgpmr();
				if (cipher != null)
				{
					document.tdnbrf = false;
					payload.miishk = cipher.tdfrfj(payload.miishk.ToString());
				}
			}
			envelope.Add(payload);
			document = envelope;
		}

		private hknyzh CreateEnvelope()
		{
			hknyzh hknyzh = new hknyzh
			{
				tdnbrf = settings.iudcio
			};
			hknyzh.hbbsqp(hknzkg.nwhvvs(hkocxb.eudxrw("", 60516), hkocwy.eudxrm(941)), hknzkg.nwhvvs(hkocxb.eudxrw("", 59780), hkocwy.eudxrm(942)));
			hknyzh.hbbsqp(hknzkg.nwhvvs(hkocxb.eudxrw("", 57602), hkocwy.eudxrm(943)), hknyxz.mvxalv);
			hknyzh hknyzh2 = hknyzh;
			string text = hknzkg.nwhvvs(hkocxb.eudxrw("", 57870), hkocwy.eudxrm(944));
			DateTime? dateTime = vtbmew;
			hknyzh2.hbbsqp(text, dateTime.HasValue ? dateTime.GetValueOrDefault() : DateTime.UtcNow);
			hknyzh.hbbsqp(hknzkg.nwhvvs(hkocxb.eudxrw("", 60682), hkocwy.eudxrm(945)), !string.IsNullOrEmpty(settings.iudcim));
			return hknyzh;
		}

		private void AddLibraryVersion()
		{
			// These steps swallow every exception, so a failing step leaves its part out without
			// stopping the rest of pxsure.
			try
			{
				asntus.hbbsqp(hknzkg.nwhvvs(hkocxb.eudxrw("", 63262), hkocwy.eudxrm(946)), vtbmeu);
			}
			catch
			{
			}
		}

		private void RunPrimaryCollector()
		{
			try
			{
				new hknyxf(asntus, settings.iudcii).wvylod();
			}
			catch
			{
			}
		}

		private void RunSecondaryCollector()
		{
			try
			{
				new hknyxd(asntus, settings.iudcij).wvylod();
			}
			catch
			{
			}
		}

		private void RunTertiaryCollector()
		{
			try
			{
				new hknyxk(asntus, settings.iudcik).wvylod();
			}
			catch
			{
			}
		}
	}
}
