/*
 * Works over sequences of pymprt nodes, held as pympru values with a sigeol length and an indexer,
 * while lpfusc methods share state through fields. jshwkx is the current sequence; jshwkr holds
 * the item list qbwyxl, its filled count qbwyxj and the rebuilt sequence qbwyxk; jshwkv and jshwku
 * are the entries loaded from a cursor. supjhd and supjhk extend or refresh qbwyxl from jshwkx
 * using a scope from supjha, and supjhf checks named items against that scope's name list. supjhi
 * picks jshwkw and returns a gxkiqj code, and supjho builds the RuntimeBinderException for a
 * failure. lpfusd keeps four pympsg slots and compares candidate sequences by their null entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Dynamic;
using System.Linq.Expressions;
using System.Numerics;

namespace AlleNo.Extensions
{
    internal partial struct pympni
    {
        internal sealed partial class lpfusc
        {
            /// <summary>
            /// Extends jshwkr's items from the filled count qbwyxj up to the length of the sequence
            /// that pymprw.tmiqkg produces; jshwkr is changed only after every new position has
            /// passed scope.kdwkff.
            /// </summary>
            private bool supjhd()
            {
                // No positions are left to fill; this exit gives the same result as the final
                // return.
                if (this.jshwkx.sigeol <= this.jshwkr.qbwyxj)
                {
                    return pymsha.mckicj(0) != 0;
                }
                // supjha resolves the scope from jshwkv and jshwkq.cqfesx; with no scope the
                // method stops with the same result as a failed kdwkff check.
                pympph scope = this.supjha(this.jshwkv, this.jshwkq.cqfesx);
                if (scope == null)
                {
                    return pymsha.mckicj(1) != 0;
                }
                int position = this.jshwkr.qbwyxj;
                pympru expanded = pymprw.tmiqkg(this.jshwkx, this.jshwku, this.jshwkq.cqfesv);
                pympql[] added = new pympql[this.jshwkx.sigeol - position];
                int count = pymsha.mckicj(1);
                // Each new position is checked by the scope and turned into an item by supjgz; the
                // items go into the local array first, so a later failure leaves the shared list
                // untouched.
                while (position < expanded.sigeol)
                {
                    if (!scope.kdwkff(position))
                    {
                        return pymsha.mckicj(1) != 0;
                    }
                    added[count] = this.supjgz(scope, expanded[position], position);
                    position += pymsha.mckicj(0);
                    count += pymsha.mckicj(0);
                }
                // The staged items are appended in position order once the whole loop has passed.
                for (int i = pymsha.mckicj(1); i < count; i += pymsha.mckicj(0))
                {
                    this.jshwkr.qbwyxl.Add(added[i]);
                }
                // qbwyxk is rebuilt from every item's hiwtpc across the full expanded length, and
                // then qbwyxj and jshwlk record the extension.
                pymprt[] items = new pymprt[expanded.sigeol];
                for (int i = pymsha.mckicj(1); i < expanded.sigeol; i += pymsha.mckicj(0))
                {
                    items[i] = this.jshwkr.qbwyxl[i].hiwtpc;
                }
                this.jshwkr.qbwyxk = pympru.spocnh(items);
                this.jshwkr.qbwyxj = expanded.sigeol;
                this.jshwlk = pymsha.mckicj(0) != 0;
                return pymsha.mckicj(0) != 0;
            }

            /// <summary>
            /// Searches the first qbwyxj items of target for a pympqw whose Name is the same object
            /// as name, using reference equality and not value equality; returns null when nothing
            /// matches.
            /// </summary>
            private static pympql supjhe(pympnv target, pympmz name)
            {
                List<pympql> list = target.qbwyxl;
                for (int i = pymsha.mckicj(1); i < target.qbwyxj; i += pymsha.mckicj(0))
                {
                    pympql item = list[i];
                    pympqw named = item as pympqw;
                    if (named != null && ReferenceEquals(named.Name, name))
                    {
                        return item;
                    }
                }
                return null;
            }

            /// <summary>
            /// Walks the filled items against scope.lwiquv. For an unnamed item, remaining is
            /// replaced by pympnr.qhrfhp(remaining) unless qhrfhn(remaining) holds. A named item
            /// must be in the scope list, still be in remaining and not repeat. The failing name is
            /// stored in jshwlg, jshwlh or jshwli only while that field is null, so a name recorded
            /// earlier is kept.
            /// </summary>
            private bool supjhf(pympph scope)
            {
                List<pympmz> remaining = scope.lwiquv;
                HashSet<pympmz> seen = new HashSet<pympmz>();
                for (int i = pymsha.mckicj(1); i < this.jshwkr.qbwyxj; i += pymsha.mckicj(0))
                {
                    pympqw named = this.jshwkr.qbwyxl[i] as pympqw;
                    if (named == null)
                    {
                        if (!pympnr.qhrfhn<pympmz>(remaining))
                        {
                            remaining = pympnr.qhrfhp<pympmz>(remaining);
                        }
                        continue;
                    }
                    pympmz name = named.Name;
                    // The name is unknown to the scope and goes to jshwlg.
                    if (!scope.lwiquv.Contains(name))
                    {
                        if (this.jshwlg == null)
                        {
                            this.jshwlg = name;
                        }
                        return pymsha.mckicj(1) != 0;
                    }
                    // The name is in the scope but not in remaining as it stands after the unnamed
                    // items before it; it goes to jshwlh.
                    if (!remaining.Contains(name))
                    {
                        if (this.jshwlh == null)
                        {
                            this.jshwlh = name;
                        }
                        return pymsha.mckicj(1) != 0;
                    }
                    // HashSet.Add returns false for a name already seen, so a repeated named item
                    // goes to jshwli.
                    if (!seen.Add(name))
                    {
                        if (this.jshwli == null)
                        {
                            this.jshwli = name;
                        }
                        return pymsha.mckicj(1) != 0;
                    }
                }
                return pymsha.mckicj(0) != 0;
            }

            /// <summary>
            /// Advances the cursor and loads jshwkv and jshwku from it; stops at once when uowlwy
            /// returns false.
            /// </summary>
            private bool supjhg(pympoo.esyeff cursor)
            {
                if (!cursor.uowlwy())
                {
                    return pymsha.mckicj(1) != 0;
                }
                this.jshwkv = cursor.wdgbfm;
                pymprj current = cursor.wdgbfn;
                // When the cursor has moved to a different, non-null jshwku, the move is refused
                // unless qhrfhn holds for jshwla or the element that qhrfho takes from it has
                // qvlccw set on sqyfwn.nprtqn().
                if (!ReferenceEquals(this.jshwku, current) && this.jshwku != null)
                {
                    if (!pympnr.qhrfhn<pympnl>(this.jshwla) && !pympnr.qhrfho<pympnl>(this.jshwla).sqyfwn.nprtqn().qvlccw)
                    {
                        return pymsha.mckicj(1) != 0;
                    }
                }
                this.jshwku = current;
                // Entries whose wdgbfn is in jshwlj are skipped. The inner loop calls uowlwy until
                // wdgbfn changes, then both fields are reloaded, and wdgbfr ends the method with
                // the same result as the earlier refusals.
                while (this.jshwlj.Contains(this.jshwku))
                {
                    while (ReferenceEquals(cursor.wdgbfn, this.jshwku))
                    {
                        cursor.uowlwy();
                    }
                    this.jshwkv = cursor.wdgbfm;
                    this.jshwku = cursor.wdgbfn;
                    if (cursor.wdgbfr)
                    {
                        return pymsha.mckicj(1) != 0;
                    }
                }
                return pymsha.mckicj(0) != 0;
            }

            /// <summary>
            /// Rejects the call when jshwkv, jshwkr or jshwkx is null, when jshwkp has a bit of the
            /// mckicj(24) mask set, or when jshwkv.qfpfwc is false; otherwise pympni.bqcgyk decides
            /// the result and writes jshwkx through its out parameter.
            /// </summary>
            private bool supjhh()
            {
                if (this.jshwkv == null || this.jshwkr == null || this.jshwkx == null)
                {
                    return pymsha.mckicj(1) != 0;
                }
                if (((int)this.jshwkp & pymsha.mckicj(24)) != 0)
                {
                    return pymsha.mckicj(1) != 0;
                }
                if (!this.jshwkv.qfpfwc)
                {
                    return pymsha.mckicj(1) != 0;
                }
                // Tallies the positions from the filled count to the end of jshwkv.lwiquw that
                // kdwkff accepts; if the filled count plus that tally is below jshwkx's length
                // minus the loop step, the call is rejected before bqcgyk runs.
                int optional = pymsha.mckicj(1);
                for (int i = this.jshwkr.qbwyxj; i < this.jshwkv.lwiquw.sigeol; i += pymsha.mckicj(0))
                {
                    if (this.jshwkv.kdwkff(i))
                    {
                        optional += pymsha.mckicj(0);
                    }
                }
                if (this.jshwkr.qbwyxj + optional < this.jshwkx.sigeol - pymsha.mckicj(0))
                {
                    return pymsha.mckicj(1) != 0;
                }
                return pympni.bqcgyk(this.jshwkv.lwiquw, this.jshwkr.qbwyxj, out this.jshwkx);
            }

            /// <summary>
            /// If jshwkv is not a pymppi, or its qfpfww has as many entries as jshwkq.cqfesv, the
            /// arguments are used as they are; the null test short-circuits, so qfpfww is read only
            /// on a pymppi.
            /// </summary>
            private pympni.lpfusc.gxkiqj supjhi()
            {
                pympru arguments = this.jshwkq.cqfesv;
                pymppi definition = this.jshwkv as pymppi;
                if (definition == null || definition.qfpfww.sigeol == arguments.sigeol)
                {
                    this.jshwkw = arguments;
                    return (pympni.lpfusc.gxkiqj)pymsha.mckicj(1);
                }
                // The counts differ and arguments is longer than the mckicj(1) bound: jshwlf
                // records the definition and the current entry unless its pympsa conversion is
                // already true, and jshwkw is left unset on this path.
                if (arguments.sigeol > pymsha.mckicj(1))
                {
                    if (!(bool)(pympsa)this.jshwlf)
                    {
                        this.jshwlf.nprtqt(definition, this.jshwku);
                    }
                    return (pympni.lpfusc.gxkiqj)pymsha.mckicj(4);
                }
                // pympoq.cesgoq writes jshwkw even when it fails; jshwkz.ngftkz then decides
                // whether jshwle hears of this attempt.
                if (pympoq.cesgoq(this.jshwkn, definition, this.jshwkx, this.jshwkr, out this.jshwkw))
                {
                    return (pympni.lpfusc.gxkiqj)pymsha.mckicj(1);
                }
                if (this.jshwkz.ngftkz(this.jshwkw))
                {
                    pympru expected = definition.qfpfww;
                    // jshwle gets the candidate when its length matches qfpfww, and qfpfww itself
                    // otherwise.
                    if (expected != null && this.jshwkw != null && expected.sigeol == this.jshwkw.sigeol)
                    {
                        this.jshwle.qqloww(definition, this.jshwku, this.jshwkw);
                    }
                    else
                    {
                        this.jshwle.qqloww(definition, this.jshwku, expected);
                    }
                }
                return (pympni.lpfusc.gxkiqj)pymsha.mckicj(0);
            }

            /// <summary>
            /// Re-expands jshwkx with jshwkw, then replaces each item that reports hiwtpa and whose
            /// hiwtpc is no longer the same object as the new value at its position.
            /// </summary>
            private void supjhk()
            {
                this.jshwkx = pymprw.tmiqkg(this.jshwkx, this.jshwku, this.jshwkw);
                List<pympql> list = this.jshwkr.qbwyxl;
                // With a null or empty list, the re-expanded jshwkx is the only effect.
                if (list == null)
                {
                    return;
                }
                if (this.jshwkr.qbwyxl.Count == 0)
                {
                    return;
                }
                pympph scope = null;
                for (int i = pymsha.mckicj(1); i < this.jshwkx.sigeol; i += pymsha.mckicj(0))
                {
                    pympql item = this.jshwkr.qbwyxl[i];
                    if (!item.hiwtpa)
                    {
                        continue;
                    }
                    pymprt value = this.jshwkx[i];
                    if (ReferenceEquals(value, item.hiwtpc))
                    {
                        continue;
                    }
                    // The scope is resolved lazily, at most once, and only when a replacement is
                    // actually needed.
                    if (scope == null)
                    {
                        scope = this.supjha(this.jshwkv, this.jshwkq.cqfesx);
                    }
                    this.jshwkr.qbwyxl[i] = this.supjgz(scope, this.jshwkx[i], i);
                }
            }

            /// <summary>
            /// A null child ends the scan with the mckicj(0)-based result, as does a nested pymprj
            /// whose recursive call returns true; a node that is not a pymprj, or a group with
            /// neither case, gives the mckicj(1)-based result.
            /// </summary>
            private static bool supjhl(pymprt node)
            {
                pymprj group = node as pymprj;
                if (group == null)
                {
                    return pymsha.mckicj(1) != 0;
                }
                pympru children = group.hugvth;
                for (int i = pymsha.mckicj(1); i < children.sigeol; i += pymsha.mckicj(0))
                {
                    pymprt child = children[i];
                    if (child == null)
                    {
                        return pymsha.mckicj(0) != 0;
                    }
                    if (child is pymprj && pympni.lpfusc.supjhl(child))
                    {
                        return pymsha.mckicj(0) != 0;
                    }
                }
                return pymsha.mckicj(1) != 0;
            }

            /// <summary>
            /// Acts only when jshwkq.cqfesw equals the mckicj(3) kind and biovsi.tcelcm is longer
            /// than the mckicj(1) bound; it then hands a new pympsh wrapping biovsi to
            /// pympri.dswqjp.
            /// </summary>
            private void supjhm()
            {
                pympps kind = this.jshwkq.cqfesw;
                if ((int)kind == pymsha.mckicj(3) && this.jshwkz.biovsi.tcelcm.sigeol > pymsha.mckicj(1))
                {
                    pympri.dswqjp(new pympsh(this.jshwkz.biovsi));
                }
            }

            /// <summary>
            /// Builds the exception through pympss.eblvuv with one of two codes; with flag set, the
            /// argument array holds the pymprt from biovsi.nprtqn(), and otherwise the biovsi
            /// pympsg itself.
            /// </summary>
            private Microsoft.CSharp.RuntimeBinder.RuntimeBinderException supjho(bool flag)
            {
                if (flag)
                {
                    int code = pymsha.mckicj(3970);
                    pympso[] values = new pympso[pymsha.mckicj(0)];
                    values[pymsha.mckicj(1)] = (pympso)(pymprt)this.jshwkz.biovsi.nprtqn();
                    return pympss.eblvuv((pympsi)code, values);
                }
                int otherCode = pymsha.mckicj(3971);
                pympso[] otherValues = new pympso[pymsha.mckicj(0)];
                otherValues[pymsha.mckicj(1)] = (pympso)this.jshwkz.biovsi;
                return pympss.eblvuv((pympsi)otherCode, otherValues);
            }

            /// <summary>
            /// supjhi creates these values by casting mckicj results, not by naming the members.
            /// </summary>
            private enum gxkiqj
            {
                bvsdsw,
                bvsdsx,
                bvsdsy
            }
        }

        /// <summary>
        /// biovsi can be read and set, biovsj can only be set, and biovsk and biovsl are read-only
        /// slots fixed at construction; ngftkz measures candidates against biovsl.
        /// </summary>
        internal sealed class lpfusd
        {
            private pympsg first;

            private pympsg second;

            private readonly pympsg third;

            private readonly pympsg fourth;

            public pympsg biovsi
            {
                get
                {
                    return this.first;
                }
                set
                {
                    this.first = value;
                }
            }

            public pympsg biovsj
            {
                set
                {
                    this.second = value;
                }
            }

            public pympsg biovsk
            {
                get
                {
                    return this.third;
                }
            }

            public pympsg biovsl
            {
                get
                {
                    return this.fourth;
                }
            }

            /// <summary>
            /// All four slots receive new pympsg instances, so biovsk and biovsl are never null
            /// after construction.
            /// </summary>
            public lpfusd()
            {
                this.biovsi = new pympsg();
                this.biovsj = new pympsg();
                this.third = new pympsg();
                this.fourth = new pympsg();
            }

            /// <summary>
            /// Starts from the mckicj(1) seed and adds the loop step once for each null entry.
            /// </summary>
            private static int CountEmpty(pympru items)
            {
                int count = pymsha.mckicj(1);
                for (int i = pymsha.mckicj(1); i < items.sigeol; i += pymsha.mckicj(0))
                {
                    if (items[i] == null)
                    {
                        count += pymsha.mckicj(0);
                    }
                }
                return count;
            }

            /// <summary>
            /// Both counts share the same seed, so only their order matters. On a tie, each
            /// position that both sequences have adds the nulls inside a pymprj's hugvth to its
            /// side, and the sides are compared again. The result is true when left ends with more
            /// nulls than right.
            /// </summary>
            private static bool HasMoreEmpty(pympru left, pympru right)
            {
                int leftCount = pympni.lpfusd.CountEmpty(left);
                int rightCount = pympni.lpfusd.CountEmpty(right);
                if (leftCount != rightCount)
                {
                    return rightCount < leftCount;
                }
                int length;
                if (left.sigeol > right.sigeol)
                {
                    length = right.sigeol;
                }
                else
                {
                    length = left.sigeol;
                }
                for (int i = pymsha.mckicj(1); i < length; i += pymsha.mckicj(0))
                {
                    pymprj leftGroup;
                    if ((leftGroup = left[i] as pymprj) != null)
                    {
                        leftCount += pympni.lpfusd.CountEmpty(leftGroup.hugvth);
                    }
                    pymprj rightGroup;
                    if ((rightGroup = right[i] as pymprj) != null)
                    {
                        rightCount += pympni.lpfusd.CountEmpty(rightGroup.hugvth);
                    }
                }
                return rightCount < leftCount;
            }

            /// <summary>
            /// Without a ftvywc on biovsl the result is fixed, and a null candidate gives the other
            /// fixed result; otherwise HasMoreEmpty checks whether biovsl.tcelcm has more nulls
            /// than the candidate.
            /// </summary>
            public bool ngftkz(pympru candidate)
            {
                if (this.biovsl.ftvywc == null)
                {
                    return pymsha.mckicj(0) != 0;
                }
                if (candidate == null)
                {
                    return pymsha.mckicj(1) != 0;
                }
                return pympni.lpfusd.HasMoreEmpty(this.biovsl.tcelcm, candidate);
            }
        }

        private sealed partial class lpfuse
        {
            private pympql spcygo;

            /// <summary>
            /// Apart from spcygo and spcygu, these fields are readonly and can be set only in a
            /// constructor.
            /// </summary>
            private readonly pympni spcygp;

            private readonly pympql spcygq;

            private readonly pymprt spcygr;

            private readonly pymprt spcygs;

            private readonly bool spcygt;

            private pympnp spcygu;
        }
    }
}
