/*
 * Options passed to the primary collector in hknyxw: three flags and a list of strings.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
	internal sealed class hknyxx
	{
		private bool firstOption;

		private bool secondOption;

		private bool thirdOption;

		private List<string> items;

		public bool rsefuw
		{
			get
			{
				return firstOption;
			}
			set
			{
				firstOption = value;
			}
		}

		public bool rsefux
		{
			get
			{
				return secondOption;
			}
			set
			{
				secondOption = value;
			}
		}

		public bool rsefuy
		{
			get
			{
				return thirdOption;
			}
			set
			{
				thirdOption = value;
			}
		}

		public List<string> rsefuz
		{
			get
			{
				return items;
			}
			set
			{
				items = value;
			}
		}

		/// <summary>
		/// All three flags start true and the list starts empty rather than null, so a default
		/// instance has every flag on.
		/// </summary>
		public hknyxx()
		{
			rsefuw = true;
			rsefux = true;
			rsefuy = true;
			rsefuz = new List<string>();
		}
	}
}
