/*
 * Re-wraps text by first removing a separator character and then inserting it between chunks of
 * width characters. Existing breaks are discarded, so the chunking starts fresh.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace IronXL.Extensions
{
	internal static class TextWrapper
	{
		public static string Wrap(string text, int width)
		{
			if (text == null)
			{
				throw new ArgumentNullException(nameof(text));
			}
			if (width < yexryu.qobowp(1))
			{
				throw new ArgumentOutOfRangeException(yexnkv.crgplb(yexryt.qobowp(72373), yexryu.qobowp(1117)));
			}
			char[] array = new char[yexryu.qobowp(0)];
			array[yexryu.qobowp(1)] = (char)yexryu.qobowp(11);
			char[] separator = array;
			string[] parts = text.Split(separator);
			text = string.Join(string.Empty, parts);
			// A width of zero means no wrapping: only the stripped text comes back.
			if (width == 0)
			{
				return text;
			}
			StringBuilder stringBuilder = new StringBuilder();
			int length = text.Length;
			for (int start = yexryu.qobowp(1); start < length; start += width)
			{
				if (start != 0)
				{
					stringBuilder.Append((char)yexryu.qobowp(11));
				}
				// The final chunk takes whatever remains, so Substring never reads past the end.
				if (start + width < length)
				{
					stringBuilder.Append(text.Substring(start, width));
				}
				else
				{
					stringBuilder.Append(text.Substring(start, length - start));
				}
			}
			return stringBuilder.ToString();
		}
	}
}
