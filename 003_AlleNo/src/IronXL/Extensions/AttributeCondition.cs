/*
 * Holds two string values, Attribute and Attributes, and announces every read of either one to the
 * base class's listeners along with the condition's Name; validation is inherited unchanged from
 * LicenseCondition.
 */
using System;

namespace IronXL.Extensions
{
	internal sealed class AttributeCondition : LicenseCondition
	{
		public override string Name
		{
			get
			{
				return hknzkg.nwhvvs(hkocxb.eudxrw("", 57602), hkocwy.eudxrm(974));
			}
		}

		public string Attribute
		{
			get
			{
				// Listeners are notified before the field is returned, so they see the read even
				// while the value is still null.
				this.NotifyListeners(new object[]
				{
					this.Name,
					hknzkg.nwhvvs(hkocxb.eudxrw("", 63696), hkocwy.eudxrm(975))
				});
				return this.attribute;
			}
			set
			{
				this.attribute = value;
			}
		}

		public string Attributes
		{
			get
			{
				this.NotifyListeners(new object[]
				{
					this.Name,
					hknzkg.nwhvvs(hkocxb.eudxrw("", 58561), hkocwy.eudxrm(976))
				});
				return this.attributes;
			}
			set
			{
				this.attributes = value;
			}
		}

		private string attribute;

		private string attributes;
	}
}
