/*
 * Works on chains of qqypzr nodes and on candidate pairings (ajcffs) for a match described by an
 * ajcffq. bsydqy walks the rule table vyenpb and fills a caller-owned list with candidate pairs;
 * bsydqz then picks one index from that list, or -1 when no entry beats all the others. bsydrc
 * turns a chosen pair into a node, either through fixed handlers (bsydrd, bsydso, bsydsh) or
 * through the pair's own wusgex delegate, which receives this instance. bsydqw and bsydra build
 * qqypzi results straight from a match, and bsydra throws the exception built by bsydpv when
 * neither of its type patterns fits. The static helpers bsydqr, bsydqt, bsydqu and bsydqv walk or
 * wrap single nodes through the qqypxp factory calls.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal partial struct qqypwo
    {
        /// <summary>
        /// Starts from the bvtfwh(1) value and adds the bvtfwh(0) value once per node visited,
        /// following wjuyax links while the node is a qqypzy; the first node that is not a pair is
        /// still counted, and then the walk ends. A null node returns the starting value unchanged.
        /// </summary>
        internal static int bsydqr(qqypzr node)
        {
            var result = qqytdz.bvtfwh(1);
            var current = node;
            while (current != null)
            {
                if (current is qqypzy pair)
                {
                    current = pair.wjuyax;
                }
                else
                {
                    current = null;
                }

                result += qqytdz.bvtfwh(0);
            }

            return result;
        }

        /// <summary>
        /// Climbs through parent.ayudka until bsydqs succeeds, and returns the first node for which
        /// it does; the parent used for each step is the out value of the failed bsydqs call.
        /// </summary>
        private static qqypzr bsydqt(qqypzr node)
        {
            while (!bsydqs(node, out var parent))
            {
                node = parent.ayudka;
            }

            return node;
        }

        private static qqypzr bsydqu(qqypzr node)
        {
            if (bsydqs(node, out var parent))
            {
                return parent.ayudka;
            }

            // Reached only when bsydqs fails; the hard cast throws InvalidCastException if the
            // node's sycmsn is not a qqyqat.
            var owner = (qqyqat)node.sycmsn;
            var origin = owner.woahmy;
            var shape = owner.qksowb();
            var unit = qqypye.abgtkj((qqypxz)qqytdz.bvtfwh(1));
            // The same unit and shape feed both the scale applied to the node and the qqyqbj
            // passed to hbumjt, so the wrapper and the scaled node agree.
            var scale = new qqyqbm((qqypyn)unit, shape);
            var scaled = qqypxp.hbumjv(node, scale);
            return qqypxp.hbumjt(origin, null, null, scaled, new qqyqbj(unit, shape), null);
        }

        private static qqypzk bsydqv(qqypzr node)
        {
            // The owner goes through iwimhw first, so the shape and the hbumjq call below work on
            // the converted owner and not on node.sycmsn itself.
            var owner = qqyqbc.iwimhw(node.sycmsn);
            var shape = owner.qksowb();
            var origin = qqypye.abgtkk((qqypxy)qqytdz.bvtfwh(2939));
            var offset = new qqyqbn(origin, shape, qqyqba.jycutp);
            // The shifted value is built from the offset alone, with no source node; node is only
            // passed to hbumjq.
            var shifted = qqypxp.hbumjv(null, offset);
            var result = qqypxp.hbumjq((qqypxq)qqytdz.bvtfwh(4297), owner, node, shifted, offset);
            return result;
        }

        private qqypzi bsydqw(qqypxm context, ajcffq match)
        {
            // Casting to uint makes a negative value compare as very large, so a negative lmrfao
            // or lmrfap fails this test; null is returned only when both are within the bound.
            if ((uint)match.lmrfao <= (uint)qqytdz.bvtfwh(28) && (uint)match.lmrfap <= (uint)qqytdz.bvtfwh(28))
            {
                return null;
            }

            qqyqbm factor;
            qqypzr ancestor;
            // One lmrfaw value takes the indirect route below; every other value looks the
            // ancestor up directly.
            if ((int)match.lmrfaw != qqytdz.bvtfwh(9))
            {
                ancestor = bsydtd(context, match.lmrfam, match.lmrfan, qqytdz.bvtfwh(1) != 0, out factor);
            }
            else
            {
                // The lookup runs against a context moved by integer arithmetic on its enum value
                // and with the opposite flag; bsydsw then maps the candidate back to an ancestor
                // in the caller's context.
                var candidate = bsydtd((qqypxm)((int)context - qqytdz.bvtfwh(573) + qqytdz.bvtfwh(42)), match.lmrfam, match.lmrfan, qqytdz.bvtfwh(0) != 0, out factor);
                if (candidate == null)
                {
                    return null;
                }

                ancestor = bsydsw(context, candidate);
            }

            if (ancestor == null)
            {
                return null;
            }

            // factor is the out value from whichever bsydtd call ran, so it always matches the
            // ancestor that was found.
            return qqypxp.hbumkt(context, ancestor.sycmsn, match.lmrfam, match.lmrfan, ancestor, factor);
        }

        private bool bsydqx(List<ajcffs> pairs, ajcffq match)
        {
            // Uses the same unsigned bound test as bsydqw, so negative fields fall through to the
            // checks below.
            if ((uint)match.lmrfao <= (uint)qqytdz.bvtfwh(28) && (uint)match.lmrfap <= (uint)qqytdz.bvtfwh(28))
            {
                return qqytdz.bvtfwh(1) != 0;
            }

            // If either bsydrf or bsydrj succeeds, bsydrl is never called; the || short-circuits.
            if (bsydrf(pairs, match) || bsydrj(pairs, match))
            {
                return qqytdz.bvtfwh(0) != 0;
            }

            return bsydrl(pairs, match);
        }

        private bool bsydqy(List<ajcffs> pairs, ajcffq match)
        {
            // Rules whose index is below firstAllowed may not retry a failed side with the
            // iwimhw-converted type; the value is raised after a converted pair is added.
            var firstAllowed = qqytdz.bvtfwh(1);
            for (var index = qqytdz.bvtfwh(1); index < vyenpb.Length; index += qqytdz.bvtfwh(0))
            {
                var rule = vyenpb[index];
                // A rule is skipped when its wusgev mask shares no bit with the match's lmrfax.
                if (((int)rule.wusgev & (int)match.lmrfax) == 0)
                {
                    continue;
                }

                var left = bsydpg(rule.wusget);
                var right = bsydpg(rule.wusgeu);
                if (left == null || right == null)
                {
                    continue;
                }

                var leftKind = bsydnv(match.lmrfao, rule.wusget);
                var rightKind = bsydnv(match.lmrfap, rule.wusgeu);
                var flags = (qqypxi)qqytdz.bvtfwh(1);

                // Inside these switches, continue moves on to the next rule and drops any work
                // done on this one, while break only leaves the switch and goes on to the next
                // check.
                switch ((int)leftKind - qqytdz.bvtfwh(0))
                {
                    case 0:
                        {
                            // A plain pair is accepted only when both sides have this kind and
                            // both ends of the built ajcffs are non-null; it is added and the
                            // method returns at once without looking at later rules.
                            if ((int)rightKind == qqytdz.bvtfwh(0))
                            {
                                var candidate = new ajcffs(this, rule);
                                if (candidate.esitlr() != null && candidate.esitls() != null)
                                {
                                    pairs.Add(candidate);
                                    return qqytdz.bvtfwh(0) != 0;
                                }
                            }

                            break;
                        }
                    case 1:
                        break;
                    case 2:
                        {
                            // This kind needs the left node itself to be a qqypzq; any other node
                            // rejects the rule.
                            if (!(match.lmrfam is qqypzq leftNode))
                            {
                                continue;
                            }

                            if (!bsydoc(leftNode, left))
                            {
                                // The retry with a converted type is allowed only from
                                // firstAllowed onward and only when the rule's asqqaf check
                                // passes.
                                if (index < firstAllowed || !rule.asqqaf())
                                {
                                    continue;
                                }

                                left = qqyqbc.iwimhw(left);
                                if (!bsydoc(leftNode, left))
                                {
                                    continue;
                                }

                                var leftSide = bsydnv(match.lmrfaq, rule.wusget);
                                // The unsigned test on the bsydnv result for lmrfaq chooses which
                                // of two bits is added to flags, recording that the left side
                                // needed conversion.
                                flags = (qqypxi)((int)flags | ((uint)((int)leftSide - qqytdz.bvtfwh(0)) <= (uint)qqytdz.bvtfwh(0) ? qqytdz.bvtfwh(0) : qqytdz.bvtfwh(7)));
                            }

                            break;
                        }
                    case 3:
                        {
                            if (!bsydoc(match.lmrfam, left))
                            {
                                if (index < firstAllowed || !rule.asqqaf())
                                {
                                    continue;
                                }

                                left = qqyqbc.iwimhw(left);
                                if (!bsydoc(match.lmrfam, left))
                                {
                                    continue;
                                }

                                var leftSide = bsydnv(match.lmrfaq, rule.wusget);
                                flags = (qqypxi)((int)flags | ((uint)((int)leftSide - qqytdz.bvtfwh(0)) <= (uint)qqytdz.bvtfwh(0) ? qqytdz.bvtfwh(0) : qqytdz.bvtfwh(7)));
                            }

                            break;
                        }
                    default:
                        continue;
                }

                switch ((int)rightKind - qqytdz.bvtfwh(0))
                {
                    case 0:
                    case 1:
                        break;
                    case 2:
                        {
                            if (!(match.lmrfan is qqypzq rightNode))
                            {
                                continue;
                            }

                            if (!bsydoc(rightNode, right))
                            {
                                if (index < firstAllowed || !rule.asqqaf())
                                {
                                    continue;
                                }

                                right = qqyqbc.iwimhw(right);
                                if (!bsydoc(rightNode, right))
                                {
                                    continue;
                                }

                                var rightSide = bsydnv(match.lmrfar, rule.wusgeu);
                                // Mirrors the left side, but with its own pair of bits and the
                                // comparison reversed, so flags shows which sides were converted.
                                flags = (qqypxi)((int)flags | ((uint)((int)rightSide - qqytdz.bvtfwh(0)) > (uint)qqytdz.bvtfwh(0) ? qqytdz.bvtfwh(9) : qqytdz.bvtfwh(5)));
                            }

                            break;
                        }
                    case 3:
                        {
                            if (!bsydoc(match.lmrfan, right))
                            {
                                if (index < firstAllowed || !rule.asqqaf())
                                {
                                    continue;
                                }

                                right = qqyqbc.iwimhw(right);
                                if (!bsydoc(match.lmrfan, right))
                                {
                                    continue;
                                }

                                var rightSide = bsydnv(match.lmrfar, rule.wusgeu);
                                flags = (qqypxi)((int)flags | ((uint)((int)rightSide - qqytdz.bvtfwh(0)) > (uint)qqytdz.bvtfwh(0) ? qqytdz.bvtfwh(9) : qqytdz.bvtfwh(5)));
                            }

                            break;
                        }
                    default:
                        continue;
                }

                // A non-zero flags value records converted ends in the pair and sets firstAllowed
                // past the rule's wusgew entries; otherwise the rule's own pair is added and those
                // wusgew entries are skipped directly.
                if ((int)flags != 0)
                {
                    pairs.Add(new ajcffs(left, right, rule.wusgex, rule.wusgey, flags, rule.wusgez));
                    firstAllowed = index + rule.wusgew + qqytdz.bvtfwh(0);
                }
                else
                {
                    pairs.Add(new ajcffs(this, rule));
                    index += rule.wusgew;
                }
            }

            return qqytdz.bvtfwh(1) != 0;
        }

        private int bsydqz(List<ajcffs> pairs, ajcffq match)
        {
            // An empty list returns the bvtfwh(1) value without calling bsydrm.
            if (pairs.Count == qqytdz.bvtfwh(0))
            {
                return qqytdz.bvtfwh(1);
            }

            var best = qqytdz.bvtfwh(1);
            for (var index = qqytdz.bvtfwh(0); index < pairs.Count; index += qqytdz.bvtfwh(0))
            {
                // A tie sets best to -1; this test then takes the current index as the new
                // candidate whenever best is below the bvtfwh(1) value.
                if (best < qqytdz.bvtfwh(1))
                {
                    best = index;
                    continue;
                }

                var comparison = bsydrm(pairs[best], pairs[index], match.lmrfas, match.lmrfat);
                if (comparison == 0)
                {
                    best = -1;
                    continue;
                }

                // The current entry takes over only when bsydrm rates it above the threshold
                // against the current best.
                if (comparison > qqytdz.bvtfwh(1))
                {
                    best = index;
                }
            }

            if (best == -1)
            {
                return -1;
            }

            // The second pass checks the winner against every other entry and returns -1 if any
            // comparison reaches the threshold, so a winner from the first pass is kept only if no
            // other entry matches or beats it.
            for (var index = qqytdz.bvtfwh(1); index < pairs.Count; index += qqytdz.bvtfwh(0))
            {
                if (index == best)
                {
                    continue;
                }

                if (bsydrm(pairs[best], pairs[index], match.lmrfas, match.lmrfat) >= qqytdz.bvtfwh(1))
                {
                    return -1;
                }
            }

            return best;
        }

        private static qqypzi bsydra(qqypxm context, ajcffq match)
        {
            qqypzr left = match.lmrfam;
            qqypzr right = match.lmrfan;
            var target = bsydpg((qqypwj)qqytdz.bvtfwh(9));
            qqypzi result = null;
            // Only one lmrfaw value is accepted; any other throws the exception built by bsydpv
            // from both operands.
            if ((int)match.lmrfaw != qqytdz.bvtfwh(7))
            {
                throw bsydpv(match.lmrfam, match.lmrfan);
            }

            // When one side is a qqyqat and the other a qqyqau, the operand opposite the qqyqat is
            // replaced by hbumkl of that qqyqat before hbumkq builds the result.
            if (match.lmrfas is qqyqat && match.lmrfat is qqyqau)
            {
                right = qqypxp.hbumkl(match.lmrfas);
                result = qqypxp.hbumkq(context, target, left, right);
            }

            if (match.lmrfas is qqyqau && match.lmrfat is qqyqat)
            {
                left = qqypxp.hbumkl(match.lmrfat);
                result = qqypxp.hbumkq(context, target, left, right);
            }

            // result is still null here when neither type pattern matched, or when hbumkq returned
            // null.
            if (result == null)
            {
                throw bsydpv(match.lmrfam, match.lmrfan);
            }

            result.vaguom = qqytdz.bvtfwh(0) != 0;
            return result;
        }

        private qqypzr bsydrc(ajcffq match, ajcffs pair, qqypxm context, qqypxq mode)
        {
            // A pair without a wusgex delegate cannot be used, even on the paths below that never
            // call it.
            if (pair.wusgex == null)
            {
                throw bsydpv(match.lmrfam, match.lmrfan);
            }

            qqypzr left = match.lmrfam;
            qqypzr right = match.lmrfan;
            // When esitlo and asqqag both hold, bsydrk decides the route: if it fails, the whole
            // pair goes to bsydrd with the original operands; if it succeeds, the ends are
            // converted if needed and then passed to bsydso.
            if (pair.esitlo() && pair.asqqag())
            {
                if (!bsydrk(context, match))
                {
                    return bsydrd(match, pair, context, mode);
                }

                if (pair.asqqae())
                {
                    left = bsydoi(left, pair.esitlr());
                    right = bsydoi(right, pair.esitls());
                }

                return bsydso(context, mode, left, right);
            }

            // The ends are converted only when asqqae holds, using the end types the pair reports
            // through esitlr and esitls.
            if (pair.asqqae())
            {
                left = bsydoi(left, pair.esitlr());
                right = bsydoi(right, pair.esitls());
            }

            // A wusgez equal to the bvtfwh(0) value sends the ends to the shared bsydsh handler;
            // any other value calls the pair's own delegate with this instance.
            if ((int)pair.wusgez == qqytdz.bvtfwh(0))
            {
                return bsydsh(context, mode, left, right);
            }

            return pair.wusgex(this, context, mode, left, right);
        }
    }
}
