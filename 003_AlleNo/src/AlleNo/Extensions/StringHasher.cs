/*
 * Hashes a string to a uint: null gives 0, otherwise each character is XORed in and multiplied by
 * 54.
 */
namespace AlleNo.Extensions
{
	internal sealed partial class StringHasher
	{
		internal static uint Hash(string value)
		{
			uint hash = 0;

			if (value != null)
			{
				hash = 53;
				for (int i = 0; i < value.Length; i++)
				{
					hash = (value[i] ^ hash) * 54;
				}
			}

			return hash;
		}
	}
}
