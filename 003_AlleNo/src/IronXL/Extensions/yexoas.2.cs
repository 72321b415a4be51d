/*
 * Checks and performs conversions between yexogo types and yexoew expressions, and ranks pairs of
 * types or yexoan values against a context type. Each check builds a yexoas.opmtqg through mqivqz
 * or mqivrb, or goes through mqivra or mqivre, and reads the outcome of xptinu; target wrappers
 * come from jfareb.nbnija. When a conversion in mqivqi fails, one diagnostic is chosen from a
 * chain of cases and reported with jfareb.shjtnl, and the expression is still wrapped through
 * jfareb.nbnihf. mqivqv turns a yexofh group into a node for a target type: it resolves a
 * candidate against the target's invoke member, checks return and parameter types, settles the
 * receiver, and builds the node with jfareb.nbnigu.
 */
using System.Globalization;

namespace IronXL.Extensions
{
    internal sealed partial class yexoas
    {
        /// <summary>
        /// Ranks left against right relative to context and returns a yexoba. Identical values win
        /// first, then whichever side matches context. Two values both at or below the qobowp(35)
        /// bound go to mqivqa. Pairing the qobowp(34) value with a value below qobowp(475) is
        /// decided directly. Anything else is mapped through mqivrz and ranked as types by mqivqc.
        /// </summary>
        private yexoba mqivqb(yexoan left, yexoan right, yexogo context)
        {
            if (left == right)
            {
                return (yexoba)yexryu.qobowp(1);
            }
            if (context.pgfgre(left))
            {
                return (yexoba)yexryu.qobowp(0);
            }
            if (context.pgfgre(right))
            {
                return (yexoba)yexryu.qobowp(3);
            }
            // mqivqa is only fed values inside this bound, here and at the end of mqivqc.
            if ((int)left <= yexryu.qobowp(35) && (int)right <= yexryu.qobowp(35))
            {
                return mqivqa(left, right);
            }
            if ((int)right == yexryu.qobowp(34) && (uint)left < (uint)yexryu.qobowp(475))
            {
                return (yexoba)yexryu.qobowp(0);
            }
            if ((int)left == yexryu.qobowp(34) && (uint)right < (uint)yexryu.qobowp(475))
            {
                return (yexoba)yexryu.qobowp(3);
            }
            // Fallback: both values are mapped to types, and the same context is kept for the type
            // comparison.
            return mqivqc(mqivrz(left), mqivrz(right), context);
        }

        /// <summary>
        /// Compares by reference, so two distinct but equivalent type objects are not treated as
        /// identical by the first test.
        /// </summary>
        private yexoba mqivqc(yexogo left, yexogo right, yexogo context)
        {
            if (ReferenceEquals(left, right))
            {
                return (yexoba)yexryu.qobowp(1);
            }
            if (ReferenceEquals(context, left))
            {
                return (yexoba)yexryu.qobowp(0);
            }
            if (ReferenceEquals(context, right))
            {
                return (yexoba)yexryu.qobowp(3);
            }
            // Convertibility is tested in both directions with mqivqe; only a one-way result
            // decides the order, while two-way or no-way falls through to the checks below.
            bool leftToRight = mqivqe(left, right);
            bool rightToLeft = mqivqe(right, left);
            if (leftToRight != rightToLeft)
            {
                return leftToRight ? (yexoba)yexryu.qobowp(0) : (yexoba)yexryu.qobowp(3);
            }
            // Both types must pass pgfgpm and have a tnjqcz that passes pgfgrf, otherwise the
            // qobowp(4) result is returned.
            if (!left.pgfgpm() || !right.pgfgpm() || !left.pgfgpa().tnjqcz.pgfgrf() || !right.pgfgpa().tnjqcz.pgfgrf())
            {
                return (yexoba)yexryu.qobowp(4);
            }
            // The as-cast result is dereferenced directly, so both types must be yexogh whenever
            // the checks above pass.
            yexoan leftUnderlying = (left as yexogh).tnjqcz.pgfgrg();
            yexoan rightUnderlying = (right as yexogh).tnjqcz.pgfgrg();
            // Underlying values beyond the bound get the qobowp(4) result instead of reaching
            // mqivqa.
            if ((int)leftUnderlying > yexryu.qobowp(35) || (int)rightUnderlying > yexryu.qobowp(35))
            {
                return (yexoba)yexryu.qobowp(4);
            }
            return mqivqa(leftUnderlying, rightUnderlying);
        }

        /// <summary>
        /// Type-only check: a null expression is passed, so only sourceType drives the
        /// yexoas.opmtqg test.
        /// </summary>
        private bool mqivqd(yexogo sourceType, yexogo targetType, yexoaz mode)
        {
            yexoep target = this.jfareb.nbnija(targetType);
            return this.mqivqz(null, sourceType, target, targetType, mode);
        }

        /// <summary>
        /// Public form with the mode fixed to qobowp(1); mqivqc calls it once in each direction.
        /// </summary>
        public bool mqivqe(yexogo sourceType, yexogo targetType)
        {
            return this.mqivqd(sourceType, targetType, (yexoaz)yexryu.qobowp(1));
        }

        private bool mqivqf(yexoew expression, yexogo targetType)
        {
            return this.mqivqg(expression, targetType, (yexoaz)yexryu.qobowp(1));
        }

        /// <summary>
        /// Expression-based check: the expression's own xxdtgz serves as source type, so the
        /// expression itself is also visible to the test.
        /// </summary>
        private bool mqivqg(yexoew expression, yexogo targetType, yexoaz mode)
        {
            yexoep target = this.jfareb.nbnija(targetType);
            return mqivqz(expression, expression.xxdtgz, target, targetType, mode);
        }

        private yexoew mqivqh(yexoew expression, yexoep target)
        {
            return this.mqivqi(expression, target, (yexoaz)yexryu.qobowp(1));
        }

        /// <summary>
        /// Converts with reporting. On success both types are recorded with mqivtq and the
        /// converted node is returned. On failure a diagnostic is reported only when
        /// expression.lnpaqd is set and the target fails pgfgpi, and a wrapped node is returned
        /// anyway, so this method does not return null.
        /// </summary>
        private yexoew mqivqi(yexoew expression, yexoep target, yexoaz mode)
        {
            yexogo targetType = target.xxdtgz;
            yexoew result;
            if (this.mqivra(expression, expression.xxdtgz, target, targetType, out result, mode))
            {
                this.mqivtq(expression.xxdtgz);
                this.mqivtq(targetType);
                return result;
            }
            if (expression.lnpaqd && !targetType.pgfgpi())
            {
                yexoca sourceKind = expression.xxdtgz.pgfgqh();
                yexoca targetKind = targetType.pgfgqh();
                yexoeu constant = expression as yexoeu;
                // A constant case needs a yexoeu with lnpaqd set and both source and target types
                // passing pgfgqr.
                bool constantConversion = constant != null && constant.lnpaqd && expression.xxdtgz.pgfgqr() && targetType.pgfgqr();
                yexofh group;
                // Only certain source and target kind pairings count here: source kind qobowp(4)
                // with target kind up to qobowp(9) or equal to qobowp(12), or source kind
                // qobowp(8) with target kind qobowp(12).
                if (constantConversion && (((int)sourceKind == yexryu.qobowp(4) && ((int)targetKind <= yexryu.qobowp(9) || (int)targetKind == yexryu.qobowp(12))) || ((int)sourceKind == yexryu.qobowp(8) && (int)targetKind == yexryu.qobowp(12))))
                {
                    // The constant is formatted with the invariant culture so the diagnostic text
                    // does not change with the current culture, for example with the decimal
                    // separator.
                    string text = constant.yetdjb.ToString(CultureInfo.InvariantCulture);
                    this.jfareb.shjtnl((yexohk)yexryu.qobowp(474), new yexohq[] { (yexohq)text, (yexohq)targetType });
                }
                else if (constantConversion && (int)sourceKind == yexryu.qobowp(26) && ((int)expression.lnpaqc & yexryu.qobowp(35)) != 0 && (targetType.pgfgre((yexoan)(uint)yexryu.qobowp(5)) || targetType.pgfgre((yexoan)(uint)yexryu.qobowp(9))))
                {
                    // The first diagnostic argument is one of two yexryt strings, picked by
                    // whether the target matches the qobowp(9) value.
                    this.jfareb.shjtnl((yexohk)yexryu.qobowp(2966), new yexohq[] { (yexohq)(targetType.pgfgre((yexoan)(uint)yexryu.qobowp(9)) ? yexryt.qobowp(250951) : yexryt.qobowp(250949)), (yexohq)targetType });
                }
                else if (expression.xxdtgz is yexogi && (int)targetType.pgfgqh() != yexryu.qobowp(28))
                {
                    // The diagnostic code depends on whether the target is a yexogt.
                    this.jfareb.shjtnl((yexohk)(targetType is yexogt ? yexryu.qobowp(3495) : yexryu.qobowp(40)), new yexohq[] { (yexohq)targetType });
                }
                else if ((group = expression as yexofh) != null)
                {
                    // Groups are handed to mqivqu, which reports its own diagnostics; the third
                    // argument is its report flag.
                    this.mqivqu(group, targetType, yexryu.qobowp(0) != 0);
                }
                else if (!yexogs.fveves(targetType) && this.mqivqt(expression.xxdtgz, targetType, mode))
                {
                    this.jfareb.shjtnl((yexohk)yexryu.qobowp(3201), new yexohq[]
                    {
                        new yexohq(expression.xxdtgz, (yexohn)yexryu.qobowp(5)),
                        new yexohq(targetType, (yexohn)yexryu.qobowp(5))
                    });
                }
                else
                {
                    this.jfareb.shjtnl((yexohk)yexryu.qobowp(731), new yexohq[]
                    {
                        new yexohq(expression.xxdtgz, (yexohn)yexryu.qobowp(5)),
                        new yexohq(targetType, (yexohn)yexryu.qobowp(5))
                    });
                }
            }
            // The wrapper node is built whether or not a diagnostic was reported, and qmhhvq is
            // applied before it is returned.
            result = this.jfareb.nbnihf((yexoby)yexryu.qobowp(1), target, expression);
            result.qmhhvq();
            return result;
        }

        public yexoew mqivqj(yexoew expression, yexogo targetType)
        {
            return this.mqivqk(expression, targetType, (yexoaz)yexryu.qobowp(1));
        }

        /// <summary>
        /// Silent form of mqivqi: returns null on failure without reporting, and on success records
        /// both types with mqivtq just as mqivqi does.
        /// </summary>
        private yexoew mqivqk(yexoew expression, yexogo targetType, yexoaz mode)
        {
            yexoep target = this.jfareb.nbnija(targetType);
            yexoew result;
            if (!this.mqivra(expression, expression.xxdtgz, target, targetType, out result, mode))
            {
                return null;
            }
            this.mqivtq(expression.xxdtgz);
            this.mqivtq(targetType);
            return result;
        }

        public yexoew mqivql(yexoew expression, yexogo targetType)
        {
            return this.mqivqm(expression, targetType, (yexoaz)yexryu.qobowp(1));
        }

        /// <summary>
        /// Resolves the target wrapper and passes it through mqivqn to mqivqi, so this path reports
        /// diagnostics and never yields null.
        /// </summary>
        private yexoew mqivqm(yexoew expression, yexogo targetType, yexoaz mode)
        {
            yexoep target = this.jfareb.nbnija(targetType);
            return this.mqivqn(expression, target, mode);
        }

        private yexoew mqivqn(yexoew expression, yexoep target, yexoaz mode)
        {
            return this.mqivqi(expression, target, mode);
        }

        /// <summary>
        /// Does nothing when the expression has no type; any source type that is not a yexogf gets
        /// diagnostic qobowp(568) naming both types. Nothing is returned either way.
        /// </summary>
        private void mqivqp(yexoew expression, yexogo targetType)
        {
            if (expression.xxdtgz == null)
            {
                return;
            }
            if (!(expression.xxdtgz is yexogf))
            {
                this.jfareb.shjtnl((yexohk)yexryu.qobowp(568), new yexohq[]
                {
                    new yexohq(expression.xxdtgz, (yexohn)yexryu.qobowp(5)),
                    new yexohq(targetType, (yexohn)yexryu.qobowp(5))
                });
            }
        }

        public yexoew mqivqq(yexoew expression, yexogo targetType)
        {
            return this.mqivqr(expression, targetType, (yexoaz)yexryu.qobowp(1));
        }

        /// <summary>
        /// Wraps the target with nbnija and hands the work to mqivqo with the caller's mode.
        /// </summary>
        public yexoew mqivqr(yexoew expression, yexogo targetType, yexoaz mode)
        {
            yexoep target = this.jfareb.nbnija(targetType);
            return this.mqivqo(expression, target, mode);
        }

        /// <summary>
        /// Runs mqivqr on a new yexoas built over a new yexoaq made from qmiana, not through this
        /// instance.
        /// </summary>
        private yexoew mqivqs(yexoew expression, yexogo targetType, yexoaz mode)
        {
            yexoaq context = new yexoaq(this.qmiana);
            return new yexoas(context).mqivqr(expression, targetType, mode);
        }

        /// <summary>
        /// Same shape as mqivqd but tested through mqivre instead of a yexoas.opmtqg.
        /// </summary>
        private bool mqivqt(yexogo sourceType, yexogo targetType, yexoaz mode)
        {
            yexoep target = this.jfareb.nbnija(targetType);
            return mqivre(null, sourceType, target, targetType, mode);
        }

        /// <summary>
        /// Passes qobowp(1) != 0 as the create flag and discards the produced node, keeping only
        /// the bool.
        /// </summary>
        private bool mqivqu(yexofh group, yexogo targetType, bool report)
        {
            yexoen result;
            return mqivqv(group, targetType, yexryu.qobowp(1) != 0, out result, report);
        }

        /// <summary>
        /// Builds a node for a yexofh group against targetType. result starts null and is set only
        /// at the end, so every early return leaves it null. The report flag controls diagnostics
        /// for the target check, the invoke lookup and the resolution step.
        /// </summary>
        private bool mqivqv(yexofh group, yexogo targetType, bool create, out yexoen result, bool report)
        {
            result = null;
            // A target failing pgfgqq ends here, with diagnostic qobowp(3497) only when reporting.
            if (!targetType.pgfgqq())
            {
                if (report)
                {
                    this.jfareb.shjtnl((yexohk)yexryu.qobowp(3497), new yexohq[]
                    {
                        (yexohq)group.Name,
                        (yexohq)targetType
                    });
                }
                return yexryu.qobowp(1) != 0;
            }
            yexogb delegateType = targetType.pgfgov();
            // A null invoke member ends the attempt; the lookup itself receives the report flag.
            yexodf invoke = this.jfareb.mnqkoy.baamyq(delegateType.pgfgqn(), report);
            if (invoke == null)
            {
                return yexryu.qobowp(1) != 0;
            }
            yexodf declaredInvoke = this.jfareb.dfytqh(delegateType.pgfgqn());
            // The declared parameter and return types are instantiated for delegateType through
            // mqivrv before resolution.
            yexogp parameterTypes = this.mqivrv().fvevgh(((yexode)declaredInvoke).hktdts, delegateType);
            yexogo returnType = this.mqivrv().fvevgd(declaredInvoke.yeyiot, delegateType);
            yexohe candidate;
            yexohe alternativeCandidate;
            // Resolution may replace parameterTypes through ref, which the length comparison below
            // relies on.
            if (!this.mqivqw(out candidate, (yexoar)yexryu.qobowp(23), group, ref parameterTypes, delegateType, report, out alternativeCandidate))
            {
                return yexryu.qobowp(1) != 0;
            }
            yexohf selected = new yexohf(candidate);
            yexohf alternative = new yexohf(alternativeCandidate);
            bool reduced = yexryu.qobowp(1) != 0;
            // If resolution returned more parameter types than the declared invoke has and the
            // selected member passes fohclg, reduced is flipped and the element at index qobowp(1)
            // is checked.
            if (((yexode)declaredInvoke).hktdts.roapeu < parameterTypes.roapeu && selected.zvj().fohclg())
            {
                reduced = yexryu.qobowp(0) != 0;
                yexogp selectedParameterTypes = this.mqivrv().fvevgh(((yexode)selected.zvj()).hktdts, selected.zvh());
                // Whichever side passes pgfgpn, the other side's type at that index must pass
                // pgfgrm, otherwise a mismatch is reported.
                bool mismatch = selectedParameterTypes[yexryu.qobowp(1)].pgfgpn()
                    ? !parameterTypes[yexryu.qobowp(1)].pgfgrm()
                    : !selectedParameterTypes[yexryu.qobowp(1)].pgfgrm();
                if (mismatch)
                {
                    this.jfareb.shjtnl((yexohk)yexryu.qobowp(3380), new yexohq[]
                    {
                        (yexohq)(yexohe)selected,
                        (yexohq)(selectedParameterTypes[yexryu.qobowp(1)].pgfgpn() ? parameterTypes[yexryu.qobowp(1)] : selectedParameterTypes[yexryu.qobowp(1)])
                    });
                }
            }
            // With neither reporting nor creating, only resolution is needed, so the return and
            // parameter checks are skipped.
            if (!report && !create)
            {
                return yexryu.qobowp(0) != 0;
            }
            // A second candidate triggers diagnostic qobowp(478) only on the non-reporting path.
            if ((bool)(yexogy)alternative && !report)
            {
                this.jfareb.shjtnl((yexohk)yexryu.qobowp(478), new yexohq[]
                {
                    (yexohq)(yexohe)selected,
                    (yexohq)(yexohe)alternative
                });
            }
            // The selected return type is built with the candidate's lvwtde and lkfyyi; it is
            // accepted when identical to returnType or when nhgetc holds under mqivrr.
            yexogo selectedReturnType = this.mqivrv().fvevge(selected.zvj().yeyiot, ((yexogy)selected).lvwtde, selected.lkfyyi);
            if (!ReferenceEquals(returnType, selectedReturnType) && !yexobc.nhgetc(this.mqivrr(), selectedReturnType, returnType))
            {
                this.jfareb.shjtnl((yexohk)yexryu.qobowp(3498), new yexohr[]
                {
                    (yexohr)(yexohe)selected,
                    (yexohr)selectedReturnType
                });
            }
            yexogp selectedTypes = this.mqivrv().fvevgg(((yexode)selected.zvj()).hktdts, ((yexogy)selected).lvwtde, selected.lkfyyi);
            if (!ReferenceEquals(selectedTypes, parameterTypes))
            {
                // Stops at the first mismatching position, so at most one qobowp(476) diagnostic
                // is raised per group.
                for (int i = yexryu.qobowp(1); i < selectedTypes.roapeu; i += yexryu.qobowp(0))
                {
                    yexogo expected = parameterTypes[i];
                    yexogo actual = selectedTypes[i];
                    if (!ReferenceEquals(expected, actual) && !yexobc.nhgetc(this.mqivrr(), expected, actual))
                    {
                        this.jfareb.shjtnl((yexohk)yexryu.qobowp(476), new yexohr[]
                        {
                            (yexohr)(yexohe)selected,
                            (yexohr)targetType
                        });
                        break;
                    }
                }
            }
            // In the reduced case the receiver is withheld from mqivsy and mqivta, then restored
            // from the group afterwards.
            yexoew receiver = reduced ? null : group.xlofnv;
            // mqivsy may replace selected through ref; the flag comes from the group's lnpaqc bits
            // masked with qobowp(24).
            this.mqivsy(((int)((yexoew)group).lnpaqc & yexryu.qobowp(24)) != yexryu.qobowp(1), ref selected, receiver);
            bool changed;
            bool succeeded;
            // If mqivta does not succeed, the group is marked through tfkkge, but processing
            // continues.
            receiver = this.mqivta(selected, receiver, out changed, out succeeded);
            if (!succeeded)
            {
                group.tfkkge();
            }
            receiver = reduced ? group.xlofnv : receiver;
            // Candidates with more lkfyyi entries than qobowp(1) are also passed to yexoga.tsduih.
            if (selected.lkfyyi.roapeu > yexryu.qobowp(1))
            {
                yexoga.tsduih(this.mqivrs(), this.mqivrt(), selected);
            }
            if ((int)selected.zvj().zrz() == yexryu.qobowp(38))
            {
                this.jfareb.shjtnl((yexohk)yexryu.qobowp(3499), new yexohr[]
                {
                    (yexohr)(yexohe)selected
                });
            }
            // With create off, every check above has run and its diagnostics are reported, but no
            // node is built.
            if (!create)
            {
                return yexryu.qobowp(0) != 0;
            }
            yexofj conversion = this.jfareb.nbnigw((yexoby)((int)((yexoew)group).lnpaqc & yexryu.qobowp(24)), this.mqivsb(), null, selected);
            // Members failing yeyinr, or any reduced case, keep a receiver on the conversion node;
            // otherwise the receiver is cleared and a fresh one comes from nbniit.
            if (!selected.zvj().yeyinr || reduced)
            {
                if (selected.zvj().zrx().ptkqcd((yexoan)(uint)yexryu.qobowp(287)))
                {
                    this.jfareb.shjtnl((yexohk)yexryu.qobowp(3500), new yexohq[]
                    {
                        (yexohq)(yexohe)selected
                    });
                }
                conversion.xlofnv = receiver;
                if (receiver != null && (int)receiver.xxdtgz.pgfgqh() != yexryu.qobowp(28))
                {
                    // A receiver whose kind is not qobowp(28) is converted with reporting to the
                    // mqivrx(qobowp(34)) type before use.
                    receiver = this.mqivql(receiver, this.mqivrx((yexoan)(uint)yexryu.qobowp(34)));
                }
            }
            else
            {
                conversion.xlofnv = null;
                receiver = this.jfareb.nbniit();
            }
            yexohf signature = new yexohf(invoke, delegateType);
            // The group's receiver is cleared before the node is built, so the receiver reaches it
            // only through nbniiv.
            group.xlofnv = null;
            yexoen created = this.jfareb.nbnigu((yexoby)yexryu.qobowp(3501), delegateType, this.jfareb.nbniiv(receiver, conversion), group, signature);
            result = created;
            return yexryu.qobowp(0) != 0;
        }

        /// <summary>
        /// A null expression or an expression with no type returns the qobowp(1)-based result
        /// without testing anything.
        /// </summary>
        private bool mqivqx(yexoew expression, yexogo targetType)
        {
            yexogo sourceType = expression != null ? expression.xxdtgz : null;
            if (sourceType != null)
            {
                return this.mqivqy(sourceType, targetType);
            }
            return yexryu.qobowp(1) != 0;
        }

        private bool mqivqy(yexogo sourceType, yexogo targetType)
        {
            // If either form of nhgetc holds, the qobowp(0)-based result comes back; otherwise
            // nhgetf under mqivrr decides.
            if (yexobc.nhgetc(sourceType, targetType) || yexobc.nhgetc(this.mqivrr(), sourceType, targetType))
            {
                return yexryu.qobowp(0) != 0;
            }
            return yexobc.nhgetf(this.mqivrr(), sourceType, targetType);
        }

        /// <summary>
        /// Test only: the produce flag is fixed to qobowp(1) != 0 and no converted node is read
        /// back.
        /// </summary>
        private bool mqivqz(yexoew expression, yexogo sourceType, yexoep target, yexogo targetType, yexoaz mode)
        {
            yexoas.opmtqg conversion = new yexoas.opmtqg(this, expression, sourceType, target, yexryu.qobowp(1) != 0, mode);
            return conversion.xptinu();
        }

        /// <summary>
        /// converted is set only when produce is true; otherwise it stays null even if the test
        /// succeeds.
        /// </summary>
        private bool mqivrb(yexoew expression, yexogo sourceType, yexoep target, yexogo targetType, bool produce, out yexoew converted, yexoaz mode)
        {
            yexoas.opmtqg conversion = new yexoas.opmtqg(this, expression, sourceType, target, produce, mode);
            bool succeeded = conversion.xptinu();
            converted = produce ? conversion.nepnsl : null;
            return succeeded;
        }
    }
}
