/*
 * Reads one item from a yexqja reader: a header, a skipped record, a fixed sequence of optional
 * parts that are each present only when the next kind matches, and a closing record. yfptvl writes
 * the parts back in the same order, so the read and write sequences must stay aligned.
 */
namespace IronXL.Extensions
{
	internal sealed class yexqil : yexqhu
	{
		public yexqil(yexqja reader, yexqhu parent) : base(yexryt.qobowp(338099), parent)
		{
			this.header = (yexqeq)reader.aaph();
			// This record is dropped on reading, and yfptvl writes yexqdu.yrnijx in its place.
			reader.aaph();
			if (reader.nnthjx() == yexryu.qobowp(3961))
			{
				this.body = (yexqea)reader.aaph();
			}
			if (reader.nnthjx() == yexryu.qobowp(3989))
			{
				// The three group records are read together once the first kind matches, and
				// yfptvl writes all three whenever groupStart is set.
				this.groupStart = (yexqfk)reader.aaph();
				this.groupMiddle = (yexqdi)reader.aaph();
				this.groupEnd = (yexqfr)reader.aaph();
			}
			if (reader.nnthjx() == yexryu.qobowp(4003))
			{
				this.option = (yexqgd)reader.aaph();
			}
			if (reader.nnthjx() == yexryu.qobowp(3985))
			{
				this.nested = new yexqie(reader, this);
			}
			if (reader.nnthjx() == yexryu.qobowp(3990))
			{
				this.marker = (yexqfl)reader.aaph();
			}
			if (reader.nnthjx() == yexryu.qobowp(3936))
			{
				this.reference = (yexqdk)reader.aaph();
			}
			// The same kind is checked twice, so up to two yexqik lists are read, filling
			// firstList and then secondList.
			if (reader.nnthjx() == yexryu.qobowp(4010))
			{
				this.firstList = new yexqik(reader, this);
			}
			if (reader.nnthjx() == yexryu.qobowp(4010))
			{
				this.secondList = new yexqik(reader, this);
			}
			if (reader.nnthjx() == yexryu.qobowp(3939))
			{
				this.extension = new yexqhx(reader, this);
			}
			// Consumes the closing record, which is replaced by yexqez.yrnijx on writing.
			reader.aaph();
		}

		public yexqeq vctmmz
		{
			get
			{
				return this.header;
			}
		}

		public override void yfptvl(yexqhl writer)
		{
			writer.xqnwkc(this.header);
			writer.xqnwkc(yexqdu.yrnijx);
			if (this.body != null)
			{
				writer.xqnwkc(this.body);
			}
			if (this.groupStart != null)
			{
				writer.xqnwkc(this.groupStart);
				writer.xqnwkc(this.groupMiddle);
				writer.xqnwkc(this.groupEnd);
			}
			if (this.option != null)
			{
				writer.xqnwkc(this.option);
			}
			if (this.nested != null)
			{
				this.nested.yfptvl(writer);
			}
			if (this.marker != null)
			{
				writer.xqnwkc(this.marker);
			}
			if (this.reference != null)
			{
				writer.xqnwkc(this.reference);
			}
			if (this.firstList != null)
			{
				this.firstList.yfptvl(writer);
			}
			if (this.secondList != null)
			{
				this.secondList.yfptvl(writer);
			}
			if (this.extension != null)
			{
				this.extension.yfptvl(writer);
			}
			base.vketnc(writer);
			writer.xqnwkc(yexqez.yrnijx);
		}

		private yexqeq header;

		private yexqea body;

		private yexqfk groupStart;

		private yexqdi groupMiddle;

		private yexqfr groupEnd;

		private yexqgd option;

		private yexqie nested;

		private yexqfl marker;

		private yexqdk reference;

		private yexqik firstList;

		private yexqik secondList;

		private yexqhx extension;
	}
}
