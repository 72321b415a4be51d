/*
 * Builds a string from a byte range, writing two characters from the sixteen-character Alphabet
 * for each byte the loop visits. A null array gives null.
 */
namespace IronXL.Extensions;

internal sealed class ByteEncoder
{
	private static readonly char[] Alphabet = "0123456789ABCDEF".ToCharArray();

	private ByteEncoder()
	{
	}

	internal static string Encode(byte[] bytes)
	{
		return Encode(bytes, (uint)yexryu.qobowp(1), (uint)bytes.Length);
	}

	internal static string Encode(byte[] bytes, uint start, uint end)
	{
		if (bytes == null)
		{
			return null;
		}
		char[] array = new char[(int)(end - start) * yexryu.qobowp(3)];
		uint position = (uint)yexryu.qobowp(1);
		for (uint index = start; index < end; index += (uint)yexryu.qobowp(0))
		{
			// The first character comes from a masked and shifted part of the byte, and the second
			// from a masked part, so Alphabet is always indexed with small values.
			uint value = (uint)((bytes[(int)index] & yexryu.qobowp(1133)) >> yexryu.qobowp(5));
			array[position++] = Alphabet[value];
			value = (uint)(bytes[(int)index] & yexryu.qobowp(34));
			array[position++] = Alphabet[value];
		}
		return new string(array);
	}
}
