/*
 * Bundles the values that describe one named entry, such as its name, scope, kind, source, line
 * number, text, formula and expression, into one object. Name, scope, source and reference stay
 * fixed after construction, while the other values can be replaced through their setters.
 */
namespace AlleNo.Extensions
{
	internal sealed class NameEntry: qqyrpt
	{

		#region public API
		/// <summary>
		/// Kind, LineNumber and the later values go through their property setters, which only
		/// write the matching backing fields, so the effect is the same as assigning those fields
		/// directly.
		/// </summary>
		internal NameEntry(string name
, string scope
, string kind
, string source
, string reference
, int lineNumber
, object data
, string expression
, string text
, string formula
, object tag
, string target
, qqyrme stack
, bool isBuiltIn)
		{
			this.name = name;
			this.scope = scope;
			Kind = kind;
			this.source = source;
			this.reference = reference;
			LineNumber = lineNumber;
			Data = data;
			Expression = expression;
			Text = text;
			Formula = formula;
			Target = target;
			Stack = stack;
			IsBuiltIn = isBuiltIn;
		}
		#endregion

		#region state and parsing fields

		internal object Data { get => data; set => data = value; }

		internal string Text { get => text; set => text = value; }

		internal string Formula { get => formula; set => formula = value; }

		internal object Tag { set { } }

		internal string Name { get => name; }

		internal string Scope { get => scope; }

		internal string Kind { get => kind; set => kind = value; }

		internal string Source { get => source; }

		internal string Expression { get => expression; set => expression = value; }

		internal string Target { get => target; set => target = value; }

		internal qqyrme Stack { get => stack; set => stack = value; }

		internal bool IsBuiltIn { get => isBuiltIn; set => isBuiltIn = value; }

		/// <summary>
		/// Exposes the reference given to the constructor; it has no setter because that field is
		/// readonly.
		/// </summary>
		public string txrcrf => reference;

		public int LineNumber { get => lineNumber; set => lineNumber = value; }
		#endregion

		#region fields
		private object data;
		private string text;
		private string formula;
		/// <summary>
		/// Name, scope, source and reference are readonly, so only the constructor assigns them.
		/// </summary>
		private readonly string name;
		private readonly string scope;
		private string kind;
		private readonly string source;
		private string expression;
		private string target;
		private qqyrme stack;
		private bool isBuiltIn;
		private readonly string reference;
		private int lineNumber;
		#endregion
	}
}
