/*
 * Called from mxpuif.kdhcpu, this method forwards to mxpuih.nfvioz when seed, after a looked-up
 * modulus, reaches a looked-up bound, or when the hashed remainder text is long enough. Without a
 * forward, result is seed formatted by a looked-up format and the flag is a looked-up number
 * tested against zero.
 */
using System;
using System.Linq;
using IronXL.Options;

namespace AlleNo.Extensions;

internal static class mxpuig
{
	internal static bool rbyvbb(ulong seed, string key, mxpumu options, out string result)
	{
		int hash = 0;
		result = null;
		seed %= (ulong)mxpuot.jvjini(647);
		int outerState = mxpude.exucvn(46);
		while (true)
		{
			outerState ^= mxpuot.jvjini(815);
			switch (outerState)
			{
			case -102:
				if (seed >= (ulong)mxpuot.jvjini(648))
				{
					return mxpuih.nfvioz(seed, key, options, out result);
				}
				outerState = -6;
				continue;
			case -101:
				outerState = LoadingOptions.lmiwxi(66);
				continue;
			case -100:
				// A residue at or above the looked-up threshold breaks out with seed unchanged.
				// Below the threshold, the state becomes -5 and the XOR dispatch continues.
				if (seed % (ulong)mxpuot.jvjini(455) >= (ulong)mxpuot.jvjini(25))
				{
					break;
				}
				outerState = -5;
				continue;
			case -99:
				seed ^= (ulong)mxpuot.jvjini(649);
				break;
			default:
				outerState = mxpude.exucvn(46);
				continue;
			}
			break;
		}
		ulong remainder = seed % (ulong)mxpuot.jvjini(650);
		int innerState = mxpude.exucvn(40);
		while (true)
		{
			innerState ^= mxpuot.jvjini(815);
			switch (innerState)
			{
			case -106:
				innerState = -16;
				break;
			case -105:
				result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
				innerState = -3;
				break;
			case -104:
				hash = remainder.ToString(mxpuos.jvjinf(29322)).GetHashCode();
				innerState = -1;
				break;
			case -103:
				if ((hash.ToString() + mxpuos.jvjinf(29364)).ToArray().Count() >= mxpuot.jvjini(6))
				{
					return mxpuih.nfvioz(seed, key, options, out result);
				}
				innerState = -4;
				break;
			case -102:
				// Inserts seed, after reduction and any XOR, into a looked-up format. A malformed
				// format string would throw FormatException.
				result = string.Format(mxpuos.jvjinf(29373), seed);
				innerState = -15;
				break;
			case -101:
				return mxpuot.jvjini(0) != 0;
			default:
				innerState = mxpude.exucvn(40);
				break;
			}
		}
	}
}
