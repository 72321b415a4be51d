/*
 * Nested helper classes of Int64Extensions that carry type-pairing records, test candidate named
 * types against a source type, and hold the state of a query run against a host. lpfurw stores two
 * types with a descriptor, options, flags and info, either from explicit arguments or by copying
 * another lpfurv and re-resolving its types through bqcgxi. lpfury runs ordered checks on a
 * candidate type; when conversion is requested, a matching check writes the converted input into
 * ulpyib through the owner's bqcgxn. lpfusc keeps the query, state and result, and its static
 * helpers find the member that applies to a value's type and build default argument values.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal partial struct Int64Extensions
    {
      private sealed partial class lpfurw : Int64Extensions.lpfurv
      {
        /// <summary>
        /// Both identifier fields start at the pympnd.ocbrkt sentinel, which tvufcz tests for,
        /// while the two types are kept exactly as passed.
        /// </summary>
        public lpfurw(pymprt firstType, pymprt secondType, Int64Extensions.lpfurz descriptor, pympob options, pympoc flags, pympoe info)
        {
          this.wdftts = pympnd.ocbrkt;
          this.wdfttt = pympnd.ocbrkt;
          this.wdfttu = (pympnk)pymsha.mckicj(1);
          this.wdfttv = pymsha.mckicj(1);
          this.wdfttw = descriptor;
          this.wdfttx = options;
          this.wdftty = info;
          this.wdfttz = flags;
          this.wdftua = firstType;
          this.wdftub = secondType;
        }

        /// <summary>
        /// Identifiers, options, info, descriptor and the wdfttu/wdfttv fields are copied from
        /// source, but the types are rebuilt from the identifiers through bqcgxi (null where an
        /// identifier is the ocbrkt sentinel), and flags are reset rather than copied.
        /// </summary>
        public lpfurw(Int64Extensions owner, Int64Extensions.lpfurv source)
        {
          this.wdftts = source.wdftts;
          this.wdfttt = source.wdfttt;
          this.wdfttx = source.wdfttx;
          this.wdftty = source.wdftty;
          this.wdfttu = source.wdfttu;
          this.wdfttw = source.wdfttw;
          this.wdfttv = source.wdfttv;
          this.wdftua = this.wdftts != pympnd.ocbrkt ? Int64Extensions.bqcgxi(this.wdftts) : null;
          this.wdftub = this.wdfttt != pympnd.ocbrkt ? Int64Extensions.bqcgxi(this.wdfttt) : null;
          this.wdfttz = (pympoc)pymsha.mckicj(1);
        }

        public bool tvufcz()
        {
          // The sentinel comparison is turned into 1 or 0 before being compared with the
          // pymsha.mckicj(1) result.
          return (this.wdftts == pympnd.ocbrkt ? 1 : 0) == pymsha.mckicj(1);
        }

        public bool tvufda()
        {
          // Only a flags value of exactly zero takes the first branch; any set bit takes the
          // second.
          if ((int)this.wdfttz == 0)
            return pymsha.mckicj(1) != 0;
          return pymsha.mckicj(0) != 0;
        }

        public bool tvufdb()
        {
          // The flags are masked and the masked value is compared as unsigned, so a negative mask
          // result counts as large.
          return (uint)((int)this.wdfttz & pymsha.mckicj(6)) > (uint)pymsha.mckicj(1);
        }

        public bool tvufdc()
        {
          return (uint)((int)this.wdfttz & pymsha.mckicj(12)) > (uint)pymsha.mckicj(1);
        }

        public pymprt tvufdd()
        {
          return this.wdftua;
        }

        public pymprt tvufde()
        {
          return this.wdftub;
        }
      }

      private sealed partial class lpfury
      {
        private readonly Int64Extensions ulpyhx;
        private pympql ulpyhy;
        private readonly pymprt ulpyhz;
        private readonly pymprt ulpyia;
        /// <summary>
        /// Stays null until a check succeeds with conversion enabled; bqcgxn then fills it through
        /// its out parameter.
        /// </summary>
        private pympql ulpyib;
        private readonly bool ulpyic;
        private readonly pympnp ulpyid;

        public lpfury(Int64Extensions owner, pympql input, pymprt fromType, pymprt toType, bool convert, pympnp context)
        {
          this.ulpyhx = owner;
          this.ulpyhy = input;
          this.ulpyhz = fromType;
          this.ulpyia = toType;
          this.ulpyib = null;
          this.ulpyic = convert;
          this.ulpyid = context;
        }

        /// <summary>
        /// Exposes the converted value, which is null when no check converted anything.
        /// </summary>
        public pympql qrkglb
        {
          get { return this.ulpyib; }
        }

        private pympnx wrwnqv(pymprj candidate)
        {
          // A source type that is not a pymprj ends the check at once with the pymsha.mckicj(0)
          // result, which wrwnqx reads as no match.
          pymprj target = this.ulpyhz as pymprj;
          if (target == null)
            return (pympnx)pymsha.mckicj(0);
          pymppc targetShape = target.hugvtd;
          pymppc candidateShape = candidate.hugvtd;
          if (pymppt.oskivr(candidate, target))
          {
            if (this.ulpyic)
            {
              int flags;
              // The special flag value is used only when the candidate shape passes mjopld and the
              // target element's wtmfkv matches pymsha.mckicj(28). Otherwise the pymsha.mckicj(12)
              // bits are combined with the input's hiwtoz masked by pymsha.mckicj(1130), or with
              // pymsha.mckicj(1) when there is no input.
              if (candidateShape.mjopld() && (int)targetShape.mjopkr().wtmfkv == pymsha.mckicj(28))
                flags = pymsha.mckicj(6);
              else
                flags = pymsha.mckicj(12) | (this.ulpyhy == null ? pymsha.mckicj(1) : (int)this.ulpyhy.hiwtoz & pymsha.mckicj(1130));
              this.ulpyhx.bqcgxn(this.ulpyhy, this.ulpyia, out this.ulpyib, (pympok)flags);
            }
            return (pympnx)pymsha.mckicj(1);
          }
          // Four alternative matches: a target that passes mjopky but not mjoplm against a
          // candidate that passes mjopla, the same pairing with the roles swapped, both sides
          // passing mjopla, or pympns.xxfkyy accepting the pair.
          bool applies = (targetShape.mjopky() && !targetShape.mjoplm() && candidateShape.mjopla())
            || (targetShape.mjopla() && candidateShape.mjopky() && !candidateShape.mjoplm())
            || (targetShape.mjopla() && candidateShape.mjopla())
            || pympns.xxfkyy(this.ulpyhz, candidate);
          if (!applies)
            return (pympnx)pymsha.mckicj(0);
          if (this.ulpyic)
          {
            // Uses the same inherited-flag rule as the fallback branch above.
            int inherited = this.ulpyhy == null ? pymsha.mckicj(1) : (int)this.ulpyhy.hiwtoz & pymsha.mckicj(1130);
            this.ulpyhx.bqcgxn(this.ulpyhy, this.ulpyia, out this.ulpyib, (pympok)(pymsha.mckicj(12) | inherited));
          }
          return (pympnx)pymsha.mckicj(1);
        }

        private pympnx wrwnqx(pymprj candidate)
        {
          // The checks run in a fixed order and the first result other than the pymsha.mckicj(0)
          // value wins. Because wrwnqv can write ulpyib as a side effect, a later check runs only
          // when every earlier one reported no match.
          pympnx result = this.wrwnqq(candidate);
          if ((int)result != pymsha.mckicj(0))
            return result;
          result = this.wrwnqt(candidate);
          if ((int)result != pymsha.mckicj(0))
            return result;
          result = this.wrwnqu(candidate);
          if ((int)result != pymsha.mckicj(0))
            return result;
          result = this.wrwnqv(candidate);
          if ((int)result != pymsha.mckicj(0))
            return result;
          result = this.wrwnqw(candidate);
          if ((int)result != pymsha.mckicj(0))
            return result;
          // When nothing matched, a pymprz source type still gets its own distinct result instead
          // of the no-match value.
          if (this.ulpyhz is pymprz)
            return (pympnx)pymsha.mckicj(4);
          return (pympnx)pymsha.mckicj(0);
        }
      }

      internal sealed partial class lpfusc
      {
        private readonly Int64Extensions jshwkn;
        private bool jshwko;
        private readonly pympnh jshwkp;
        private readonly pympqu jshwkq;
        private readonly pympnv jshwkr;
        private readonly pympnv jshwks;
        private readonly Int64Extensions.lpfusb jshwkt;
        private pymprj jshwku;
        private pympph jshwkv;
        private pympru jshwkw;
        private pympru jshwkx;
        /// <summary>
        /// Starts at -1, before any index is chosen.
        /// </summary>
        private int jshwky;
        private readonly Int64Extensions.lpfusd jshwkz;
        private readonly List<pympnl> jshwla;
        private readonly pympsg jshwlb;
        private readonly pympsg jshwlc;
        private readonly pympsg jshwld;
        private readonly pympsg jshwle;
        private readonly pympsc jshwlf;
        private pympmz jshwlg;
        private pympmz jshwlh;
        private pympmz jshwli;
        private readonly List<pymprt> jshwlj;
        /// <summary>
        /// Holds the supjgy outcome recorded by supjgx.
        /// </summary>
        private bool jshwlk;

        public lpfusc(Int64Extensions owner, pympnh host, pympqu query, pympnv state, pympnv savedState, Int64Extensions.lpfusb sink)
        {
          this.jshwkn = owner;
          this.jshwko = pymsha.mckicj(1) != 0;
          this.jshwkp = host;
          this.jshwkq = query;
          this.jshwkr = state;
          this.jshwks = savedState;
          this.jshwkt = sink;
          // jshwku, jshwkv, jshwkw and jshwkx start null. supjgx reads jshwkx.sigeol, so jshwkx
          // must be assigned before supjgx is called.
          this.jshwku = null;
          this.jshwkv = null;
          this.jshwkw = null;
          this.jshwkx = null;
          this.jshwky = -1;
          this.jshwkz = new Int64Extensions.lpfusd();
          this.jshwla = new List<pympnl>();
          this.jshwlb = new pympsg();
          this.jshwlc = new pympsg();
          this.jshwld = new pympsg();
          this.jshwle = new pympsg();
          this.jshwlf = new pympsc();
          this.jshwlj = new List<pymprt>();
        }

        public void supjgr()
        {
          // supjgu runs first, and a false result from supjgw becomes the exception built by
          // supjhn.
          this.supjgu();
          if (!this.supjgw())
            throw this.supjhn();
        }

        public Int64Extensions.lpfusd supjgs()
        {
          return this.jshwkz;
        }

        private static pymprt supjgt(pympqu query)
        {
          // When the query's hiwtoz has the pymsha.mckicj(4) bit set, its cqfeta type is used.
          // Otherwise the type comes from the cqfesx value, or is null when there is no value.
          if (((int)query.hiwtoz & pymsha.mckicj(4)) != 0)
            return query.cqfeta;
          pympql value = query.cqfesx;
          return value != null ? value.hiwtpc : null;
        }

        private static void supjgv(pympnv source, pympnv target)
        {
          target.qbwyxj = source.qbwyxj;
          target.qbwyxk = source.qbwyxk;
          // The target list is cleared before it is refilled, so entries from an earlier state
          // cannot remain.
          target.qbwyxl.Clear();
          for (int index = pymsha.mckicj(1); index < source.qbwyxl.Count; index += pymsha.mckicj(0))
            target.qbwyxl.Add(source.qbwyxl[index]);
        }

        private bool supjgx()
        {
          // The early returns cover three cases: no member resolved for the query value, a level
          // of zero or below jshwkr.qbwyxj, and a member rejected by supjhf. Only a member that
          // passes all three reaches supjgy.
          pympph member = supjha(this.jshwkv, this.jshwkq.cqfesx);
          if (member == null)
            return pymsha.mckicj(1) != 0;
          int level = this.jshwkx.sigeol;
          if (level == 0 || level < this.jshwkr.qbwyxj)
            return pymsha.mckicj(1) != 0;
          if (!this.supjhf(member))
            return pymsha.mckicj(1) != 0;
          this.jshwlk = this.supjgy(member, this.jshwkx, this.jshwku, this.jshwkq, this.jshwkr);
          return this.jshwlk;
        }

        private static pympql supjgz(pympph owner, pymprt type, int index)
        {
          pymprt resolved = type.nyfaop();
          pympql result;
          // When the owner holds a stored value for this index, the value is converted by declared
          // type. Otherwise a non-pympnd-33 type gets liltuh, a parameter marked by kdwkfp gets
          // liltux, and any remaining case is built as a call expression.
          if (owner.kdwkfi(index))
          {
            pymprt declared = owner.kdwkfl(index);
            pympnn value = owner.kdwkfk(index);
            if (declared.mclbqs((pympnd)pymsha.mckicj(870))
                && (resolved.mclbqs((pympnd)pymsha.mckicj(870))
                    || resolved.mclbqs((pympnd)pymsha.mckicj(33))
                    || resolved.mclbqs((pympnd)pymsha.mckicj(40))))
            {
              pymprj dateType = pymppt.oskivc((pympnd)pymsha.mckicj(870));
              // The stored bruxoc bits are turned back into a DateTime with DateTime.FromBinary
              // and wrapped as a constant of the pympnd-870 type.
              result = pympoj.liltui(dateType, pympnn.rxwlpp((object)DateTime.FromBinary(value.bruxoc)));
            }
            else if (declared.qvlccs)
            {
              // The resolved type is used instead of the declared one only when resolved passes
              // qvlccv and its qvlccy is the declared type itself.
              result = pympoj.liltui(resolved.qvlccv && (object)declared == (object)resolved.qvlccy ? resolved : declared, value);
            }
            else if ((type.wtmfkr || type is pymprn) && value.bruxoj)
            {
              result = pympoj.liltux();
            }
            else
            {
              result = pympoj.liltuh(type);
            }
          }
          else if (!type.mclbqs((pympnd)pymsha.mckicj(33)))
          {
            result = pympoj.liltuh(type);
          }
          else if (owner.kdwkfp(index))
          {
            result = pympoj.liltux();
          }
          else
          {
            pymppc shape = pymppt.oskivb((pympnd)pymsha.mckicj(11));
            // The member is looked up by pymppu 12 in scope 331 on shape 11, then called, and the
            // call becomes the argument converted to the parameter type by lilttt.
            pympmz scope = pympmy.cpqotj((pympnc)pymsha.mckicj(331));
            pymppe member = pymppt.oskivd(scope, shape, (pymppu)pymsha.mckicj(12)) as pymppe;
            pympsf call = new pympsf(member, shape.mjopkr());
            pympqq argument = pympoj.lilttn(shape.mjopkr(), null, call);
            result = pympoj.lilttt(type, argument);
          }
          // hiwtpa is set on every result, whichever branch built it.
          result.hiwtpa = pymsha.mckicj(0) != 0;
          return result;
        }

        private static pympph supjha(pympph owner, pympql value)
        {
          return supjhb(owner, value != null ? value.hiwtpc : null);
        }

        public static pympph supjhb(pympph owner, pymprt type)
        {
          // For a group, wynudk is preferred over wynudl, and unwrapping is kept only when the
          // group is a pymppf.
          bool unwrap = pymsha.mckicj(1) != 0;
          pymppi member = owner as pymppi;
          if (member == null)
          {
            pymppm group = (pymppm)owner;
            member = group.wynudk ?? group.wynudl;
            if (member == null)
              return null;
            unwrap = group is pymppf;
          }
          // Members without qfpfwu, and calls with no type, return the member unchanged.
          if (!member.qfpfwu || type == null)
            return member;
          pympsa origin = member.qfpfwl;
          // The member is first replaced by its origin's nprtqp result, when there is one.
          pymppi original = origin == null ? null : origin.nprtqp();
          if (original != null)
            member = original;
          pymprj named = type as pymprj;
          if (named == null)
            return member;
          // The named type's shape chain is walked through mjopkq. Each shape is scanned for a
          // qfpfvr candidate whose qfpfwl.ftvywc is the same object as the member, and the first
          // hit is returned, unwrapped through ggddhd when requested.
          for (pymppc shape = named.hugvtd; shape != null && shape.mjopkq() != null; shape = shape.mjopkq())
          {
            for (pympph candidate = pymppt.oskivd(member.qfpfxg, shape, (pymppu)pymsha.mckicj(409)) as pympph;
                 candidate != null;
                 candidate = candidate.vdwuvu((pymppu)pymsha.mckicj(409)) as pympph)
            {
              if (candidate.qfpfvr
                  && candidate.qfpfwl.ftvywc != null
                  && (object)candidate.qfpfwl.ftvywc == (object)member)
                return unwrap ? ((pymppi)candidate).ggddhd() : candidate;
            }
          }
          return member;
        }

        private bool supjhc()
        {
          // A resolved member answers through kdwkfh, and the pymsha.mckicj(1) default applies
          // only when no member is found.
          pympph member = supjha(this.jshwkv, this.jshwkq.cqfesx);
          if (member != null)
            return member.kdwkfh();
          return pymsha.mckicj(1) != 0;
        }
      }
    }
}
