using System;
using System.Linq;
using System.Runtime.CompilerServices;
using IronXL;

namespace AlleNo.Extensions
{
	internal static class KeyCheckStage08
	{
		internal static bool Check(ulong value, string key, gpqflm context)
		{
			string text = null;
			// The cast goes int to long to ulong, so -5 yields 18446744073709551611 and value
			// passes through unchanged unless it is larger.
			value %= (ulong)((long)gpqfnm.wbdrwz(1030));
			if ((decimal)value < gpqfnm.wbdrwz(990))
			{
				if (value % (ulong)((long)gpqfnm.wbdrwz(257)) < (ulong)((long)gpqfnm.wbdrwz(1031)))
				{
					value ^= (ulong)gpqfnm.wbdrwz(1032);
				}
				// The remainder, not value, is formatted; value itself is what the next stage
				// receives.
				ulong remainder = value % (ulong)((long)gpqfnm.wbdrwz(1033));
				int state = gpqfam.nvnvnj(111);
				int selector = 28;
				while (true)
				{
					bool scramble = false;
					selector ^= gpqfnm.wbdrwz(1094);
					switch (selector)
					{
					case 139:
						selector = 25;
						break;
					case 140:
						switch (state)
						{
						case -147:
							if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(text, gpqfnl.wbdrww(3098)))) >= gpqfnm.wbdrwz(6))
							{
								return KeyCheckStage09.Check(value, key, context);
							}
							state = IronXL.Range.ucnvql(97);
							scramble = true;
							break;
						case -146:
							// Formatting uses the current culture, so separators, and thus the
							// length, can vary with it.
							text = remainder.ToString(gpqfnl.wbdrww(3084));
							state = -29;
							scramble = true;
							break;
						case -145:
							state = -31;
							scramble = true;
							break;
						case -144:
							return gpqfnm.wbdrwz(0) != 0;
						default:
							selector = gpqfnm.wbdrwz(74);
							break;
						}
						break;
					case 141:
						state = gpqfam.nvnvnj(111);
						selector = 28;
						break;
					case 142:
						scramble = true;
						break;
					default:
						selector = gpqfnm.wbdrwz(748);
						break;
					}
					if (scramble)
					{
						state ^= gpqfnm.wbdrwz(1095);
						selector = gpqfnm.wbdrwz(748);
					}
				}
			}
			return KeyCheckStage09.Check(value, key, context);
		}
	}
}
