using System;
using System.Linq;
using System.Runtime.CompilerServices;
using IronXL;

namespace AlleNo.Extensions
{
	/// <summary>
	/// The only observable effects of this stage are its return and the value it forwards; key and
	/// context are untouched.
	/// </summary>
	internal static class KeyCheckStage09
	{
		internal static bool Check(ulong value, string key, gpqflm context)
		{
			string text = null;
			value %= (ulong)((long)gpqfnm.wbdrwz(1034));
			if ((decimal)value < gpqfnm.wbdrwz(887))
			{
				if (value % (ulong)((long)gpqfnm.wbdrwz(34)) < (ulong)((long)gpqfnm.wbdrwz(1026)))
				{
					value ^= (ulong)gpqfnm.wbdrwz(1035);
				}
				ulong remainder = value % (ulong)((long)gpqfnm.wbdrwz(1036));
				int state = gpqfnm.wbdrwz(74);
				int selector = -30;
				while (true)
				{
					bool scramble = false;
					selector ^= gpqfnm.wbdrwz(1097);
					switch (selector)
					{
					case -145:
						state = gpqfnm.wbdrwz(74);
						selector = -30;
						break;
					case -144:
						switch (state)
						{
						case 138:
							// ToArray then Count gives the string's length; reaching the threshold
							// forwards, while a shorter string moves to another state.
							if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(text, gpqfnl.wbdrww(31475)))) >= gpqfnm.wbdrwz(6))
							{
								return KeyCheckStage10.Check(value, key, context);
							}
							state = gpqfnm.wbdrwz(748);
							scramble = true;
							break;
						case 139:
							state = 24;
							scramble = true;
							break;
						case 140:
							text = remainder.ToString(gpqfnl.wbdrww(31462));
							state = 25;
							scramble = true;
							break;
						case 141:
							return gpqfnm.wbdrwz(0) != 0;
						default:
							selector = IronXL.Range.ucnvql(98);
							break;
						}
						break;
					case -143:
						selector = -31;
						break;
					case -142:
						scramble = true;
						break;
					default:
						selector = gpqfam.nvnvnj(111);
						break;
					}
					if (scramble)
					{
						// Any edit to this XOR constant must be matched in the case labels, or the
						// loop stops reaching them.
						state ^= gpqfnm.wbdrwz(1096);
						selector = gpqfam.nvnvnj(111);
					}
				}
			}
			return KeyCheckStage10.Check(value, key, context);
		}
	}
}
