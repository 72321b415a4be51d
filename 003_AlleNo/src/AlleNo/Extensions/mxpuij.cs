/*
 * Called from mxpuii.mndvfx, this method forwards to mxpuik.xxcsdy. A reduced seed is routed
 * through a four-case outer loop that can forward, XOR or exit, then through a six-case inner
 * loop. The inner loop ends only by forwarding or by returning a looked-up number tested against
 * zero.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class mxpuij
{
	internal static bool jqlqir(ulong seed, string key, mxpumu options, out string result)
	{
		int hash = 0;
		result = null;
		seed %= (ulong)mxpuot.jvjini(661);
		int outerState = mxpude.exucvn(46);
		while (true)
		{
			outerState ^= mxpuot.jvjini(964);
			switch (outerState)
			{
			case -110:
				if (seed >= (ulong)mxpuot.jvjini(662))
				{
					return mxpuik.xxcsdy(seed, key, options, out result);
				}
				outerState = -6;
				continue;
			case -109:
				outerState = -3;
				continue;
			case -108:
				if (seed % (ulong)mxpuot.jvjini(663) >= (ulong)mxpuot.jvjini(5))
				{
					break;
				}
				// mxpunh.ejbgxv supplies this next state, which the following pass XORs just like
				// the literal states set in the neighbouring cases.
				outerState = mxpunh.ejbgxv(58);
				continue;
			case -107:
				seed ^= (ulong)mxpuot.jvjini(664);
				break;
			default:
				outerState = mxpude.exucvn(46);
				continue;
			}
			break;
		}
		ulong remainder = seed % (ulong)mxpuot.jvjini(665);
		// The inner start and mask are separate lookups from the outer ones, so this loop's first
		// case does not follow from where the outer loop stopped.
		int innerState = mxpuot.jvjini(1092);
		while (true)
		{
			innerState ^= mxpuot.jvjini(1097);
			switch (innerState)
			{
			case 114:
				result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
				innerState = 30;
				break;
			case 115:
				innerState = mxpuot.jvjini(50);
				break;
			case 116:
				hash = remainder.ToString(mxpuos.jvjinf(29229)).GetHashCode();
				innerState = 31;
				break;
			case 117:
				result = string.Format(mxpuos.jvjinf(29231), seed);
				innerState = 27;
				break;
			case 118:
				if ((hash.ToString() + mxpuos.jvjinf(29662)).ToArray().Count() >= mxpuot.jvjini(6))
				{
					return mxpuik.xxcsdy(seed, key, options, out result);
				}
				innerState = 28;
				break;
			case 119:
				// Returns true exactly when the looked-up number is non-zero. key and options are
				// unused on this path.
				return mxpuot.jvjini(0) != 0;
			default:
				innerState = mxpuot.jvjini(1092);
				break;
			}
		}
	}
}
