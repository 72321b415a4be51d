/*
 * Encodes a reference, with an optional last reference, into bytes and combines it with another
 * area part. Both references are encoded with the same offset, and the last is appended after the
 * first only when ncbfwu is set.
 */
using AlleNo.FileFormat.XLS.Biff8;
using AlleNo.FileFormat.XLS.Biff8.Constants;
using AlleNo.FileFormat.XLS.Biff8.Records;
using NPOI.Util;
using System;

namespace AlleNo.Extensions
{
	internal abstract class maffqs : maffqr
	{
		protected internal maffqs(maffqk owner, maffqo firstReference, maffqo lastReference, bool hasLastReference) : base(owner, firstReference, lastReference, hasLastReference)
		{
		}

		protected internal abstract bool xwdggj { get; }

		public override byte[] kxuflh()
		{
			// When pcytwq is false nothing is encoded and an empty array is returned.
			if (!this.pcytwq)
			{
				return new byte[0];
			}
			// The offset from ncbfws is passed to both encodings.
			int offset = maffxy.fyelyn(this.ncbfws);
			byte[] first = maffxy.fyelyo(this.pcytwo.twbdup(), offset);
			byte[] result;
			if (this.ncbfwu)
			{
				byte[] last = maffxy.fyelyo(this.pcytwp.twbdup(), offset);
				result = new byte[0 + first.Length + last.Length];
				result[1] = 7;
				last.CopyTo(result, 0 + first.Length);
			}
			else
			{
				result = new byte[0 + first.Length];
				result[1] = (byte)(this.xwdggj ? 5 : 6);
			}
			first.CopyTo(result, 0);
			return result;
		}

		public override maffqr kxuflm(maffqi other)
		{
			if (other.lcmfvu < 1)
			{
				throw new ArgumentException("part was not an area reference", "other");
			}
			if (!this.pcytwq)
			{
				return this;
			}
			// Any lcmfvu above 1 returns ncbfwr.tnbuya instead, so otktsp runs only on the
			// combining path.
			if (other.lcmfvu != 1)
			{
				return ncbfwr.tnbuya;
			}
			this.otktsp();
			return ncbfwv.trimwc(this, other, this.ncbfww);
		}
	}
}
