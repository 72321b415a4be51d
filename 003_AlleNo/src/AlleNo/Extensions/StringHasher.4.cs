/*
 * Folds a string's characters into a 32-bit unsigned hash, XORing characters in and multiplying by
 * a constant.
 */
namespace AlleNo.Extensions
{
	internal sealed class StringHasher
	{
		internal static uint ComputeHash(string text)
		{
			uint hash = 0u;
			// Null input returns zero, not the seed.
			if (text == null)
			{
				return hash;
			}
			int index = gfviii.cnjjhw(1);
			hash = (uint)gfviii.cnjjhw(52);
			while (index < text.Length)
			{
				hash = (text[index] ^ hash) * (uint)gfviii.cnjjhw(53);
				index += gfviii.cnjjhw(0);
			}
			return hash;
		}
	}
}
