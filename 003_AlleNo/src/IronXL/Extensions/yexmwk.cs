/*
 * Resolves a name to a yexmwv with a yexnaf resolver, using a yexmyz cache service when
 * yexmxv.llpcrl supplies one. With the cache, the resolver works against a yexmzp built from
 * ybsipl and a key derived by the cache, and results or failures are reported to the cache under
 * that key; otherwise it works against ybsipl directly.
 */
using System;

namespace IronXL.Extensions;

internal sealed class yexmwk : yexnas
{
	public override yexmwv mydaky(string name, yexmxb context, Type type, object state)
	{
		yexnaf resolver = new yexnaf();
		yexmyz cache = (yexmyz)yexmxv.llpcrl.ygxnbb(typeof(yexmyz));
		resolver.vblren = context;
		if (cache != null)
		{
			return this.ResolveCached(resolver, cache, name, type, state);
		}
		resolver.vblren = ybsipl;
		return resolver.zht(name, type, state);
	}

	private yexmwv ResolveCached(yexnaf resolver, yexmyz cache, string name, Type type, object state)
	{
		string key = cache.lghrcu(name);
		resolver.vblren = (yexmxk)new yexmzp(ybsipl, key);
		try
		{
			yexmwv result = resolver.zht(name, type, state);
			if (result != null)
			{
				// Null results are skipped, so the next call for that name resolves again.
				cache.lghrcv(key, result);
			}
			return result;
		}
		catch (Exception ex)
		{
			cache.lghrcw(key, ex);
			throw;
		}
	}

	internal static int jdxoos(int value)
	{
		// Inputs whose offset is not 0, 3, 4, 5 or 7 take the default branch.
		switch (value - (yexryu.qobowp(1311) ^ yexryu.qobowp(1312)))
		{
		case 0:
			return ~(yexryu.qobowp(1313) + yexryu.qobowp(1314) >> yexryu.qobowp(4));
		case 7:
			return (yexryu.qobowp(1315) + yexryu.qobowp(1316) ^ yexryu.qobowp(1317)) + yexryu.qobowp(1318);
		case 5:
			return ~(-yexryu.qobowp(1319) - yexryu.qobowp(1320)) - yexryu.qobowp(1321);
		case 3:
			return yexryu.qobowp(1322) + yexryu.qobowp(1323) << yexryu.qobowp(0);
		case 4:
			return yexryu.qobowp(1324) + yexryu.qobowp(1325);
		default:
			return (-yexryu.qobowp(1326) + yexryu.qobowp(1327) ^ yexryu.qobowp(1328)) >> yexryu.qobowp(5);
		}
	}
}
