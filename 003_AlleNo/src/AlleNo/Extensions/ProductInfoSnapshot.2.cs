using System;
using System.Reflection;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Read-only copy of another IProductInfo taken at construction; later changes to the source
	/// are not seen.
	/// </summary>
	internal class ProductInfoSnapshot : IProductInfo
	{
		private readonly Assembly productAssembly;

		private readonly DateTime createdAt;

		private readonly string name;

		private readonly string sourceName;

		private readonly string firstDetail;

		private readonly string secondDetail;

		private readonly string thirdDetail;

		private readonly string fourthDetail;

		public Assembly ProductAssembly
		{
			get
			{
				return productAssembly;
			}
		}

		public DateTime CreatedAt
		{
			get
			{
				return createdAt;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
		}

		public string SourceName
		{
			get
			{
				return sourceName;
			}
		}

		public string FirstDetail
		{
			get
			{
				return firstDetail;
			}
		}

		public string SecondDetail
		{
			get
			{
				return secondDetail;
			}
		}

		public string ThirdDetail
		{
			get
			{
				return thirdDetail;
			}
		}

		public string FourthDetail
		{
			get
			{
				return fourthDetail;
			}
		}

		/// <summary>
		/// Name is replaced by a string-table value, while the source's own name is kept in
		/// SourceName. A null source throws.
		/// </summary>
		public ProductInfoSnapshot(IProductInfo source)
		{
			productAssembly = source.ProductAssembly;
			createdAt = source.CreatedAt;
			name = StringTable.Get(9547);
			sourceName = source.Name;
			firstDetail = source.FirstDetail;
			secondDetail = source.SecondDetail;
			thirdDetail = source.ThirdDetail;
			fourthDetail = source.FourthDetail;
		}
	}
}
