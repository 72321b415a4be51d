/*
 * Compiles a separator-delimited pattern string into segment matchers and wraps them in a pattern
 * object. fmvtdm reads the string once, left to right. Each piece between separators becomes a
 * literal, wildcard, any-depth or parent segment, or is dropped as a current-position segment, and
 * it is sorted at once into groups around any-depth segments. Without an any-depth segment the
 * result is a LinearPattern, otherwise a GroupedPattern, and both create walkers over the same
 * segments. The comparison type given at construction is passed to every literal and wildcard
 * segment.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
	internal sealed class mafier
	{
		static mafier()
		{
			mafier.separators = new char[]
			{
				(char)maflmq.lhgaqa(45),
				(char)maflmq.lhgaqa(352)
			};
			mafier.wildcards = new char[]
			{
				(char)maflmq.lhgaqa(336)
			};
		}

		public mafier()
		{
			this.comparisonType = StringComparison.OrdinalIgnoreCase;
		}

		public mafier(StringComparison comparisonType)
		{
			this.comparisonType = comparisonType;
		}

		public mafiem fmvtdm(string pattern)
		{
			if (pattern == null)
			{
				throw new ArgumentNullException("str");
			}
			char wildcard = mafier.wildcards[0];
			char dot = (char)maflmq.lhgaqa(44);
			// Leading separators are dropped, so a pattern made only of separators becomes empty
			// and yields a LinearPattern with no segments.
			pattern = pattern.TrimStart(mafier.separators);
			if (pattern.TrimEnd(mafier.separators).Length < pattern.Length)
			{
				// A trailing separator becomes a final any-depth segment, so a pattern ending in a
				// separator keeps a last segment.
				pattern = pattern.TrimEnd(mafier.separators) + mafier.separators[0].ToString() + new string(wildcard, 2);
			}
			List<mafiel> segments = new List<mafiel>();
			// Stays true only while every segment so far is a parent segment, so double dots are
			// accepted only as an unbroken run at the start.
			bool parentAllowed = true;
			IList<mafiel> leading = null;
			IList<IList<mafiel>> middle = null;
			IList<mafiel> trailing = null;
			int length = pattern.Length;
			int start = 0;
			while (start < length)
			{
				int segmentStart = start;
				int segmentEnd = mafier.IndexOfAnyOrEnd(pattern, mafier.separators, start, length);
				mafiel segment = null;
				// A wildcard, dot, wildcard segment is narrowed to its last char, so it is parsed
				// as a lone wildcard with an empty prefix, no parts and an empty suffix.
				if (segment == null && segmentEnd - segmentStart == 3 && pattern[segmentStart] == wildcard && pattern[segmentStart + 1] == dot && pattern[segmentStart + 2] == wildcard)
				{
					segmentStart += 2;
				}
				if (segment == null && segmentEnd - segmentStart == 2)
				{
					if (pattern[segmentStart] == wildcard && pattern[segmentStart + 1] == wildcard)
					{
						segment = new mafifc();
					}
					else if (pattern[segmentStart] == dot && pattern[segmentStart + 1] == dot)
					{
						if (!parentAllowed)
						{
							throw new ArgumentException("Number grouping appears out of place, please remove the comma between the double dots");
						}
						segment = new mafifb();
					}
				}
				if (segment == null && segmentEnd - segmentStart == 1 && pattern[segmentStart] == dot)
				{
					segment = new mafiez();
				}
				// Wildcard, wildcard, dot followed by more text gives an any-depth segment. Moving
				// segmentEnd back makes the next pass restart one char in, where the rest parses
				// as a wildcard segment whose suffix is the dot and the remaining text.
				if (segment == null && segmentEnd - segmentStart > 2 && pattern[segmentStart] == wildcard && pattern[segmentStart + 1] == wildcard && pattern[segmentStart + 2] == dot)
				{
					segment = new mafifc();
					segmentEnd = segmentStart;
				}
				if (segment == null)
				{
					string prefix = string.Empty;
					List<string> parts = new List<string>();
					string suffix = string.Empty;
					int partEnd = 0;
					// Splits the piece at wildcards: text before the first is the prefix, text
					// after the last is the suffix, and non-empty text between them goes to parts,
					// so a, wildcard, b, wildcard, c gives prefix a, parts [b], suffix c. A piece
					// with no wildcard becomes a literal, and an empty piece between two adjacent
					// separators becomes a wildcard segment with nothing in it.
					for (int partStart = segmentStart; partStart < segmentEnd; partStart = partEnd + 1)
					{
						partEnd = mafier.IndexOfAnyOrEnd(pattern, mafier.wildcards, partStart, segmentEnd);
						if (partStart == segmentStart)
						{
							if (partEnd == segmentEnd)
							{
								segment = new mafifa(mafier.Slice(pattern, partStart, partEnd), this.yahake);
							}
							else
							{
								prefix = mafier.Slice(pattern, partStart, partEnd);
							}
						}
						else if (partEnd == segmentEnd)
						{
							suffix = mafier.Slice(pattern, partStart, partEnd);
						}
						else if (partStart != partEnd)
						{
							parts.Add(mafier.Slice(pattern, partStart, partEnd));
						}
					}
					if (segment == null)
					{
						segment = new mafifd(prefix, parts, suffix, this.yahake);
					}
				}
				if (!(segment is mafifb))
				{
					parentAllowed = false;
				}
				// Current-position segments are dropped. The first any-depth segment snapshots all
				// earlier segments as the leading group, and each later one moves the non-empty
				// run since the previous one into middle, so adjacent any-depth segments collapse.
				// For example, A, any-depth, B, C, any-depth, D gives leading [A], middle [[B, C]]
				// and trailing [D], with all six in segments.
				if (!(segment is mafiez))
				{
					if (segment is mafifc)
					{
						if (leading == null)
						{
							leading = new List<mafiel>(segments);
							trailing = new List<mafiel>();
							middle = new List<IList<mafiel>>();
						}
						else if (trailing.Count != 0)
						{
							middle.Add(trailing);
							trailing = new List<mafiel>();
						}
					}
					else if (trailing != null)
					{
						trailing.Add(segment);
					}
					segments.Add(segment);
				}
				start = segmentEnd + 1;
			}
			if (leading == null)
			{
				return new mafier.LinearPattern(segments);
			}
			return new mafier.GroupedPattern(segments, leading, trailing, middle);
		}

		private static int IndexOfAnyOrEnd(string text, char[] chars, int start, int end)
		{
			int index = text.IndexOfAny(chars, start, end - start);
			if (index == -1)
			{
				return end;
			}
			return index;
		}

		private static string Slice(string text, int start, int end)
		{
			return text.Substring(start, end - start);
		}

		private static readonly char[] separators;

		private static readonly char[] wildcards;

		private readonly StringComparison comparisonType;

		public StringComparison yahake
		{
			get
			{
				return this.comparisonType;
			}
		}

		private class LinearPattern : mafiej, mafiem
		{
			public LinearPattern(List<mafiel> segments)
			{
				this.segments = segments;
			}

			public mafien oukduw()
			{
				return new mafiev(this);
			}

			public mafien oukdux()
			{
				return new mafieu(this);
			}

			private readonly IList<mafiel> segments;

			public IList<mafiel> xxeivb
			{
				get
				{
					return this.segments;
				}
			}
		}

		private class GroupedPattern : mafieo, mafiem
		{
			public GroupedPattern(List<mafiel> segments, IList<mafiel> leadingSegments, IList<mafiel> trailingSegments, IList<IList<mafiel>> middleGroups)
			{
				this.segments = segments;
				this.trailingSegments = trailingSegments;
				this.middleGroups = middleGroups;
				this.leadingSegments = leadingSegments;
			}

			private readonly IList<IList<mafiel>> middleGroups;

			private readonly IList<mafiel> trailingSegments;

			private readonly IList<mafiel> segments;

			private readonly IList<mafiel> leadingSegments;

			public IList<IList<mafiel>> mjelag
			{
				get
				{
					return this.middleGroups;
				}
			}

			public IList<mafiel> mjelah
			{
				get
				{
					return this.trailingSegments;
				}
			}

			public IList<mafiel> xxeivb
			{
				get
				{
					return this.segments;
				}
			}

			public IList<mafiel> mjelaf
			{
				get
				{
					return this.leadingSegments;
				}
			}

			public mafien oukduw()
			{
				return new mafiey(this);
			}

			public mafien oukdux()
			{
				return new mafiex(this);
			}
		}
	}
}
