/*
 * Turns a two-part value into a byte array that starts with a header holding a marker byte, and
 * maps the value against a target by checking locmcs before handing off to xhhwon.
 */
namespace AlleNo.Extensions
{
	internal abstract class pymnsc : pymnsb
	{
		protected internal abstract bool qmkigu
		{
			get;
		}

		protected internal pymnsc(pymnru owner, pymnry firstPart, pymnry secondPart, bool flag)
			: base(owner, firstPart, secondPart, flag)
		{
		}

		public override byte[] opjmcb()
		{
			// When kjmgpp is false, the result is a header-sized array of zero bytes.
			if (!this.kjmgpp)
			{
				return new byte[pymsha.mckicj(0)];
			}
			int count = pymnzi.ppimix(this.gxcvda);
			byte[] firstBytes = pymnzi.ppimiy(this.kjmgpn.uqyxwe(), count);
			byte[] result;
			// With gxcvdc set, both parts are converted with the same count and the second is
			// placed right after the first. Otherwise only the first part is written, with a
			// marker byte chosen by qmkigu.
			if (this.gxcvdc)
			{
				byte[] secondBytes = pymnzi.ppimiy(this.kjmgpo.uqyxwe(), count);
				result = new byte[pymsha.mckicj(0) + firstBytes.Length + secondBytes.Length];
				result[pymsha.mckicj(1)] = (byte)pymsha.mckicj(6);
				secondBytes.CopyTo(result, pymsha.mckicj(0) + firstBytes.Length);
			}
			else
			{
				result = new byte[pymsha.mckicj(0) + firstBytes.Length];
				result[pymsha.mckicj(1)] = (byte)(this.qmkigu ? pymsha.mckicj(4) : pymsha.mckicj(5));
			}
			firstBytes.CopyTo(result, pymsha.mckicj(0));
			return result;
		}

		public override pymnsb opjmcc(pymnrs target)
		{
			if (target.locmcs < pymsha.mckicj(1))
			{
				throw new System.ArgumentException(pymoah.vflain(pymsgz.mckicg(76466), pymsha.mckicj(2232)), pymoah.vflain(pymsgz.mckicg(76623), pymsha.mckicj(1048)));
			}
			if (!this.kjmgpp)
			{
				return this;
			}
			// Any nonzero locmcs returns the fixed gxcvcz.hlubtt. Only zero goes on to icwfsn and
			// the xhhwon call.
			if (target.locmcs != 0)
			{
				return gxcvcz.hlubtt;
			}
			icwfsn();
			return gxcvdd.xhhwon(this, target, gxcvde);
		}
	}
}
