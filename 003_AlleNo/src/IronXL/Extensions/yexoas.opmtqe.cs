/*
 * Three nested helper classes of yexoas. opmtqe reports a mismatch between the arguments in ujlsti
 * and the parameters in ujlsta through zop().shjtnl: one headline message chosen from the current
 * state, then one message per argument that fails ujlssw.mqivqf. opmtqf gathers yexohe entries,
 * keeping the first apart from the full list, and compares argument lists by how many items are
 * flagged. opmtqg decides whether a source type can be taken as a target type, working through
 * ordered checks that each accept, reject or defer. When its createResult flag is set, it also
 * stores the produced value in nepnsl.
 */
namespace IronXL.Extensions
{
    internal sealed partial class yexoas
    {
        internal sealed partial class opmtqe
        {
            private enum dhmphw : int
            {
                btqsqi = 0,
                btqsqj = 1,
                btqsqk = 2
            }

            /// <summary>
            /// When ujlstd is set, only one message is emitted and the per-argument loop is
            /// skipped.
            /// </summary>
            private void tysynk(bool shortForm, yexoaj context)
            {
                if (ujlstd != null)
                {
                    zop().shjtnl((yexohk)yexryu.qobowp(476), new yexohr[] { (yexohr)context, (yexohr)(yexogo)ujlstd, (yexohr)ujlsto.cagktk() });
                    return;
                }

                // tysynq has already reported its own message when it returns true, so nothing
                // else follows.
                if (ujlstn && tysynq())
                    return;

                // shortForm wins. Otherwise the message naming xlofnv is used only when lvwtde
                // passes wxyvtl, its wwcmch result passes fohclg and xlofnv is set, and ujlstn
                // then picks between the last two.
                if (shortForm)
                {
                    zop().shjtnl((yexohk)yexryu.qobowp(3532), new yexohq[] { (yexohq)(yexogo)ujlsto.cagktk().zvh() });
                }
                else if (((yexogy)ujlsto.cagktk()).lvwtde.wxyvtl() && yexodt.wwcmch(((yexogy)ujlsto.cagktk()).lvwtde).fohclg() && ujlssz.xlofnv != null)
                    zop().shjtnl((yexohk)yexryu.qobowp(3533), new yexohq[] { (yexohq)ujlssz.xlofnv.xxdtgz, (yexohq)ujlssz.Name, (yexohq)((yexogy)ujlsto.cagktk()).lvwtde });
                else if (ujlstn)
                    zop().shjtnl((yexohk)yexryu.qobowp(3534), new yexohq[] { (yexohq)ujlsto.cagktk() });
                else
                    zop().shjtnl((yexohk)yexryu.qobowp(3535), new yexohq[] { (yexohq)ujlsto.cagktk() });

                // The loop reads ujlsti at every index below ujlsta.ibttsd, so ujlsti needs at
                // least that many items.
                for (var index = 0; index < ujlsta.ibttsd; ++index)
                {
                    yexogo current = ujlsti[index];
                    // Arguments accepted against ibttsg[index] produce no message.
                    if (ujlssw.mqivqf(ujlsta.ibttsg[index], current))
                        continue;
                    // Both sides are unwrapped through pgfgoz().tmqhtx() when pgfgpl holds, so a
                    // wrapped form and its bare form compare equal on the next check.
                    yexogo expected = ujlsta.ibttse[index].pgfgpl() ? ujlsta.ibttse[index].pgfgoz().tmqhtx() : ujlsta.ibttse[index];
                    yexogo actual = current.pgfgpl() ? current.pgfgoz().tmqhtx() : current;
                    if ((object)expected == (object)actual)
                    {
                        // actual differs from current only when the argument itself was unwrapped,
                        // so this branch describes the argument's wrapper and the else branch the
                        // parameter's. Positions are 1-based, so index 0 is reported as 1.
                        if ((object)actual != (object)current)
                        {
                            // The suffix is string 248725 unless the argument is wrapped and its
                            // wrapper's tnjqda is true.
                            var suffix = !current.pgfgpl() || !current.pgfgoz().tnjqda ? yexryt.qobowp(248725) : yexryt.qobowp(248721);
                            zop().shjtnl((yexohk)yexryu.qobowp(3536), new yexohq[] { (yexohq)(index + 1), (yexohq)suffix });
                        }
                        else
                        {
                            var parameter = ujlsta.ibttse[index];
                            var suffix = !parameter.pgfgpl() || !parameter.pgfgoz().tnjqda ? yexryt.qobowp(248725) : yexryt.qobowp(248721);
                            zop().shjtnl((yexohk)yexryu.qobowp(3537), new yexohq[] { (yexohq)(index + 1), (yexohq)suffix });
                        }
                        continue;
                    }
                    var target = ((yexogy)ujlsto.cagktk()).lvwtde;
                    // Only the first argument can take this path. Inside it, nothing at all is
                    // reported for that argument when xxdtgz.pgfgpx() is true.
                    if (index == 0 && target.wxyvtl() && yexodt.wwcmch(target).fohclg() && ujlssz.xlofnv != null && !ujlssw.mqivqx(ujlssz.xlofnv, ((yexode)yexodt.wwcmch(target)).hktdts[0]))
                    {
                        if (!ujlssz.xlofnv.xxdtgz.pgfgpx())
                            zop().shjtnl((yexohk)yexryu.qobowp(3538), new yexohq[] { (yexohq)ujlssz.xlofnv.xxdtgz, (yexohq)current });
                    }
                    else
                    {
                        // General mismatch: 1-based position, then the parameter and the argument,
                        // each paired with the same value.
                        zop().shjtnl((yexohk)yexryu.qobowp(3539), new yexohq[] { (yexohq)(index + 1), new yexohq(ujlsta.ibttse[index], (yexohn)yexryu.qobowp(5)), new yexohq(current, (yexohn)yexryu.qobowp(5)) });
                    }
                }
            }

            /// <summary>
            /// Reports at the first argument whose pgfgpl holds and returns true. Returns false
            /// without reporting when no argument qualifies or ibttsd is zero.
            /// </summary>
            private bool tysynq()
            {
                for (var index = 0; index < ujlsta.ibttsd; ++index)
                {
                    var argument = ujlsti[index];
                    if (argument.pgfgpl())
                    {
                        zop().shjtnl((yexohk)yexryu.qobowp(3540), new yexohr[] { (yexohr)ujlsto.cagktk() });
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// cagktk with three arguments fills firstEntry once and appends to allEntries on every
        /// call.
        /// </summary>
        internal sealed class opmtqf
        {
            public yexohe ttgfdz;

            public yexohe ttgfea;

            private yexohe extraEntry;

            /// <summary>
            /// zov accepts any arguments while this entry's lvwtde is null.
            /// </summary>
            private yexohe comparedEntry;

            /// <summary>
            /// Filled in place by cagktk while its lvwtde is null. If bgqovv leaves lvwtde null,
            /// the next call fills it again.
            /// </summary>
            private yexohe firstEntry;

            /// <summary>
            /// One new entry per cagktk call, in call order, duplicates kept.
            /// </summary>
            private readonly System.Collections.Generic.List<yexohe> allEntries;

            public yexohe cagktk()
            {
                return ttgfdz;
            }

            public yexohe cagktl()
            {
                return ttgfea;
            }

            public yexohe cagktm()
            {
                return extraEntry;
            }

            public yexohe cagktn()
            {
                return comparedEntry;
            }

            /// <summary>
            /// Every entry starts as an object, so the lvwtde checks in cagktk and zov read a field
            /// instead of meeting a null entry.
            /// </summary>
            public opmtqf()
            {
                ttgfdz = new yexohe();
                ttgfea = new yexohe();
                extraEntry = new yexohe();
                comparedEntry = new yexohe();
                firstEntry = new yexohe();
                allEntries = new System.Collections.Generic.List<yexohe>();
            }

            public void cagktk(yexodf candidate, yexogb owner, yexogp arguments)
            {
                if (((yexogy)firstEntry).lvwtde == null)
                    firstEntry.bgqovv(candidate, owner, arguments);

                allEntries.Add(new yexohe((yexode)candidate, owner, arguments));
            }

            /// <summary>
            /// Counts the items whose pgfgpi holds, out of roapeu items. An empty list gives 0.
            /// </summary>
            private static int CountFlagged(yexogp items)
            {
                var count = 0;
                for (var index = 0; index < items.roapeu; ++index)
                {
                    if (items[index].pgfgpi())
                        count += 1;
                }

                return count;
            }

            /// <summary>
            /// Top-level counts decide first, e.g. 2 against 1 gives true. On a tie, each item that
            /// fails pgfgpc adds its nested jebuoa flags, over the shorter length only. For
            /// example, 1 and 1, where first[0] has 2 nested flags and second[0] passes pgfgpc,
            /// gives 3 against 1, so true. A final tie gives false.
            /// </summary>
            private static bool HasMoreFlags(yexogp first, yexogp second)
            {
                int firstCount = CountFlagged(first);
                int secondCount = CountFlagged(second);
                if (firstCount != secondCount)
                    return secondCount < firstCount;

                var length = first.roapeu > second.roapeu ? second.roapeu : first.roapeu;
                for (var index = 0; index < length; ++index)
                {
                    if (!first[index].pgfgpc())
                        firstCount += CountFlagged(first[index].pgfgov().jebuoa());
                    if (!second[index].pgfgpc())
                        secondCount += CountFlagged(second[index].pgfgov().jebuoa());
                }

                return secondCount < firstCount;
            }

            /// <summary>
            /// Returns true when no compared entry exists and false for null arguments. Otherwise
            /// it returns whether the stored lkfyyi list has more flags than arguments.
            /// </summary>
            public bool zov(yexogp arguments)
            {
                if (((yexogy)comparedEntry).lvwtde == null)
                    return true;
                if (arguments == null)
                    return false;
                return HasMoreFlags(comparedEntry.lkfyyi, arguments);
            }
        }

        private sealed partial class opmtqg
        {
            /// <summary>
            /// Result exposed by nepnsl. It stays null unless a branch assigns it, mostly only when
            /// txywxt is set.
            /// </summary>
            private yexoew txywxn;

            private readonly yexoas txywxo;

            private readonly yexoew txywxp;

            private readonly yexogo txywxq;

            private readonly yexogo txywxr;

            private readonly yexoep txywxs;

            private readonly bool txywxt;

            /// <summary>
            /// Mutable because xptinu may add bit 1, which later blocks the final mqivrf call.
            /// </summary>
            private yexoaz txywxu;

            /// <summary>
            /// txywxr is read from target.xxdtgz once, here. target itself is kept for mqivsh.
            /// </summary>
            public opmtqg(yexoas owner, yexoew operand, yexogo sourceType, yexoep target, bool createResult, yexoaz options)
            {
                txywxo = owner;
                txywxn = null;
                txywxp = operand;
                txywxq = sourceType;
                txywxr = target.xxdtgz;
                txywxs = target;
                txywxt = createResult;
                txywxu = options;
            }

            public yexoew nepnsl
            {
                get
                {
                    return txywxn;
                }
            }

            /// <summary>
            /// Null source or target, or a target passing pgfgrn, is rejected before any kind
            /// checks.
            /// </summary>
            public bool xptinu()
            {
                if (txywxq == null)
                    return false;
                if (txywxr == null)
                    return false;
                if (txywxr.pgfgrn())
                    return false;

                // Target kinds 7, 8 and 9 accept only the identical type, and 8 and 9 never set
                // the result. Kind 2 needs pgfgpe on the source, and kinds 6 and 1 reject. Other
                // kinds fall through.
                switch ((int)txywxr.pgfgps())
                {
                    case 7:
                        if ((object)txywxq != (object)txywxr)
                            return false;
                        if (txywxt)
                            txywxn = txywxp;
                        return true;
                    case 2:
                        if (!txywxq.pgfgpe())
                            return false;
                        if (txywxt)
                            txywxn = txywxp;
                        return true;
                    case 6:
                        yexoas.mqivrq(yexryt.qobowp(248749));
                        return false;
                    case 8:
                    case 9:
                        return (object)txywxq == (object)txywxr;
                    case 1:
                        return false;
                }

                // A source passing pgfgpi is rejected before the identity test.
                if (txywxq.pgfgpi())
                    return false;
                if ((object)txywxq == (object)txywxr)
                {
                    // The identical type is accepted unless the options bit is set and the source
                    // matches either pgfgre value.
                    if (((int)txywxu & yexryu.qobowp(5)) == 0 || !txywxq.pgfgre((yexoan)(uint)yexryu.qobowp(5)) && !txywxq.pgfgre((yexoan)(uint)yexryu.qobowp(2)))
                    {
                        if (txywxt)
                            txywxn = txywxp;
                        return true;
                    }
                }

                // The target's pgfgpa is tried before the source's, and either delegation's answer
                // is final.
                if (txywxr.pgfgpm())
                    return xptinu(txywxr.pgfgpa());
                if (txywxq.pgfgpm())
                    return xptinv(txywxq.pgfgpa());
                // Setting bit 1 here changes the end result: the check on it returns false instead
                // of calling mqivrf.
                if (((int)txywxu & yexryu.qobowp(5)) != 0)
                    txywxu = (yexoaz)((int)txywxu | 1);
                // Called on the target before the source switch. Its return value is not used.
                txywxr.pgfgqh();

                // Some source kinds reject outright. Others try a helper and fall through on
                // failure, and jfybrd is answered by mqivqv only when the operand is a yexofh.
                switch (txywxq.pgfgps())
                {
                    case yexogr.jfybqx:
                        if (txywxq.pgfgrh())
                            return false;
                        if (xptinu(txywxq.pgfgov()))
                            return true;
                        break;
                    case yexogr.jfybqy:
                    case yexogr.jfybre:
                    case yexogr.jfybrg:
                    case yexogr.jfybrj:
                        return false;
                    case yexogr.jfybqz:
                        if (xptinv())
                            return true;
                        break;
                    case yexogr.jfybrd:
                        if ((object)txywxp is yexofh field)
                        {
                            var result = txywxo.mqivqv(field, txywxr, txywxt, out yexoen converted, false);
                            // The out value replaces the result even when mqivqv returns false.
                            txywxn = converted;
                            return result;
                        }
                        return false;
                    case yexogr.jfybrh:
                        if (xptinw())
                            return true;
                        break;
                    case yexogr.jfybri:
                        if (xptinx())
                            return true;
                        break;
                    case yexogr.jfybrl:
                        if (xptinu(txywxq.pgfgpb()))
                            return true;
                        break;
                    case yexogr.jfybra:
                    case yexogr.jfybrb:
                    case yexogr.jfybrc:
                    case yexogr.jfybrf:
                    case yexogr.jfybrk:
                        yexoas.mqivrq(yexryt.qobowp(248642));
                        break;
                }

                // The operand's lnpaqc value is accepted when it is an instance of the target's
                // ryuqvz runtime type and mrsurr agrees.
                object value = null;
                if (txywxp != null)
                    value = txywxp.lnpaqc;
                if (value != null && txywxr.ryuqvz.IsInstanceOfType(value) && txywxo.mqivrs().mrsurr(txywxr, txywxo.qmiana.ojnxpl))
                {
                    if (txywxt)
                        txywxo.mqivsh(txywxp, txywxs, out txywxn, (yexoby)((int)txywxp.lnpaqc & yexryu.qobowp(1171)));
                    return true;
                }

                // Bit 1 is set only by the earlier options check. Without it, mqivrf makes the
                // final decision.
                if (((int)txywxu & 1) != 0)
                    return false;
                return txywxo.mqivrf(txywxp, txywxq, txywxr, txywxt, out txywxn, true);
            }
        }
    }
}
