using System;
using System.Reflection;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Mutable product details; the details start from string-table defaults, and Name is whatever
	/// the caller passed, null included.
	/// </summary>
	internal class ProductInfo : IProductInfo
	{
		private string name;

		/// <summary>
		/// Always reports the assembly that defines this class, not the caller's.
		/// </summary>
		public Assembly ProductAssembly
		{
			get
			{
				return typeof(ProductInfo).Assembly;
			}
		}

		/// <summary>
		/// Re-read on every access, so two reads give different times; ProductInfoSnapshot fixes
		/// one value.
		/// </summary>
		public DateTime CreatedAt
		{
			get
			{
				return DateTime.UtcNow;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		private string firstDetail = StringTable.Get(9532);

		public string FirstDetail
		{
			get
			{
				return firstDetail;
			}
			set
			{
				firstDetail = value;
			}
		}

		private string secondDetail = StringTable.Get(9481);

		public string SecondDetail
		{
			get
			{
				return secondDetail;
			}
			set
			{
				secondDetail = value;
			}
		}

		private string thirdDetail = StringTable.Get(10990);

		public string ThirdDetail
		{
			get
			{
				return thirdDetail;
			}
			set
			{
				thirdDetail = value;
			}
		}

		private string fourthDetail = StringTable.Get(10927);

		public string FourthDetail
		{
			get
			{
				return fourthDetail;
			}
			set
			{
				fourthDetail = value;
			}
		}

		public ProductInfo(string productName)
		{
			Name = productName;
		}
	}
}
