using System;

namespace AlleNo.Extensions
{
	/// <summary>
	/// This Atribbute is needed for versioning system
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal class TagNameAttribute : Attribute
	{
		/// <summary>
		/// The tag value is stored as given; null or empty is not rejected here.
		/// </summary>
		private readonly string _xmlTag;

		/// <summary>
		/// Tag is used for Metadata Item in versioning system.
		/// </summary>
		public string Tag { get { return _xmlTag; } }

		/// <summary>
		/// Attribute Constructor
		/// </summary>
		/// <param name="xmlTag">Tag xml element</param>
		public TagNameAttribute(string xmlTag)
		{
			_xmlTag = xmlTag;
		}
	}

	/// <summary>
	/// Use for Metadata Items for versiong
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class IsHeaderOnlyAttribute : Attribute
	{
		/// <summary>
		/// Readers of this attribute get whatever flag was passed; absence of the attribute is a
		/// separate case for the caller to handle.
		/// </summary>
		private readonly bool _isHeaderOnly;

		/// <summary>
		/// True if the metadata item is header only
		/// </summary>
		public bool IsHeaderOnly { get { return _isHeaderOnly; } }

		/// <summary>
		/// Attribute Constructor
		/// </summary>
		/// <param name="isHeaderOnly">True if the metadata item is header only</param>
		public IsHeaderOnlyAttribute(bool isHeaderOnly)
		{
			_isHeaderOnly = isHeaderOnly;
		}
	}
}
