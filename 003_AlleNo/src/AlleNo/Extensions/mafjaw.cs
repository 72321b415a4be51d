/*
 * Holds a collection of mafjav entries that can be looked up by position or by their Name, plus a
 * small read-only pair that keeps a lower-cased scheme name with its GenericUriParserOptions.
 */
using System;
namespace AlleNo.Extensions
{
	[mafiwo(typeof(mafjav), cqpvel = mafiws.bxnvav, cqpvei = "add", cqpvek = "clear", cqpvej = "remove")]
	internal sealed class SchemeSettingElementCollection : mafiwr
	{
		internal const string AddElementName = "add";

		internal const string ClearElementName = "clear";

		internal const string RemoveElementName = "remove";

		public override mafiws utuabv
		{
			get
			{
				return mafiws.bxnvav;
			}
		}

		public mafjav this[int index]
		{
			get
			{
				return (mafjav)gyupat(index);
			}
		}

		public mafjav this[string name]
		{
			get
			{
				return (mafjav)gyupar(name);
			}
		}

		public int IndexOf(mafjav element)
		{
			return gyupal(element);
		}

		protected override mafiwq ludxbd()
		{
			return new mafjav();
		}

		/// <summary>
		/// Gives each element's Name as its key, which the string indexer then looks up.
		/// </summary>
		protected override object ludxbe(mafiwq element)
		{
			return ((mafjav)element).Name;
		}
	}
	internal sealed class SchemeSettingInternal
	{
		private readonly string name;

		private readonly GenericUriParserOptions options;

		public SchemeSettingInternal(string name, GenericUriParserOptions options)
		{
			// Lower-cased with the invariant culture so names match regardless of case. A null
			// name throws here.
			this.name = name.ToLowerInvariant();
			this.options = options;
		}

		public string Name
		{
			get
			{
				return name;
			}
		}

		public GenericUriParserOptions Options
		{
			get
			{
				return options;
			}
		}
	}
}
