/*
 * Called from mxpuih.nfvioz, this method forwards to mxpuij.jqlqir. Its two XOR-dispatched loops
 * decide between handing seed, key and options onward and producing result locally, either from
 * seed through a looked-up format or left null, together with a looked-up boolean.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class mxpuii
{
	internal static bool mndvfx(ulong seed, string key, mxpumu options, out string result)
	{
		int hash = 0;
		result = null;
		// seed is reduced before any test, so the bound check in case -106 compares against values
		// below this modulus.
		seed %= (ulong)mxpuot.jvjini(656);
		int outerState = mxpude.exucvn(51);
		while (true)
		{
			outerState ^= mxpuot.jvjini(815);
			switch (outerState)
			{
			case -106:
				if (seed >= (ulong)mxpuot.jvjini(657))
				{
					return mxpuij.jqlqir(seed, key, options, out result);
				}
				outerState = -15;
				continue;
			case -105:
				if (seed % (ulong)mxpuot.jvjini(658) >= (ulong)mxpuot.jvjini(4))
				{
					break;
				}
				outerState = -1;
				continue;
			case -104:
				outerState = mxpude.exucvn(40);
				continue;
			case -103:
				seed ^= (ulong)mxpuot.jvjini(659);
				break;
			default:
				outerState = mxpude.exucvn(51);
				continue;
			}
			break;
		}
		ulong remainder = seed % (ulong)mxpuot.jvjini(660);
		int innerState = mxpude.exucvn(40);
		while (true)
		{
			innerState ^= mxpuot.jvjini(1026);
			switch (innerState)
			{
			case -117:
				result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
				innerState = -32;
				break;
			case -116:
				result = string.Format(mxpuos.jvjinf(29200), seed);
				innerState = -5;
				break;
			case -115:
				innerState = -3;
				break;
			case -114:
				hash = remainder.ToString(mxpuos.jvjinf(29184)).GetHashCode();
				innerState = -1;
				break;
			case -113:
				// Forwarding from here passes the current seed to mxpuij.jqlqir, which replaces
				// result through its own out parameter.
				if ((hash.ToString() + mxpuos.jvjinf(29186)).ToArray().Count() >= mxpuot.jvjini(6))
				{
					return mxpuij.jqlqir(seed, key, options, out result);
				}
				innerState = mxpude.exucvn(46);
				break;
			case -112:
				return mxpuot.jvjini(0) != 0;
			default:
				innerState = mxpude.exucvn(40);
				break;
			}
		}
	}
}
