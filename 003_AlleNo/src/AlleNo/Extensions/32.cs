/*
 * Builds a set of named lookup tables once, when the types are first initialized, from strings
 * returned by maffyx.tirrdy. maffyq holds twenty-one static maffwk values. maffyr's static
 * constructor uses those same instances as keys to fill three dictionaries: maffwk to mafftv
 * entry, string to maffwk, and maffwk back to string. Reading maffyq's fields from maffyr runs
 * maffyq's static constructor first, so the keys are set before maffyr uses them. hfpahc is the
 * read path into the entry table, and maffys, maffyt and maffyu each pack their fields into a
 * maffus array wrapped in a maffxk.
 */
using System.Collections.Generic;
using System.Collections;

namespace AlleNo.Extensions {
	/// <summary>
	/// Its only constructor is protected, so only subclasses can create instances; everything
	/// useful is in the static maffwk fields, each built from one string returned by maffyx.tirrdy.
	/// </summary>
	internal abstract class maffyq {
		public static readonly maffwk oleufk;
		public static readonly maffwk oleufl;
		public static readonly maffwk oleufm;
		public static readonly maffwk oleufn;
		public static readonly maffwk oleufo;
		public static readonly maffwk oleufp;
		public static readonly maffwk oleufq;
		public static readonly maffwk oleufr;
		public static readonly maffwk oleufs;
		public static readonly maffwk oleuft;
		public static readonly maffwk oleufu;
		public static readonly maffwk oleufv;
		public static readonly maffwk oleufw;
		public static readonly maffwk oleufx;
		public static readonly maffwk oleufy;
		public static readonly maffwk oleufz;
		public static readonly maffwk oleuga;
		public static readonly maffwk oleugb;
		public static readonly maffwk oleugc;
		public static readonly maffwk oleugd;
		public static readonly maffwk oleuge;
		protected maffyq() {
		}

		/// <summary>
		/// Fields are assigned in a different order from their declarations; each assignment stands
		/// alone, so the order has no effect. oleugd gets the same arguments as oleugb, and oleuge
		/// the same as oleugc, so each pair holds two separate maffwk objects built from equal
		/// strings.
		/// </summary>
		static maffyq() {
			oleufk = new maffwk(maffyx.tirrdy(maflmp.lhgapx(174664), maflmq.lhgaqa(1721)));
			oleufn = new maffwk(maffyx.tirrdy(maflmp.lhgapx(174624), maflmq.lhgaqa(2974)));
			oleufw = new maffwk(maffyx.tirrdy(maflmp.lhgapx(175099), maflmq.lhgaqa(2975)));
			oleufp = new maffwk(maffyx.tirrdy(maflmp.lhgapx(175044), maflmq.lhgaqa(2976)));
			oleufm = new maffwk(maffyx.tirrdy(maflmp.lhgapx(175004), maflmq.lhgaqa(2977)));
			oleufs = new maffwk(maffyx.tirrdy(maflmp.lhgapx(174967), maflmq.lhgaqa(2978)));
			oleufr = new maffwk(maffyx.tirrdy(maflmp.lhgapx(174912), maflmq.lhgaqa(2979)));
			oleufo = new maffwk(maffyx.tirrdy(maflmp.lhgapx(174865), maflmq.lhgaqa(1050)));
			oleugb = new maffwk(maffyx.tirrdy(maflmp.lhgapx(174313), maflmq.lhgaqa(2980)));
			oleufx = new maffwk(maffyx.tirrdy(maflmp.lhgapx(174266), maflmq.lhgaqa(2981)));
			oleugd = new maffwk(maffyx.tirrdy(maflmp.lhgapx(174313), maflmq.lhgaqa(2980)));
			oleufq = new maffwk(maffyx.tirrdy(maflmp.lhgapx(174219), maflmq.lhgaqa(2982)));
			oleufl = new maffwk(maffyx.tirrdy(maflmp.lhgapx(174164), maflmq.lhgaqa(2983)));
			oleugc = new maffwk(maffyx.tirrdy(maflmp.lhgapx(174127), maflmq.lhgaqa(2643)));
			oleuge = new maffwk(maffyx.tirrdy(maflmp.lhgapx(174127), maflmq.lhgaqa(2643)));
			oleufu = new maffwk(maffyx.tirrdy(maflmp.lhgapx(174584), maflmq.lhgaqa(2984)));
			oleufy = new maffwk(maffyx.tirrdy(maflmp.lhgapx(174537), maflmq.lhgaqa(2985)));
			oleufv = new maffwk(maffyx.tirrdy(maflmp.lhgapx(174490), maflmq.lhgaqa(2986)));
			oleufz = new maffwk(maffyx.tirrdy(maflmp.lhgapx(174443), maflmq.lhgaqa(2987)));
			oleuga = new maffwk(maffyx.tirrdy(maflmp.lhgapx(174388), maflmq.lhgaqa(1216)));
			oleuft = new maffwk(maffyx.tirrdy(maflmp.lhgapx(174341), maflmq.lhgaqa(1086)));
		}
	}

	internal sealed class maffyr {
		/// <summary>
		/// Maps a string to one of maffyq's maffwk values. It is filled with five pairs whose
		/// strings and keys mirror oafnkt, so for those five keys each table undoes the other.
		/// </summary>
		internal static readonly System.Collections.IDictionary oafnkr;
		/// <summary>
		/// Maps maffyq's maffwk instances to mafftv entries; exactly five keys are stored: oleufz,
		/// oleugc, oleuga, oleufy and oleugb.
		/// </summary>
		internal static readonly System.Collections.IDictionary oafnks;
		/// <summary>
		/// Maps a maffwk back to the same string under which oafnkr stores that maffwk.
		/// </summary>
		internal static readonly System.Collections.IDictionary oafnkt;
		private maffyr() {
		}

		static maffyr() {
			// Scratch locals reused by every block below; each block reassigns all four before it
			// reads them.
			maffqi start;
			maffqi fallback;
			maffqm condition;
			mafftv entry;

			oafnkr = maffrj.ysvefy();
			oafnks = maffrj.ysvefy();
			oafnkt = maffrj.ysvefy();

			start = new maffqi(maffyx.tirrdy(maflmp.lhgapx(218838), maflmq.lhgaqa(2988)));
			fallback = new maffqi(maffyx.tirrdy(maflmp.lhgapx(219119), maflmq.lhgaqa(1819)));
			// Each entry is built in two steps: a maffqm condition from start and two more maffqi
			// values, then a mafftv from that condition, the result of condition.ukhxvo and the
			// fallback. The comparison maflmq.lhgaqa(1) != 0 turns an int into the bool argument
			// that ukhxvo takes.
			condition = new maffqm(start, new maffqi(maffyx.tirrdy(maflmp.lhgapx(218880), maflmq.lhgaqa(2989))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(218137), maflmq.lhgaqa(2990))));
			entry = new mafftv(condition, condition.ukhxvo(maffqi.rugiel, new maffqi(maffyx.tirrdy(maflmp.lhgapx(218418), maflmq.lhgaqa(2010))), maflmq.lhgaqa(1) != 0), fallback);
			oafnks[maffyq.oleufz] = entry;

			start = new maffqi(maffyx.tirrdy(maflmp.lhgapx(220168), maflmq.lhgaqa(2997)));
			fallback = new maffqi(maffyx.tirrdy(maflmp.lhgapx(220449), maflmq.lhgaqa(2581)));
			condition = new maffqm(start, new maffqi(maffyx.tirrdy(maflmp.lhgapx(219706), maflmq.lhgaqa(2998))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(219987), maflmq.lhgaqa(2999))));
			entry = new mafftv(condition, condition.ukhxvo(maffqi.rugiek, new maffqi(maffyx.tirrdy(maflmp.lhgapx(217937), maflmq.lhgaqa(2993))), maflmq.lhgaqa(1) != 0), fallback);
			oafnks[maffyq.oleugc] = entry;

			// This block repeats the previous block's arguments but is not stored right away. The
			// entry it leaves in the local is the one later stored under oleuga, so moving
			// statements between here and that store changes which object oleuga gets.
			start = new maffqi(maffyx.tirrdy(maflmp.lhgapx(220168), maflmq.lhgaqa(2997)));
			fallback = new maffqi(maffyx.tirrdy(maflmp.lhgapx(220449), maflmq.lhgaqa(2581)));
			condition = new maffqm(start, new maffqi(maffyx.tirrdy(maflmp.lhgapx(219706), maflmq.lhgaqa(2998))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(219987), maflmq.lhgaqa(2999))));
			entry = new mafftv(condition, condition.ukhxvo(maffqi.rugiek, new maffqi(maffyx.tirrdy(maflmp.lhgapx(217937), maflmq.lhgaqa(2993))), maflmq.lhgaqa(1) != 0), fallback);

			oafnkr[maffyx.tirrdy(maflmp.lhgapx(218025), maflmq.lhgaqa(2992))] = maffyq.oleugb;
			oafnkr[maffyx.tirrdy(maflmp.lhgapx(217113), maflmq.lhgaqa(2922))] = maffyq.oleugc;

			oafnkt[maffyq.oleufy] = maffyx.tirrdy(maflmp.lhgapx(217194), maflmq.lhgaqa(1060));
			oafnkt[maffyq.oleufz] = maffyx.tirrdy(maflmp.lhgapx(217675), maflmq.lhgaqa(2166));

			oafnkr[maffyx.tirrdy(maflmp.lhgapx(217675), maflmq.lhgaqa(2166))] = maffyq.oleufz;
			oafnkr[maffyx.tirrdy(maflmp.lhgapx(218106), maflmq.lhgaqa(2991))] = maffyq.oleuga;

			// Stores the entry left over from the block after the oleugc store, so oleuga and
			// oleugc map to distinct mafftv objects built from equal arguments.
			oafnks[maffyq.oleuga] = entry;
			oafnkr[maffyx.tirrdy(maflmp.lhgapx(217194), maflmq.lhgaqa(1060))] = maffyq.oleufy;

			start = new maffqi(maffyx.tirrdy(maflmp.lhgapx(217537), maflmq.lhgaqa(2968)));
			fallback = new maffqi(maffyx.tirrdy(maflmp.lhgapx(220885), maflmq.lhgaqa(2331)));
			condition = new maffqm(start, new maffqi(maffyx.tirrdy(maflmp.lhgapx(221161), maflmq.lhgaqa(2994))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(220413), maflmq.lhgaqa(2995))));
			entry = new mafftv(condition, condition.ukhxvo(maffqi.rugiel, new maffqi(maffyx.tirrdy(maflmp.lhgapx(220407), maflmq.lhgaqa(2996))), maflmq.lhgaqa(1) != 0), fallback);
			oafnks[maffyq.oleufy] = entry;

			// Repeats the oleufy block's arguments, so oleugb gets its own mafftv object instead
			// of sharing the one stored for oleufy.
			start = new maffqi(maffyx.tirrdy(maflmp.lhgapx(217537), maflmq.lhgaqa(2968)));
			fallback = new maffqi(maffyx.tirrdy(maflmp.lhgapx(220885), maflmq.lhgaqa(2331)));
			condition = new maffqm(start, new maffqi(maffyx.tirrdy(maflmp.lhgapx(221161), maflmq.lhgaqa(2994))), new maffqi(maffyx.tirrdy(maflmp.lhgapx(220413), maflmq.lhgaqa(2995))));
			entry = new mafftv(condition, condition.ukhxvo(maffqi.rugiel, new maffqi(maffyx.tirrdy(maflmp.lhgapx(220407), maflmq.lhgaqa(2996))), maflmq.lhgaqa(1) != 0), fallback);
			oafnks[maffyq.oleugb] = entry;

			oafnkt[maffyq.oleuga] = maffyx.tirrdy(maflmp.lhgapx(218106), maflmq.lhgaqa(2991));
			oafnkt[maffyq.oleugb] = maffyx.tirrdy(maflmp.lhgapx(218025), maflmq.lhgaqa(2992));
			oafnkt[maffyq.oleugc] = maffyx.tirrdy(maflmp.lhgapx(217113), maflmq.lhgaqa(2922));
		}

		/// <summary>
		/// Looks up the entry for a maffwk key in oafnks and casts it to mafftv; only the five keys
		/// filled by the static constructor have entries.
		/// </summary>
		public static mafftv hfpahc(maffwk name) {
			return (mafftv)oafnks[name];
		}
	}

	/// <summary>
	/// ysefad puts its six maffwh fields into a maffus array; the array length and every slot
	/// position come from maflmq.lhgaqa, and slots not assigned stay null.
	/// </summary>
	internal sealed class maffys : maffus {
		internal readonly maffwh snjtus;
		internal readonly maffwh snjtuu;
		internal readonly maffwh snjtwd;
		internal readonly maffwh snjtwe;
		internal readonly maffwh snjtwf;
		internal readonly maffwh snjtux;
		public override maffux ysefad() {
			maffus[] parts = new maffus[maflmq.lhgaqa(20)];
			parts[maflmq.lhgaqa(1)] = snjtwd;
			parts[maflmq.lhgaqa(0)] = snjtwe;
			parts[maflmq.lhgaqa(5)] = snjtus;
			parts[maflmq.lhgaqa(6)] = snjtuu;
			parts[maflmq.lhgaqa(7)] = snjtwf;
			parts[maflmq.lhgaqa(4)] = snjtux;
			return new maffxk(parts);
		}
	}

	/// <summary>
	/// Packs an operand and a name the same way; storing them in the array shows that maffuy and
	/// maffwk are both assignable to maffus.
	/// </summary>
	internal sealed class maffyt : maffus {
		private readonly maffuy operand;
		private readonly maffwk name;
		public override maffux ysefad() {
			maffus[] parts = new maffus[maflmq.lhgaqa(5)];
			parts[maflmq.lhgaqa(1)] = operand;
			parts[maflmq.lhgaqa(0)] = name;
			return new maffxk(parts);
		}
	}

	internal sealed class maffyu : maffus {
		private readonly int count;
		private readonly maffwh first;
		private readonly maffwh second;
		private readonly maffwh third;
		public override maffux ysefad() {
			maffus[] parts = new maffus[maflmq.lhgaqa(7)];
			// count is an int, so it is wrapped in a new maffwh to fit the maffus array; each call
			// creates a fresh wrapper.
			parts[maflmq.lhgaqa(1)] = new maffwh(count);
			parts[maflmq.lhgaqa(0)] = first;
			parts[maflmq.lhgaqa(5)] = second;
			parts[maflmq.lhgaqa(6)] = third;
			return new maffxk(parts);
		}
	}
}
