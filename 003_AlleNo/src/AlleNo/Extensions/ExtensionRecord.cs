/*
 * Holds one extension's settings as mutable properties. Each is a plain get/set over its own
 * private field, with no checks or defaults, so whatever a caller assigns, null included, is
 * returned unchanged.
 */
using System;
using AlleNo;

namespace AlleNo.Extensions
{
	/// <summary>
	/// There is no constructor, so a new instance starts with null strings, false flags, a null
	/// Version and default values for gfvgof and gfvgov.
	/// </summary>
	internal sealed class ExtensionRecord
	{
		public gfvgof Kind
		{
			get
			{
				return this.kind;
			}
			set
			{
				this.kind = value;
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

		public string Title
		{
			get
			{
				return this.title;
			}
			set
			{
				this.title = value;
			}
		}

		public string Description
		{
			get
			{
				return this.description;
			}
			set
			{
				this.description = value;
			}
		}

		public bool IsEnabled
		{
			get
			{
				return this.isEnabled;
			}
			set
			{
				this.isEnabled = value;
			}
		}

		public gfvgov Mode
		{
			get
			{
				return this.mode;
			}
			set
			{
				this.mode = value;
			}
		}

		/// <summary>
		/// Set independently of IsEnabled, so nothing here stops a record from being both required
		/// and disabled.
		/// </summary>
		public bool IsRequired
		{
			get
			{
				return this.isRequired;
			}
			set
			{
				this.isRequired = value;
			}
		}

		/// <summary>
		/// The getter returns the same Version instance that was set; Version is immutable, so
		/// sharing it cannot change this record.
		/// </summary>
		public Version Version
		{
			get
			{
				return this.version;
			}
			set
			{
				this.version = value;
			}
		}

		/// <summary>
		/// Text1 through Text7 behave identically; nothing in this class gives any of them a
		/// distinct meaning.
		/// </summary>
		public string Text1
		{
			get
			{
				return this.text1;
			}
			set
			{
				this.text1 = value;
			}
		}

		public string Text2
		{
			get
			{
				return this.text2;
			}
			set
			{
				this.text2 = value;
			}
		}

		public string Text3
		{
			get
			{
				return this.text3;
			}
			set
			{
				this.text3 = value;
			}
		}

		public string Text4
		{
			get
			{
				return this.text4;
			}
			set
			{
				this.text4 = value;
			}
		}

		public string Text5
		{
			get
			{
				return this.text5;
			}
			set
			{
				this.text5 = value;
			}
		}

		public string Text6
		{
			get
			{
				return this.text6;
			}
			set
			{
				this.text6 = value;
			}
		}

		public string Text7
		{
			get
			{
				return this.text7;
			}
			set
			{
				this.text7 = value;
			}
		}

		/// <summary>
		/// Backing fields, touched only by the matching properties above.
		/// </summary>
		private gfvgof kind;

		private string name;

		private string title;

		private string description;

		private bool isEnabled;

		private gfvgov mode;

		private bool isRequired;

		private Version version;

		private string text1;

		private string text2;

		private string text3;

		private string text4;

		private string text5;

		private string text6;

		private string text7;
	}
}
