/*
 * Parses a text into a tree of maffos nodes in one left-to-right pass over its characters, and
 * records in njqldc the deepest nesting reached. grvcnr branches on each non-whitespace character.
 * One character opens a maffov container and another opens a maffou list, with matching characters
 * closing them. Another turns the pending quoted token into a named maffot entry, one starts a
 * quoted string read by ReadQuotedString, and one separates values. Any other character is added
 * to a token buffer, which ParseValue later converts into a value. Misplaced or unbalanced
 * structure raises maffow with the character position.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
namespace AlleNo.Extensions
{
	internal sealed class maffox
	{
		/// <summary>
		/// Holds the deepest stack depth seen. It only grows, and grvcnr never resets it, so
		/// reusing the instance keeps the earlier maximum.
		/// </summary>
		private int maxDepth;
		public maffox()
		{
		}
		public int njqldc
		{
			get
			{
				return maxDepth;
			}
			set
			{
				maxDepth = value;
			}
		}
		/// <summary>
		/// Keeps a stack of open containers and a current node. A named maffot becomes current
		/// while its value is pending, and control then returns to the enclosing container. Returns
		/// the final current node once the stack is empty; otherwise it throws maffow with the
		/// offending index.
		/// </summary>
		public maffos grvcnr(string text)
		{
			// Records whether the pending token came from a quoted string, so ParseValue can keep
			// it as text instead of converting it.
			bool isQuoted = maflmq.lhgaqa(1) != 0;
			Stack<maffos> stack = new Stack<maffos>();
			StringBuilder token = new StringBuilder();
			maffos current = null;
			for (int index = maflmq.lhgaqa(1); index < text.Length; index += maflmq.lhgaqa(0))
			{
				char ch = text[index];
				if (char.IsWhiteSpace(ch))
				{
					continue;
				}
				// Opening a maffov: it is pushed and attached to the current node, unless kpamlb
				// is set on that node, which is an error.
				if (ch == maflmq.lhgaqa(331))
				{
					maffov obj = new maffov();
					stack.Push(obj);
					if (current != null)
					{
						if (current.kpamlb)
						{
							throw new maffow(maffyx.tirrdy(maflmp.lhgapx(67961), maflmq.lhgaqa(1817)), index);
						}
						current.Add(obj);
					}
					token.Length = maflmq.lhgaqa(1);
					current = obj;
					// Depth is measured after the push, so a single top-level container counts as
					// depth 1.
					if (stack.Count > njqldc)
					{
						njqldc = stack.Count;
					}
				}
				else if (ch == maflmq.lhgaqa(410))
				{
					// For a list, the parent is pushed rather than the list, so closing the list
					// pops back to that parent. Only a top-level list pushes itself. A list with
					// no current node but a non-empty stack is rejected.
					maffou array = new maffou();
					if (current != null)
					{
						current.Add(array);
						stack.Push(current);
					}
					else if (stack.Count == 0)
					{
						stack.Push(array);
					}
					else
					{
						throw new maffow(maffyx.tirrdy(maflmp.lhgapx(67873), maflmq.lhgaqa(1818)), index);
					}
					token.Length = maflmq.lhgaqa(1);
					current = array;
					if (stack.Count > njqldc)
					{
						njqldc = stack.Count;
					}
				}
				else if (ch == maflmq.lhgaqa(394))
				{
					// Closing a maffov: any pending token becomes the value of the current maffot,
					// and a named entry left without a value is an error. The popped node must be
					// a maffov, or the nesting is mismatched.
					if (stack.Count == 0)
					{
						throw new maffow(maffyx.tirrdy(maflmp.lhgapx(79590), maflmq.lhgaqa(543)), index);
					}
					maffot property = current as maffot;
					if (token.Length != 0)
					{
						if (property != null)
						{
							property.rrnrvn = ParseValue(token, isQuoted);
						}
						else
						{
							throw new maffow(string.Format(maffyx.tirrdy(maflmp.lhgapx(79550), maflmq.lhgaqa(1023)), token), index);
						}
					}
					else if (property != null && property.rrnrvn == null)
					{
						throw new maffow(maffyx.tirrdy(maflmp.lhgapx(79481), maflmq.lhgaqa(1819)), index);
					}
					current = stack.Pop() as maffov;
					if (current == null)
					{
						throw new maffow(maffyx.tirrdy(maflmp.lhgapx(67961), maflmq.lhgaqa(1817)), index);
					}
					token.Length = maflmq.lhgaqa(1);
				}
				else if (ch == maflmq.lhgaqa(411))
				{
					if (stack.Count == 0)
					{
						throw new maffow(maffyx.tirrdy(maflmp.lhgapx(79590), maflmq.lhgaqa(543)));
					}
					// Closing a list adds any pending token to it before popping back to the saved
					// parent.
					if (current is maffou && token.Length != 0)
					{
						current.Add(ParseValue(token, isQuoted));
					}
					current = stack.Pop();
					token.Length = maflmq.lhgaqa(1);
				}
				else if (ch == maflmq.lhgaqa(290))
				{
					// A name must be a non-empty token that came from a quoted string, and it can
					// only be attached to a maffov. The new maffot then becomes current, so the
					// value that follows lands in it.
					if (token.Length == 0)
					{
						throw new maffow(maffyx.tirrdy(maflmp.lhgapx(67873), maflmq.lhgaqa(1818)), index);
					}
					if (!isQuoted)
					{
						throw new maffow(string.Format(maffyx.tirrdy(maflmp.lhgapx(79412), maflmq.lhgaqa(1820)), token), index);
					}
					string name = token.ToString();
					token.Length = maflmq.lhgaqa(1);
					maffot property = new maffot(name, null);
					maffov owner = current as maffov;
					if (!(current is maffov))
					{
						throw new maffow(maffyx.tirrdy(maflmp.lhgapx(79817), maflmq.lhgaqa(1821)), index);
					}
					owner.Add(property);
					current = property;
				}
				else if (ch == maflmq.lhgaqa(287))
				{
					isQuoted = maflmq.lhgaqa(0) != 0;
					// ReadQuotedString fills token and returns the index of the closing character,
					// so the loop increment resumes right after it.
					index = ReadQuotedString(token, index, text);
					if (current == null)
					{
						continue;
					}
					// If the current node takes values directly (mopbet or rrnrvo), the string is
					// added at once. If mopbet is false, current moves back to the container on
					// top of the stack.
					if (current.mopbet || current.rrnrvo)
					{
						current.Add(ParseValue(token, isQuoted));
						token.Length = maflmq.lhgaqa(1);
					}
					if (!current.mopbet)
					{
						current = stack.Peek();
					}
				}
				else if (ch == maflmq.lhgaqa(324))
				{
					// Separator: a pending token is added as a value, unless there is no current
					// node or kpamlb is set. If mopbet is false, current then returns to the
					// container on top of the stack, which must not be empty.
					bool returnToParent = (byte)maflmq.lhgaqa(1) != 0;
					if (token.Length > maflmq.lhgaqa(1))
					{
						if (current == null || current.kpamlb)
						{
							throw new maffow(maffyx.tirrdy(maflmp.lhgapx(79751), maflmq.lhgaqa(1822)), index);
						}
						current.Add(ParseValue(token, isQuoted));
						token.Length = maflmq.lhgaqa(1);
					}
					if (!current.mopbet)
					{
						returnToParent = (byte)maflmq.lhgaqa(0) != 0;
					}
					if (!returnToParent)
					{
						continue;
					}
					if (stack.Count == 0)
					{
						throw new maffow(maffyx.tirrdy(maflmp.lhgapx(79699), maflmq.lhgaqa(1823)), index);
					}
					current = stack.Peek();
				}
				else
				{
					// Any other character is appended and resets isQuoted to its initial setting,
					// so bare text goes through numeric and boolean conversion.
					token.Append(text[index]);
					isQuoted = maflmq.lhgaqa(1) != 0;
				}
			}
			// A container still open at the end of input is an error, reported at position
			// text.Length.
			if (stack.Count != 0)
			{
				throw new maffow(maffyx.tirrdy(maflmp.lhgapx(79644), maflmq.lhgaqa(645)), text.Length);
			}
			return current;
		}
		/// <summary>
		/// Order matters here. "42" becomes an int, and "5000000000" overflows int and becomes a
		/// long. "1,000" fails both integer parses and becomes the double 1000, because the double
		/// parse uses the invariant culture and allows thousands separators and exponents.
		/// bool.TryParse takes "true" or "false" in any case, and anything else stays a string.
		/// </summary>
		private static object ParseValue(StringBuilder token, bool isQuoted)
		{
			string text = token.ToString();
			if (isQuoted)
			{
				return text;
			}
			if (int.TryParse(text, out var intValue))
			{
				return intValue;
			}
			if (long.TryParse(text, out var longValue))
			{
				return longValue;
			}
			if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var doubleValue))
			{
				return doubleValue;
			}
			if (bool.TryParse(text, out var boolValue))
			{
				return boolValue;
			}
			return text;
		}
		/// <summary>
		/// Copies the characters after start into buffer until it meets the same character that
		/// began the quoted read, and returns that character's index. Escape sequences are decoded
		/// along the way, and one of them reads a fixed-length group of hex digits as a single
		/// char. Reaching the end of text first throws maffow.
		/// </summary>
		private static int ReadQuotedString(StringBuilder buffer, int start, string text)
		{
			int index = start + maflmq.lhgaqa(0);
			while (index < text.Length)
			{
				char ch = text[index];
				if (ch != maflmq.lhgaqa(352))
				{
					if (ch == maflmq.lhgaqa(287))
					{
						return index;
					}
					buffer.Append(ch);
					index += maflmq.lhgaqa(0);
					continue;
				}
				index += maflmq.lhgaqa(0);
				ch = text[index];
				if (ch == maflmq.lhgaqa(352))
				{
					buffer.Append(ch);
				}
				else if (ch == maflmq.lhgaqa(431))
				{
					buffer.Append((char)maflmq.lhgaqa(8));
				}
				else if (ch <= maflmq.lhgaqa(431))
				{
					// For escaped characters up to this code, the quote character and '/' are
					// copied alone, while any other character keeps its escape marker.
					if (ch != maflmq.lhgaqa(287) && ch != '/')
					{
						buffer.Append((char)maflmq.lhgaqa(352));
					}
					buffer.Append(ch);
				}
				else if (ch == maflmq.lhgaqa(651))
				{
					buffer.Append((char)maflmq.lhgaqa(32));
				}
				else if (ch == maflmq.lhgaqa(561))
				{
					buffer.Append((char)maflmq.lhgaqa(22));
				}
				else
				{
					switch (ch - maflmq.lhgaqa(556))
					{
						case 0:
							buffer.Append((char)maflmq.lhgaqa(21));
							break;
						case 2:
							buffer.Append((char)maflmq.lhgaqa(26));
							break;
						case 3:
							// The hex group is parsed with AllowHexSpecifier and skipped over; the
							// increment at the end of the loop then moves past its last digit.
							string hex = text.Substring(index + maflmq.lhgaqa(0), maflmq.lhgaqa(7));
							buffer.Append((char)int.Parse(hex, NumberStyles.AllowHexSpecifier));
							index += maflmq.lhgaqa(7);
							break;
						default:
							// Unrecognised escapes are kept as they are, marker included.
							buffer.Append((char)maflmq.lhgaqa(352));
							buffer.Append(ch);
							break;
					}
				}
				index += maflmq.lhgaqa(0);
			}
			throw new maffow(maffyx.tirrdy(maflmp.lhgapx(79090), maflmq.lhgaqa(1824)), index);
		}
	}
}
