/*
 * Supplies five fixed implementations of yexmvq, two factories that choose one, and two EventArgs
 * types that carry a name and a settable result. The factories pick an implementation either from
 * a yexmvx kind or from the length of a byte array. Each implementation builds all of its state
 * once, in its constructor, from strings returned by yexnkv.crgplb: a byte array, a yexnci key, a
 * yexnft set and a label. Callers get an instance through xnptad or xnptae and then read its five
 * properties, none of which has a setter.
 */
using System;

namespace IronXL.Extensions
{
#pragma warning disable 1591
	/// <summary>
	/// Event data that pairs a required name with a yexmzr result, which a handler can fill in
	/// through pyosrj. The result stays unset until something assigns it.
	/// </summary>
	internal sealed class yexmvo : EventArgs
	{
		private readonly string name;

		private yexmzr result;

		public string Name => name;

		public yexmzr pyosrj
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}

		public yexmvo(string name)
		{
			// Rejecting null here means Name is never null on any instance.
			if (name == null)
			{
				throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(97274), yexryu.qobowp(1200)));
			}
			this.name = name;
		}
	}

	/// <summary>
	/// Same shape as yexmvo, but the result a handler sets is a yexmxm.
	/// </summary>
	internal sealed class yexmvp : EventArgs
	{
		private readonly string name;

		private yexmxm result;

		public string Name => name;

		public yexmxm nhvoah
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}

		public yexmvp(string name)
		{
			if (name == null)
			{
				throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(97192), yexryu.qobowp(1201)));
			}
			this.name = name;
		}
	}

	/// <summary>
	/// Factories that map a kind or a byte-array length to a new yexmvq. Each call constructs a
	/// fresh instance, so all constructor work is repeated on every call.
	/// </summary>
	internal static class yexmvr
	{
		public static yexmvq xnptad(yexmvx kind)
		{
			// Each of the five named kinds maps to one class. Any other value, including an
			// integer cast to yexmvx, throws ArgumentException.
			switch (kind)
			{
			case yexmvx.hmkplv:
				return new yexmvs();
			case yexmvx.hmkplw:
				return new yexmvt();
			case yexmvx.hmkplx:
				return new yexmvu();
			case yexmvx.hmkply:
				return new yexmvv();
			case yexmvx.hmkplz:
				return new yexmvw();
			default:
				throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(97088), yexryu.qobowp(1202)));
			}
		}

		public static yexmvq xnptad(byte[] data)
		{
			// data must not be null, since reading Length on null throws before any range is
			// checked. The ranges are tested in order and the first match wins, so a length that
			// falls in two ranges gets the earlier class.
			int length = data.Length;
			if (length <= yexryu.qobowp(731) && length >= yexryu.qobowp(732))
			{
				return new yexmvs();
			}
			if (length >= yexryu.qobowp(32) && length <= yexryu.qobowp(46))
			{
				return new yexmvt();
			}
			if (length >= yexryu.qobowp(24) && length <= yexryu.qobowp(48))
			{
				return new yexmvu();
			}
			if (length >= yexryu.qobowp(408) && length <= yexryu.qobowp(342))
			{
				return new yexmvv();
			}
			if (length >= yexryu.qobowp(671) && length <= yexryu.qobowp(610))
			{
				return new yexmvw();
			}
			// The message includes the length, so the caller can see which size matched no range.
			throw new ArgumentException(string.Format(yexnkv.crgplb(yexryt.qobowp(97054), yexryu.qobowp(1203)), length));
		}

		/// <summary>
		/// Works like xnptad(byte[]) but reads its range bounds from different indices and tests
		/// the classes in a different order.
		/// </summary>
		public static yexmvq xnptae(byte[] data)
		{
			int length = data.Length;
			if (length >= yexryu.qobowp(13) && length <= yexryu.qobowp(33))
			{
				return new yexmvs();
			}
			if (length >= yexryu.qobowp(633) && length <= yexryu.qobowp(443))
			{
				return new yexmvt();
			}
			if (length >= yexryu.qobowp(31) && length <= yexryu.qobowp(1204))
			{
				return new yexmvu();
			}
			if (length >= yexryu.qobowp(32) && length <= yexryu.qobowp(46))
			{
				return new yexmvv();
			}
			if (length >= yexryu.qobowp(48) && length <= yexryu.qobowp(285))
			{
				return new yexmvw();
			}
			throw new ArgumentException(string.Format(yexnkv.crgplb(yexryt.qobowp(96909), yexryu.qobowp(1205)), length));
		}
	}

	/// <summary>
	/// Kind yexryu.qobowp(1). Its key is a yexnck built from three yexncg values, whereas the other
	/// four classes take their key from a parsed yexnjr.
	/// </summary>
	internal sealed class yexmvs : yexmvq
	{
		private readonly byte[] data;

		private yexnci key;

		private yexnft keySet;

		private string label;

		public yexmvx xksjxq => (yexmvx)yexryu.qobowp(1);

		public byte[] xksjxr => data;

		public yexnci xksjxs => key;

		public yexnft xksjxt => keySet;

		public string xksjxu => label;

		public yexmvs()
		{
			data = yexndg.ayrlto(new yexncg(yexnkv.crgplb(yexryt.qobowp(96893), yexryu.qobowp(1206))));
			yexncg first = new yexncg(yexnkv.crgplb(yexryt.qobowp(96596), yexryu.qobowp(1207)), yexryu.qobowp(35));
			yexncg second = new yexncg(yexnkv.crgplb(yexryt.qobowp(96322), yexryu.qobowp(1209)), yexryu.qobowp(35));
			yexncg third = new yexncg(yexnkv.crgplb(yexryt.qobowp(96297), yexryu.qobowp(240)), yexryu.qobowp(35));
			yexncg fourth = new yexncg(yexnkv.crgplb(yexryt.qobowp(98292), yexryu.qobowp(1210)), yexryu.qobowp(35));
			key = new yexnck(first, second, third);
			// derived is computed from key, so key must be assigned first. keySet then combines
			// key, derived and the separate fourth value.
			yexncp derived = key.vmuiql(yexndv.taluts(yexnkv.crgplb(yexryt.qobowp(96505), yexryu.qobowp(1088))));
			keySet = new yexnft(key, derived, fourth);
			label = yexnkv.crgplb(yexryt.qobowp(96547), yexryu.qobowp(1208));
		}
	}

	internal sealed class yexmvt : yexmvq
	{
		private readonly byte[] data;

		private yexnci key;

		private yexnft keySet;

		private string label;

		public yexmvx xksjxq => (yexmvx)yexryu.qobowp(0);

		public byte[] xksjxr => data;

		public yexnci xksjxs => key;

		public yexnft xksjxt => keySet;

		public string xksjxu => label;

		public yexmvt()
		{
			data = yexndg.ayrlto(new yexncg(yexnkv.crgplb(yexryt.qobowp(98115), yexryu.qobowp(1211))));
			// A single parsed result supplies everything: xykfsm is read for the key and for the
			// first three keySet arguments, and xykfsn is the last argument.
			yexnjr parsed = yexnkh.zkz(yexnkv.crgplb(yexryt.qobowp(97824), yexryu.qobowp(1213)));
			key = parsed.xykfsm;
			keySet = new yexnft(parsed.xykfsm, parsed.xykfsm, parsed.xykfsm, parsed.xykfsn);
			label = yexnkv.crgplb(yexryt.qobowp(97978), yexryu.qobowp(1212));
		}
	}

	internal sealed class yexmvu : yexmvq
	{
		private readonly byte[] data;

		private yexnci key;

		private yexnft keySet;

		private string label;

		public yexmvx xksjxq => (yexmvx)yexryu.qobowp(3);

		public byte[] xksjxr => data;

		public yexnci xksjxs => key;

		public yexnft xksjxt => keySet;

		public string xksjxu => label;

		public yexmvu()
		{
			data = yexndg.ayrlto(new yexncg(yexnkv.crgplb(yexryt.qobowp(97732), yexryu.qobowp(1214))));
			yexnjr parsed = yexnkh.zkz(yexnkv.crgplb(yexryt.qobowp(97374), yexryu.qobowp(791)));
			key = parsed.xykfsm;
			keySet = new yexnft(parsed.xykfsm, parsed.xykfsm, parsed.xykfsm, parsed.xykfsn);
			label = yexnkv.crgplb(yexryt.qobowp(97599), yexryu.qobowp(1215));
		}
	}

	internal sealed class yexmvv : yexmvq
	{
		private readonly byte[] data;

		private yexnci key;

		private yexnft keySet;

		private string label;

		public yexmvx xksjxq => (yexmvx)yexryu.qobowp(4);

		public byte[] xksjxr => data;

		public yexnci xksjxs => key;

		public yexnft xksjxt => keySet;

		public string xksjxu => label;

		public yexmvv()
		{
			// Unlike yexmvs, yexmvt and yexmvu, this class passes a second argument,
			// yexryu.qobowp(35), when building the yexncg used for data.
			data = yexndg.ayrlto(new yexncg(yexnkv.crgplb(yexryt.qobowp(97378), yexryu.qobowp(1108)), yexryu.qobowp(35)));
			yexnjr parsed = yexnkh.zkz(yexnkv.crgplb(yexryt.qobowp(94689), yexryu.qobowp(1217)));
			key = parsed.xykfsm;
			keySet = new yexnft(parsed.xykfsm, parsed.xykfsm, parsed.xykfsm, parsed.xykfsn);
			label = yexnkv.crgplb(yexryt.qobowp(94960), yexryu.qobowp(1216));
		}

		/// <summary>
		/// Returns one of three values, chosen by how far value is from a base computed from three
		/// qobowp results: an offset of 2, an offset of 0, or anything else.
		/// </summary>
		internal static int edblpl(int value)
		{
			int num = value;
			switch (num - -(yexryu.qobowp(1218) - yexryu.qobowp(1219) + yexryu.qobowp(1220)))
			{
			case 2:
				return (yexryu.qobowp(1221) ^ yexryu.qobowp(1222)) + yexryu.qobowp(1223) ^ yexryu.qobowp(1224);
			case 0:
				return yexryu.qobowp(1225) >> yexryu.qobowp(8) << yexryu.qobowp(4) >> yexryu.qobowp(8);
			default:
				return (~yexryu.qobowp(1226) ^ yexryu.qobowp(1227)) - yexryu.qobowp(1228) >> yexryu.qobowp(0);
			}
		}
	}

	internal sealed class yexmvw : yexmvq
	{
		private readonly byte[] data;

		private yexnci key;

		private yexnft keySet;

		private string label;

		public yexmvx xksjxq => (yexmvx)yexryu.qobowp(5);

		public byte[] xksjxr => data;

		public yexnci xksjxs => key;

		public yexnft xksjxt => keySet;

		public string xksjxu => label;

		public yexmvw()
		{
			// Built the same way as yexmvv: a two-argument yexncg for data, then key and keySet
			// from one parsed yexnjr.
			data = yexndg.ayrlto(new yexncg(yexnkv.crgplb(yexryt.qobowp(94597), yexryu.qobowp(1229)), yexryu.qobowp(35)));
			yexnjr parsed = yexnkh.zkz(yexnkv.crgplb(yexryt.qobowp(95487), yexryu.qobowp(1231)));
			key = parsed.xykfsm;
			keySet = new yexnft(parsed.xykfsm, parsed.xykfsm, parsed.xykfsm, parsed.xykfsn);
			label = yexnkv.crgplb(yexryt.qobowp(95797), yexryu.qobowp(1230));
		}
	}
}
#pragma warning restore 1591
