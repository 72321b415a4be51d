/*
 * Builds and parses semicolon-separated text made of a main value, up to three parameters and two
 * flags, each parameter or flag read from a key=value segment. ParameterizedValue caches its
 * rendered Text, and every setter clears that cache, so the next read of Text rebuilds it. Parse
 * fills a new instance through those same setters. PrefixedValue.Parse takes the text before the
 * first semicolon as a prefix and passes the rest to ParameterizedValue.Parse.
 */
using System;
using System.Text;
namespace IronXL.Extensions {
	internal sealed class ParameterizedValue {
		private string value;
		private string secondParameter;
		private string firstParameter;
		private string thirdParameter;
		/// <summary>
		/// Cached result of Text; null means it must be rebuilt on the next read.
		/// </summary>
		private string text;
		private bool firstFlag;
		private bool secondFlag;

		internal ParameterizedValue () {
		}

		public ParameterizedValue (string value) {
			if (value == null) {
				throw new ArgumentNullException ("");
			}
			this.value = value;
		}

		public ParameterizedValue (string value, string firstParameter) {
			if (value == null) {
				throw new ArgumentNullException ("");
			}
			this.value = value;
			this.firstParameter = firstParameter;
		}

		public string Value {
			get {
				return value;
			} set {
				this.value = value;
				text = null;
			}
		}
		
		public string SecondParameter {
			get {
				return secondParameter;
			} set {
				secondParameter = value;
				text = null;
			}
		}
		
		public string FirstParameter {
			get {
				return firstParameter;
			} set {
				firstParameter = value;
				text = null;
			}
		}
		
		public string ThirdParameter {
			get {
				return thirdParameter;
			} set {
				thirdParameter = value;
				text = null;
			}
		}
		
		public bool FirstFlag {
			set {
				firstFlag = value;
				text = null;
			}
		}
		
		public bool SecondFlag {
			set {
				secondFlag = value;
				text = null;
			}
		}
		
		public string Text {
			get {
				// The text is rebuilt only after a setter has cleared the cache. A null value
				// appends nothing. FirstParameter is skipped when null or empty, but the second
				// and third parameters are appended whenever they are non-null, so an empty one
				// still adds its separator.
				if (text == null) {
					StringBuilder builder = new StringBuilder ();
					builder.Append (value);
					if (!string.IsNullOrEmpty (firstParameter)) {
						builder.Append (";");
						builder.Append ("");
						builder.Append (firstParameter);
					}
					if (secondParameter != null) {
						builder.Append (";");
						builder.Append ("");
						builder.Append (secondParameter.Length == 0 ? "" : secondParameter);
					}
					if (thirdParameter != null) {
						builder.Append (";");
						builder.Append ("");
						builder.Append (thirdParameter.Length == 0 ? "" : thirdParameter);
					}
					if (firstFlag) {
						builder.Append ("");
					}
					if (secondFlag) {
						builder.Append ("");
					}
					text = builder.ToString ();
				}
				return text;
			}
		}
		
		public static ParameterizedValue Parse (string text) {
			if (text == null) {
				throw new ArgumentNullException ("");
			}
			if (text.Length == 0) {
				throw new ArgumentException ("");
			}
			ParameterizedValue result = new ParameterizedValue ();
			// Segment 0 is the value, and each later segment must be key=value. Example: "x; k=v"
			// splits into "x" and " k=v", which is trimmed to "k=v". Only whole segments are
			// trimmed, so "k = v" keeps a space in both the key and the value.
			string[] parts = text.Split (';');
			for (int index = 0; index < parts.Length; index++) {
				string part = parts [index].Trim ();
				if (index == 0) {
					result.Value = part;
					continue;
				}
				string[] pair = part.Split ('=');
				// A segment with no '=' or with several of them throws, including the empty
				// segment left by a trailing semicolon, as in "x;".
				if (pair.Length != 2) {
					throw new ArgumentException ("");
				}
				// Keys are matched without regard to case; the value is stored unchanged.
				string key = pair [0].ToLowerInvariant ();
				if (key == null) {
					continue;
				}
				// A key that matches no branch is skipped without error; a repeated key keeps its
				// last value.
				if (key == "") {
					result.FirstParameter = pair [1];
				} else if (key == "" || key == "") {
					result.SecondParameter = pair [1];
				} else if (key == "") {
					result.ThirdParameter = pair [1];
				} else if (key == "") {
					string flag = pair [1];
					// The flag is true only on a case-insensitive match and is set to false
					// otherwise.
					result.FirstFlag = "".Equals (flag, StringComparison.InvariantCultureIgnoreCase);
				} else if (key == "") {
					string flag = pair [1];
					result.SecondFlag = "".Equals (flag, StringComparison.InvariantCultureIgnoreCase);
				}
			}
			return result;
		}

		public override string ToString () {
			return Text;
		}
	}
	internal sealed class PrefixedValue {
		private string prefix;
		private ParameterizedValue parameters;
		private string text;

		internal PrefixedValue () {
		}

		public string Prefix {
			set {
				prefix = value;
				text = null;
			}
		}
		
		public ParameterizedValue Parameters {
			get {
				return parameters;
			} set {
				parameters = value;
				text = null;
			}
		}
		
		public static PrefixedValue Parse (string text) {
			if (text == null) {
				throw new ArgumentNullException ("");
			}
			if (text.Length == 0) {
				throw new ArgumentException ("");
			}
			PrefixedValue result = new PrefixedValue ();
			// Example: "p;v;k=x" gives prefix "p" and Parameters with Value "v". Input with no
			// semicolon throws, and "p;" throws inside ParameterizedValue.Parse because the
			// remainder is empty.
			int separator = text.IndexOf (';');
			if (separator == -1) {
				throw new ArgumentException ("");
			}
			result.Prefix = text.Substring (0, separator).Trim ();
			result.Parameters = ParameterizedValue.Parse (text.Substring (separator + 1));
			return result;
		}
	}
}
