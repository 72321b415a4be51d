/*
 * Maps an input to a fixed negative constant by its offset from 14, so 22 gives offset 8 and -32;
 * any unmatched input gives -1.
 */
namespace AlleNo.Extensions
{
	internal sealed class jdniid
	{
		internal static int rhbhtj(int value)
		{
			return (value - 14) switch
			{
				8 => -32, 
				1 => -12, 
				2 => -14, 
				0 => -29, 
				3 => -16, 
				7 => -13, 
				11 => -6, 
				_ => -1, 
			};
		}
	}
}
