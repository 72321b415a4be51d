/*
 * Receives calls from mxpuie.sqsdyi and may pass them on to mxpuig.rbyvbb. The outer loop either
 * forwards a large reduced seed, XORs seed, or exits with seed unchanged. The inner loop then
 * derives a remainder, a hash and a formatted result, and ends by forwarding or by returning a
 * looked-up flag.
 */
using System;
using System.Linq;
using IronXL.Options;

namespace AlleNo.Extensions;

internal static class mxpuif
{
	internal static bool kdhcpu(ulong seed, string key, mxpumu options, out string result)
	{
		int hash = 0;
		result = null;
		seed %= (ulong)mxpuot.jvjini(642);
		int outerState = mxpude.exucvn(54);
		while (true)
		{
			outerState ^= mxpuot.jvjini(1071);
			switch (outerState)
			{
			case -105:
				if (seed >= (ulong)mxpuot.jvjini(643))
				{
					return mxpuig.rbyvbb(seed, key, options, out result);
				}
				outerState = -10;
				continue;
			case -104:
				outerState = -9;
				continue;
			case -103:
				if (seed % (ulong)mxpuot.jvjini(644) >= (ulong)mxpuot.jvjini(7))
				{
					break;
				}
				// The next state comes from LoadingOptions.lmiwxi, imported through
				// IronXL.Options, rather than from a literal, and it is still combined by XOR on
				// the next pass.
				outerState = LoadingOptions.lmiwxi(82);
				continue;
			case -102:
				seed ^= (ulong)mxpuot.jvjini(645);
				break;
			default:
				outerState = mxpude.exucvn(54);
				continue;
			}
			break;
		}
		ulong remainder = seed % (ulong)mxpuot.jvjini(646);
		int innerState = mxpude.exucvn(40);
		while (true)
		{
			innerState ^= mxpuot.jvjini(508);
			switch (innerState)
			{
			case -116:
				result = string.Format(mxpuos.jvjinf(29433), seed);
				innerState = LoadingOptions.lmiwxi(66);
				break;
			case -115:
				hash = remainder.ToString(mxpuos.jvjinf(29417)).GetHashCode();
				innerState = -4;
				break;
			case -114:
				result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
				innerState = -30;
				break;
			case -113:
				if ((hash.ToString() + mxpuos.jvjinf(29419)).ToArray().Count() >= mxpuot.jvjini(6))
				{
					return mxpuig.rbyvbb(seed, key, options, out result);
				}
				innerState = -1;
				break;
			case -112:
				innerState = -29;
				break;
			case -111:
				// Any non-zero looked-up value gives true and zero gives false. result keeps
				// whatever an earlier case left, which is null if case -116 never ran.
				return mxpuot.jvjini(0) != 0;
			default:
				innerState = mxpude.exucvn(40);
				break;
			}
		}
	}
}
