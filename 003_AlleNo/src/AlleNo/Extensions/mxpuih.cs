/*
 * Called from mxpuig.rbyvbb, this method forwards to mxpuii.mndvfx. It shares the chain's pattern:
 * reduce seed, run an outer state loop that may forward or XOR seed, then run an inner loop over a
 * remainder, a hash and a formatted result. The inner loop ends in a forward or a looked-up flag.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class mxpuih
{
	internal static bool nfvioz(ulong seed, string key, mxpumu options, out string result)
	{
		int hash = 0;
		result = null;
		seed %= (ulong)mxpuot.jvjini(651);
		// The start state comes from mxpunn.ragjyl, and the same lookup resets it in the default
		// case, so unmatched states restart the outer loop.
		int outerState = mxpunn.ragjyl(80);
		while (true)
		{
			outerState ^= mxpuot.jvjini(568);
			switch (outerState)
			{
			case -115:
				outerState = -22;
				continue;
			case -114:
				if (seed % (ulong)mxpuot.jvjini(653) >= (ulong)mxpuot.jvjini(4))
				{
					break;
				}
				outerState = mxpunn.ragjyl(87);
				continue;
			case -113:
				if (seed >= (ulong)mxpuot.jvjini(652))
				{
					return mxpuii.mndvfx(seed, key, options, out result);
				}
				outerState = -23;
				continue;
			case -112:
				seed ^= (ulong)mxpuot.jvjini(654);
				break;
			default:
				outerState = mxpunn.ragjyl(80);
				continue;
			}
			break;
		}
		ulong remainder = seed % (ulong)mxpuot.jvjini(655);
		int innerState = mxpude.exucvn(51);
		while (true)
		{
			innerState ^= mxpuot.jvjini(1098);
			switch (innerState)
			{
			case -106:
				innerState = mxpude.exucvn(40);
				break;
			case -105:
				// Joins the decimal text of hash with a looked-up string and compares the
				// character count with a looked-up minimum. For example, with hash still 0 the
				// text begins with the single character 0.
				if ((hash.ToString() + mxpuos.jvjinf(29254)).ToArray().Count() >= mxpuot.jvjini(6))
				{
					return mxpuii.mndvfx(seed, key, options, out result);
				}
				innerState = -14;
				break;
			case -104:
				hash = remainder.ToString(mxpuos.jvjinf(29263)).GetHashCode();
				innerState = -1;
				break;
			case -103:
				result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
				innerState = -13;
				break;
			case -102:
				result = string.Format(mxpuos.jvjinf(29257), seed);
				innerState = -15;
				break;
			case -101:
				return mxpuot.jvjini(0) != 0;
			default:
				innerState = mxpude.exucvn(51);
				break;
			}
		}
	}
}
