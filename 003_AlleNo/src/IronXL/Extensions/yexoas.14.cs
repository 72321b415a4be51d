/*
 * Nested class opmtqg holds private check methods. Each tests one way a source (the fields txywxp
 * and txywxq) can relate to the target txywxr, and when the field txywxt is set it also builds the
 * resulting node into txywxn. The checks share the state held in fields: txywxo supplies the
 * comparer, factory, scope and the mqiv* conversion helpers, and txywxu holds bit flags tested
 * with masks from yexryu.qobowp. Flags passed to nested conversion calls are txywxu OR-ed with
 * qobowp(0), so callees can tell they were reached from inside a check. Nested class opmtqh is a
 * plain holder of public fields that only derived types can construct.
 */
using IronXL.Extensions;

namespace IronXL.Extensions
{
    internal sealed partial class yexoas
    {
        private sealed partial class opmtqg
        {
            /// <summary>
            /// Resolves dfe within the current scope and then follows one of three paths. The first
            /// applies when dfe's scope is compatible with txywxq. The second applies when txywxq
            /// decomposes with depth zero. The third runs when txywxq has depth and must be
            /// converted through its decomposed element.
            /// </summary>
            private bool CheckNamed(yexogh dfe)
            {
                // If dfe cannot be resolved in the scope from GetScope, no further test is made
                // and no output is written.
                yexogb scope = dfe.bhahqu(GetScope());
                if (scope == null)
                {
                    return yexryu.qobowp(1) != 0;
                }
                // nhgetd adds a second test on top of the comparer, so compatibility alone is not
                // enough to take this shortcut.
                if (GetComparer().dfytqp(dfe.bhahqu(), txywxq) && !yexobc.nhgetd(txywxq, (yexogo)dfe))
                {
                    if (((int)txywxu & yexryu.qobowp(5)) == 0)
                    {
                        return yexryu.qobowp(1) != 0;
                    }
                    if (txywxt)
                    {
                        txywxo.mqivsh(txywxp, txywxs, out txywxn, (yexoby)yexryu.qobowp(5));
                    }
                    return yexryu.qobowp(0) != 0;
                }
                int depth;
                // pgfgqp splits dfe into an element and a depth. The depth later sets how many
                // times the result is wrapped on the depth-zero path.
                yexogo target = dfe.pgfgqp(out depth);
                yexoep element = GetFactory().nbnija(target);
                int sourceDepth;
                yexogo source = txywxq.pgfgqp(out sourceDepth);
                yexoas.opmtqa check = (((int)txywxu & yexryu.qobowp(5)) != 0) ? new yexoas.opmtqa(txywxo.mqivrc) : new yexoas.opmtqa(txywxo.mqivrb);
                if (sourceDepth == 0)
                {
                    // When txywxq satisfies pgfgpe, the result is built directly. nbnihx is used
                    // when jrhicr holds for txywxp, and nbnihe is used otherwise.
                    if (txywxq.pgfgpe())
                    {
                        if (txywxt)
                        {
                            txywxn = yexobw.jrhicr(txywxp) ? GetFactory().nbnihx(dfe) : GetFactory().nbnihe((yexoby)yexryu.qobowp(1), txywxr, txywxp);
                        }
                        return yexryu.qobowp(0) != 0;
                    }
                    yexoew result = txywxp;
                    // The nested check is skipped when txywxq is the same object as the decomposed
                    // target. In that case result stays txywxp.
                    if (!object.ReferenceEquals(txywxq, target) && !check(txywxp, txywxq, element, dfe, txywxt, out result, (yexoaz)((int)txywxu | yexryu.qobowp(0))))
                    {
                        // The mqivrf fallback runs only when the incoming flags lack bit
                        // qobowp(0). The flags handed to check carry that bit.
                        if (((int)txywxu & yexryu.qobowp(0)) == 0)
                        {
                            return txywxo.mqivrf(txywxp, txywxq, dfe, txywxt, out txywxn, ((int)txywxu & yexryu.qobowp(5)) == yexryu.qobowp(1));
                        }
                        return yexryu.qobowp(1) != 0;
                    }
                    if (txywxt)
                    {
                        // When result is a yexofu, the wrapping is applied to its inner ilqfkf
                        // value. The yexofu is then put back around it, so it stays outermost.
                        yexofu wrapper = result as yexofu;
                        if (wrapper != null)
                        {
                            result = wrapper.ilqfkf;
                        }
                        // Each pass wraps result in a new node from mqivua and sets that node's
                        // xlofns. The number of passes is governed by depth.
                        for (int i = yexryu.qobowp(1); i < depth; i += yexryu.qobowp(0))
                        {
                            yexoen wrapped = txywxo.mqivua(result);
                            result = wrapped;
                            wrapped.xlofns = (yexock)yexryu.qobowp(9);
                        }
                        if (wrapper != null)
                        {
                            wrapper.ilqfkf = result;
                            result = wrapper;
                        }
                        txywxn = result;
                    }
                    return yexryu.qobowp(0) != 0;
                }
                // When txywxq has depth, its decomposed element is checked against the target with
                // a null source and a fixed building argument. That call writes txywxn itself.
                if (!object.ReferenceEquals(source, target) && !check(null, source, element, dfe, yexryu.qobowp(1) != 0, out txywxn, (yexoaz)((int)txywxu | yexryu.qobowp(0))))
                {
                    if (((int)txywxu & yexryu.qobowp(0)) == 0)
                    {
                        return txywxo.mqivrf(txywxp, txywxq, dfe, txywxt, out txywxn, ((int)txywxu & yexryu.qobowp(5)) == yexryu.qobowp(1));
                    }
                    return yexryu.qobowp(1) != 0;
                }
                if (!txywxt)
                {
                    return yexryu.qobowp(0) != 0;
                }
                // The output node takes dfe and txywxp and sits in a fresh container built from an
                // empty yexohf. Its conversion value is filled in only after both conversion steps
                // succeed.
                yexohf scopeInfo = new yexohf((yexodf)null, (yexogb)null);
                yexofh container = GetFactory().nbnihc(null, scopeInfo);
                yexoen node = GetFactory().nbnigu((yexoby)yexryu.qobowp(1), dfe, txywxp, container, null);
                // txywxp is first converted to the decomposed source element. That result is then
                // converted to the decomposed target with the same flag-bit choice used for the
                // delegate.
                yexoew converted = txywxo.mqivqq(txywxp, source);
                yexoep targetElement = GetFactory().nbnija(target);
                bool succeeded;
                if (((int)txywxu & yexryu.qobowp(5)) != 0)
                {
                    succeeded = txywxo.mqivrd(converted, converted.xxdtgz, targetElement, target, out converted, (yexoaz)((int)txywxu | yexryu.qobowp(0)));
                }
                else
                {
                    succeeded = txywxo.mqivra(converted, converted.xxdtgz, targetElement, target, out converted, (yexoaz)((int)txywxu | yexryu.qobowp(0)));
                }
                if (!succeeded)
                {
                    // On failure mqivrq is called with a value looked up from yexryt before
                    // returning. txywxn is not assigned on this path.
                    yexoas.mqivrq(yexryt.qobowp(248681));
                    return yexryu.qobowp(1) != 0;
                }
                // xlofnt and xlofns end up holding the same value returned by mqivqr.
                node.xlofnt = txywxo.mqivqr(converted, dfe, (yexoaz)yexryu.qobowp(1));
                node.xlofns = node.xlofnt;
                txywxn = node;
                return yexryu.qobowp(0) != 0;
            }

            /// <summary>
            /// Accepts the target when its kind from pgfgqh matches one of three codes, or when
            /// pgfgre passes for code qobowp(287). The third code also requires pgfgpb().ifvoee().
            /// </summary>
            private bool CheckByKind()
            {
                yexoca kind = txywxr.pgfgqh();
                bool matches = (int)kind == yexryu.qobowp(28)
                    || (int)kind == yexryu.qobowp(25)
                    || ((int)kind == yexryu.qobowp(33) && txywxr.pgfgpb().ifvoee());
                if (!matches && !txywxr.pgfgre((yexoan)(uint)yexryu.qobowp(287)))
                {
                    return yexryu.qobowp(1) != 0;
                }
                if (txywxt)
                {
                    // This builds the output the same way as the pgfgpe branch of CheckNamed, but
                    // uses txywxr in place of dfe.
                    txywxn = yexobw.jrhicr(txywxp) ? GetFactory().nbnihx(txywxr) : GetFactory().nbnihe((yexoby)yexryu.qobowp(1), txywxr, txywxp);
                }
                return yexryu.qobowp(0) != 0;
            }

            /// <summary>
            /// This is the target-side counterpart of CheckNamed: dff is resolved in scope and
            /// compared against txywxr rather than txywxq.
            /// </summary>
            private bool CheckNamedTarget(yexogh dff)
            {
                yexogb scope = dff.bhahqu(GetScope());
                if (scope == null)
                {
                    return yexryu.qobowp(1) != 0;
                }
                // When the resolved scope is txywxr itself, the output is txywxp unchanged and no
                // conversion node is made.
                if (object.ReferenceEquals(scope, txywxr))
                {
                    if (txywxt)
                    {
                        txywxn = txywxp;
                    }
                    return yexryu.qobowp(0) != 0;
                }
                if (GetComparer().dfytqp(dff.bhahqu(), txywxr) && !yexobc.nhgete((yexogo)dff, txywxr))
                {
                    if (txywxt)
                    {
                        txywxo.mqivsh(txywxp, txywxs, out txywxn, (yexoby)yexryu.qobowp(3));
                        // A second mqivsh wraps the first result unless the target passes pgfgre
                        // for code qobowp(34).
                        if (!txywxr.pgfgre((yexoan)(uint)yexryu.qobowp(34)))
                        {
                            txywxo.mqivsh(txywxn, txywxs, out txywxn, (yexoby)yexryu.qobowp(24));
                        }
                    }
                    return yexryu.qobowp(0) != 0;
                }
                if (((int)txywxu & yexryu.qobowp(0)) == 0)
                {
                    // This fallback depends on the same flag bit as in CheckNamed, but here the
                    // last argument to mqivrf is fixed.
                    return txywxo.mqivrf(txywxp, dff, txywxr, txywxt, out txywxn, yexryu.qobowp(0) != 0);
                }
                return yexryu.qobowp(1) != 0;
            }

            /// <summary>
            /// The check requires the comparer to relate txywxq and txywxr. It then picks the kind
            /// passed to mqivsh, which is either the default qobowp(1) or qobowp(12).
            /// </summary>
            private bool CheckIdentity()
            {
                if (!GetComparer().dfytqp(txywxq, txywxr))
                {
                    return yexryu.qobowp(1) != 0;
                }
                yexoby kind = (yexoby)yexryu.qobowp(1);
                bool refine = true;
                // refine is cleared in two cases for a target that fails pgfgpj. The first is when
                // the target fails pgfgqz, or its jebuoa list count differs from qobowp(0). The
                // second is when the listed entry is the same object as txywxq's crgmxe() and flag
                // bit qobowp(35) is clear.
                if (!txywxr.pgfgpj())
                {
                    if (!txywxr.pgfgqz() || txywxr.pgfgov().jebuoa().roapeu != yexryu.qobowp(0))
                    {
                        refine = false;
                    }
                    else if (object.ReferenceEquals(txywxr.pgfgov().jebuoa()[yexryu.qobowp(1)], txywxq.pgfgox().crgmxe()) && ((int)txywxu & yexryu.qobowp(35)) == 0)
                    {
                        refine = false;
                    }
                }
                // Even when refine holds, the kind changes only if flag bit qobowp(35) is set, or
                // fvevfv holds for either side against null.
                if (refine && (((int)txywxu & yexryu.qobowp(35)) != 0 || yexogs.fvevfv(txywxq, null) || yexogs.fvevfv(txywxr, null)))
                {
                    kind = (yexoby)yexryu.qobowp(12);
                }
                if (txywxt)
                {
                    txywxo.mqivsh(txywxp, txywxs, out txywxn, kind);
                }
                return yexryu.qobowp(0) != 0;
            }

            /// <summary>
            /// Both conditions must hold. The target must pass pgfgpk, and its nyoioo() must be the
            /// very object returned by mqivsb. Only then is mqivsg used to build the output.
            /// </summary>
            private bool CheckSpecial()
            {
                if (!txywxr.pgfgpk())
                {
                    return yexryu.qobowp(1) != 0;
                }
                yexogo special = txywxr.pgfgoy().nyoioo();
                if (!object.ReferenceEquals(special, txywxo.mqivsb()))
                {
                    return yexryu.qobowp(1) != 0;
                }
                if (txywxt)
                {
                    txywxo.mqivsg(txywxp, txywxs, out txywxn);
                }
                return yexryu.qobowp(0) != 0;
            }

            /// <summary>
            /// Dispatches on the definition from pgfgqn. ptkqck goes to the owner check. A target
            /// passing pgfgqy tries the kind check before the target check. When both sides pass
            /// pgfgqr, xptiny is tried before the target check.
            /// </summary>
            private bool CheckComposite(yexogb dfg)
            {
                yexocx definition = dfg.pgfgqn();
                if (definition.ptkqck())
                {
                    return CheckCompositeOwner(dfg);
                }
                if (txywxr.pgfgqy())
                {
                    if (CheckCompositeKind(dfg))
                    {
                        return yexryu.qobowp(0) != 0;
                    }
                    return CheckCompositeTarget(dfg);
                }
                if (definition.ptkqbs().pgfgqr() && txywxr.pgfgqr() && xptiny(dfg))
                {
                    return yexryu.qobowp(0) != 0;
                }
                return CheckCompositeTarget(dfg);
            }

            private bool CheckCompositeTarget(yexogb dfh)
            {
                if (!txywxr.pgfgpc())
                {
                    return yexryu.qobowp(1) != 0;
                }
                if (!GetComparer().dfytqp(dfh, txywxr))
                {
                    return yexryu.qobowp(1) != 0;
                }
                // Kind qobowp(3541) is used when ptkqcj holds and the target kind is code
                // qobowp(28). Otherwise txywxp's lnpaqc masked by qobowp(1171) is used. If txywxp
                // is null, the default remains.
                yexoby kind = (yexoby)yexryu.qobowp(1);
                if (dfh.pgfgqn().ptkqcj() && (int)txywxr.pgfgqh() == yexryu.qobowp(28))
                {
                    kind = (yexoby)yexryu.qobowp(3541);
                }
                else if (txywxp != null)
                {
                    kind = (yexoby)((int)txywxp.lnpaqc & yexryu.qobowp(1171));
                }
                if (txywxt)
                {
                    txywxo.mqivsh(txywxp, txywxs, out txywxn, kind);
                }
                return yexryu.qobowp(0) != 0;
            }

            private bool CheckCompositeOwner(yexogb dfi)
            {
                // Here dfi is compared against the target's pgfgov() rather than against the
                // target itself.
                if (!txywxr.pgfgpc() || !GetComparer().dfytqp(dfi, txywxr.pgfgov()))
                {
                    return yexryu.qobowp(1) != 0;
                }
                if (txywxt)
                {
                    txywxo.mqivsh(txywxp, txywxs, out txywxn, (yexoby)yexryu.qobowp(3541));
                }
                return yexryu.qobowp(0) != 0;
            }

            private bool CheckCompositeKind(yexogb dfj)
            {
                yexoan kind = dfj.pgfgqn().ptkqcu();
                if ((int)(uint)kind == yexryu.qobowp(12))
                {
                    return yexryu.qobowp(1) != 0;
                }
                // The null test on txywxp must come first: short-circuiting keeps jrhicq and
                // xxdtgz from being reached on null. Flag bit qobowp(3) also blocks this path.
                if (txywxp == null || !yexobw.jrhicq(txywxp) || !txywxp.xxdtgz.pgfgqv() || ((int)txywxu & yexryu.qobowp(3)) != 0)
                {
                    return yexryu.qobowp(1) != 0;
                }
                if (txywxt)
                {
                    txywxn = GetFactory().nbniia(txywxr, yexoax.zpa(txywxr.pgfgqi()));
                }
                return yexryu.qobowp(0) != 0;
            }

            private bool CheckPair(yexogt dfl)
            {
                // The search tests zvb() first and then walks items. index starts at -1 and
                // advances before each read, and it is bounded by items.roapeu. Items that pass
                // neither pgfgqz nor pgfgpn are skipped without testing.
                yexogo candidate = dfl.zvb();
                yexogp items = dfl.zva();
                int index = -1;
                while (!txywxo.mqivqd(candidate, txywxr, (yexoaz)((int)txywxu | yexryu.qobowp(0))))
                {
                    do
                    {
                        index += yexryu.qobowp(0);
                        if (index >= items.roapeu)
                        {
                            // Running out of items ends the search without assigning txywxn.
                            return yexryu.qobowp(1) != 0;
                        }
                        candidate = items[index];
                    }
                    while (!candidate.pgfgqz() && !candidate.pgfgpn());
                }
                if (!txywxt)
                {
                    return yexryu.qobowp(0) != 0;
                }
                // For a target passing pgfgpn, the conversion goes through an intermediate element
                // built from mqivrx with code qobowp(34). The second step uses kind qobowp(24).
                if (txywxr.pgfgpn())
                {
                    yexoep element = GetFactory().nbnija(txywxo.mqivrx((yexoan)(uint)yexryu.qobowp(34)));
                    yexoew intermediate;
                    txywxo.mqivsh(txywxp, element, out intermediate, (yexoby)yexryu.qobowp(31));
                    txywxo.mqivsh(intermediate, txywxs, out txywxn, (yexoby)yexryu.qobowp(24));
                    return yexryu.qobowp(0) != 0;
                }
                txywxo.mqivsh(txywxp, txywxs, out txywxn, (yexoby)yexryu.qobowp(31));
                return yexryu.qobowp(0) != 0;
            }

            /// <summary>
            /// GetComparer, GetFactory and GetScope forward to txywxo, so each call fetches the
            /// current value rather than a cached one.
            /// </summary>
            private yexodv GetComparer()
            {
                return txywxo.mqivrr();
            }

            private yexobx GetFactory()
            {
                return txywxo.mqivrw();
            }

            private yexohw GetScope()
            {
                return txywxo.mqivrt();
            }
        }

        private partial class opmtqh
        {
            public yexoan jumobm;

            public yexobo jumobn;

            public int jumobo;

            public opmtqd jumobp;

            public yexobt jumobq;

            /// <summary>
            /// The constructor is protected, so only derived types can create instances. All fields
            /// are public and set after construction.
            /// </summary>
            protected opmtqh()
            {
            }
        }
    }
}
