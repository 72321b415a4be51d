/*
 * Continues the chain from mxpuib toward mxpuid.drugqr. seed is cut to a looked-up range and
 * tested against a looked-up bound and a modulus threshold in one state loop. If it is not
 * forwarded there, it feeds a remainder, a hash and a formatted result in a second loop that only
 * a return or an exception can leave.
 */
using System;
using System.Linq;
using IronXL.Options;

namespace AlleNo.Extensions;

internal static class mxpuic
{
	internal static bool lyhrct(ulong seed, string key, mxpumu options, out string result)
	{
		int hash = 0;
		result = null;
		seed %= (ulong)mxpuot.jvjini(629);
		int outerState = mxpude.exucvn(48);
		while (true)
		{
			outerState ^= mxpuot.jvjini(475);
			switch (outerState)
			{
			case -106:
				// seed has already been reduced modulo one looked-up value, and this test forwards
				// only seeds at or above a second one.
				if (seed >= (ulong)mxpuot.jvjini(630))
				{
					return mxpuid.drugqr(seed, key, options, out result);
				}
				outerState = -30;
				continue;
			case -105:
				if (seed % (ulong)mxpuot.jvjini(407) >= (ulong)mxpuot.jvjini(5))
				{
					break;
				}
				outerState = -20;
				continue;
			case -104:
				outerState = -19;
				continue;
			case -103:
				seed ^= (ulong)mxpuot.jvjini(631);
				break;
			default:
				outerState = mxpude.exucvn(48);
				continue;
			}
			break;
		}
		ulong remainder = seed % (ulong)mxpuot.jvjini(632);
		int innerState = mxpude.exucvn(48);
		while (true)
		{
			// The start value and the XOR mask match the outer loop's, so both loops dispatch the
			// same first value.
			innerState ^= mxpuot.jvjini(475);
			switch (innerState)
			{
			case -108:
				innerState = LoadingOptions.lmiwxi(70);
				break;
			case -107:
				result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
				innerState = -20;
				break;
			case -106:
				hash = remainder.ToString(mxpuos.jvjinf(28997)).GetHashCode();
				innerState = -19;
				break;
			case -105:
				result = string.Format(mxpuos.jvjinf(28999), seed);
				innerState = -32;
				break;
			case -104:
				if ((hash.ToString() + mxpuos.jvjinf(29046)).ToArray().Count() >= mxpuot.jvjini(6))
				{
					return mxpuid.drugqr(seed, key, options, out result);
				}
				innerState = -30;
				break;
			case -103:
				return mxpuot.jvjini(0) != 0;
			default:
				innerState = mxpude.exucvn(48);
				break;
			}
		}
	}
}
