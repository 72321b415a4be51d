/*
 * Resolves an element to a node by looking up candidate entries and choosing one, with helpers for
 * pair matching and for scoring. mqivuu is the public entry point. It maps the kind to a code,
 * category and flags through mqivut and turns the category into a bit mask. It then gathers
 * candidates with mqivuv and, when needed, with mqivuw, picks one through mqivuy, and passes it to
 * the match delegate, mqivvd or mqivux. mqivuw scans the shared table qmianf and fills the
 * caller's list, and mqivur appends opmtpz entries to the list it is given.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed partial class yexoas
    {
        /// <summary>
        /// Accepts only a pair whose bwulzf equals one fixed kind and whose bwulza/bwulzc and
        /// bwulzb/bwulzd are the same objects; every rejection returns the same expression.
        /// </summary>
        private bool mqivur(List<opmtpz> results, opmtpx pair)
        {
            if ((int)pair.bwulzf != yexryu.qobowp(35))
                return yexryu.qobowp(1) != 0;
            // Casting to object forces reference equality, so any equality operator that yexogo
            // defines is bypassed.
            if ((object)pair.bwulza != (object)pair.bwulzc)
                return yexryu.qobowp(1) != 0;
            if ((object)pair.bwulzb != (object)pair.bwulzd)
                return yexryu.qobowp(1) != 0;

            bool result = yexryu.qobowp(1) != 0;
            yexogo first = pair.bwulza;
            yexogo second = pair.bwulzb;
            // The fallback is looked up once up front because several later branches choose it.
            yexogo fallback = mqivrx((yexoan)(uint)yexryu.qobowp(34));
            yexogo chosen = null;
            // When both sides satisfy pgfgpe, the kind checks are skipped and the fallback is
            // chosen directly.
            if (first.pgfgpe() && second.pgfgpe())
            {
                chosen = fallback;
                result = yexryu.qobowp(0) != 0;
            }
            else
            {
                // The marker entry is added before the kind checks, so it stays in results even if
                // a later check returns early.
                yexogo marker = mqivrx((yexoan)(uint)yexryu.qobowp(36));
                if (mqivqf(pair.bwulyu, marker) && mqivqf(pair.bwulyv, marker) && !first.pgfgqq() && !second.pgfgqq())
                    results.Add(new opmtpz(marker, marker, new opmtqc(mqivvs), (yexobp)yexryu.qobowp(0), (yexobq)yexryu.qobowp(1), (yexobs)yexryu.qobowp(4)));

                yexoca firstKind = first.pgfgqh();
                yexoca secondKind = second.pgfgqh();
                // The first side must have one of two kinds; for this one it is unwrapped through
                // pgfgpb().zvb(), and any other kind rejects the pair.
                if ((int)firstKind == yexryu.qobowp(33))
                {
                    if (first.pgfgpb().zuy() || (!first.pgfgpb().ifvoee() && !second.pgfgpe()))
                        return yexryu.qobowp(1) != 0;
                    first = first.pgfgpb().zvb();
                }
                else if ((int)firstKind != yexryu.qobowp(28))
                {
                    return yexryu.qobowp(1) != 0;
                }

                // This tests the original second side, before any unwrapping of it.
                if (second.pgfgpe())
                {
                    result = yexryu.qobowp(0) != 0;
                    chosen = fallback;
                }
                else
                {
                    if ((int)secondKind != yexryu.qobowp(28))
                    {
                        if ((int)secondKind != yexryu.qobowp(33))
                            return yexryu.qobowp(1) != 0;
                        // This mirrors the first-side check, but it uses first as it stands after
                        // the unwrap above.
                        if (second.pgfgpb().zuy() || (!second.pgfgpb().ifvoee() && !first.pgfgpe()))
                            return yexryu.qobowp(1) != 0;
                        second = second.pgfgpb().zvb();
                    }

                    // This tests first after its possible replacement, so an unwrapped first can
                    // still lead to the fallback.
                    if (first.pgfgpe())
                    {
                        result = yexryu.qobowp(0) != 0;
                        chosen = fallback;
                    }
                    else
                    {
                        // mqivqt must hold in at least one direction, or the pair is rejected.
                        if (!mqivqt(first, second, (yexoaz)yexryu.qobowp(0)) && !mqivqt(second, first, (yexoaz)yexryu.qobowp(0)))
                            return yexryu.qobowp(1) != 0;

                        // Each side is normalized: to the fallback, to the entry for another fixed
                        // kind when pgfgpj holds, kept as is when pgfgra holds, and otherwise
                        // rejected.
                        if (first.pgfgqz() || first.pgfgre((yexoan)(uint)yexryu.qobowp(35)) || mqivrr().dfytqp(first, marker))
                            first = fallback;
                        else if (first.pgfgpj())
                            first = mqivrx((yexoan)(uint)yexryu.qobowp(38));
                        else if (!first.pgfgra())
                            return yexryu.qobowp(1) != 0;

                        if (second.pgfgqz() || second.pgfgre((yexoan)(uint)yexryu.qobowp(35)) || mqivrr().dfytqp(second, marker))
                            second = fallback;
                        else if (second.pgfgpj())
                            second = mqivrx((yexoan)(uint)yexryu.qobowp(38));
                        else if (!second.pgfgra())
                            return yexryu.qobowp(1) != 0;

                        // The chosen side is the one that dfytqp relates the other to; if neither
                        // direction holds, chosen stays null and the entry below is added with
                        // null.
                        if (mqivrr().dfytqp(second, first))
                            chosen = first;
                        else if (mqivrr().dfytqp(first, second))
                            chosen = second;
                    }
                }
            }
            // Every path that reaches here adds this entry, including both pgfgpe shortcuts.
            results.Add(new opmtpz(chosen, chosen, new opmtqc(mqivvr), (yexobp)yexryu.qobowp(1), (yexobq)yexryu.qobowp(1), (yexobs)yexryu.qobowp(29)));
            return result;
        }

        /// <summary>
        /// The score starts from a base constant, and each of the two order results adds to it,
        /// subtracts from it or leaves it unchanged.
        /// </summary>
        private int mqivus(opmtpz left, opmtpz right, yexogo first, yexogo second)
        {
            yexoba firstOrder;
            yexoba secondOrder;
            // The lhrcfx/lhrcfy fields are used only when both sides satisfy wimcgi; otherwise the
            // zoi/zoj values are compared through mqivqc.
            if (left.wimcgi() && right.wimcgi())
            {
                firstOrder = mqivqb(left.lhrcfx, right.lhrcfx, first);
                secondOrder = mqivqb(left.lhrcfy, right.lhrcfy, second);
            }
            else
            {
                firstOrder = mqivqc(left.zoi(), right.zoi(), first);
                secondOrder = mqivqc(left.zoj(), right.zoj(), second);
            }
            int score = yexryu.qobowp(1);
            switch (firstOrder)
            {
                case yexoba.quqfji:
                case yexoba.quqfjl:
                    break;
                case yexoba.quqfjj:
                    score -= yexryu.qobowp(0);
                    break;
                case yexoba.quqfjk:
                    score += yexryu.qobowp(0);
                    break;
                // An unexpected order value is reported through mqivrq and leaves the score
                // unchanged.
                default:
                    mqivrq(yexryt.qobowp(250894));
                    break;
            }
            switch (secondOrder)
            {
                case yexoba.quqfji:
                case yexoba.quqfjl:
                    break;
                case yexoba.quqfjj:
                    score -= yexryu.qobowp(0);
                    break;
                case yexoba.quqfjk:
                    score += yexryu.qobowp(0);
                    break;
                default:
                    mqivrq(yexryt.qobowp(250894));
                    break;
            }
            return score;
        }

        /// <summary>
        /// Maps a kind to a code, a category and flags. Kinds that are not recognized are reported
        /// through mqivrq and return the rejection expression.
        /// </summary>
        private static bool mqivut(
          yexoal kind,
          bool extended,
          out yexobu code,
          out yexobn category,
          out yexoby flags)
        {
            // All three out values are assigned first, so they are defined on every path,
            // including rejection.
            flags = (yexoby)yexryu.qobowp(1);
            category = (yexobn)yexryu.qobowp(1);
            code = (yexobu)yexryu.qobowp(1);
            if ((int)(uint)kind == yexryu.qobowp(7))
            {
                flags = (yexoby)((int)flags | yexryu.qobowp(12));
                if (extended)
                    flags = (yexoby)((int)flags | yexryu.qobowp(2082));
                category = (yexobn)yexryu.qobowp(5);
                code = (yexobu)yexryu.qobowp(1183);
                return yexryu.qobowp(0) != 0;
            }
            // The switch covers six consecutive kinds, counted from a base value; only some of
            // them add the extended flag bit when extended is set.
            switch ((int)(uint)kind - yexryu.qobowp(697))
            {
                case 0:
                    category = (yexobn)yexryu.qobowp(1);
                    code = (yexobu)yexryu.qobowp(343);
                    return yexryu.qobowp(0) != 0;
                case 1:
                    if (extended)
                        flags = (yexoby)((int)flags | yexryu.qobowp(2082));
                    category = (yexobn)yexryu.qobowp(0);
                    code = (yexobu)yexryu.qobowp(974);
                    return yexryu.qobowp(0) != 0;
                case 2:
                    category = (yexobn)yexryu.qobowp(3);
                    code = (yexobu)yexryu.qobowp(298);
                    return yexryu.qobowp(0) != 0;
                case 3:
                    category = (yexobn)yexryu.qobowp(4);
                    code = (yexobu)yexryu.qobowp(1175);
                    return yexryu.qobowp(0) != 0;
                case 4:
                    if (extended)
                        flags = (yexoby)((int)flags | yexryu.qobowp(2082));
                    category = (yexobn)yexryu.qobowp(5);
                    code = (yexobu)yexryu.qobowp(1183);
                    return yexryu.qobowp(0) != 0;
                case 5:
                    if (extended)
                        flags = (yexoby)((int)flags | yexryu.qobowp(2082));
                    category = (yexobn)yexryu.qobowp(5);
                    code = (yexobu)yexryu.qobowp(1148);
                    return yexryu.qobowp(0) != 0;
            }
            // This kind and the first special kind both add an extra flag bit that the switch
            // cases do not.
            if ((int)(uint)kind == yexryu.qobowp(298))
            {
                flags = (yexoby)((int)flags | yexryu.qobowp(12));
                if (extended)
                    flags = (yexoby)((int)flags | yexryu.qobowp(2082));
                category = (yexobn)yexryu.qobowp(5);
                code = (yexobu)yexryu.qobowp(1148);
                return yexryu.qobowp(0) != 0;
            }
            mqivrq(yexryt.qobowp(250905));
            return yexryu.qobowp(1) != 0;
        }

        public yexoew mqivuu(yexoal kind, yexoew element)
        {
            // mqivpx checks the non-null precondition, because element is dereferenced right
            // after.
            mqivpx(element != null);
            // Without xxdtgz, and on an unmapped kind, mqivsr is called with a fixed code rather
            // than the mapped one.
            if (element.xxdtgz == null)
                return mqivsr((yexobu)yexryu.qobowp(5), element, null);

            yexobu code;
            yexobn category;
            yexoby flags;
            if (!mqivut(kind, qmiana.ojnxpm, out code, out category, out flags))
                return mqivsr((yexobu)yexryu.qobowp(5), element, null);

            // The mask is a one-bit value shifted by the category ANDed with a constant; mqivuw
            // tests table entries against it with bitwise AND.
            yexobo mask = (yexobo)(yexryu.qobowp(0) << ((int)category & yexryu.qobowp(474)));
            yexogo cell = element.xxdtgz;
            List<opmtqi> candidates = new List<opmtqi>();
            yexoew resolved = null;
            yexobm outcome = mqivuv(element, category, mask, code, flags, candidates, out resolved);
            // One outcome from mqivuv already carries the result node, so candidate selection is
            // skipped.
            if ((int)outcome == yexryu.qobowp(3))
                return resolved;

            int selected = candidates.Count - yexryu.qobowp(0);
            if ((int)outcome != 0)
            {
                // mqivuw's result tells a stop at a direct match (the else branch) apart from a
                // full scan that needs a tie-break.
                if (!mqivuw(element, mask, candidates))
                {
                    if (candidates.Count == 0)
                        return mqivsr(code, element, null);
                    selected = yexryu.qobowp(1);
                    if (candidates.Count != yexryu.qobowp(0))
                    {
                        // The winner is carried through the loop by pairwise mqivuy comparisons. A
                        // zero comparison marks a tie by resetting selected, so the next candidate
                        // starts a fresh contest.
                        for (int index = yexryu.qobowp(0); index < candidates.Count; index += yexryu.qobowp(0))
                        {
                            if (selected < yexryu.qobowp(1))
                            {
                                selected = index;
                            }
                            else
                            {
                                int comparison = mqivuy(candidates[selected], candidates[index], cell);
                                if (comparison == 0)
                                {
                                    selected = -1;
                                    continue;
                                }
                                if (comparison > yexryu.qobowp(1))
                                    selected = index;
                            }
                        }
                        // If no winner remains, for example when the last pair compared tied,
                        // mqivwd is called instead.
                        if (selected < yexryu.qobowp(1))
                            return mqivwd(code, element, null);
                        // The second pass checks the winner against every other candidate,
                        // including those it never met in the loop, so a winner that lost or tied
                        // anywhere is rejected.
                        for (int other = yexryu.qobowp(1); other < candidates.Count; other += yexryu.qobowp(0))
                        {
                            if (other != selected && mqivuy(candidates[selected], candidates[other], cell) >= yexryu.qobowp(1))
                                return mqivwd(code, element, null);
                        }
                    }
                }
                else
                {
                    selected = candidates.Count - yexryu.qobowp(0);
                }
            }

            // This checks that selected indexes into the list before the element is read.
            mqivpx(selected < candidates.Count);
            opmtqi match = candidates[selected];
            // A match with no delegate builds only through mqivvd, and only for one category; any
            // other category goes to mqivsr.
            if (match.jumobp == null)
            {
                if ((int)category == yexryu.qobowp(5))
                    return mqivvd(code, flags, element, match);
                return mqivsr(code, element, null);
            }
            if (match.crqnxq())
                return mqivux(code, flags, element, match);

            // An existing node from mqivqj is reused, and mqivqr is called only when none exists;
            // the delegate then receives that node.
            yexoew created = mqivqj(element, match.zoz());
            if (created == null)
                created = mqivqr(element, match.zoz(), (yexoaz)yexryu.qobowp(0));
            return match.jumobp(code, flags, created);
        }

        private bool mqivuw(
          yexoew element,
          yexobo mask,
          List<opmtqi> matches)
        {
            // The limit is either a constant or the full table length, depending on zti. Entries
            // below it skip the fvevex retry.
            long limit = mqivrr().zti() ? yexryu.qobowp(1) : qmianf.Length;
            yexogo cell = element.xxdtgz;
            yexogo next = cell.pgfgqo();
            // When pgfgrf is false, a fixed kind stands in for the cell's kind, so mqivpy always
            // gets a value.
            yexoan cellKind = cell.pgfgrf() ? cell.pgfgrg() : (yexoan)(uint)yexryu.qobowp(475);
            yexoan nextKind = next.pgfgrf() ? next.pgfgrg() : (yexoan)(uint)yexryu.qobowp(475);
            for (int index = yexryu.qobowp(1); index < qmianf.Length; index += yexryu.qobowp(0))
            {
                opmtqh entry = qmianf[index];
                // Entries whose jumobn shares no bit with the category mask are skipped.
                if ((entry.jumobn & mask) == 0)
                    continue;
                yexoay relation = mqivpy(cellKind, qmianf[index].jumobm);
                yexogo candidate = null;
                int relationIndex = (int)relation - yexryu.qobowp(0);
                switch (relationIndex)
                {
                    // A direct match with a zoz value is added and ends the scan at once, which is
                    // the early result that mqivuu checks for.
                    case 0:
                        opmtqi direct = new opmtqi(this, entry);
                        if (direct.zoz() != null)
                        {
                            matches.Add(direct);
                            return yexryu.qobowp(0) != 0;
                        }
                        break;
                    case 1:
                        break;
                    case 2:
                    case 3:
                        // Relation case 2 also requires jrhicr on the element, while case 3 does
                        // not.
                        if (relationIndex == 2 && !yexobw.jrhicr(element))
                            continue;
                        candidate = mqivrz(entry.jumobm);
                        if (!mqivqf(element, candidate))
                        {
                            // When the candidate fails mqivqf, the candidate mapped through
                            // ztd().fvevex is tried, but only for entries at or past the limit.
                            if (index < limit)
                                continue;
                            candidate = mqivrr().ztd().fvevex(candidate);
                            if (!mqivqf(element, candidate))
                                continue;
                        }
                        break;
                    case 4:
                        continue;
                    default:
                        mqivrq(yexryt.qobowp(250902));
                        continue;
                }

                // The flag for a candidate that satisfies pgfgpm depends on how the next cell
                // relates to the entry. The limit is then moved past this entry's group, so later
                // entries in that group can try the fvevex mapping.
                if (candidate != null && candidate.pgfgpm())
                {
                    yexobq charPropertiesFlag = (yexobq)yexryu.qobowp(1);
                    yexoay nextRelation = mqivpy(nextKind, entry.jumobm);
                    if ((int)nextRelation == yexryu.qobowp(0) || (int)nextRelation == yexryu.qobowp(3))
                        charPropertiesFlag = (yexobq)((int)charPropertiesFlag | yexryu.qobowp(0));
                    else
                        charPropertiesFlag = (yexobq)((int)charPropertiesFlag | yexryu.qobowp(5));
                    matches.Add(new opmtqi(candidate, entry.jumobp, charPropertiesFlag, entry.jumobq));
                    limit = index + entry.jumobo + yexryu.qobowp(0);
                    continue;
                }

                opmtqi fallback = new opmtqi(this, entry);
                if (fallback.zoz() != null)
                    matches.Add(fallback);
                // In every other case this entry's group of jumobo entries is skipped, on top of
                // the loop's own step.
                index += entry.jumobo;
            }
            return yexryu.qobowp(1) != 0;
        }

        private yexoey mqivux(yexobu code, yexoby flags, yexoew element, opmtqi match)
        {
            yexogh source = match.zoz().pgfgpa();
            // When pgfgpe holds on the cell, the node is built from source through mqivss without
            // splitting the element.
            if (element.xxdtgz.pgfgpe())
                return mqivss(code, element, null, source);

            yexoew leading;
            yexoew trailing;
            // mqivuj splits the element in two: the delegate builds from the trailing part, which
            // is then attached to source. The new node is made from the leading part, and the
            // flags are ORed into its lnpaqc.
            mqivuj(element, match.zoz(), match.crqnxr(), out leading, out trailing);
            yexoew built = match.jumobp(code, flags, trailing);
            mqivqr(built, source, (yexoaz)yexryu.qobowp(1));
            yexofs created = mqivrw().nbniih(code, source, leading);
            created.lnpaqc = ((yexoew)created).lnpaqc | flags;
            return created;
        }
    }
}
