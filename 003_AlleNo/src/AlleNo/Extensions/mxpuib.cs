/*
 * Called from mxpuia.rkjcoc, this method repeats the same two-phase pattern with its own looked-up
 * divisors, thresholds and XOR masks. Whenever a forwarding test succeeds, it passes seed, key and
 * options on to mxpuic.lyhrct, so result then comes from that call.
 */
using System;
using System.Linq;
using IronXL.Options;

namespace AlleNo.Extensions;

internal static class mxpuib
{
	internal static bool qfciwg(ulong seed, string key, mxpumu options, out string result)
	{
		int hash = 0;
		// Assigned up front, so result stays null unless a later case formats seed or a forwarded
		// call sets it.
		result = null;
		seed %= (ulong)mxpuot.jvjini(625);
		int outerState = mxpude.exucvn(46);
		while (true)
		{
			outerState ^= mxpuot.jvjini(964);
			switch (outerState)
			{
			case -110:
				if (seed >= (ulong)mxpuot.jvjini(626))
				{
					return mxpuic.lyhrct(seed, key, options, out result);
				}
				outerState = LoadingOptions.lmiwxi(66);
				continue;
			case -109:
				if (seed % (ulong)mxpuot.jvjini(572) >= (ulong)mxpuot.jvjini(23))
				{
					break;
				}
				outerState = -5;
				continue;
			case -108:
				outerState = -6;
				continue;
			case -107:
				// Leaves the outer loop with seed XORed by a looked-up mask, so the remainder and
				// the formatted result below use the changed value.
				seed ^= (ulong)mxpuot.jvjini(627);
				break;
			default:
				outerState = mxpude.exucvn(46);
				continue;
			}
			break;
		}
		ulong remainder = seed % (ulong)mxpuot.jvjini(628);
		int innerState = mxpude.exucvn(52);
		while (true)
		{
			innerState ^= mxpuot.jvjini(508);
			switch (innerState)
			{
			case -107:
				if ((hash.ToString() + mxpuos.jvjinf(29070)).ToArray().Count() >= mxpuot.jvjini(6))
				{
					return mxpuic.lyhrct(seed, key, options, out result);
				}
				innerState = mxpucw.coppco(111);
				break;
			case -106:
				hash = remainder.ToString(mxpuos.jvjinf(29111)).GetHashCode();
				innerState = -26;
				break;
			case -105:
				innerState = -28;
				break;
			case -104:
				result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
				innerState = -23;
				break;
			case -103:
				result = string.Format(mxpuos.jvjinf(29105), seed);
				innerState = -21;
				break;
			case -102:
				return mxpuot.jvjini(0) != 0;
			default:
				innerState = mxpude.exucvn(52);
				break;
			}
		}
	}
}
