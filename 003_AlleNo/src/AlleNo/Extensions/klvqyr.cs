/*
 * String helpers built on IndexOf: wrqfdn is a containment test that throws ArgumentNullException
 * for a null value, wrqfdj and wrqfdk use it or IndexOf directly, wrqfdl normalises case and
 * whitespace, and wrqfdm encodes a double's bytes through klvqtc.ihepko.
 */
using System;
namespace AlleNo.Extensions;
internal static class klvqyr
{
	public static bool wrqfdj(string text)
	{
		if (!text.wrqfdn(klvrap.diqdgv(23769), (StringComparison)klvraq.diqdgz(5)))
		{
			return text.wrqfdn(klvrap.diqdgv(23658), (StringComparison)klvraq.diqdgz(5));
		}
		return klvraq.diqdgz(0) != 0;
	}

	/// <summary>
	/// Replaces only the first match of oldValue found with the looked-up comparison; when the
	/// index is below a looked-up bound, the text is returned unchanged.
	/// </summary>
	public static string wrqfdk(string text, string oldValue, string newValue)
	{
		int num = text.IndexOf(oldValue, (StringComparison)klvraq.diqdgz(5));
		if (num >= klvraq.diqdgz(1))
		{
			return text.Substring(klvraq.diqdgz(1), num) + newValue + text.Substring(num + oldValue.Length);
		}
		return text;
	}

	public static string wrqfdl(this string text)
	{
		return text.ToUpperInvariant().Trim().Replace(klvrap.diqdgv(23603), klvrap.diqdgv(23615));
	}

	public static string wrqfdm(double value)
	{
		return klvqtc.ihepko(BitConverter.GetBytes(value), klvraq.diqdgz(1) != 0);
	}

	public static bool wrqfdn(this string text, string value, StringComparison comparison)
	{
		if (value != null)
		{
			return (text.IndexOf(value, comparison) == -1 ? 1 : 0) == klvraq.diqdgz(1);
		}
		throw new ArgumentNullException(klvrap.diqdgv(23582));
	}
}
