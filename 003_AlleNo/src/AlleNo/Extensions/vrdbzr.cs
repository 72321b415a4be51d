/*
 * Carries a product name from the constructor plus four settable texts, each seeded from the
 * vrdccj.jwfycb string lookup. It acts as the vrdcao product that vrdbzs reads when checking a
 * key, where upobew supplies the expected key prefix.
 */
namespace AlleNo.Extensions
{
	using System.Reflection;

	internal class vrdbzr : vrdcao
	{
		private string productName;
		public string upobew
		{
			get
			{
				return productName;
			}
			set
			{
				productName = value;
			}
		}
		private string firstText = vrdccj.jwfycb(24541);


		private string secondText = vrdccj.jwfycb(24181);

		private string thirdText = vrdccj.jwfycb(24142);

		private string fourthText = vrdccj.jwfycb(24097);
		/// <summary>
		/// Not stored: each read returns the current UTC clock, so two reads can differ.
		/// </summary>
		public System.DateTime upobev
		{
			get
			{
				return System.DateTime.UtcNow;
			}
		}
		public string upobex
		{
			get
			{
				return firstText;
			}
			set
			{
				firstText = value;
			}
		}
		public string upobey
		{
			get
			{
				return secondText;
			}
			set
			{
				secondText = value;
			}
		}
		public string upobez
		{
			get
			{
				return thirdText;
			}
			set
			{
				thirdText = value;
			}
		}
		public string upobfa
		{
			get
			{
				return fourthText;
			}
			set
			{
				fourthText = value;
			}
		}
		public vrdbzr(string name)
		{
			upobew = name;
		}
		/// <summary>
		/// Always the assembly that defines vrdbzr, whichever instance or subclass is asked.
		/// </summary>
		public System.Reflection.Assembly upobeu
		{
			get
			{
				return typeof(vrdbzr).Assembly;
			}
		}
	}
}
