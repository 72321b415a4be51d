/*
 * Event data for a cancelable notification about one item, carrying its scope, name, text and
 * value, all fixed at construction.
 */
using System.ComponentModel;

namespace AlleNo.Extensions
{
	internal sealed class ItemCancelEventArgs : CancelEventArgs
	{
		private readonly string name;
		private readonly string scope;
		private readonly string text;
		private readonly object itemValue;
		/// <summary>
		/// The cancel argument goes to the base class as the starting Cancel value, which handlers
		/// may still change.
		/// </summary>
		public ItemCancelEventArgs(string itemScope, string itemName, string itemText, object value, bool cancel)
			: base(cancel)
		{
			scope = itemScope;
			name = itemName;
			text = itemText;
			itemValue = value;
		}

		public object Value
		{
			get
			{
				return itemValue;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
		}

		public string Scope
		{
			get
			{
				return scope;
			}
		}

		public string Text
		{
			get
			{
				return text;
			}
		}
	}
}
