/*
 * Describes one source entry. Kind, name, file path and source are fixed at construction, while
 * text, target, full name, description, category, tag, owner, enabled flag and line number stay
 * settable. The entry derives from mafjdp: yxqxyu returns the source string and LineNumber reads
 * and writes a local field.
 */
namespace AlleNo.Extensions
{
	internal sealed class SourceEntry : mafjdp
	{
		private object tag;
		private string text;
		private string target;
		/// <summary>
		/// Kind, name, file path and source are readonly and their properties have no setters, so
		/// they cannot change after construction.
		/// </summary>
		private readonly string kind;
		private readonly string name;
		private string fullName;
		private readonly string filePath;
		private string description;
		private string category;
		private mafjaa owner;
		private bool isEnabled;
		private readonly string source;
		private int lineNumber;
		/// <summary>
		/// The line number is assigned through the LineNumber override's setter, which here only
		/// writes the lineNumber field.
		/// </summary>
		internal SourceEntry(string entryKind, string entryName, string entryFullName, string entryFilePath, string entrySource, int entryLineNumber, object entryTag, string entryDescription, string entryText, string entryTarget, object unused, string entryCategory, mafjaa entryOwner, bool entryIsEnabled)
		{
			kind = entryKind;
			name = entryName;
			fullName = entryFullName;
			filePath = entryFilePath;
			source = entrySource;
			LineNumber = entryLineNumber;
			tag = entryTag;
			description = entryDescription;
			text = entryText;
			target = entryTarget;
			category = entryCategory;
			owner = entryOwner;
			isEnabled = entryIsEnabled;
		}

		internal object Tag
		{
			get
			{
				return tag;
			}
			set
			{
				tag = value;
			}
		}

		internal string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

		internal string Target
		{
			get
			{
				return target;
			}
			set
			{
				target = value;
			}
		}

		internal string Kind
		{
			get
			{
				return kind;
			}
		}

		internal string Name
		{
			get
			{
				return name;
			}
		}

		internal string FullName
		{
			get
			{
				return fullName;
			}
			set
			{
				fullName = value;
			}
		}

		internal string FilePath
		{
			get
			{
				return filePath;
			}
		}

		internal string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		internal string Category
		{
			get
			{
				return category;
			}
			set
			{
				category = value;
			}
		}

		internal mafjaa Owner
		{
			get
			{
				return owner;
			}
			set
			{
				owner = value;
			}
		}

		internal bool IsEnabled
		{
			get
			{
				return isEnabled;
			}
			set
			{
				isEnabled = value;
			}
		}

		/// <summary>
		/// Exposes the constructor's entrySource argument to code that works through the mafjdp
		/// base type.
		/// </summary>
		public override string yxqxyu
		{
			get
			{
				return source;
			}
		}

		public override int LineNumber
		{
			get
			{
				return lineNumber;
			}
			set
			{
				lineNumber = value;
			}
		}
	}
}
