/*
 * Abstract subclass of qqynwf that adds an abstract excvut flag; qobvyv packs servlo, plus servlp
 * when hfgtfp is set, into one byte array with a marker byte, and qobvza checks an offset before
 * returning a qqynwf.
 */
using System;

namespace AlleNo.Extensions
{
	internal abstract class qqynwg : qqynwf
	{
		protected internal abstract bool excvut { get; }

		protected internal qqynwg(qqynvy owner, qqynwc start, qqynwc end, bool flag) : base(owner, start, end, flag)
		{
		}

		public override byte[] qobvyv()
		{
			if ((this.servlq ? qqytdz.bvtfwh(1) : qqytdz.bvtfwh(0)) == 0)
			{
				return new byte[qqytdz.bvtfwh(0)];
			}
			// Both values are encoded by qqyodo.hjorsm with the same length from hfgtfn.
			int length = qqyodo.hjorsl(this.hfgtfn);
			byte[] first = qqyodo.hjorsm(this.servlo.sqakxj(), length);
			byte[] bytes;
			if ((this.hfgtfp ? qqytdz.bvtfwh(1) : qqytdz.bvtfwh(0)) == 0)
			{
				bytes = new byte[qqytdz.bvtfwh(0) + first.Length];
				// The marker byte is chosen by excvut when only the first value is present.
				bytes[qqytdz.bvtfwh(1)] = (byte)((this.excvut ? qqytdz.bvtfwh(0) : qqytdz.bvtfwh(1)) != 0 ? qqytdz.bvtfwh(6) : qqytdz.bvtfwh(5));
			}
			else
			{
				byte[] second = qqyodo.hjorsm(this.servlp.sqakxj(), length);
				bytes = new byte[qqytdz.bvtfwh(0) + first.Length + second.Length];
				bytes[qqytdz.bvtfwh(1)] = (byte)qqytdz.bvtfwh(7);
				// The second value is placed right after the first.
				second.CopyTo(bytes, qqytdz.bvtfwh(0) + first.Length);
			}
			first.CopyTo(bytes, qqytdz.bvtfwh(0));
			return bytes;
		}

		public override qqynwf qobvza(qqynvw offset)
		{
			// An offset.sechpj below qqytdz.bvtfwh(1) raises ArgumentException.
			int num = offset.sechpj;
			int num2 = qqytdz.bvtfwh(1);
			if (num < num2)
			{
				throw new ArgumentException(qqyoen.nqiuyv(qqytdy.bvtfwe(112075), qqytdz.bvtfwh(1147)), qqyoen.nqiuyv(qqytdy.bvtfwe(112248), qqytdz.bvtfwh(2271)));
			}
			if ((this.servlq ? qqytdz.bvtfwh(1) : qqytdz.bvtfwh(0)) == 0)
			{
				return this;
			}
			if ((offset.sechpj != 0 ? qqytdz.bvtfwh(0) : qqytdz.bvtfwh(1)) == 0)
			{
				return hfgtfm.myaubs;
			}
			// qobvzb runs before hfgtfq.twlnfx receives this, the offset and hfgtfr.
			this.qobvzb();
			return hfgtfq.twlnfx(this, offset, this.hfgtfr);
		}
	}
}
