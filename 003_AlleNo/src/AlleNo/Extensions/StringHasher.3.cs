/*
 * Hashes a string to a uint by XORing in each character and then multiplying. Null yields 0.
 */
namespace AlleNo.Extensions
{
	internal sealed class StringHasher
	{

		
		internal static uint GetHash(string text)
		{
			uint num = 0;
			
			int i;
		
			if (text != null)
			{
				num = (uint)pymsha.mckicj(52);
				i = 0;

				while (i < text.Length)
				{
					num = (text[i] ^ num) * (uint)pymsha.mckicj(53);
				
					++i;
				}
			}

			return num;
		}
	}
}
