/*
 * Marks a node tree, looks up table entries that match a reference, and resolves requests against
 * these tables into result objects. The candidate table qmianc, the kind-indexed table qmiand and
 * the request table qmiane are read here. The flag qmiana.ojnxpl decides whether mqivtr reports a
 * message, and mqivtu resets it afterwards. mqivtj flattens a pair chain into a list stored on its
 * target. mqivuc tries several resolvers in order, and mqivud walks qmiane to add matches to a
 * caller's list.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed partial class yexoas
    {
        /// <summary>
        /// Recursive walk: a null node or one whose ptkqdf test holds ends that branch. Otherwise
        /// ptkqdg is applied before the children are visited, and children whose wxyvtj test holds
        /// are not descended into.
        /// </summary>
        private void mqivth(yexogo root)
        {
            yexocx node = root.pgfgql();
            if (node == null || node.ptkqdf())
            {
                return;
            }

            node.ptkqdg(yexryu.qobowp(0) != 0);

            // Each remaining child is reached through zst(child).vfqlyx(), so the recursion
            // follows that resolved root rather than the child itself.
            foreach (var child in yexodt.wwcmcg((yexodl)node))
            {
                if (!child.wxyvtj())
                {
                    mqivth(yexodt.zst(child).vfqlyx());
                }
            }
        }


        /// <summary>
        /// Linear search from index qobowp(1). It returns the first candidate that every part of
        /// the reference accepts through mqivqf, or null when no candidate qualifies. If jrhicn
        /// yields no parts, the first candidate scanned is returned.
        /// </summary>
        internal yexogo mqivti(yexoew reference)
        {
            for (var index = yexryu.qobowp(1); index < qmianc.Length; index += yexryu.qobowp(0))
            {
                yexogo candidate = mqivrx(qmianc[index]);
                var matchesAll = true;

                // Any single mismatch rejects the candidate at once, and the search moves to the
                // next table slot.
                foreach (var part in yexobw.jrhicn(reference))
                {
                    if (!mqivqf(part, candidate))
                    {
                        matchesAll = false;
                        break;
                    }
                }

                if (matchesAll)
                {
                    return candidate;
                }
            }

            return null;
        }

        /// <summary>
        /// Walks a right-nested chain where each yexoff holds a head in voitqg and the rest in
        /// voitqh. A non-pair value is the chain's final element. Each element is both stored in
        /// items and appended to ibttsg, so the two stay in the same order.
        /// </summary>
        internal void mqivtj(yexobj target, yexoew source)
        {
            // The chain length plus the starting count must fit in an array sized from
            // target.ibttsd. A null source runs the loop zero times and leaves count at its start
            // value.
            yexogo[] items = new yexogo[target.ibttsd];
            yexoew remaining = source;
            target.ibttsf = yexryu.qobowp(0) != 0;
            target.ibttsg = new List<yexoew>();
            int count = yexryu.qobowp(1);

            while (remaining != null)
            {
                yexoew current;
                if (remaining is yexoff pair)
                {
                    current = pair.voitqg;
                    remaining = pair.voitqh;
                }
                else
                {
                    current = remaining;
                    remaining = null;
                }

                if (current.xxdtgz != null)
                {
                    items[count] = current.xxdtgz;
                }
                else
                {
                    // An element with no xxdtgz gets a value from mqivrv().fvevfh(), so every
                    // written slot is filled.
                    items[count] = mqivrv().fvevfh();
                }

                target.ibttsg.Add(current);
                count += yexryu.qobowp(0);
            }

            target.ibttse = mqivru().cebqnv(count, items);
        }

        /// <summary>
        /// Resizes a list to size, writing the new list to result. When size is below the last
        /// index, the list's elements up to that index are copied and the rest are dropped.
        /// Otherwise the tail is padded with a filler derived from the final element.
        /// </summary>
        private bool mqivtk(yexogp list, int size, out yexogp result)
        {
            int last = list.roapeu - yexryu.qobowp(0);

            if (size < last)
            {
                var copy = new yexogo[list.roapeu - yexryu.qobowp(0)];
                list.iuqsve(yexryu.qobowp(1), list.roapeu - yexryu.qobowp(0), copy);
                result = mqivru().cebqnv(list.roapeu - yexryu.qobowp(0), copy);
                return yexryu.qobowp(0) != 0;
            }

            var items = new yexogo[size];
            var lastItem = list[list.roapeu - yexryu.qobowp(0)];
            // Padding needs the final element's pgfgpj test to hold. When it fails, result is null
            // and the return expression differs from the success paths.
            if (!lastItem.pgfgpj())
            {
                result = null;
                return yexryu.qobowp(1) != 0;
            }

            list.iuqsve(yexryu.qobowp(1), list.roapeu - yexryu.qobowp(0), items);

            yexogo filler = lastItem.pgfgox().crgmxe();
            // Every slot from the last index up to size gets the same filler instance, created
            // once from pgfgox().crgmxe().
            for (int index = list.roapeu - yexryu.qobowp(0); index < size; index += yexryu.qobowp(0))
            {
                items[index] = filler;
            }

            result = mqivru().cebqnv(items);
            return yexryu.qobowp(0) != 0;
        }

        /// <summary>
        /// A token whose yeyins holds without yeyioj short-circuits before evaluation. Only when
        /// evaluate is set does wxyvtu decide the result.
        /// </summary>
        public static bool mqivtl(yexode token, bool evaluate)
        {
            if (token.yeyins && !token.yeyioj)
            {
                return yexryu.qobowp(1) != 0;
            }

            if (evaluate)
            {
                return token.wxyvtu();
            }

            return yexryu.qobowp(0) != 0;
        }


        /// <summary>
        /// Reports whether any entry matches all four of range, both flags and owner. An empty list
        /// takes the final return.
        /// </summary>
        private bool mqivtm(List<yexobi> entries, yexodf owner, yexogb range, bool firstFlag, bool secondFlag)
        {
            foreach (var entry in entries)
            {
                if (entry.lfikpz.zvh() == range &&
                    entry.lfikqa == firstFlag &&
                    entry.lfikqb == secondFlag &&
                    entry.lfikpz.zvj() == owner)
                {
                    return yexryu.qobowp(0) != 0;
                }
            }

            return yexryu.qobowp(1) != 0;
        }

        private static bool mqivtn(yexoeu dan, yexogo a)
        {
            return mqivto(dan, a, yexryu.qobowp(1) != 0);
        }

        private yexoaj mqivtp(yexobu dap)
        {
            // The enum value minus an offset indexes qmiand, so kind must lie in the range the
            // table covers, or the array access throws.
            return yexoai.kuwypm(qmiand[(int) dap - yexryu.qobowp(41)]);
        }

        private void mqivtq(yexogo daq)
        {
            mqivtr(daq, (yexohk) yexryu.qobowp(3178), null);
        }

        /// <summary>
        /// A non-null item whose pgfgrd test fails is ignored entirely, while a null item still
        /// proceeds.
        /// </summary>
        private void mqivtr(yexogo item, yexohk message, yexohq argument)
        {
            if (item != null && !item.pgfgrd())
            {
                return;
            }

            // The message goes to jfareb.shjtnl only while the qmiana flag is set. An absent
            // argument is passed as an empty array.
            if (mqivtt())
            {
                if (argument != null)
                {
                    var arguments = new yexohq[yexryu.qobowp(0)];
                    arguments[yexryu.qobowp(1)] = argument;
                    jfareb.shjtnl(message, arguments);
                }
                else
                {
                    jfareb.shjtnl(message, Array.Empty<yexohq>());
                }
            }

            // Runs for every call that passes the item check, so the flag is reset whether or not
            // a report was made.
            mqivtu();
        }

        private yexobf mqivts()
        {
            return qmiana.ojnxpl;
        }

        private bool mqivtt()
        {
            return qmiana.ojnxpl;
        }

        private void mqivtu()
        {
            mqivtx(qmiana);
        }

        private yexofp mqivtv(yexoew das)
        {
            return mqivrw().nbniiq(null, das);
        }

        private yexoej mqivtw(yexoew dat, yexoew a)
        {
            return mqivrw().nbniio(dat, a);
        }

        private static void mqivtx(yexoaq dau)
        {
            dau.ojnxpl = yexryu.qobowp(1) != 0;
        }

        private yexoew mqivtz(yexoew daw)
        {
            return qmianb.zqk(daw);
        }

        private yexoen mqivua(yexoew dax)
        {
            return qmianb.zql(dax);
        }

        private yexoek mqivub(yexobu kind, opmtpx request)
        {
            yexohe extra = null;

            // The uint casts turn negative values into large ones, so a negative bwulyw or bwulyx
            // fails the bound test and resolution continues.
            if ((uint) request.bwulyw <= (uint) yexryu.qobowp(13) &&
                (uint) request.bwulyx <= (uint) yexryu.qobowp(13))
            {
                return null;
            }

            yexoew resolved = null;
            yexoat mode = request.bwulze;

            if ((int) mode != yexryu.qobowp(12))
            {
                resolved = mqivwl(kind, request.bwulyu, request.bwulyv, yexryu.qobowp(1) != 0, out extra);
            }
            else
            {
                // The special mode resolves under a kind shifted by a fixed offset. A result
                // flagged lnpaqd is then passed through mqivwe with the original kind.
                yexoen alternate = mqivwl(
                    (yexobu) ((int) kind - yexryu.qobowp(24) + yexryu.qobowp(344)),
                    request.bwulyu,
                    request.bwulyv,
                    yexryu.qobowp(0) != 0,
                    out extra);

                if (alternate != null)
                {
                    if (alternate.lnpaqd)
                    {
                        resolved = mqivwe(kind, alternate);
                    }
                    else
                    {
                        resolved = alternate;
                    }
                }
            }

            // A result is built only when something resolved. Its xxdtgz, both request operands
            // and extra all go into nbniij.
            return resolved != null ? mqivrw().nbniij(kind, resolved.xxdtgz, request.bwulyu, request.bwulyv, resolved, extra) : null;
        }

        private bool mqivuc(List<opmtpz> results, opmtpx request)
        {
            if ((uint) request.bwulyw <= (uint) yexryu.qobowp(13) &&
                (uint) request.bwulyx <= (uint) yexryu.qobowp(13))
            {
                return yexryu.qobowp(1) != 0;
            }

            // The three strategies run in order, and the first success stops the rest. mqivur is
            // reached only when all of them fail.
            if (mqivuk(results, request) || mqivuo(results, request) || mqivuq(results, request))
            {
                return yexryu.qobowp(0) != 0;
            }

            return mqivur(results, request);
        }

        private bool mqivud(List<opmtpz> results, opmtpx request)
        {
            yexoay h = default;
            yexobq i = default;
            // When zti holds, limit starts at the first index, so conversion retries are allowed
            // from the start. Otherwise they stay blocked because limit equals the table length.
            bool o = mqivrr().zti();

            int limit = o ? yexryu.qobowp(1) : qmiane.Length;

            for (var index = yexryu.qobowp(1); index < qmiane.Length; index += yexryu.qobowp(0))
            {
                var entry = qmiane[index];

                // Entries are skipped unless their lhrcfz bits overlap the request's bwulzf mask.
                if ((entry.lhrcfz & request.bwulzf) == 0)
                {
                    continue;
                }

                var first = mqivsa(entry.lhrcfx, yexogm.zuk(entry.lhrcfx));
                var second = mqivsa(entry.lhrcfy, yexogm.zuk(entry.lhrcfy));
                if (first == null || second == null)
                {
                    continue;
                }

                var g = mqivpy(request.bwulyw, entry.lhrcfx);
                i = (yexobq) yexryu.qobowp(1);
                h = mqivpy(request.bwulyx, entry.lhrcfy);

                // Classifies the first operand against the entry. Case 4 skips the entry.
                // Unexpected values are reported through mqivrq and also skip it.
                switch ((int) g - yexryu.qobowp(0))
                {
                    case 0:
                        if ((int) h == yexryu.qobowp(0))
                        {
                            // The whole entry is added and the search ends only when both of its
                            // sides resolve. Otherwise control falls through to the second
                            // operand's check.
                            var whole = new opmtpz(this, entry);

                            if (whole.zoi() != null && whole.zoj() != null)
                            {
                                results.Add(whole);
                                return yexryu.qobowp(0) != 0;
                            }
                        }

                        break;
                    case 1:
                        break;
                    case 2:
                    case 3:
                        if ((int) g - yexryu.qobowp(0) == 2 && !yexobw.jrhicr(request.bwulyu))
                        {
                            continue;
                        }

                        if (!mqivqf(request.bwulyu, first))
                        {
                            // A mismatch may be retried only past limit and on entries that allow
                            // it through uydfvn. The retry uses the converted value from fvevex,
                            // and i records which conversion bit applies.
                            if (index < limit || !entry.uydfvn())
                            {
                                continue;
                            }

                            first = mqivrr().ztd().fvevex(first);
                            if (!mqivqf(request.bwulyu, first))
                            {
                                continue;
                            }

                            var j = mqivpy(request.bwulyy, entry.lhrcfx);
                            if ((int) j == yexryu.qobowp(0) || (int) j == yexryu.qobowp(3))
                            {
                                i = (yexobq) ((int) i | yexryu.qobowp(0));
                            }
                            else
                            {
                                i = (yexobq) ((int) i | yexryu.qobowp(5));
                            }
                        }

                        break;
                    case 4:
                        continue;
                    default:
                        mqivrq(yexryt.qobowp(251004));
                        continue;
                }

                // Mirrors the first switch for the second operand, using bwulyv, bwulyz and
                // different bits in i.
                switch ((int) h - yexryu.qobowp(0))
                {
                    case 0:
                    case 1:
                        break;
                    case 2:
                    case 3:
                        if ((int) h - yexryu.qobowp(0) == 2 && !yexobw.jrhicr(request.bwulyv))
                        {
                            continue;
                        }

                        if (!mqivqf(request.bwulyv, second))
                        {
                            if (index < limit || !entry.uydfvn())
                            {
                                continue;
                            }

                            second = mqivrr().ztd().fvevex(second);
                            if (!mqivqf(request.bwulyv, second))
                            {
                                continue;
                            }

                            var l = mqivpy(request.bwulyz, entry.lhrcfy);
                            if ((int) l != yexryu.qobowp(0) && (int) l != yexryu.qobowp(3))
                            {
                                i = (yexobq) ((int) i | yexryu.qobowp(12));
                            }
                            else
                            {
                                i = (yexobq) ((int) i | yexryu.qobowp(3));
                            }
                        }

                        break;
                    case 4:
                        continue;
                    default:
                        mqivrq(yexryt.qobowp(251004));
                        continue;
                }

                // A nonzero i adds a composite result built from both sides. It then moves limit
                // past this entry's lhrcga span, so conversion retries stay blocked until after
                // those entries.
                if ((int) i != 0)
                {
                    results.Add(new opmtpz(
                        first, second, entry.lhrcgb, entry.lhrcgc,
                        i, entry.lhrcgd));
                    limit = index + entry.lhrcga + yexryu.qobowp(0);
                    continue;
                }

                // A plain match adds the whole entry and skips the lhrcga entries after it.
                results.Add(new opmtpz(this, entry));
                index += entry.lhrcga;
            }

            return yexryu.qobowp(1) != 0;
        }
    }
}
