/*
 * Holds the state of one node in a chain of yexocx objects: a context, parent and declaring yexogb
 * links, argument sets, a kind value and many flags, most reached through paired getter and setter
 * methods. Upward walks use either the parent link (ptkqbr) or the yexodt view of the inherited
 * yeyipw (ptkqcc). The resolved yexogb and the merged argument set are both computed through the
 * yexogs held in resolver, so ptkqdw must run before ptkqbs is first called or ptkqdl gets a
 * non-null value. Every kind query reads the kind field set by ptkqcf.
 */
using System;
namespace IronXL.Extensions
{
    internal class yexocx : yexodj
    {
        public Type yeyimq;
        public System.Reflection.Assembly yeyimr;
        /// <summary>
        /// Set by ptkqbt. ptkqbx and ptkqbz call into it without a null check, while ptkqca accepts
        /// a null context.
        /// </summary>
        yexocc context;
        /// <summary>
        /// Filled on the first ptkqbs call and kept afterwards; later ptkqdl or link changes do not
        /// clear it.
        /// </summary>
        yexogb resolved;
        yexogb parent;
        yexogb declaring;
        yexogp firstArguments;
        yexogp secondArguments;
        /// <summary>
        /// The value last passed to ptkqdl. allArguments is this value merged with the parent-side
        /// set, and ptkqdl clears both together.
        /// </summary>
        yexogp ownArguments;
        yexogp allArguments;
        yexogs resolver;
        yexodf member;
        yexodq kind;
        bool firstFlag;
        /// <summary>
        /// Copy of the context's pbmepn taken in ptkqbt; it does not follow later changes to that
        /// context.
        /// </summary>
        bool inheritedFlag;
        bool hasCode;
        yexoan code;
        bool isMarked;
        bool markedValue;
        bool secondFlag;
        bool thirdFlag;
        bool fourthFlag;
        bool fifthFlag;
        bool sixthFlag;
        bool seventhFlag;
        /// <summary>
        /// Stays null until ptkqda assigns it.
        /// </summary>
        bool? optionalFlag;
        /// <summary>
        /// Steps one level up the chain: returns null when no parent is set, otherwise asks the
        /// parent yexogb for its yexocx through pgfgqn.
        /// </summary>
        public yexocx ptkqbr()
        {
            yexogb info = this.parent;
            if ((info == null ? 0 : 1) == 0)
            {
                return null;
            }

            return info.pgfgqn();
        }

        public yexogb ptkqbs()
        {
            // Resolves lazily by passing the parent-side resolved value (only when ptkqcc's
            // condition holds) and own arguments to resolver.fveveu. The check is on null, so a
            // null result is recomputed on the next call.
            if (this.resolved == null)
            {
                var parentInfo = (this.ptkqcb() ? this.ptkqcc().ptkqbs() : null);
                this.resolved = this.resolver.fveveu(this, parentInfo, this.ptkqdk());
            }

            return this.resolved;
        }

        public void ptkqbt(yexocc value)
        {
            this.context = value;
            this.inheritedFlag = value.pbmepn;
        }

        /// <summary>
        /// Walks upward via ptkqbr until it meets other, testing this node first. A match returns
        /// the qobowp(0) result and a null parent the qobowp(1) result. Example: for the chain C,
        /// B, A, C.ptkqbu(A) compares C, then B, then A and stops there.
        /// </summary>
        public bool ptkqbu(yexocx other)
        {
            yexocx current = this;
            while (other != current)
            {
                current = current.ptkqbr();
                if (current == null)
                {
                    return yexryu.qobowp(1) != 0;
                }
            }

            return yexryu.qobowp(0) != 0;
        }

        public yexodj pkffpq
        {
            get
            {
                return yexodt.zsn((yexods) this.yeyipw);
            }
        }

        /// <summary>
        /// Casts the first item of the inherited list (ebihwz) to yexobe; an empty list gives null,
        /// and an item of another type throws InvalidCastException.
        /// </summary>
        yexobe GetFirstEntry()
        {
            return (yexobe) ((object) this.ebihwz());
        }

        public yexobe ptkqbw()
        {
            return this.GetFirstEntry();
        }

        /// <summary>
        /// Values below the qobowp(2077) bound go to the context's zps check; other values match
        /// only DefaultKind.
        /// </summary>
        public bool ptkqbx(yexodo value)
        {
            if ((int) value < yexryu.qobowp(2077))
            {
                return context.zps(value);
            }

            return value == this.DefaultKind();
        }

        yexodo DefaultKind()
        {
            return (yexodo) yexryu.qobowp(1);
        }

        public yexodo ptkqbz()
        {
            return context.wxmplk();
        }

        public bool ptkqca()
        {
            if (context != null)
            {
                // Without a context the method falls back to the qobowp(1) result instead of
                // throwing.
                return (int) context.wxmplk() == yexryu.qobowp(3);
            }

            return yexryu.qobowp(1) != 0;
        }

        public bool ptkqcb()
        {
            if (yeyipw != null)
            {
                return yeyipw.wxyvth();
            }

            return yexryu.qobowp(1) != 0;
        }

        public yexocx ptkqcc()
        {
            // Gives the yexodt view of yeyipw only when yeyipw exists and reports wxyvth. ptkqbs
            // and ptkqdl take this as their parent-side source.
            if (yeyipw == null || !yeyipw.wxyvth())
            {
                return null;
            }

            return yexodt.zsr((yexods) this.yeyipw);
        }

        public bool ptkqcd(yexoan value)
        {
            // The stored code only counts while hasCode is set, so ptkqct must be called before
            // ptkqcd can match.
            if (hasCode)
            {
                return this.code == value;
            }

            return yexryu.qobowp(1) != 0;
        }

        public yexodq ptkqce()
        {
            return this.kind;
        }

        public void ptkqcf(yexodq value)
        {
            this.kind = value;
            // The break makes the loop run at most once. When the new kind equals the qobowp(4)
            // value it sets isMarked; other kinds do not clear it.
            while (value == (yexodq) yexryu.qobowp(4))
            {
                this.ptkqcr(yexryu.qobowp(0) != 0);
                break;
            }
        }

        public bool ptkqcg()
        {
            return (int) this.ptkqce() == yexryu.qobowp(0);
        }

        public bool ptkqch()
        {
            return (int) this.ptkqce() == yexryu.qobowp(3);
        }

        public bool ptkqci()
        {
            return (int) this.ptkqce() == yexryu.qobowp(4);
        }

        public bool ptkqcj()
        {
            return (int) this.ptkqce() == yexryu.qobowp(5);
        }

        public bool ptkqck()
        {
            return (int) this.ptkqce() == yexryu.qobowp(2);
        }

        /// <summary>
        /// Merges ptkqcj and ptkqck: kind qobowp(5) gives qobowp(0) != 0, otherwise the result is
        /// the comparison with qobowp(2).
        /// </summary>
        public bool ptkqcl()
        {
            if ((int) this.ptkqce() != yexryu.qobowp(5))
            {
                return (int) this.ptkqce() == yexryu.qobowp(2);
            }

            return yexryu.qobowp(0) != 0;
        }

        /// <summary>
        /// Merges ptkqcg, ptkqci and ptkqch: kinds qobowp(0) and qobowp(4) give qobowp(0) != 0,
        /// otherwise the result is the comparison with qobowp(3).
        /// </summary>
        public bool ptkqcm()
        {
            yexodq current = this.ptkqce();
            if ((int) current == yexryu.qobowp(0) || (int) this.ptkqce() == yexryu.qobowp(4))
            {
                return yexryu.qobowp(0) != 0;
            }

            return (int) this.ptkqce() == yexryu.qobowp(3);
        }

        public bool ptkqcn()
        {
            // markedValue only counts while isMarked is set; ptkqcx returns the raw field.
            if (isMarked)
            {
                return markedValue;
            }

            return yexryu.qobowp(1) != 0;
        }

        public bool ptkqco()
        {
            return seventhFlag;
        }

        public void ptkqcp(bool value)
        {
            this.seventhFlag = value;
        }

        public bool ptkqcq()
        {
            return isMarked;
        }

        public void ptkqcr(bool value)
        {
            this.isMarked = value;
        }

        public bool ptkqcs()
        {
            return hasCode;
        }

        public void ptkqct(bool value)
        {
            this.hasCode = value;
        }

        public yexoan ptkqcu()
        {
            return code;
        }

        public void ptkqcv(yexoan value)
        {
            this.code = value;
        }

        public void ptkqcw(bool value)
        {
            this.firstFlag = value;
        }

        public bool ptkqcx()
        {
            return markedValue;
        }

        public void ptkqcy(bool value)
        {
            this.markedValue = value;
        }

        public void ptkqda()
        {
            // Stores the qobowp(0) result, so optionalFlag is non-null after this call.
            this.optionalFlag = new bool?(yexryu.qobowp(0) != 0);
        }

        public void ptkqdb(bool value)
        {
            this.secondFlag = value;
        }

        public void ptkqdc(bool value)
        {
            this.thirdFlag = value;
        }

        public bool ptkqdd()
        {
            return fourthFlag;
        }

        public void ptkqde(bool value)
        {
            this.fourthFlag = value;
        }

        public bool ptkqdf()
        {
            return fifthFlag;
        }

        public void ptkqdg(bool value)
        {
            this.fifthFlag = value;
        }

        public bool ptkqdh()
        {
            return sixthFlag;
        }

        public void ptkqdi(bool value)
        {
            this.sixthFlag = value;
        }

        public bool ptkqdj()
        {
            return inheritedFlag;
        }

        public yexogp ptkqdk()
        {
            return this.ownArguments;
        }

        public void ptkqdl(yexogp value)
        {
            // A null value clears both argument sets. Otherwise the parent-side set is ptkqcc's
            // allArguments (ptkqdm), or yexodx.ztn when no such parent exists, and resolver.fvevga
            // merges it with value. The parent needs its own ptkqdl call first, or its
            // allArguments is still null. The cached resolved value is not reset.
            if (value == null)
            {
                ownArguments = null;
                allArguments = null;
                return;
            }

            yexogp inherited;
            if (ptkqcc() != null)
            {
                inherited = this.ptkqcc().ptkqdm();
            }
            else
            {
                inherited = yexodx.ztn();
            }

            ownArguments = value;
            allArguments = resolver.fvevga(inherited, value);
        }

        public yexogp ptkqdm()
        {
            return this.allArguments;
        }

        public yexogb ptkqdn()
        {
            return this.parent;
        }

        public void ptkqdo(yexogb value)
        {
            this.parent = value;
        }

        public yexogb ptkqdp()
        {
            return this.declaring;
        }

        public void ptkqdq(yexogb value)
        {
            this.declaring = value;
        }

        public yexogp ptkqdr()
        {
            return this.firstArguments;
        }

        public void ptkqds(yexogp value)
        {
            this.firstArguments = value;
        }

        public yexogp ptkqdt()
        {
            return this.secondArguments;
        }

        public void ptkqdu(yexogp value)
        {
            this.secondArguments = value;
        }

        public yexogs ptkqdv()
        {
            return this.resolver;
        }

        public void ptkqdw(yexogs value)
        {
            this.resolver = value;
        }

        public yexodf ptkqdx()
        {
            return this.member;
        }

        public void ptkqdy(yexodf value)
        {
            this.member = value;
        }

        public bool ptkqdz(System.Reflection.Assembly other)
        {
            // Passes yeyimr and the given assembly to resolver.fvevgr, so resolver must be set.
            return this.resolver.fvevgr(yeyimr, other);
        }
    }
}
