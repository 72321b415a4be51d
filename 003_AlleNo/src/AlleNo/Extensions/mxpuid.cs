/*
 * Passes seed, key and options on to mxpuie.sqsdyi when the reduced seed reaches a looked-up
 * bound, or when the inner character-count check passes. Otherwise the method returns a looked-up
 * number compared with zero, and result holds seed formatted by a looked-up format string.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class mxpuid
{
	internal static bool drugqr(ulong seed, string key, mxpumu options, out string result)
	{
		int hash = 0;
		result = null;
		seed %= (ulong)mxpuot.jvjini(633);
		int outerState = mxpuot.jvjini(1092);
		while (true)
		{
			outerState ^= mxpuot.jvjini(1100);
			switch (outerState)
			{
			case 117:
				// Breaking here exits the outer loop with seed unchanged. A smaller residue
				// instead sets state 19, which the next XOR turns into another case.
				if (seed % (ulong)mxpuot.jvjini(635) >= (ulong)mxpuot.jvjini(8))
				{
					break;
				}
				outerState = 19;
				continue;
			case 118:
				if (seed >= (ulong)mxpuot.jvjini(634))
				{
					return mxpuie.sqsdyi(seed, key, options, out result);
				}
				outerState = 30;
				continue;
			case 119:
				outerState = 28;
				continue;
			case 120:
				seed ^= (ulong)mxpuot.jvjini(636);
				break;
			default:
				outerState = mxpuot.jvjini(1092);
				continue;
			}
			break;
		}
		ulong remainder = seed % (ulong)mxpuot.jvjini(637);
		int innerState = mxpudc.jldwvn(34);
		while (true)
		{
			// In this loop a break only leaves the switch, unlike in the outer loop, so the loop
			// keeps cycling until a case returns.
			innerState ^= mxpuot.jvjini(1071);
			switch (innerState)
			{
			case -102:
				innerState = -11;
				break;
			case -101:
				hash = remainder.ToString(mxpuos.jvjinf(28945)).GetHashCode();
				innerState = -15;
				break;
			case -100:
				result = string.Format(mxpuos.jvjinf(28947), seed);
				innerState = -14;
				break;
			case -99:
				result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
				innerState = -16;
				break;
			case -98:
				if ((hash.ToString() + mxpuos.jvjinf(28930)).ToArray().Count() >= mxpuot.jvjini(6))
				{
					return mxpuie.sqsdyi(seed, key, options, out result);
				}
				innerState = mxpudc.jldwvn(37);
				break;
			case -97:
				return mxpuot.jvjini(0) != 0;
			default:
				innerState = mxpudc.jldwvn(34);
				break;
			}
		}
	}
}
