/*
 * Called from mxpuid.drugqr, this method forwards to mxpuif.kdhcpu. seed is the only input it
 * transforms, while key and options pass through untouched. The outer phase may XOR seed before
 * the inner phase derives the remainder from it.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class mxpuie
{
	internal static bool sqsdyi(ulong seed, string key, mxpumu options, out string result)
	{
		int hash = 0;
		result = null;
		seed %= (ulong)mxpuot.jvjini(638);
		int outerState = mxpuot.jvjini(1092);
		while (true)
		{
			outerState ^= mxpuot.jvjini(1097);
			switch (outerState)
			{
			case 115:
				// Case 115 and the bound test in case 116 are separate states. The order in which
				// the XOR chain visits them decides whether seed is forwarded before any XOR is
				// applied.
				if (seed % (ulong)mxpuot.jvjini(640) >= (ulong)mxpuot.jvjini(5))
				{
					break;
				}
				outerState = mxpuot.jvjini(74);
				continue;
			case 116:
				if (seed >= (ulong)mxpuot.jvjini(639))
				{
					return mxpuif.kdhcpu(seed, key, options, out result);
				}
				outerState = 26;
				continue;
			case 117:
				outerState = 28;
				continue;
			case 118:
				seed ^= (ulong)mxpuot.jvjini(641);
				break;
			default:
				outerState = mxpuot.jvjini(1092);
				continue;
			}
			break;
		}
		ulong remainder = seed % (ulong)mxpuot.jvjini(577);
		int innerState = mxpude.exucvn(49);
		while (true)
		{
			innerState ^= mxpuot.jvjini(1099);
			switch (innerState)
			{
			case -114:
				result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
				innerState = mxpude.exucvn(50);
				break;
			case -113:
				// hash is 0 unless case -112 ran first, in which case it is the string hash of the
				// formatted remainder. So this character count depends on the order of states.
				if ((hash.ToString() + mxpuos.jvjinf(28973)).ToArray().Count() >= mxpuot.jvjini(6))
				{
					return mxpuif.kdhcpu(seed, key, options, out result);
				}
				innerState = -5;
				break;
			case -112:
				hash = remainder.ToString(mxpuos.jvjinf(28970)).GetHashCode();
				innerState = -27;
				break;
			case -111:
				result = string.Format(mxpuos.jvjinf(29396), seed);
				innerState = -28;
				break;
			case -110:
				innerState = -8;
				break;
			case -109:
				return mxpuot.jvjini(0) != 0;
			default:
				innerState = mxpude.exucvn(49);
				break;
			}
		}
	}
}
