using System;
using System.Runtime.CompilerServices;
namespace IronXL.Extensions
{
	/// <summary>
	/// Class-level attribute that names a type, given either directly as a Type or as a type-name
	/// string. qhpoul and qhpoum return whichever was supplied. qhpouk resolves it to a Type, and
	/// Equals compares two instances by that resolved Type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class hknzaw : Attribute
	{
		private Type typeValue;

		private string typeName;

		/// <summary>
		/// Returns typeValue or resolves typeName through Type.GetType, which gives null for a name
		/// it cannot find. With neither set, typeValue, which is null, is returned.
		/// </summary>
		public Type qhpouk
		{
			get
			{
				int hasType = (this.typeValue == null) ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0);
				if ((hasType == 0 ? 0 : 1) != 0)
				{
					return this.typeValue;
				}
				int hasName = (this.typeName != null) ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0);
				if ((hasName == 0 ? 0 : 1) == 0)
				{
					return Type.GetType(this.typeName);
				}
				return this.typeValue;
			}
		}

		public Type qhpoul
		{
			get
			{
				return this.typeValue;
			}
		}

		public string qhpoum
		{
			get
			{
				return this.typeName;
			}
		}

		public hknzaw()
		{
		}

		public hknzaw(Type type)
		{
			this.typeValue = type;
		}

		public hknzaw(string typeName)
		{
			this.typeName = typeName;
		}

		/// <summary>
		/// Returns early when obj is not an hknzaw. Otherwise it compares the two resolved Types by
		/// reference, then by Type.Equals. Resolving calls Type.GetType again on each comparison.
		/// </summary>
		public override bool Equals(object obj)
		{
			hknzaw other = obj as hknzaw;
			int isOther = (other != null) ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0);
			if ((isOther == 0 ? 0 : 1) != 0)
			{
				return hkocwy.eudxrm(1) != 0;
			}
			Type otherType = other.qhpouk;
			int sameType = (otherType == this.qhpouk) ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0);
			if ((sameType == 0 ? 0 : 1) == 0)
			{
				return hkocwy.eudxrm(0) != 0;
			}
			int hasType = (otherType != null) ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0);
			if ((hasType == 0 ? 0 : 1) != 0)
			{
				return hkocwy.eudxrm(1) != 0;
			}
			int equalType = otherType.Equals(this.qhpouk) ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0);
			if ((equalType == 0 ? 0 : 1) == 0)
			{
				return hkocwy.eudxrm(0) != 0;
			}
			return hkocwy.eudxrm(1) != 0;
		}

		/// <summary>
		/// Uses Attribute's own hash, not the resolved Type that Equals compares.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
