/*
 * A mutable record of six strings with plain get/set properties, and a copy constructor that
 * copies all six fields.
 */
using System;
using System.Security.Cryptography;
namespace IronXL.Extensions
{
	internal sealed class hknzay
	{
		private string firstText;

		private string name;

		private string secondText;

		private string thirdText;

		private string fourthText;

		private string fifthText;

		public string jsbkwi
		{
			get
			{
				return this.firstText;
			}
			set
			{
				this.firstText = value;
			}
		}

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		public string jsbkwj
		{
			get
			{
				return this.secondText;
			}
			set
			{
				this.secondText = value;
			}
		}

		public string jsbkwk
		{
			get
			{
				return this.thirdText;
			}
			set
			{
				this.thirdText = value;
			}
		}

		public string jsbkwl
		{
			get
			{
				return this.fourthText;
			}
			set
			{
				this.fourthText = value;
			}
		}

		public string jsbkwm
		{
			get
			{
				return this.fifthText;
			}
			set
			{
				this.fifthText = value;
			}
		}

		public hknzay()
		{
		}

		/// <summary>
		/// Throws ArgumentNullException for a null source, then copies each field. Sharing the
		/// string references is fine because strings are immutable.
		/// </summary>
		public hknzay(hknzay other)
		{
			int check = (other != null) ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1);
			if ((check == 0 ? 0 : 1) == 0)
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 63677), hkocwy.eudxrm(1397)));
			}
			this.firstText = other.jsbkwi;
			this.name = other.Name;
			this.secondText = other.jsbkwj;
			this.thirdText = other.jsbkwk;
			this.fourthText = other.jsbkwl;
			this.fifthText = other.jsbkwm;
		}
	}
}
