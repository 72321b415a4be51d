/*
 * Computes short checksum strings or an integer from text, each from its own multiply-and-add
 * rolling hash. Some variants mix in values from a caller-supplied seeds array, so that array must
 * be long enough for the indexes each method reads. The ulong arithmetic wraps on overflow in the
 * default unchecked context.
 */
using System;
using System.Text;

namespace AlleNo.Extensions;

internal static class dxrdoh
{
	public static string hcgrbv(string text, int[] seeds)
	{
		ulong num = (ulong)dxrdqs.kfvkot(0);
		for (int i = dxrdqs.kfvkos(0); i < text.Length; i += dxrdqs.kfvkos(1))
		{
			num += (ulong)text[i];
			num *= (ulong)dxrdqs.kfvkot(1);
		}
		// GetBytes follows the machine's byte order, so the encoded text can differ between
		// little- and big-endian hosts.
		byte[] data = BitConverter.GetBytes(num ^ (ulong)seeds[dxrdqs.kfvkos(1)]);
		// Appending a fixed suffix before Substring keeps a short encoding from throwing and gives
		// a fixed-length result.
		return (dxrdog.ccujdf(data, dxrdqs.kfvkos(0) != 0) + dxrdqr.kfvkop(29906)).Substring(dxrdqs.kfvkos(0), dxrdqs.kfvkos(4));
	}

	public static string hcgrbw(string text)
	{
		ulong num = (ulong)dxrdqs.kfvkot(2);
		for (int i = dxrdqs.kfvkos(0); i < text.Length; i += dxrdqs.kfvkos(1))
		{
			// Same scheme as hcgrbv, but it walks the text from its last character to its first.
			num += (ulong)text[text.Length - dxrdqs.kfvkos(1) - i];
			num *= (ulong)dxrdqs.kfvkot(3);
		}
		byte[] data = BitConverter.GetBytes(num);
		return (dxrdog.ccujdf(data, dxrdqs.kfvkos(0) != 0) + dxrdqr.kfvkop(29947)).Substring(dxrdqs.kfvkos(0), dxrdqs.kfvkos(4));
	}

	public static string hcgrbx(string text)
	{
		ulong num = (ulong)dxrdqs.kfvkot(4);
		for (int i = dxrdqs.kfvkos(0); i < text.Length; i += dxrdqs.kfvkos(1))
		{
			num += (ulong)text[i];
			num *= (ulong)dxrdqs.kfvkot(5);
		}
		// Uses a numeric format string instead of dxrdog, then pads and trims to a fixed length as
		// the others do.
		return (num.ToString(dxrdqr.kfvkop(29937)) + dxrdqr.kfvkop(29839)).Substring(dxrdqs.kfvkos(0), dxrdqs.kfvkos(25));
	}

	public static string hcgrby(string text, int[] seeds)
	{
		ulong num = (ulong)dxrdqs.kfvkot(6) + (ulong)seeds[dxrdqs.kfvkos(6)];
		for (int i = dxrdqs.kfvkos(0); i < text.Length; i += dxrdqs.kfvkos(1))
		{
			num += (ulong)text[i];
			num *= (ulong)dxrdqs.kfvkot(7);
		}
		return (num.ToString(dxrdqr.kfvkop(29826)) + dxrdqr.kfvkop(29824)).Substring(dxrdqs.kfvkos(0), dxrdqs.kfvkos(11));
	}

	public static string hcgrbz(string text, int[] seeds)
	{
		ulong num = (ulong)dxrdqs.kfvkot(8);
		for (int i = dxrdqs.kfvkos(0); i < text.Length; i += dxrdqs.kfvkos(1))
		{
			// Adds a seed on every character, so the result depends on both the seed and the text
			// length.
			num += (ulong)seeds[dxrdqs.kfvkos(0)];
			num += (ulong)text[i];
			num *= (ulong)dxrdqs.kfvkot(9);
		}
		return (dxrdog.ccujdf(BitConverter.GetBytes(num), dxrdqs.kfvkos(0) != 0) + dxrdqr.kfvkop(29861)).Substring(dxrdqs.kfvkos(0), dxrdqs.kfvkos(4));
	}

	public static string hcgrca(string text, int[] seeds)
	{
		ulong num = (ulong)dxrdqs.kfvkot(6) + (ulong)seeds[dxrdqs.kfvkos(6)] - (ulong)seeds[dxrdqs.kfvkos(0)];
		for (int i = dxrdqs.kfvkos(0); i < text.Length; i += dxrdqs.kfvkos(1))
		{
			num += (ulong)text[i];
			num *= (ulong)dxrdqs.kfvkot(10);
		}
		return (dxrdog.ccujdf(BitConverter.GetBytes(num), dxrdqs.kfvkos(0) != 0) + dxrdqr.kfvkop(29885)).Substring(dxrdqs.kfvkos(0), dxrdqs.kfvkos(4));
	}

	public static int hcgrcb(string text, int[] seeds)
	{
		ulong num = (ulong)dxrdqs.kfvkot(11);
		for (int i = dxrdqs.kfvkos(0); i < text.Length; i += dxrdqs.kfvkos(1))
		{
			// Positions where i is a multiple of the seed are skipped, so not every character
			// feeds the hash.
			i += ((i % seeds[dxrdqs.kfvkos(1)] == dxrdqs.kfvkos(0)) ? 1 : 0);
			num += (ulong)text[text.Length - dxrdqs.kfvkos(1) - i];
			num *= (ulong)dxrdqs.kfvkot(12);
		}
		return Math.Abs((int)num);
	}
}
