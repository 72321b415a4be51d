/*
 * Decides and builds cell formatting data for paired styles and cells using lookup values that
 * fkgozg.fmodpn computes at run time. The static helpers pick one of two styles and build a result
 * from a reader over a source. The nested classes hold per-run state (ykjhdr), cached style pairs
 * (ykjhdj), flag-carrying kind records (ykjhdk and its subclass ykjhdl) and a matcher (ykjhdn)
 * that tests a candidate style through a chain of checks. Flags are tested by masking them with
 * fmodpn values and comparing as unsigned integers.
 */
using AlleNo.Extensions;
using IronSoftware.Drawing;
using IronXL;
using IronXL.Formatting;
using IronXL.Xml.Dml;
using IronXL.Xml.Drawing.Chart;
using IronXL.Xml.Drawing.Spreadsheet;
using IronXL.Xml.Relationships;
using IronXL.Xml.Styles;
using IronXL.Xml.Wordprocessing;
using IronXL.Xml.Workbook;
using IronXL.Xml.Worksheet;
using SixLabors.ImageSharp;

namespace AlleNo.Extensions
{
	internal partial struct fkglpv
	{
		/// <summary>
		/// Returns the chosen style through out before any early return, so callers get chosen even
		/// when the method returns null. firstStyle must cast to fkgltw because its wuacsb flag is
		/// read; secondStyle may fail the cast and yield null.
		/// </summary>
		private static fkgltw gktykb(fkglqt formatType, fkglug firstStyle, fkglug secondStyle, out fkgltw chosen)
		{
			fkgltw first = firstStyle as fkgltw;
			fkgltw second = secondStyle as fkgltw;
			fkgltw selected = first.wuacsb ? first : second;
			chosen = selected;
			// Subtracting and comparing as unsigned is a one-comparison range test. A formatType
			// below the start wraps to a large uint and fails, so only values from fmodpn(46) up
			// to fmodpn(46)+fmodpn(5) return null here.
			if ((uint)((int)formatType - fkgozg.fmodpn(46)) <= (uint)fkgozg.fmodpn(5))
			{
				return null;
			}
			if ((int)formatType == fkgozg.fmodpn(2224))
			{
				return null;
			}
			if ((int)formatType == fkgozg.fmodpn(2220))
			{
				// Yields the selected style's wuacse value only when both casts gave equal
				// objects; otherwise null.
				return first == second ? selected.wuacse : null;
			}
			// Any formatType not caught above falls back to the style that gktygb builds for a
			// fixed kind.
			return gktygb((fkglpq)(uint)fkgozg.fmodpn(9));
		}

		private static fkglto gktykd(fkglqt formatType, fkglrf source, fkglug style, fkglsy owner)
		{
			// The reader is created from source first, because its first item (ykjjyax) supplies
			// the value that is converted for the result.
			fkglrv reader = fkglrl.lyttpn(source);
			fkglto result = fkglqw.pcqepu(formatType, style, owner);
			fkglrp item = reader.ykjyax();
			fkgltw converted = fkgluj.kkjsas(item, fkgluh.asebwp);
			result.vdlnds = new fkgluu(reader, converted, (fkgluh)null);
			// Both fields refer to the same fkgluu instance, so a change through one is visible
			// through the other.
			result.vdlndt = result.vdlnds;
			return result;
		}

		internal sealed partial class ykjhdr
		{
			private readonly fkglpv xcayxg;

			private bool xcayxh;

			private readonly fkglpu xcayxi;

			private readonly fkglth xcayxj;

			private readonly fkglqi xcayxk;

			private readonly fkglqi xcayxl;

			private readonly fkglpv.ykjhdq xcayxm;

			private fkgltw xcayxn;

			private fkglru xcayxo;

			private fkgluh xcayxp;

			private fkgluh xcayxq;

			private int xcayxr;

			private readonly fkglpv.ykjhds xcayxs;

			private readonly System.Collections.Generic.List<fkglpy> xcayxt;

			private readonly fkglut xcayxu;

			private readonly fkglut xcayxv;

			private readonly fkglut xcayxw;

			private readonly fkglut xcayxx;

			private readonly fkglup xcayxy;

			private fkglpm xcayxz;

			private fkglpm xcayya;

			private fkglpm xcayyb;

			private readonly System.Collections.Generic.List<fkglug> xcayyc;

			private bool xcayyd;

			public ykjhdr(fkglpv owner, fkglpu context, fkglth target, fkglqi firstIndex, fkglqi secondIndex, fkglpv.ykjhdq options)
			{
				this.xcayxg = owner;
				this.xcayxh = fkgozg.fmodpn(1) != 0;
				this.xcayxi = context;
				this.xcayxj = target;
				this.xcayxk = firstIndex;
				this.xcayxl = secondIndex;
				this.xcayxm = options;
				this.xcayxn = null;
				this.xcayxo = null;
				this.xcayxp = null;
				this.xcayxq = null;
				this.xcayxr = -1;
				this.xcayxs = new fkglpv.ykjhds();
				this.xcayxt = new System.Collections.Generic.List<fkglpy>();
				this.xcayxu = new fkglut();
				this.xcayxv = new fkglut();
				this.xcayxw = new fkglut();
				this.xcayxx = new fkglut();
				this.xcayxy = new fkglup();
				this.xcayyc = new System.Collections.Generic.List<fkglug>();
			}

			/// <summary>
			/// vxnxwo must run before vxnxwq, which reports success. On failure the exception
			/// object is built by vxnxxh and thrown here rather than returned.
			/// </summary>
			public void vxnxwl()
			{
				this.vxnxwo();
				if (!this.vxnxwq())
				{
					throw this.vxnxxh();
				}
			}

			/// <summary>
			/// Returns the live ykjhds created in the constructor, not a copy, so later changes to
			/// the run show through it.
			/// </summary>
			public fkglpv.ykjhds vxnxwm()
			{
				return this.xcayxs;
			}
		}

		private sealed class ykjhdj
		{
			public fkglsy hfckwn;

			public fkglsy hfckwo;

			public fkglpq hfckwp;

			public fkglpq hfckwq;

			public fkglpq hfckwr;

			public fkglpq hfckws;

			public fkglug hfckwt;

			public fkglug hfckwu;

			public fkglug hfckwv;

			public fkglug hfckww;

			public fkglpw hfckwx;

			public fkglpx hfckwy;

			/// <summary>
			/// Caches both cells' wujjdq styles and their kdklbo results, so later checks read
			/// fields instead of calling again.
			/// </summary>
			public ykjhdj(fkglsy first, fkglsy second)
			{
				hfckwn = first;
				hfckwo = second;
				hfckwt = hfckwn.wujjdq;
				hfckwu = hfckwo.wujjdq;
				hfckwv = hfckwt.kdklbo();
				hfckww = hfckwu.kdklbo();
				// A style whose wuacrt is false has no usable wuacru kind, so the kind defaults to
				// the fmodpn(46) value. The same rule applies to all four kinds.
				hfckwp = hfckwt.wuacrt ? hfckwt.wuacru : (fkglpq)(uint)fkgozg.fmodpn(46);
				hfckwq = hfckwu.wuacrt ? hfckwu.wuacru : (fkglpq)(uint)fkgozg.fmodpn(46);
				hfckwr = hfckwv.wuacrt ? hfckwv.wuacru : (fkglpq)(uint)fkgozg.fmodpn(46);
				hfckws = hfckww.wuacrt ? hfckww.wuacru : (fkglpq)(uint)fkgozg.fmodpn(46);
			}

			/// <summary>
			/// The four predicates differ only in the mask applied to hfckwy before the unsigned
			/// comparison.
			/// </summary>
			public bool vuaott()
			{
				return (uint)((int)this.hfckwy & fkgozg.fmodpn(37)) > (uint)fkgozg.fmodpn(1);
			}

			public bool vuaotu()
			{
				return (uint)((int)this.hfckwy & fkgozg.fmodpn(6)) > (uint)fkgozg.fmodpn(1);
			}

			public bool vuaotv()
			{
				return (uint)((int)this.hfckwy & fkgozg.fmodpn(0)) > (uint)fkgozg.fmodpn(1);
			}

			public bool vuaotw()
			{
				return (uint)((int)this.hfckwy & fkgozg.fmodpn(4309)) > (uint)fkgozg.fmodpn(1);
			}
		}

		private class ykjhdk
		{
			public fkglpq efhboh;

			public fkglpq efhboi;

			public fkglpx efhboj;

			public int efhbok;

			public fkglpv.ykjhdo efhbol;

			public fkglqo efhbom;

			public fkglqr efhbon;

			/// <summary>
			/// Parameterless constructor for subclasses that fill the public fields themselves, as
			/// ykjhdl does.
			/// </summary>
			protected ykjhdk()
			{
			}

			public ykjhdk(fkglpq firstKind, fkglpq secondKind, fkglpx position, int count, fkglpv.ykjhdo mode, fkglqo flags, fkglqr placement)
			{
				this.efhboh = firstKind;
				this.efhboi = secondKind;
				this.efhboj = position;
				this.efhbok = count;
				this.efhbol = mode;
				this.efhbom = flags;
				this.efhbon = placement;
			}

			public bool ckfvdm()
			{
				return (uint)((int)this.efhbom & fkgozg.fmodpn(0)) > (uint)fkgozg.fmodpn(1);
			}

			public bool ckfvdn()
			{
				return (uint)((int)this.efhbom & fkgozg.fmodpn(5)) > (uint)fkgozg.fmodpn(1);
			}

			public bool ckfvdo()
			{
				return (uint)((int)this.efhbom & fkgozg.fmodpn(7)) > (uint)fkgozg.fmodpn(1);
			}
		}

		private sealed class ykjhdl : fkglpv.ykjhdk
		{
			private readonly fkglqp efhboo;

			private readonly fkglug efhbop;

			private readonly fkglug efhboq;

			/// <summary>
			/// Fixes both kinds to ijayym, position and count to fmodpn(1), and takes the styles
			/// directly from the arguments.
			/// </summary>
			public ykjhdl(fkglug firstStyle, fkglug secondStyle, fkglpv.ykjhdo mode, fkglqo flags, fkglqp options, fkglqr placement)
			{
				this.efhboh = fkglpq.ijayym;
				this.efhboi = fkglpq.ijayym;
				this.efhboj = (fkglpx)fkgozg.fmodpn(1);
				this.efhbok = fkgozg.fmodpn(1);
				this.efhbol = mode;
				this.efhbom = flags;
				this.efhbon = placement;
				this.efhboo = options;
				this.efhbop = firstStyle;
				this.efhboq = secondStyle;
			}

			/// <summary>
			/// Copies every ykjhdk field from source. Styles are built with gktygb only for kinds
			/// other than ijayym and are otherwise null, so mstiwj and mstiwk can return null.
			/// </summary>
			public ykjhdl(fkglpv owner, fkglpv.ykjhdk source)
			{
				this.efhboh = source.efhboh;
				this.efhboi = source.efhboi;
				this.efhboj = source.efhboj;
				this.efhbok = source.efhbok;
				this.efhbol = source.efhbol;
				this.efhbom = source.efhbom;
				this.efhbon = source.efhbon;
				this.efhbop = (this.efhboh != fkglpq.ijayym) ? fkglpv.gktygb(this.efhboh) : null;
				this.efhboq = (this.efhboi != fkglpq.ijayym) ? fkglpv.gktygb(this.efhboi) : null;
				this.efhboo = (fkglqp)fkgozg.fmodpn(1);
			}

			public bool mstiwf()
			{
				return ((this.efhboh != fkglpq.ijayym) ? 0 : 1) == fkgozg.fmodpn(1);
			}

			public bool mstiwg()
			{
				// True exactly when efhboo is zero; the trailing false does not affect the result.
				return (((int)this.efhboo == 0) ? 1 : 0) != 0 || false;
			}

			public bool mstiwh()
			{
				return (uint)((int)this.efhboo & fkgozg.fmodpn(7)) > (uint)fkgozg.fmodpn(1);
			}

			public bool mstiwi()
			{
				return (uint)((int)this.efhboo & fkgozg.fmodpn(9)) > (uint)fkgozg.fmodpn(1);
			}

			public fkglug mstiwj()
			{
				return this.efhbop;
			}

			public fkglug mstiwk()
			{
				return this.efhboq;
			}
		}

		private sealed partial class ykjhdn
		{
			private readonly fkglpv wjnlgi;

			private fkglsy wjnlgj;

			private readonly fkglug wjnlgk;

			private readonly fkglug wjnlgl;

			private fkglsy wjnlgm;

			private readonly bool wjnlgn;

			private readonly fkglqc wjnlgo;

			public fkglsy mlpgfb
			{
				get
				{
					return this.wjnlgm;
				}
			}

			public ykjhdn(fkglpv owner, fkglsy cell, fkglug style, fkglug otherStyle, bool record, fkglqc comparer)
			{
				this.wjnlgi = owner;
				this.wjnlgj = cell;
				this.wjnlgk = style;
				this.wjnlgl = otherStyle;
				this.wjnlgm = null;
				this.wjnlgn = record;
				this.wjnlgo = comparer;
			}

			/// <summary>
			/// Returns the fmodpn(0) result when it cannot decide a match. When wjnlgn is set, a
			/// match also asks the owner's gktygg to produce a cell into wjnlgm, which mlpgfb
			/// exposes.
			/// </summary>
			private fkglqk rqciza(fkgltw other)
			{
				fkgltw ownStyle = this.wjnlgk as fkgltw;
				// Styles of another type cannot be compared here, so they count as no match.
				if (ownStyle == null)
				{
					return (fkglqk)fkgozg.fmodpn(0);
				}
				fkglrp ownValue = ownStyle.wuacrh;
				fkglrp otherValue = other.wuacrh;
				if (fkglsg.spntlw(other, ownStyle))
				{
					if (this.wjnlgn)
					{
						int flags;
						// The fmodpn(7) flags are used only when the other value passes yiawpr and
						// the own value's xcsnrk equals fmodpn(25). Otherwise fmodpn(9) is
						// combined with the cell's wujjdn bits masked by fmodpn(2244), or with
						// fmodpn(1) when there is no cell.
						if (!otherValue.yiawpr() || (int)ownValue.yiawpf().xcsnrk != fkgozg.fmodpn(25))
						{
							flags = fkgozg.fmodpn(9) | ((this.wjnlgj == null) ? fkgozg.fmodpn(1) : ((int)this.wjnlgj.wujjdn & fkgozg.fmodpn(2244)));
						}
						else
						{
							flags = fkgozg.fmodpn(7);
						}
						this.wjnlgi.gktygg(this.wjnlgj, this.wjnlgl, out this.wjnlgm, (fkglqx)flags);
					}
					return (fkglqk)fkgozg.fmodpn(1);
				}
				// With no spntlw match, these pairs still match: own yiawpm but not yiawqa with
				// other yiawpo, the same the other way round, or both yiawpo. auajxg is the last
				// resort.
				bool matches = (ownValue.yiawpm() && !ownValue.yiawqa() && otherValue.yiawpo())
					|| (ownValue.yiawpo() && otherValue.yiawpm() && !otherValue.yiawqa())
					|| (ownValue.yiawpo() && otherValue.yiawpo())
					|| fkglqf.auajxg(this.wjnlgk, other);
				if (!matches)
				{
					return (fkglqk)fkgozg.fmodpn(0);
				}
				if (this.wjnlgn)
				{
					int flags = fkgozg.fmodpn(9) | ((this.wjnlgj == null) ? fkgozg.fmodpn(1) : ((int)this.wjnlgj.wujjdn & fkgozg.fmodpn(2244)));
					this.wjnlgi.gktygg(this.wjnlgj, this.wjnlgl, out this.wjnlgm, (fkglqx)flags);
				}
				return (fkglqk)fkgozg.fmodpn(1);
			}

			/// <summary>
			/// Tries rqciyv, rqciyy, rqciyz, rqciza and rqcizb in order and returns the first
			/// result that differs from fmodpn(0), so an earlier check overrides later ones.
			/// </summary>
			private fkglqk rqcizc(fkgltw other)
			{
				fkglqk result = this.rqciyv(other);
				if ((int)result != fkgozg.fmodpn(0))
				{
					return result;
				}
				result = this.rqciyy(other);
				if ((int)result != fkgozg.fmodpn(0))
				{
					return result;
				}
				result = this.rqciyz(other);
				if ((int)result != fkgozg.fmodpn(0))
				{
					return result;
				}
				result = this.rqciza(other);
				if ((int)result != fkgozg.fmodpn(0))
				{
					return result;
				}
				result = this.rqcizb(other);
				if ((int)result != fkgozg.fmodpn(0))
				{
					return result;
				}
				// When every check gives fmodpn(0), an fkglum style still yields the fmodpn(5)
				// result; any other style yields fmodpn(0).
				return (this.wjnlgk is fkglum) ? (fkglqk)fkgozg.fmodpn(5) : (fkglqk)fkgozg.fmodpn(0);
			}
		}
	}
}
