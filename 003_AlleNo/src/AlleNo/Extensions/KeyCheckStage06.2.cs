using System;
using System.Linq;
using System.Runtime.CompilerServices;
using IronXL;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Whatever the later stages return is passed back unchanged.
	/// </summary>
	internal static class KeyCheckStage06
	{
		internal static bool Check(ulong value, string key, gpqflm context)
		{
			string text = null;
			value %= (ulong)((long)gpqfnm.wbdrwz(1022));
			// Decimal comparison avoids mixing ulong with int; values at or above the bound go
			// straight on.
			if ((decimal)value < gpqfnm.wbdrwz(50))
			{
				if (value % (ulong)((long)gpqfnm.wbdrwz(568)) < (ulong)((long)gpqfnm.wbdrwz(489)))
				{
					value ^= (ulong)gpqfnm.wbdrwz(1023);
				}
				ulong remainder = value % (ulong)((long)gpqfnm.wbdrwz(1024));
				int state = IronXL.Range.ucnvql(106);
				int selector = IronXL.WorkSheet.gvvdyv(102);
				while (true)
				{
					bool scramble = false;
					selector ^= gpqfnm.wbdrwz(1093);
					switch (selector)
					{
					case -151:
						state = IronXL.Range.ucnvql(106);
						selector = IronXL.WorkSheet.gvvdyv(102);
						break;
					case -150:
						selector = -4;
						break;
					case -149:
						switch (state)
						{
						case -138:
							// If this state is reached before text is set, the null text adds
							// nothing and only the suffix length counts.
							if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(text, gpqfnl.wbdrww(3120)))) >= gpqfnm.wbdrwz(6))
							{
								return KeyCheckStage07.Check(value, key, context);
							}
							state = IronXL.Range.ucnvql(97);
							scramble = true;
							break;
						case -137:
							text = remainder.ToString(gpqfnl.wbdrww(3107));
							state = -15;
							scramble = true;
							break;
						case -136:
							state = -1;
							scramble = true;
							break;
						case -135:
							return gpqfnm.wbdrwz(0) != 0;
						default:
							selector = -1;
							break;
						}
						break;
					case -148:
						scramble = true;
						break;
					default:
						selector = IronXL.WorkSheet.gvvdyv(107);
						break;
					}
					if (scramble)
					{
						state ^= gpqfnm.wbdrwz(472);
						selector = IronXL.WorkSheet.gvvdyv(107);
					}
				}
			}
			return KeyCheckStage07.Check(value, key, context);
		}
	}
}
