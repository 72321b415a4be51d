/*
 * Defines an exception type with the three usual constructors plus a static helper that maps one
 * integer to another. GetCode subtracts a fixed offset from its input, then picks a result from a
 * switch on the difference, with a default branch for every unlisted value; it keeps no state and
 * uses no exception instance.
 */
using System;

namespace AlleNo.Extensions
{
    internal class ErrorCodeException : Exception
    {
		public ErrorCodeException()
		{
		}

		public ErrorCodeException(string message) : base(message)
		{
		}

		public ErrorCodeException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Each branch computes its result from constant arithmetic, so the output depends only on
		/// the input and repeated calls with the same value agree.
		/// </summary>
		internal static int GetCode(int input)
		{
			int code = (int)input;
			// Addition binds tighter than the shifts, so this is (70 << 5) >> 5, which stays 70;
			// an input of 70 selects case 0 and an input of 78 selects case 8.
			int offset = (-440294678 + 440294748 <<
				5 >>
				5);
			code = ((int)code - offset);

			int result;

			switch (code)
			{
				case 8:
					{
						int value = -208238860 - -613024110;
						value += -404785252;
						result = value;
						break;
					}
				case 0:
					{
						// Case 0 returns -10, so GetCode(70) yields -10.
						int value = 0x0A;
						result = -value;
						break;
					}
				case 7:
					{
						int value = (0x90 >> 4);
						result = -value;
						break;
					}
				case 3:
					{
						int value = (0x40 >>
								   4);
						value = (value + -1);
						value = (value << 1);
						result = -value;
						break;
					}
				case 18:
					{
						int value = -519468075;
						value += 519468062;
						result = value;
						break;
					}
				case 16:
					{
						int value = 118792456 - 614827905;
						value = (int)((uint)value ^ 496035445u);
						result = value;
						break;
					}
				case 17:
					{
						int value = ~(253034496 ^ 519150924) + 300195123;
						result = ~-value;
						break;
					}
				case 12:
					{
						int value = -505795292 - -200391855;
						result = ~value ^ -305403446;
						break;
					}
				case 13:
					{
						int value = -80021705 ^ 175437971 ^ -303100026;
						value = value - 480313407;
						result = value;
						break;
					}
				case 9:
					{
						int value = 388995898 ^ -388995877;
						result = value;
						break;
					}
				case 15:
					{
						int value = ~(937059913 ^ 523095302) + 687319824;
						result = value >> 6;
						break;
					}
				case 11:
					{
						int value = ~580478037 - -580478010;
						result = value;
						break;
					}
				case 20:
					{
						int value = (0x80 >>
								   3);
						result = -value;
						break;
					}
				case 25:
					{
						int value = (0x08 <<
								   3);
						result = -value;
						break;
					}
				default:
					{
						int value = -771455458 - -74847242;
						value = value - -696608215;
						result = value;
						break;
					}
			}

			return result;
		}
    }
}
