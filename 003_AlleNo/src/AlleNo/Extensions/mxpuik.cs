/*
 * Called from mxpuij.jqlqir, this method forwards to mxpuil.borvwz. After a looked-up modulus,
 * seed either reaches a bound and is forwarded, is XORed, or passes through unchanged. The inner
 * loop then computes a remainder, a hash and a formatted result, and returns a forward or a
 * looked-up flag.
 */
using System;
using System.Linq;
using IronXL.Options;

namespace AlleNo.Extensions;

internal static class mxpuik
{
	internal static bool xxcsdy(ulong seed, string key, mxpumu options, out string result)
	{
		int hash = 0;
		result = null;
		seed %= (ulong)mxpuot.jvjini(543);
		// LoadingOptions.lmiwxi(72) supplies both the start state and the default-case reset, so
		// any unmatched value restarts the outer loop from the same point.
		int outerState = LoadingOptions.lmiwxi(72);
		while (true)
		{
			outerState ^= mxpuot.jvjini(1026);
			switch (outerState)
			{
			case -108:
				if (seed >= (ulong)mxpuot.jvjini(666))
				{
					return mxpuil.borvwz(seed, key, options, out result);
				}
				outerState = -26;
				continue;
			case -107:
				outerState = -27;
				continue;
			case -106:
				if (seed % (ulong)mxpuot.jvjini(202) >= (ulong)mxpuot.jvjini(8))
				{
					break;
				}
				outerState = -25;
				continue;
			case -105:
				seed ^= (ulong)mxpuot.jvjini(667);
				break;
			default:
				outerState = LoadingOptions.lmiwxi(72);
				continue;
			}
			break;
		}
		ulong remainder = seed % (ulong)mxpuot.jvjini(668);
		int innerState = mxpuot.jvjini(1080);
		while (true)
		{
			innerState ^= mxpuot.jvjini(990);
			switch (innerState)
			{
			case 101:
				// Forwards only when the hash text plus a looked-up suffix has at least a
				// looked-up number of characters. Otherwise the state is set from jvjini(10) and
				// dispatch goes on.
				if ((hash.ToString() + mxpuos.jvjinf(29689)).ToArray().Count() >= mxpuot.jvjini(6))
				{
					return mxpuil.borvwz(seed, key, options, out result);
				}
				innerState = mxpuot.jvjini(10);
				break;
			case 102:
				hash = remainder.ToString(mxpuos.jvjinf(29670)).GetHashCode();
				innerState = 20;
				break;
			case 103:
				result = string.Format(mxpuos.jvjinf(29664), seed);
				innerState = 24;
				break;
			case 104:
				innerState = 25;
				break;
			case 105:
				result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
				innerState = 27;
				break;
			case 106:
				return mxpuot.jvjini(0) != 0;
			default:
				innerState = mxpuot.jvjini(1080);
				break;
			}
		}
	}
}
