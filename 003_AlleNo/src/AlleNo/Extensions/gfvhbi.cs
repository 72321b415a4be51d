/*
 * Entry point that starts the two-argument Loop chain with cnjjhw(3263) and the key, turning any
 * exception into a LicensingException.
 */
using System;
using System.Reflection;
using TorteNo.Exceptions;
namespace AlleNo.Extensions
{
	internal static class gfvhbi<T> where T : gfvgww, new()
	{
		public static bool hgjlfl(string key, string product, Assembly assembly)
		{
			try
			{
				return gfvhbj<T>.Loop((ulong)gfviii.cnjjhw(3263), key);
			}
			catch (Exception ex)
			{
				string text = ex.Message;
				if (text == null)
				{
					text = gfviil.cnjjig("", 60604);
				}
				LicensingException.Throw(text.Trim());
				// If LicensingException.Throw returns, this throw still ends the catch, which
				// cannot fall through in a bool method.
				throw new Exception(gfviil.cnjjig("", 60849));
			}
		}
	}
}
