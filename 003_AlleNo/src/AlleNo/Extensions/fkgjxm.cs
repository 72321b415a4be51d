/*
 * Builds paired name-to-format and format-to-name dictionaries once, in the static constructor,
 * and exposes one method that passes a format identifier on to another helper.
 */
using System.Collections;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Keeps a two-way lookup between legacy binary workbook format names and their format identifiers.
	/// </summary>
	internal sealed class fkgjxm
	{
		private static readonly IDictionary formatsByName;
		private static readonly IDictionary namesByFormat;

		/// <summary>
		/// The private constructor means no instances are created.
		/// </summary>
		private fkgjxm()
		{
		}

		static fkgjxm()
		{
			formatsByName = fkgjqf.pvecnt();
			namesByFormat = fkgjqf.pvecnt();
			Register("BIFF2", fkgjxi.wvfnex);
			Register("BIFF3", fkgjxi.wvfnep);
			Register("BIFF4", fkgjxi.wvfnej);
			Register("BOUNDSHEETS", fkgjxi.wvfnfc);
			Register("WPS BIFF8", fkgjxi.wvfnfb);
			Register("Microsoft Excel 97-2004 Worksheet (Excel 8.0 BIFF8)", fkgjxi.wvfneh);
			// The trailing space is part of this name, so a lookup must include it.
			Register("Microsoft Excel 5.0 Worksheet (Excel 7.0 BIFF5) ", fkgjxi.wvfnez);
			Register("MBASIIA2", fkgjxi.wvfnev);
			Register("MBASIIA5", fkgjxi.wvfnew);
			Register("BIFF8", fkgjxi.wvfnfd);
		}

		private static void Register(string name, fkgjvi format)
		{
			// Each entry goes into both dictionaries, so every name and every format must be
			// unique, or IDictionary.Add throws during type initialization.
			formatsByName.Add(name, format);
			namesByFormat.Add(format, name);
		}

		public static fkgjwr saycmx(fkgjvi boo)
		{
			// The result comes straight from fkgjxh.ptixkp.
			return fkgjxh.ptixkp(boo);
		}
	}
}
