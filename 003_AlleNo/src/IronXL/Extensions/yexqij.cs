/*
 * Reads a nested group of records from a yexqja reader and writes the same structure back to a
 * yexqhl writer. The constructor peeks at each next kind with nnthjx and consumes records with
 * aaph. It hands the shared reader to yexqil and kupoah children, which advance it before the
 * parent continues, and yfptvl replays the fields in reading order.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
	internal sealed class yexqij : yexqhu
	{
		public yexqij(yexqja reader, yexqhu parent) : base(yexryt.qobowp(338075), parent)
		{
			this.startElement = (yexqgi)reader.aaph();
			// The record after startElement is consumed and dropped, and yfptvl writes
			// yexqdu.yrnijx in its place.
			reader.aaph();
			// Each key may be followed by one value record, and a key with no value is stored with
			// null; Add throws if an equal key is already stored.
			while (reader.nnthjx() == yexryu.qobowp(3959))
			{
				yexqdx key = (yexqdx)reader.aaph();
				yexqgj value = null;
				if (reader.nnthjx() == yexryu.qobowp(4008))
				{
					value = (yexqgj)reader.aaph();
				}
				this.pairs.Add(key, value);
			}
			if (reader.nnthjx() == yexryu.qobowp(3977))
			{
				while (reader.nnthjx() == yexryu.qobowp(3977))
				{
					this.items.Add(new yexqil(reader, this));
				}
			}
			// At most one branch is read here: firstChoice, or secondChoice followed by exactly
			// one of secondChoiceDetail or secondChoiceFallback; if neither kind matches, nothing
			// is read.
			if (reader.nnthjx() == yexryu.qobowp(4004))
			{
				this.firstChoice = (yexqgm)reader.aaph();
			}
			else if (reader.nnthjx() == yexryu.qobowp(4009))
			{
				this.secondChoice = (yexqgl)reader.aaph();
				if (reader.nnthjx() == yexryu.qobowp(4002))
				{
					this.secondChoiceDetail = (yexqgc)reader.aaph();
				}
				else
				{
					this.secondChoiceFallback = (yexqgb)reader.aaph();
				}
			}
			if (reader.nnthjx() == yexryu.qobowp(3987))
			{
				while (reader.nnthjx() == yexryu.qobowp(3987))
				{
					this.entries.Add(new yexqij.kupoah(reader, this));
				}
			}
			// Consumes the closing record, which yfptvl writes as yexqez.yrnijx after the base
			// class output.
			reader.aaph();
		}

		public override void yfptvl(yexqhl writer)
		{
			writer.xqnwkc(this.startElement);
			writer.xqnwkc(yexqdu.yrnijx);
			// Pairs are written in the dictionary's enumeration order, and null values are left
			// out, matching keys that had no value when read.
			using (Dictionary<yexqdx, yexqgj>.Enumerator enumerator = this.pairs.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					KeyValuePair<yexqdx, yexqgj> keyValuePair = enumerator.Current;
					writer.xqnwkc(keyValuePair.Key);
					if (keyValuePair.Value != null)
					{
						writer.xqnwkc(keyValuePair.Value);
					}
				}
			}
			using (List<yexqil>.Enumerator enumerator2 = this.items.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					enumerator2.Current.yfptvl(writer);
				}
			}
			if (this.firstChoice != null)
			{
				writer.xqnwkc(this.firstChoice);
			}
			else
			{
				if (this.secondChoice != null)
				{
					writer.xqnwkc(this.secondChoice);
				}
				if (this.secondChoiceDetail != null)
				{
					writer.xqnwkc(this.secondChoiceDetail);
				}
				else if (this.secondChoiceFallback != null)
				{
					writer.xqnwkc(this.secondChoiceFallback);
				}
			}
			using (List<yexqij.kupoah>.Enumerator enumerator3 = this.entries.GetEnumerator())
			{
				while (enumerator3.MoveNext())
				{
					enumerator3.Current.yfptvl(writer);
				}
			}
			base.vketnc(writer);
			writer.xqnwkc(yexqez.yrnijx);
		}

		public short chafml
		{
			get
			{
				return this.storedValue;
			}
			set
			{
				this.storedValue = value;
			}
		}

		private yexqgi startElement;

		private yexqgm firstChoice;

		private yexqgl secondChoice;

		private yexqgc secondChoiceDetail;

		private yexqgb secondChoiceFallback;

		private Dictionary<yexqdx, yexqgj> pairs = new Dictionary<yexqdx, yexqgj>();

		private List<yexqil> items = new List<yexqil>();

		private List<yexqij.kupoah> entries = new List<yexqij.kupoah>();

		private short storedValue;

		public class kupoah : yexqhu
		{
			public kupoah(yexqja reader, yexqhu parent) : base(yexryt.qobowp(338094), parent)
			{
				// An entry is only its start record unless a record of the qobowp(3943) kind
				// follows; in that case content, an optional selection and a closing record are
				// read.
				this.startElement = (yexqfi)reader.aaph();
				if (reader.nnthjx() != yexryu.qobowp(3943))
				{
					return;
				}
				reader.aaph();
				this.content = new yexqho(reader, this);
				if (reader.nnthjx() == yexryu.qobowp(4013) || reader.nnthjx() == yexryu.qobowp(4000))
				{
					this.selection = new yexqim(reader, this);
				}
				reader.aaph();
			}

			public override void yfptvl(yexqhl writer)
			{
				writer.xqnwkc(this.startElement);
				// A null content marks an entry read without a body, so only the start record is
				// written back.
				if (this.content == null)
				{
					return;
				}
				writer.xqnwkc(yexqdu.yrnijx);
				this.content.yfptvl(writer);
				if (this.selection != null)
				{
					this.selection.yfptvl(writer);
				}
				base.vketnc(writer);
				writer.xqnwkc(yexqez.yrnijx);
			}

			public yexqfi knpvmo
			{
				get
				{
					return this.startElement;
				}
			}

			private yexqfi startElement;

			private yexqho content;

			private yexqim selection;
		}
	}
}
