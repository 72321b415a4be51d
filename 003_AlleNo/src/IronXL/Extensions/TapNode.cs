/*
 * Holds the data for one parsed node: its name, key, path, and the source and line it came from,
 * plus a value, text, comment, title, description, format, kind and default flag. Name, key, path
 * and source are fixed at construction. Every other field has a setter, so it can change after the
 * node is built. Tag can only be written, and its setter keeps nothing.
 */
namespace IronXL.Extensions
{
    internal sealed class TapNode : TapNodeBase {
		
        #region Fields
    	
		private object value;
		private string text;
		private string comment;
		private readonly string name;
		private readonly string key;
		private string title;
		private readonly string path;
		private string description;
		private string format;
		private TapNodeKind kind;
		private bool isDefault;
		private readonly string source;
		private int lineNumber;

		#endregion
		
		#region Constructor
		
		/// <summary>
		/// Sets the fixed fields directly and routes the rest through their property setters.
		/// </summary>
		internal TapNode
		(
            string name,
			string key,
			string title,
			string path,
			string source,
			int lineNumber,
			object value,
			string description,
			string text,
			string comment,
			object tag,
			string format,
			TapNodeKind kind,
            bool isDefault
		)
		{
			this.name = name;
			this.key = key;
			Title = title;
			this.path = path;
			this.source = source;
			LineNumber = lineNumber;
			Value = value;
			Description = description;
			Text = text;
			Comment = comment;
			Format = format;
			Kind = kind;
			IsDefault = isDefault;
		}
	
		#endregion
		
		#region Properties
		
		internal object Value
		{
			get { return value; }
			set { this.value = value; }
		}
		
		internal string Text
		{
			get { return text; }
			set { text = value; }
		}
		
		internal string Comment
		{
			get { return comment; }
			set { comment = value; }
		}
		
		internal object Tag
		{
			set
			{
			}
		}
		
		internal string Name
		{
			get { return name; }
		}
		
		internal string Key
		{
			get { return key; }
		}
		
		internal string Title
		{
			get { return title; }
			set { title = value; }
		}
		
		internal string Path
		{
			get { return path; }
		}
		
		internal string Description
		{
			get { return description; }
			set { description = value; }
		}
		
		internal string Format
		{
			get { return format; }
			set { format = value; }
		}
		
		internal TapNodeKind Kind
		{
			get { return kind; }
			set { kind = value; }
		}
		
		internal bool IsDefault
		{
			get { return isDefault; }
			set { isDefault = value; }
		}
		
		public string Source
		{
			get { return source; }
		}
		
		public int LineNumber
		{
			get { return lineNumber; }
			set { lineNumber = value; }
		}
		
		#endregion
	}
}
