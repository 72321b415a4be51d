/*
 * Converts a pymntv key into a pymntb holding a text label and encoded bytes. The lxlwdp flag
 * chooses the path. When it is set, EncodePrivateKey takes the bytes from the key's pymnzw info
 * and picks a label prefix from its algorithm identifier; otherwise the bytes come from
 * pymnsr.ntqmoo.
 */
using System;

namespace AlleNo.Extensions;

internal sealed class pymnou : pymntc
{
	private pymntv key;

	public pymnou(pymntv key)
	{
		this.key = key;
	}

	public pymntb rxumcn()
	{
		string text;
		byte[] bytes;
		if (key.lxlwdp)
		{
			bytes = EncodePrivateKey(key, out string prefix);
			text = prefix + pymoah.vflain(pymsgz.mckicg(117016), pymsha.mckicj(1384));
		}
		else
		{
			text = pymoah.vflain(pymsgz.mckicg(117245), pymsha.mckicj(1385));
			bytes = pymnsr.ntqmoo(key).ygdvtf();
		}
		return new pymntb(text, bytes);
	}

	private byte[] EncodePrivateKey(pymntv privateKey, out string prefix)
	{
		pymnzw info = pymntl.jttceg(privateKey);
		pymnxu algorithm = info.wiueyv.odfeuu;
		if (algorithm.Equals(pymnzv.qbkdqy))
		{
			prefix = pymoah.vflain(pymsgz.mckicg(117212), pymsha.mckicj(1211));
		}
		else if (algorithm.Equals(pymoaa.sjsums) || algorithm.Equals(pymnzj.cjohit))
		{
			prefix = pymoah.vflain(pymsgz.mckicg(117206), pymsha.mckicj(1386));
		}
		else
		{
			// Any other algorithm identifier is rejected, and the message names the key's runtime
			// type.
			throw new ArgumentException(pymoah.vflain(pymsgz.mckicg(117197), pymsha.mckicj(1387)) + privateKey.GetType().FullName);
		}
		return info.wiueyw.ygdvtd();
	}
}
