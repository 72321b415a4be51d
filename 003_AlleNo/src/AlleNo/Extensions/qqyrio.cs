/*
 * Static helpers for paths split by a single delimiter character. One scans a path segment by
 * segment and returns a flag, one joins two paths, one splits a path, and one returns its trailing
 * part. They share no state and can be called in any order.
 */
using System;

namespace AlleNo.Extensions;

internal static class qqyrio
{
	private const char PathSeparator = '/';

	internal static bool axmpop(string path)
	{
		if (string.IsNullOrEmpty(path))
		{
			return (int)qqytdz.bvtfwh(1) != 0;
		}
		// -1 places a virtual delimiter before index 0, so the first segment is measured the same
		// way as every later one.
		int segmentStart = -1;
		for (int index = (int)qqytdz.bvtfwh(1); index <= path.Length; index += (int)qqytdz.bvtfwh(0))
		{
			// Past the end, the delimiter is substituted, so the final segment is checked as if a
			// delimiter closed it.
			char c = (char)((index < path.Length) ? path[index] : (int)qqytdz.bvtfwh(41));
			if (c == qqytdz.bvtfwh(279))
			{
				return (int)qqytdz.bvtfwh(1) != 0;
			}
			if (c != qqytdz.bvtfwh(41))
			{
				continue;
			}
			// The distance from the previous delimiter, and the characters just after it, are
			// compared with fixed values; any match ends the scan early.
			if (index == segmentStart + (int)qqytdz.bvtfwh(0))
			{
				return (int)qqytdz.bvtfwh(1) != 0;
			}
			if (index == segmentStart + (int)qqytdz.bvtfwh(5) && path[segmentStart + (int)qqytdz.bvtfwh(0)] == qqytdz.bvtfwh(40))
			{
				return (int)qqytdz.bvtfwh(1) != 0;
			}
			if (index == segmentStart + (int)qqytdz.bvtfwh(6) && path[segmentStart + (int)qqytdz.bvtfwh(0)] == qqytdz.bvtfwh(40) && path[segmentStart + (int)qqytdz.bvtfwh(5)] == qqytdz.bvtfwh(40))
			{
				return (int)qqytdz.bvtfwh(1) != 0;
			}
			// Records this delimiter so the next segment is measured from it.
			segmentStart = index;
		}
		return (int)qqytdz.bvtfwh(0) != 0;
	}

	internal static string axmpoq(string first, string second)
	{
		// If either side is empty the other is returned unchanged, with no separator added; two
		// nulls give null.
		if (string.IsNullOrEmpty(first))
		{
			return second;
		}
		if (string.IsNullOrEmpty(second))
		{
			return first;
		}
		return first + qqytdy.bvtfwe(973826) + second;
	}

	internal static string[] axmpor(string path)
	{
		string text = path;
		char[] obj = new char[(int)qqytdz.bvtfwh(0)];
		obj[(int)qqytdz.bvtfwh(1)] = (char)qqytdz.bvtfwh(41);
		// String.Split(char[]) keeps empty entries, so leading, trailing or doubled delimiters
		// produce empty strings.
		return text.Split(obj);
	}

	internal static string axmpos(string path)
	{
		if (string.IsNullOrEmpty(path))
		{
			return path;
		}
		int num = path.LastIndexOf((char)qqytdz.bvtfwh(41));
		// A path without the delimiter is returned whole.
		if (num == -1)
		{
			return path;
		}
		return path.Substring(num + (int)qqytdz.bvtfwh(0));
	}
}
