/*
 * Two nested classes of yexoas. opmtqb holds a chain of rule methods, and rrrxcd tries them in a
 * fixed order, stopping at the first whose yexobl result differs from qobowp(0). Each rule tests
 * the field jfsjup and the target's first component from pgfgqn. A rule that matches may call
 * jfsjun.mqivrk on jfsjuo, and when jfsjuu is set it writes jfsjut through mqivsg, mqivsh or
 * mqivrf. opmtqe gathers its constructor arguments and working collections, and its tysynk entry
 * runs zoq before tysynl.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed partial class yexoas
    {
        private sealed partial class opmtqb
        {
            // Methods
            private yexobl rrrxbv(yexogb target)
            {
                // When jfsjup.pgfgqy() is false this rule returns qobowp(0), which rrrxcd treats
                // as no decision and moves on to rrrxby.
                bool applies = jfsjup.pgfgqy();
                if (!applies)
                {
                    return (yexobl)yexryu.qobowp(0);
                }
                yexocx first = target.pgfgqn();
                // A first component of kind qobowp(9) is handed wholly to rrrxbx, which looks up
                // its own jfsjuo entry through the sibling of jfsjup.
                if (first.ptkqcd((yexoan)yexryu.qobowp(9)))
                {
                    return this.rrrxbx(target);
                }
                // Rejects unless ptkqbs().pgfgqv() holds, ptkqck() holds, or ptkqcs() holds with
                // ptkqcu() equal to qobowp(8).
                if (!first.ptkqbs().pgfgqv() && !first.ptkqck()
                    && (!first.ptkqcs() || (int)first.ptkqcu() != yexryu.qobowp(8)))
                {
                    return (yexobl)yexryu.qobowp(0);
                }
                // Shared preamble: a mqivrk result of zero ends the rule with qobowp(1), and a
                // result equal to qobowp(3) is passed up unchanged. Any other result falls through
                // to the jfsjuu step.
                if (yexobw.zpm(jfsjuo) != null)
                {
                    yexobk result = jfsjun.mqivrk(jfsjuo, jfsjur, jfsjuu, out jfsjut, yexryu.qobowp(0) != 0);
                    if (result == 0)
                    {
                        return (yexobl)yexryu.qobowp(1);
                    }
                    if ((int)result == yexryu.qobowp(3))
                    {
                        return (yexobl)yexryu.qobowp(3);
                    }
                }
                // Because jfsjut is an out argument, mqivsg here replaces whatever mqivrk assigned
                // to it just above.
                if (jfsjuu)
                {
                    jfsjun.mqivsg(jfsjuo, jfsjur, out jfsjut);
                }
                return (yexobl)yexryu.qobowp(1);
            }

            /// <summary>
            /// Same preamble as rrrxbv, except that a qobowp(3) result is passed up only when
            /// jfsjuv shares no bits with the mask qobowp(12).
            /// </summary>
            private yexobl rrrxbw(yexogb target)
            {
                if (yexobw.zpm(jfsjuo) != null)
                {
                    yexobk result = jfsjun.mqivrk(jfsjuo, jfsjur, jfsjuu, out jfsjut, yexryu.qobowp(0) != 0);
                    if (result == 0)
                    {
                        return (yexobl)yexryu.qobowp(1);
                    }
                    if ((int)result == yexryu.qobowp(3) && ((int)jfsjuv & yexryu.qobowp(12)) == 0)
                    {
                        return (yexobl)yexryu.qobowp(3);
                    }
                }
                // If jfsjuu is unset, handled keeps this initial value, and the final line returns
                // qobowp(1) or qobowp(0) from it.
                bool handled = yexryu.qobowp(0) != 0;
                if (jfsjuu)
                {
                    yexogo next = target.pgfgqj();
                    // mqivrf works on target.pgfgqj() and writes jfsjut. Only on success is that
                    // jfsjut fed back into mqivsg, so the two calls must stay in this order.
                    handled = jfsjun.mqivrf(jfsjuo, jfsjup, next, jfsjuu, out jfsjut, yexryu.qobowp(1) != 0);
                    if (handled)
                    {
                        jfsjun.mqivsg(jfsjut, jfsjur, out jfsjut);
                    }
                }
                return handled ? (yexobl)yexryu.qobowp(1) : (yexobl)yexryu.qobowp(0);
            }

            private yexobl rrrxbx(yexogb target)
            {
                // The entry is keyed on jfsjup.pgfgqj().pgfgov(), not on target. When jfsjuo is
                // null, found stays null and the mqivrk preamble is skipped.
                yexogb sibling = jfsjup.pgfgqj().pgfgov();
                yexoew found;
                if (jfsjuo == null)
                {
                    found = null;
                }
                else
                {
                    yexoep entry = zol().nbnija(sibling);
                    jfsjun.mqivsg(jfsjuo, entry, out found);
                }
                if (yexobw.zpm(found) != null)
                {
                    // Runs the preamble on the looked-up found rather than on jfsjuo, using the
                    // same jfsjuv mask test as rrrxbw.
                    yexobk result = jfsjun.mqivrk(found, jfsjur, jfsjuu, out jfsjut, yexryu.qobowp(0) != 0);
                    if (result == 0)
                    {
                        return (yexobl)yexryu.qobowp(1);
                    }
                    if ((int)result == yexryu.qobowp(3) && ((int)jfsjuv & yexryu.qobowp(12)) == 0)
                    {
                        return (yexobl)yexryu.qobowp(3);
                    }
                }
                if (jfsjuu)
                {
                    // The bool from mqivrf is discarded, so this rule returns qobowp(1) whenever
                    // it gets this far.
                    jfsjun.mqivrf(found, sibling, target, jfsjuu, out jfsjut, yexryu.qobowp(1) != 0);
                }
                return (yexobl)yexryu.qobowp(1);
            }

            private yexobl rrrxby(yexogb target)
            {
                // Applies only when the target's first component reports ptkqck().
                yexocx first = target.pgfgqn();
                if (!first.ptkqck())
                {
                    return (yexobl)yexryu.qobowp(0);
                }
                // jfsjup of kind qobowp(9) is handed to rrrxbw. rrrxbv makes the matching check on
                // the target's component and hands off to rrrxbx.
                if (jfsjup.pgfgre((yexoan)yexryu.qobowp(9)))
                {
                    return this.rrrxbw(target);
                }
                // This branch repeats rrrxbv's tail with the tests applied to jfsjup: pgfgqv(), or
                // pgfgrf() with kind qobowp(8).
                if (jfsjup.pgfgqv() || (jfsjup.pgfgrf() && (int)jfsjup.pgfgrg() == yexryu.qobowp(8)))
                {
                    if (yexobw.zpm(jfsjuo) != null)
                    {
                        yexobk result = jfsjun.mqivrk(jfsjuo, jfsjur, jfsjuu, out jfsjut, yexryu.qobowp(0) != 0);
                        if (result == 0)
                        {
                            return (yexobl)yexryu.qobowp(1);
                        }
                        if ((int)result == yexryu.qobowp(3))
                        {
                            return (yexobl)yexryu.qobowp(3);
                        }
                    }
                    if (jfsjuu)
                    {
                        jfsjun.mqivsg(jfsjuo, jfsjur, out jfsjut);
                    }
                    return (yexobl)yexryu.qobowp(1);
                }
                if (!jfsjup.pgfgrf())
                {
                    return (yexobl)yexryu.qobowp(0);
                }
                // Otherwise jfsjup must be of one of three kinds, qobowp(34), qobowp(633) or
                // qobowp(730). A jfsjup that fails pgfgrf() was already rejected above.
                if (!jfsjup.pgfgre((yexoan)yexryu.qobowp(34))
                    && !jfsjup.pgfgre((yexoan)yexryu.qobowp(633))
                    && !jfsjup.pgfgre((yexoan)yexryu.qobowp(730)))
                {
                    return (yexobl)yexryu.qobowp(0);
                }
                if (jfsjuu)
                {
                    // Writes jfsjut with the fixed yexoby value qobowp(5).
                    jfsjun.mqivsh(jfsjuo, jfsjur, out jfsjut, (yexoby)yexryu.qobowp(5));
                }
                return (yexobl)yexryu.qobowp(1);
            }

            private yexobl rrrxbz(yexogb target)
            {
                yexoan ownKind = default(yexoan);
                yexoan otherKind = default(yexoan);
                yexoay relation = default(yexoay);
                // Both jfsjup and target must pass pgfgqr() before their kinds are compared.
                if (!jfsjup.pgfgqr() || !target.pgfgqr())
                {
                    return (yexobl)yexryu.qobowp(0);
                }
                yexocx first = target.pgfgqn();
                ownKind = jfsjup.pgfgrg();
                otherKind = first.ptkqcu();
                // yexoas.mqivpy turns the pair (own kind, other kind) into a yexoay, and only the
                // value qobowp(4) lets the rule continue.
                relation = yexoas.mqivpy(ownKind, otherKind);
                if ((int)relation != yexryu.qobowp(4))
                {
                    return (yexobl)yexryu.qobowp(0);
                }
                if (yexobw.zpm(jfsjuo) != null)
                {
                    yexobk result = jfsjun.mqivrk(jfsjuo, jfsjur, jfsjuu, out jfsjut, yexryu.qobowp(0) != 0);
                    if (result == 0)
                    {
                        return (yexobl)yexryu.qobowp(1);
                    }
                    if ((int)result == yexryu.qobowp(3) && ((int)jfsjuv & yexryu.qobowp(12)) == 0)
                    {
                        return (yexobl)yexryu.qobowp(3);
                    }
                }
                bool handled = yexryu.qobowp(0) != 0;
                if (jfsjuu)
                {
                    // mqivpz chooses between two paths. With mqivrf, its result becomes handled.
                    // With mqivsh, handled keeps its initial value, and the yexoby flag is
                    // qobowp(2082) when jfsjuv shares bits with qobowp(12), else qobowp(1).
                    if (yexoas.mqivpz(ownKind, otherKind))
                    {
                        handled = jfsjun.mqivrf(jfsjuo, jfsjup, target, jfsjuu, out jfsjut, yexryu.qobowp(1) != 0);
                    }
                    else
                    {
                        jfsjun.mqivsh(jfsjuo, jfsjur, out jfsjut,
                            (yexoby)(((int)jfsjuv & yexryu.qobowp(12)) != 0 ? yexryu.qobowp(2082) : yexryu.qobowp(1)));
                    }
                }
                return handled ? (yexobl)yexryu.qobowp(1) : (yexobl)yexryu.qobowp(0);
            }

            private yexobl rrrxca(yexogb target)
            {
                // Needs jfsjup.pgfgpc(). own is the first component of jfsjup.pgfgov(), compared
                // against the target's first component.
                if (!jfsjup.pgfgpc())
                {
                    return (yexobl)yexryu.qobowp(0);
                }
                yexocx own = jfsjup.pgfgov().pgfgqn();
                yexocx other = target.pgfgqn();
                // When zok().dfytqp relates target to jfsjup.pgfgov(), the rule returns qobowp(1)
                // whether or not jfsjuu causes a write.
                if (zok().dfytqp(target, jfsjup.pgfgov()))
                {
                    if (jfsjuu)
                    {
                        // Special case: the target's component has ptkqcl() and own's
                        // ptkqbs().pgfgqh() equals qobowp(28). It takes the fixed flag qobowp(5)
                        // instead of the combined flag below.
                        if (other.ptkqcl() && (int)own.ptkqbs().pgfgqh() == yexryu.qobowp(28))
                        {
                            jfsjun.mqivsh(jfsjuo, jfsjur, out jfsjut, (yexoby)yexryu.qobowp(5));
                        }
                        else
                        {
                            yexoew current = jfsjuo;
                            // jfsjuo is read once into current. The extra bits are qobowp(1) when
                            // it is null, else its lnpaqc masked by qobowp(1171), and they are
                            // ORed with qobowp(12) to form the mqivsh flag.
                            int extra = (current == null)
                                ? yexryu.qobowp(1)
                                : ((int)current.lnpaqc & yexryu.qobowp(1171));
                            jfsjun.mqivsh(jfsjuo, jfsjur, out jfsjut, (yexoby)(yexryu.qobowp(12) | extra));
                        }
                    }
                    return (yexobl)yexryu.qobowp(1);
                }
                // Accepts three pairings of the ptkqcg/ptkqcx/ptkqci tests between own and other.
                // Failing all three, yexobc.nhgete gets the final say.
                bool matches = (own.ptkqcg() && !own.ptkqcx() && other.ptkqci())
                    || (own.ptkqci() && other.ptkqcg() && !other.ptkqcx())
                    || (own.ptkqci() && other.ptkqci());
                if (!matches && !yexobc.nhgete(zok(), jfsjup, (yexogo)target))
                {
                    return (yexobl)yexryu.qobowp(0);
                }
                if (jfsjuu)
                {
                    yexoew current = jfsjuo;
                    int extra = (current == null)
                        ? yexryu.qobowp(1)
                        : ((int)current.lnpaqc & yexryu.qobowp(1171));
                    jfsjun.mqivsh(jfsjuo, jfsjur, out jfsjut, (yexoby)(yexryu.qobowp(12) | extra));
                }
                return (yexobl)yexryu.qobowp(1);
            }

            private yexobl rrrxcb(yexogb target)
            {
                // Needs jfsjup.pgfgpk(). The target's pgfgqh() value, as int, must not exceed
                // qobowp(12), and the target must report pgfgqv().
                if (!jfsjup.pgfgpk())
                {
                    return (yexobl)yexryu.qobowp(0);
                }
                yexoca kind = target.pgfgqh();
                if ((int)kind > yexryu.qobowp(12) || !target.pgfgqv())
                {
                    return (yexobl)yexryu.qobowp(0);
                }
                if (jfsjuu)
                {
                    jfsjun.mqivsg(jfsjuo, jfsjur, out jfsjut);
                }
                return (yexobl)yexryu.qobowp(1);
            }

            private yexobl rrrxcc(yexogb target)
            {
                // Needs jfsjup.pgfgpn() and ptkqci() on the target's first component. When it
                // writes, it uses the fixed flag qobowp(43).
                if (!jfsjup.pgfgpn())
                {
                    return (yexobl)yexryu.qobowp(0);
                }
                if (!target.pgfgqn().ptkqci())
                {
                    return (yexobl)yexryu.qobowp(0);
                }
                if (jfsjuu)
                {
                    jfsjun.mqivsh(jfsjuo, jfsjur, out jfsjut, (yexoby)yexryu.qobowp(43));
                }
                return (yexobl)yexryu.qobowp(1);
            }

            private yexobl rrrxcd(yexogb target)
            {
                // jfsjup.pgfgrh() short-circuits to qobowp(3) before any rule runs.
                if (jfsjup.pgfgrh())
                {
                    return (yexobl)yexryu.qobowp(3);
                }
                // The order is rrrxbv, rrrxby, rrrxbz, rrrxca, rrrxcb, so an earlier rule that
                // matches hides every later one. Reordering changes which writer sets jfsjut.
                yexobl a = this.rrrxbv(target);
                if ((int)a != yexryu.qobowp(0))
                {
                    return a;
                }
                a = this.rrrxby(target);
                if ((int)a != yexryu.qobowp(0))
                {
                    return a;
                }
                a = this.rrrxbz(target);
                if ((int)a != yexryu.qobowp(0))
                {
                    return a;
                }
                a = this.rrrxca(target);
                if ((int)a != yexryu.qobowp(0))
                {
                    return a;
                }
                a = this.rrrxcb(target);
                if ((int)a != yexryu.qobowp(0))
                {
                    return a;
                }
                // This check sits after rrrxcb, so pgfgpd() blocks only rrrxcc, whose result is
                // returned as is.
                if (jfsjup.pgfgpd())
                {
                    return (yexobl)yexryu.qobowp(3);
                }
                a = this.rrrxcc(target);
                return a;
            }

            /// <summary>
            /// zok and zol only forward to jfsjun's mqivrr and mqivrw.
            /// </summary>
            private yexodv zok()
            {
                return jfsjun.mqivrr();
            }
            private yexobx zol()
            {
                return jfsjun.mqivrw();
            }
        }

        internal sealed partial class opmtqe
        {
            // Fields
            private readonly yexoas ujlssw;
            private bool ujlssx;
            private readonly yexoar ujlssy;
            private readonly yexofh ujlssz;
            private readonly yexobj ujlsta;
            private readonly yexobj ujlstb;
            private readonly bool ujlstc;
            private readonly yexogb ujlstd;
            private yexogb ujlste;
            private yexode ujlstf;
            private yexogp ujlstg;
            private yexogp ujlsth;
            private yexogp ujlsti;
            /// <summary>
            /// Starts at -1 in the constructor.
            /// </summary>
            private int ujlstj;
            /// <summary>
            /// Fixed-length array allocated with qobowp(10) slots in the constructor and never
            /// replaced, since the field is readonly.
            /// </summary>
            private readonly yexogy[] ujlstk;
            private int ujlstl;
            private bool ujlstm;
            private bool ujlstn;
            private readonly yexoas.opmtqf ujlsto;
            private readonly List<yexoav> ujlstp;
            private readonly yexohe ujlstq;
            private readonly yexohe ujlstr;
            private readonly yexohe ujlsts;
            private readonly yexoha ujlstt;
            private yexoaj ujlstu;
            private yexoaj ujlstv;
            private yexoaj ujlstw;
            private readonly List<yexogo> ujlstx;
            private bool ujlsty;

            // Methods
            public opmtqe(yexoas owner, yexoar parserState, yexofh diagnosticSink, yexobj prospectiveArgs,
                    yexobj outputArgs, bool isFixObsolete, yexogb payloadUnderYield)
            {
                // Stores the seven arguments and creates the empty collections. It nulls ujlste,
                // ujlstf, ujlstg, ujlsth and ujlsti, sets ujlstl to qobowp(1), and sets ujlssx,
                // ujlstm and ujlstn to qobowp(1) != 0.
                this.ujlstk = new yexogy[yexryu.qobowp(10)];
                this.ujlssw = owner;
                this.ujlssz = diagnosticSink;
                this.ujlstb = outputArgs;
                this.ujlsto = new yexoas.opmtqf();
                this.ujlstr = new yexohe();
                this.ujlstl = yexryu.qobowp(1);
                this.ujlsth = null;
                this.ujlstq = new yexohe();
                this.ujlstn = yexryu.qobowp(1) != 0;
                this.ujlssx = yexryu.qobowp(1) != 0;
                this.ujlssy = parserState;
                this.ujlstp = new List<yexoav>();
                this.ujlstg = null;
                this.ujlstd = payloadUnderYield;
                this.ujlstm = yexryu.qobowp(1) != 0;
                this.ujlsts = new yexohe();
                this.ujlstt = new yexoha();
                this.ujlsta = prospectiveArgs;
                this.ujlsti = null;
                this.ujlstc = isFixObsolete;
                this.ujlstf = null;
                this.ujlstj = -1;
                this.ujlstx = new List<yexogo>();
                this.ujlste = null;
            }

            public bool tysynk(bool forceFailure)
            {
                // zoq runs before tysynl on every call. If tysynl returns true, the method returns
                // qobowp(0) != 0 and zou is not called.
                this.zoq();
                if (this.tysynl(forceFailure))
                {
                    return yexryu.qobowp(0) != 0;
                }
                if (forceFailure)
                {
                    // zou runs only when tysynl returned false and forceFailure was set.
                    this.zou();
                }
                return yexryu.qobowp(1) != 0;
            }
            public yexoas.opmtqf tysynk()
            {
                // Returns the opmtqf built in the constructor. The field is readonly, so every
                // call yields the same instance.
                return this.ujlsto;
            }

            public bool zom()
            {
                // Clears ujlstn before running tysynk, passing qobowp(0) != 0 as forceFailure.
                this.ujlstn = yexryu.qobowp(0) != 0;
                return this.tysynk(yexryu.qobowp(0) != 0);
            }

            // Accessors
            private yexodv zon()
            {
                // These accessors forward to the owning yexoas held in ujlssw.
                return this.ujlssw.mqivrr();
            }
            private yexocu zoo()
            {
                return this.ujlssw.mqivrs();
            }
            private yexohw zop()
            {
                return this.ujlssw.mqivrt();
            }

        }

    }

}
