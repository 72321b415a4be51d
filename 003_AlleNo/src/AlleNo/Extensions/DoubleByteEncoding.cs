using System;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Encoding whose table-filling step writes one shared 16-bit code value into a range of slots
	/// and one further slot.
	/// </summary>
	internal sealed class DoubleByteEncoding : fkgoms
	{
		public DoubleByteEncoding() : base(fkgozg.fmodpn(4397), fkgozg.fmodpn(4384))
		{
		}

		protected override unsafe void riwbxa(char* buffer)
		{
			int num = fkgozg.fmodpn(500);
			while (num <= fkgozg.fmodpn(360))
			{
				*(short*)((byte*)buffer + (nint)num * fkgozg.fmodpn(5)) = (short)fkgozg.fmodpn(3423);
				num += fkgozg.fmodpn(0);
			}
			*(short*)((byte*)buffer + (nint)fkgozg.fmodpn(447) * fkgozg.fmodpn(5)) = (short)fkgozg.fmodpn(3423);
		}
	}
}
