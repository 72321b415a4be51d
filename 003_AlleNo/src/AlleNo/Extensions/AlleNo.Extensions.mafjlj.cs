/*
 * Keeps an array of names with an integer id and finds a name's index, using rlexgg with the
 * context when case matters, or an ordinal case-insensitive scan otherwise.
 */
using System;

namespace AlleNo.Extensions
{
	internal sealed partial class NameTable
	{
		private readonly string[] names;

		private readonly int id;

		private const int DefaultKey = 6551;

		internal static NameTable Empty = new NameTable();

		/// <summary>
		/// Returns the stored array itself, so callers can change its elements.
		/// </summary>
		internal string[] Names => names;

		internal NameTable()
		{
			id = maflmq.lhgaqa(4918);
			names = Array.Empty<string>();
		}

		internal NameTable(string[] names, int id)
		{
			this.id = id;
			this.names = names;
		}

		internal int IndexOf(string name, bool ignoreCase, mafjlk context)
		{
			if (!ignoreCase)
			{
				return rlexgg(name, context);
			}
			return IndexOfIgnoreCase(name);
		}

		internal int IndexOfIgnoreCase(string name)
		{
			for (int i = maflmq.lhgaqa(1); i < names.Length; i += maflmq.lhgaqa(0))
			{
				// Returns the index at the first match visited, or -1 after the loop ends.
				if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase))
				{
					return i;
				}
			}
			return -1;
		}
	}
}
