/*
 * Holds a setting made of a name, an alias, a value, an extra text and two flags. It is built
 * either by the constructors or by Parse from a '?'-separated string. Parse takes the first
 * segment as the name and reads each later segment as a key=value pair. The lowercased key is
 * compared with fixed keys, and a match fills one property. Each setter sets formatted back to
 * null.
 */
using System;

namespace AlleNo.Extensions
{
	internal sealed partial class QuerySettings
	{
		private string name;
		private string alias;
		private string value;
		private string extra;
		private string formatted;
		private bool firstFlag;
		private bool secondFlag;

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
				formatted = null;
			}
		}

		public string Alias
		{
			get
			{
				return alias;
			}
			set
			{
				alias = value;
				formatted = null;
			}
		}

		public string Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = value;
				formatted = null;
			}
		}

		public string Extra
		{
			get
			{
				return extra;
			}
			set
			{
				extra = value;
				formatted = null;
			}
		}

		public bool FirstFlag
		{
			set
			{
				firstFlag = value;
				formatted = null;
			}
		}

		public bool SecondFlag
		{
			set
			{
				secondFlag = value;
				formatted = null;
			}
		}

		public static QuerySettings Parse(string text)
		{
			if (text == null)
			{
				throw new System.ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(81117), maflmq.lhgaqa(1861)));
			}
			if (text.Length == 0)
			{
				throw new System.ArgumentException(maffyx.tirrdy(maflmp.lhgapx(81094), maflmq.lhgaqa(1862)));
			}
			QuerySettings settings = new QuerySettings();
			// parts[0] is always taken as the name, even when empty. For example, "x?k=v" yields
			// the name "x" and one pair "k=v".
			string[] parts = text.Split(new char[] { '?' });
			for (int index = 0; index < parts.Length; index++)
			{
				string part = parts[index].Trim();
				if (index == 0)
				{
					settings.Name = part;
					continue;
				}
				string[] pair = part.Split(new char[] { '=' });
				// A segment with no '=' or with several '=' throws, so a value cannot contain '='.
				// An empty segment, as in "x??k=v", also throws because it splits into one piece.
				if (pair.Length != 2)
				{
					throw new System.ArgumentException(maffyx.tirrdy(maflmp.lhgapx(80984), maflmq.lhgaqa(1863)));
				}
				// Only the key is lowercased, so key matching ignores case while values keep
				// theirs. Keys that match nothing are skipped without error. A repeated key
				// overwrites the earlier one.
				string key = pair[0].ToLowerInvariant();
				if (key == maffyx.tirrdy(maflmp.lhgapx(80913), maflmq.lhgaqa(1864)))
				{
					settings.Value = pair[1];
				}
				else if (key == maffyx.tirrdy(maflmp.lhgapx(81407), maflmq.lhgaqa(1865)) || key == maffyx.tirrdy(maflmp.lhgapx(81381), maflmq.lhgaqa(1866)))
				{
					// Two different keys both fill Alias.
					settings.Alias = pair[1];
				}
				else if (key == maffyx.tirrdy(maflmp.lhgapx(81358), maflmq.lhgaqa(1867)))
				{
					settings.Extra = pair[1];
				}
				else if (key == maffyx.tirrdy(maflmp.lhgapx(81313), maflmq.lhgaqa(1868)))
				{
					// A flag becomes true only when the value equals the fixed text, ignoring
					// case. Any other value sets it to false.
					settings.FirstFlag = maffyx.tirrdy(maflmp.lhgapx(81240), maflmq.lhgaqa(1869)).Equals(pair[1], StringComparison.OrdinalIgnoreCase);
				}
				else if (key == maffyx.tirrdy(maflmp.lhgapx(81278), maflmq.lhgaqa(1668)))
				{
					settings.SecondFlag = maffyx.tirrdy(maflmp.lhgapx(81234), maflmq.lhgaqa(1870)).Equals(pair[1], StringComparison.OrdinalIgnoreCase);
				}
			}
			return settings;
		}

		internal QuerySettings()
		{
		}

		/// <summary>
		/// The name must not be null; the two-argument form accepts a null value.
		/// </summary>
		public QuerySettings(string name)
		{
			if (name == null)
			{
				throw new System.ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(81189), maflmq.lhgaqa(1871)));
			}
			this.name = name;
		}

		public QuerySettings(string name, string value)
		{
			if (name == null)
			{
				throw new System.ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(81178), maflmq.lhgaqa(1872)));
			}
			this.name = name;
			this.value = value;
		}

		public override string ToString()
		{
			return amlopa;
		}
	}
}
