/*
 * Settings for building a report with hknyxw. iudcii, iudcij and iudcik feed its three collectors,
 * a non-empty iudcim turns on encryption, and iudcio sets tdnbrf on the built documents.
 */
using IronXL.Extensions;

namespace IronXL.Extensions
{
	internal sealed class hknyxy
	{
		private hknyxx primarySettings;

		private hknyxm secondarySettings;

		private hknyxn tertiarySettings;

		private hknyxo quaternarySettings;

		private string licenseKey;

		private hknzai extraSettings;

		private bool formatFlag;

		public hknyxx iudcii
		{
			get
			{
				return primarySettings;
			}
			set
			{
				primarySettings = value;
			}
		}

		public hknyxm iudcij
		{
			get
			{
				return secondarySettings;
			}
			set
			{
				secondarySettings = value;
			}
		}

		public hknyxn iudcik
		{
			get
			{
				return tertiarySettings;
			}
			set
			{
				tertiarySettings = value;
			}
		}

		public hknyxo iudcil
		{
			get
			{
				return quaternarySettings;
			}
			set
			{
				quaternarySettings = value;
			}
		}

		public string iudcim
		{
			get
			{
				return licenseKey;
			}
			set
			{
				licenseKey = value;
			}
		}

		public hknzai iudcin
		{
			get
			{
				return extraSettings;
			}
			set
			{
				extraSettings = value;
			}
		}

		public bool iudcio
		{
			get
			{
				return formatFlag;
			}
			set
			{
				formatFlag = value;
			}
		}

		/// <summary>
		/// Only the four section objects are created here; iudcim and iudcin start null and iudcio
		/// false, so by default nothing is encrypted.
		/// </summary>
		public hknyxy()
		{
			iudcii = new hknyxx();
			iudcij = new hknyxm();
			iudcik = new hknyxn();
			iudcil = new hknyxo();
		}
	}
}
