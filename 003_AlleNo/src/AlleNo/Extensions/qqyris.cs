/*
 * Attribute for classes and properties that records a collection's item type, a collection type,
 * and the names used for add, remove and clear items. A null or empty name is stored as null, so
 * its getter falls back to a built-in default.
 */
using System;

namespace AlleNo.Extensions;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
internal sealed class qqyris : Attribute
{
	private string addItemName;

	private string clearItemsName;

	private string removeItemName;

	private readonly Type itemType;

	private qqyriw collectionType = (qqyriw)qqytdz.bvtfwh(0);

	public Type dvhnym => itemType;

	public string dvhnyn
	{
		get
		{
			string text = addItemName;
			if (text == null)
			{
				text = qqytdy.bvtfwe(973912);
			}
			return text;
		}
		set
		{
			// For example, setting "" and then reading returns the default string, not "".
			if (string.IsNullOrEmpty(value))
			{
				value = null;
			}
			addItemName = value;
		}
	}

	public string dvhnyo
	{
		get
		{
			string text = removeItemName;
			if (text == null)
			{
				text = qqytdy.bvtfwe(973916);
			}
			return text;
		}
		set
		{
			if (string.IsNullOrEmpty(value))
			{
				value = null;
			}
			removeItemName = value;
		}
	}

	public string dvhnyp
	{
		get
		{
			string text = clearItemsName;
			if (text == null)
			{
				text = qqytdy.bvtfwe(973907);
			}
			return text;
		}
		set
		{
			if (string.IsNullOrEmpty(value))
			{
				value = null;
			}
			clearItemsName = value;
		}
	}

	public qqyriw dvhnyq
	{
		get
		{
			return collectionType;
		}
		set
		{
			collectionType = value;
		}
	}

	public qqyris(Type type)
	{
		// A null item type throws ArgumentNullException.
		if (type != null)
		{
			itemType = type;
			return;
		}
		throw new ArgumentNullException(qqytdy.bvtfwe(973903));
	}
}
