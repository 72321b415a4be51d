/*
 * Reduces seed modulo a looked-up value, then runs two state loops whose state is XORed with a
 * looked-up mask on each pass. Depending on the states reached, it either forwards seed, key and
 * options to mxpuib.qfciwg and returns that call's flag and result, or formats seed into result
 * and returns a looked-up number tested against zero. key and options are only passed on.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class mxpuia
{
	internal static bool rkjcoc(ulong seed, string key, mxpumu options, out string result)
	{
		int hash = 0;
		result = null;
		// A looked-up divisor of zero would throw DivideByZeroException here, and the same holds
		// for every modulus below.
		seed %= (ulong)mxpuot.jvjini(622);
		int outerState = mxpuot.jvjini(35);
		while (true)
		{
			outerState ^= mxpuot.jvjini(1099);
			switch (outerState)
			{
			case 102:
				if (seed >= (ulong)mxpuot.jvjini(623))
				{
					return mxpuib.qfciwg(seed, key, options, out result);
				}
				outerState = 13;
				continue;
			case 103:
				if (seed % (ulong)mxpuot.jvjini(561) >= (ulong)mxpuot.jvjini(5))
				{
					break;
				}
				outerState = mxpuot.jvjini(6);
				continue;
			case 104:
				outerState = 2;
				continue;
			case 105:
				seed ^= (ulong)mxpuot.jvjini(624);
				break;
			default:
				outerState = mxpuot.jvjini(35);
				continue;
			}
			// Only a case that breaks out of the switch reaches this line, which ends the outer
			// loop. Cases that continue loop again with the state they set.
			break;
		}
		ulong remainder = seed % (ulong)mxpuot.jvjini(340);
		int innerState = mxpuot.jvjini(36);
		while (true)
		{
			innerState ^= mxpuot.jvjini(32);
			switch (innerState)
			{
			case 102:
				result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
				innerState = 15;
				break;
			case 103:
				innerState = 3;
				break;
			case 104:
				if ((hash.ToString() + mxpuos.jvjinf(29181)).ToArray().Count() >= mxpuot.jvjini(6))
				{
					return mxpuib.qfciwg(seed, key, options, out result);
				}
				innerState = 13;
				break;
			case 105:
				result = string.Format(mxpuos.jvjinf(29178), seed);
				innerState = 2;
				break;
			case 106:
				hash = remainder.ToString(mxpuos.jvjinf(29077)).GetHashCode();
				innerState = mxpuot.jvjini(35);
				break;
			case 107:
				return mxpuot.jvjini(0) != 0;
			default:
				innerState = mxpuot.jvjini(36);
				break;
			}
		}
	}
}
