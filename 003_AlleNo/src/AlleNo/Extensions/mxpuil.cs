/*
 * Called from mxpuik.xxcsdy, this method passes seed, key and options on to mxpuim.yiwtkl when its
 * forwarding tests succeed. Otherwise it formats seed into result and returns a looked-up number
 * compared with zero. Each loop dispatches on its state after an XOR with a looked-up mask.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class mxpuil
{
	internal static bool borvwz(ulong seed, string key, mxpumu options, out string result)
	{
		int hash = 0;
		result = null;
		seed %= (ulong)mxpuot.jvjini(669);
		int outerState = mxpude.exucvn(54);
		while (true)
		{
			outerState ^= mxpuot.jvjini(272);
			switch (outerState)
			{
			case -108:
				if (seed % (ulong)mxpuot.jvjini(671) >= (ulong)mxpuot.jvjini(11))
				{
					break;
				}
				outerState = -6;
				continue;
			case -107:
				// Forwarding here happens before any XOR of seed, because only case -105 changes
				// seed and it leaves the loop.
				if (seed >= (ulong)mxpuot.jvjini(670))
				{
					return mxpuim.yiwtkl(seed, key, options, out result);
				}
				outerState = -7;
				continue;
			case -106:
				outerState = mxpunh.ejbgxv(58);
				continue;
			case -105:
				seed ^= (ulong)mxpuot.jvjini(672);
				break;
			default:
				outerState = mxpude.exucvn(54);
				continue;
			}
			break;
		}
		ulong remainder = seed % (ulong)mxpuot.jvjini(673);
		// The same looked-up value seeds the inner state and serves as the residue threshold in
		// case -108 above.
		int innerState = mxpuot.jvjini(11);
		while (true)
		{
			innerState ^= mxpuot.jvjini(990);
			switch (innerState)
			{
			case 117:
				innerState = 4;
				break;
			case 118:
				result = string.Format(mxpuos.jvjinf(29621), seed);
				innerState = 6;
				break;
			case 119:
				result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
				innerState = 11;
				break;
			case 120:
				if ((hash.ToString() + mxpuos.jvjinf(29604)).ToArray().Count() >= mxpuot.jvjini(6))
				{
					return mxpuim.yiwtkl(seed, key, options, out result);
				}
				innerState = 7;
				break;
			case 121:
				hash = remainder.ToString(mxpuos.jvjinf(29612)).GetHashCode();
				innerState = 9;
				break;
			case 122:
				// Taking this exit does not forward, so the caller sees the result produced by the
				// cases visited in this loop.
				return mxpuot.jvjini(0) != 0;
			default:
				innerState = mxpuot.jvjini(11);
				break;
			}
		}
	}
}
