/*
 * Checks that every entry in the Features string appears in a list of names supplied by a provider
 * taken from the validation context. Features is split on two separator characters, and each piece
 * is trimmed and compared case-insensitively against that list. Reads of Features and Options are
 * announced to listeners as in the base class, and Options takes no part in Validate.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
	internal sealed class FeatureCondition : LicenseCondition
	{
		public override string Name
		{
			get
			{
				return hknzkg.nwhvvs(hkocxb.eudxrw("", 62328), hkocwy.eudxrm(977));
			}
		}

		public string Features
		{
			get
			{
				this.NotifyListeners(new object[]
				{
					this.Name,
					hknzkg.nwhvvs(hkocxb.eudxrw("", 62786), hkocwy.eudxrm(978))
				});
				return this.features;
			}
			set
			{
				this.features = value;
			}
		}

		public string Options
		{
			get
			{
				this.NotifyListeners(new object[]
				{
					this.Name,
					hknzkg.nwhvvs(hkocxb.eudxrw("", 62549), hkocwy.eudxrm(979))
				});
				return this.options;
			}
			set
			{
				this.options = value;
			}
		}

		public override hknyyg Validate(hknyvr context, Type type, object instance)
		{
			// A null context or a missing provider throws rather than producing a result.
			if (context == null)
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 58461), hkocwy.eudxrm(980)));
			}
			hknyvu provider = (hknyvu)context.yewtlx(typeof(hknyvu));
			if (provider == null)
			{
				throw new InvalidOperationException(hknzkg.nwhvvs(hkocxb.eudxrw("", 59718), hkocwy.eudxrm(748)));
			}
			IEnumerable<string> available = provider.ubiuyw;
			string text = this.features;
			// An empty Features string or a null provider list skips the feature check and falls
			// through to the base expiry check.
			if (!string.IsNullOrEmpty(text) && available != null)
			{
				string[] array = text.Split(new char[]
				{
					(char)hkocwy.eudxrm(61),
					(char)hkocwy.eudxrm(125)
				});
				int num = 0;
				// A piece not found in the available list breaks out early and leaves num below
				// array.Length.
				while (num < array.Length)
				{
					string text2 = array[num];
					if (text2 != null)
					{
						text2 = text2.Trim();
						bool flag = false;
						foreach (string value in available)
						{
							if (string.Equals(value, text2, StringComparison.OrdinalIgnoreCase))
							{
								flag = true;
								break;
							}
						}
						if (!flag)
						{
							break;
						}
					}
					num++;
				}
				// The fixed result yqbmqs is returned only when all pieces matched, and the base
				// expiry check is then bypassed. For example, two pieces that are both available
				// return yqbmqs, while one unavailable piece falls back to base.Validate.
				if (num == array.Length)
				{
					return hknyyg.yqbmqs;
				}
			}
			return base.Validate(context, type, instance);
		}

		private string features;

		private string options;
	}
}
