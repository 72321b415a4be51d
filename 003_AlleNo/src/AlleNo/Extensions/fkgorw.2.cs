/*
 * Passes a 64-bit value on with either a source's byte buffer or a converted string; the buffer
 * path then reassigns djoqqo.
 */
using System;

namespace AlleNo.Extensions
{
	internal sealed partial class fkgorw : IDisposable, fkglnv
	{
		[CLSCompliant(false)]
		public void iddxly(fkgoqv source, ulong value)
		{
			fkgnnf<byte> buffer = source.ldbgll;
			iddxml(buffer, value);
			iddxdf();
			djoqqo = (fkgoqx)fkgozg.fmodpn(9);
		}

		[fkgopi(1)]
		[CLSCompliant(false)]
		public void iddxlz(string text, ulong value)
		{
			string input = text;
			// Null text throws before any conversion happens.
			if (text == null)
			{
				throw new ArgumentNullException(fkgozf.fmodpk(1046549));
			}
			iddxma(fkgnnd.ralgvu(input), value);
		}
	}
}
