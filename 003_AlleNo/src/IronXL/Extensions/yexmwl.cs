/*
 * Same cached resolution as yexmwk but with a yexnbs resolver, whose vnmqwd target is a keyed
 * yexmzp over ybsipl when a yexmyz cache exists and ybsipl otherwise.
 */
using System;

namespace IronXL.Extensions;

internal sealed class yexmwl : yexnas
{
	public override yexmwv mydaky(string name, yexmxb context, Type type, object state)
	{
		yexnbs resolver = new yexnbs();
		yexmyz cache = (yexmyz)yexmxv.llpcrl.ygxnbb(typeof(yexmyz));
		resolver.vnmqwd = context;
		if (cache != null)
		{
			return this.ResolveCached(resolver, cache, name, type, state);
		}
		resolver.vnmqwd = ybsipl;
		return resolver.ziz(name, type, state);
	}

	private yexmwv ResolveCached(yexnbs resolver, yexmyz cache, string name, Type type, object state)
	{
		string key = cache.lghrcu(name);
		resolver.vnmqwd = (yexmxk)new yexmzp(ybsipl, key);
		try
		{
			yexmwv result = resolver.ziz(name, type, state);
			if (result != null)
			{
				cache.lghrcv(key, result);
			}
			return result;
		}
		catch (Exception ex)
		{
			// The bare throw rethrows after the cache has recorded the failure, keeping the
			// original stack trace.
			cache.lghrcw(key, ex);
			throw;
		}
	}
}
