/*
 * A base class for rewriting a node tree in place. Visit is the entry point: it filters out null
 * and hands the node to VisitNode. VisitNode reads the node's kind and calls one typed virtual
 * hook per kind. Each hook that is not overridden falls through VisitBinary or VisitUnary to
 * VisitDefault. VisitDefault calls VisitChildren, which recurses into every child through Visit
 * and stores each returned node back into the parent's field. A subclass changes the tree by
 * overriding a hook and returning a different node, which the parent then receives in place of the
 * old child.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// Subclasses override only the hooks they care about; everything else returns the same node
    /// instance after its children have been rewritten.
    /// </summary>
    internal abstract class NodeRewriter
    {
        /// <summary>
        /// The single recursion point used by VisitChildren, so every child, at any depth, goes
        /// through the same null filter and dispatch.
        /// </summary>
        protected pympql Visit(pympql node)
        {
            // A missing child yields null rather than an exception, so optional child fields can
            // be passed straight in and stay null.
            if ((!(node!= null))) {
                return null;
            }
            return VisitNode(node);
        }

        /// <summary>
        /// Dispatch is keyed only on the kind value, not on the node's runtime class; the class is
        /// then checked with an `as` cast per case.
        /// </summary>
        protected virtual pympql VisitNode(pympql node)
        {
            // The kind is converted to int and reduced by pymsha.mckicj(0) before matching, so the
            // case labels are offsets from that base, not raw enum values.
            switch ((int)node.hiwtoy - pymsha.mckicj(0))
            {
                case 0:
                    // Because every case uses `as`, a node whose kind and class disagree reaches
                    // its hook as null rather than failing here; the default hooks then pass that
                    // null into VisitChildren, which reads its kind and fails.
                    return VisitBinary(node as pympqc);
                case 1:
                    return VisitUnary(node as pymprb);
                case 2:
                    return VisitKind2(node as pympqb);
                case 3:
                    return VisitList(node as pympqs);
                case 4:
                    return VisitKind4(node as pymppz);
                case 5:
                    return VisitKind5(node as pympqe);
                case 6:
                    return VisitKind6(node as pympqq);
                case 7:
                    return VisitKind7(node as pympqt);
                case 8:
                    return VisitKind8(node as pympqk);
                case 9:
                    // Kind offset 9 is returned as is, without calling a hook or visiting
                    // children, so no override can intercept it and nothing beneath it is
                    // rewritten.
                    return node;
                case 10:
                    return VisitKind10(node as pympqx);
                case 11:
                    return VisitKind11(node as pympqi);
                case 12:
                    return VisitKind12(node as pympqh);
                case 13:
                    return VisitKind13(node as pympqz);
                case 14:
                    return VisitKind14(node as pympqj);
                case 15:
                    return VisitKind15(node as pympqa);
                case 16:
                    return VisitKind16(node as pympqf);
                case 17:
                    return VisitKind17(node as pymprc);
                case 18:
                    return VisitKind18(node as pympra);
                case 19:
                    // NewInstanceNode gets its own hook, so a subclass can replace it without also
                    // handling every other node kind.
                    return VisitNewInstance(node as NewInstanceNode);
                case 20:
                    return VisitKind20(node as pymprd);
                case 21:
                    return VisitKind21(node as pympqu);
                case 23:
                    return VisitKind23(node as pympqr);
                case 24:
                    return VisitKind24(node as pympqv);
                // All offsets from here on that cast to pympqc go to a per-kind hook, and each of
                // those defaults to VisitBinary. Overriding VisitBinary therefore covers every one
                // of them, while overriding, say, VisitBinaryKind28 affects only offset 28.
                case 28:
                    return VisitBinaryKind28(node as pympqc);
                case 29:
                    return VisitBinaryKind29(node as pympqc);
                case 36:
                    return VisitBinaryKind36(node as pympqc);
                case 37:
                    return VisitBinaryKind37(node as pympqc);
                case 38:
                    return VisitBinaryKind38(node as pympqc);
                case 39:
                    return VisitBinaryKind39(node as pympqc);
                case 40:
                    return VisitBinaryKind40(node as pympqc);
                case 41:
                    return VisitBinaryKind41(node as pympqc);
                case 42:
                    return VisitBinaryKind42(node as pympqc);
                case 43:
                    return VisitBinaryKind43(node as pympqc);
                case 44:
                    return VisitBinaryKind44(node as pympqc);
                case 45:
                    return VisitBinaryKind45(node as pympqc);
                case 48:
                    return VisitBinaryKind48(node as pympqc);
                case 49:
                    return VisitBinaryKind49(node as pympqc);
                case 50:
                    return VisitBinaryKind50(node as pympqc);
                case 52:
                    return VisitBinaryKind52(node as pympqc);
                case 53:
                    return VisitBinaryKind53(node as pympqc);
                case 54:
                    return VisitBinaryKind54(node as pympqc);
                case 55:
                    return VisitBinaryKind55(node as pympqc);
                case 56:
                    return VisitBinaryKind56(node as pympqc);
                case 57:
                    return VisitBinaryKind57(node as pympqc);
                case 58:
                    return VisitBinaryKind58(node as pympqc);
                case 59:
                    return VisitBinaryKind59(node as pympqc);
                case 61:
                    return VisitBinaryKind61(node as pympqc);
                case 62:
                    return VisitBinaryKind62(node as pympqc);
                case 63:
                    return VisitBinaryKind63(node as pympqc);
                case 64:
                    return VisitBinaryKind64(node as pympqc);
                case 65:
                    return VisitBinaryKind65(node as pympqc);
                case 66:
                    return VisitBinaryKind66(node as pympqc);
                case 35:
                    // Case order inside a switch does not matter, so this entry for offset 35
                    // behaves the same as if it sat next to 36.
                    return VisitBinaryKind35(node as pympqc);
                case 30:
                    // These offsets cast to pymprb and, unless their specific hook is overridden,
                    // all end up in VisitUnary.
                    return VisitUnaryKind30(node as pymprb);
                case 31:
                    return VisitUnaryKind31(node as pymprb);
                case 32:
                    return VisitUnaryKind32(node as pymprb);
                case 33:
                    return VisitUnaryKind33(node as pymprb);
                case 34:
                    return VisitUnaryKind34(node as pymprb);
                case 46:
                    return VisitUnaryKind46(node as pymprb);
                case 47:
                    return VisitUnaryKind47(node as pymprb);
                case 51:
                    return VisitUnaryKind51(node as pymprb);
                case 60:
                    return VisitUnaryKind60(node as pymprb);
                case 67:
                    return VisitUnaryKind67(node as pymprb);
                case 68:
                    return VisitUnaryKind68(node as pymprb);
                case 69:
                    return VisitUnaryKind69(node as pymprb);
                // Any offset without a case, for example 22 or 25 through 27, throws the exception
                // returned by pympmr.vtibvf(), so a new kind needs a case here before it can be
                // visited.
                default:
                    throw pympmr.vtibvf();
            }
        }

        /// <summary>
        /// Rewrites each child in place. Children are read from the node's fields, passed through
        /// Visit, and the results assigned back. The node must not be null, and its class must
        /// match what its kind's case casts to, or the explicit cast throws InvalidCastException.
        /// </summary>
        private void VisitChildren(pympql node)
        {
            pympql result;
            // This switch uses the enum members of node.hiwtoy directly, not the offset computed
            // in VisitNode.
            switch (node.hiwtoy)
            {
                // The list is a chain of pympqs cells. vdwcrg holds the element, and vdwcrh holds
                // either the next cell or a final non-list node.
                case pympog.gvphud:
                    {
                        pympqs list = ((pympqs)node);
                        // The loop walks along the chain instead of recursing on each tail, so
                        // stack depth does not grow with list length; only the elements themselves
                        // recurse.
                        while (true)
                        {
                            // The element is visited and written back before the tail is
                            // inspected, so elements are rewritten front to back.
                            pympql head = Visit(list.vdwcrg);
                            list.vdwcrg = head;
                            pympql tail = list.vdwcrh;
                            // A null tail ends the chain; the tail field is left null.
                            if ((!(tail!= null))) {
                                break;
                            }
                            pympqs next;
                            // A tail that is not a pympqs is visited once as an ordinary node and
                            // ends the walk. For a chain A, then B, then a plain node C, the loop
                            // visits A, moves to B's cell, visits B, and then visits C as the
                            // tail.
                            if ((!((next = (tail as pympqs))!= null))) {
                                // Only this last tail is reassigned; links between pympqs cells
                                // are never passed to Visit, so VisitList is not called for inner
                                // cells.
                                list.vdwcrh = Visit(tail);
                                break;
                            }
                            // Moves on to the next cell, whose element is visited on the next
                            // pass.
                            list = next;
                        }

                        break;
                    }

                case pympog.gvphuc:
                    {
                        pympqb pairNode = ((pympqb)node);
                        // Children are visited left to right, and each is stored before the next
                        // is visited. A rewrite of the second child therefore already sees the
                        // parent holding the replaced first child.
                        result = Visit(pairNode.iowlnf);
                        pairNode.iowlnf = result;
                        result = Visit(pairNode.iowlng);
                        pairNode.iowlng = result;
                        break;
                    }

                case pympog.gvphue:
                    {
                        pymppz operandNode = ((pymppz)node);
                        result = Visit(operandNode.kutxov);
                        operandNode.kutxov = result;
                        result = Visit(operandNode.kutxow);
                        operandNode.kutxow = result;
                        break;
                    }

                // All of these kinds share the pymprb layout with a single child in ldynqb, so one
                // branch serves them all.
                case pympog.gvphub:
                case pympog.gvphvf:
                case pympog.gvphvg:
                case pympog.gvphvh:
                case pympog.gvphvi:
                case pympog.gvphvj:
                case pympog.gvphvx:
                case pympog.gvphvy:
                case pympog.gvphwc:
                case pympog.gvphwl:
                case pympog.gvphws:
                case pympog.gvphwt:
                case pympog.gvphwu:
                    {
                        pymprb unary = ((pymprb)node);
                        result = Visit(unary.ldynqb);
                        unary.ldynqb = result;
                        break;
                    }

                case pympog.gvphuu:
                    {
                        pymprd threePart = ((pymprd)node);
                        // The three children are visited in field order: pvajmr, then pvajms, then
                        // pvajmt.
                        result = Visit(threePart.pvajmr);
                        threePart.pvajmr = result;
                        result = Visit(threePart.pvajms);
                        // The middle child must stay a pympqe. If a rewrite returns any other
                        // class, `as` yields null and that null is what gets stored.
                        threePart.pvajms = (result as pympqe);
                        result = Visit(threePart.pvajmt);
                        threePart.pvajmt = result;
                        break;
                    }

                case pympog.gvphuq:
                    {
                        pympqf singleNode = ((pympqf)node);
                        result = Visit(singleNode.jcrqkx);
                        singleNode.jcrqkx = result;
                        break;
                    }

                case pympog.gvphur:
                    {
                        pymprc singleNode = ((pymprc)node);
                        result = Visit(singleNode.agxjsf);
                        singleNode.agxjsf = result;
                        break;
                    }

                case pympog.gvphuv:
                    {
                        pympqu singleNode = ((pympqu)node);
                        result = Visit(singleNode.cqfesx);
                        singleNode.cqfesx = result;
                        break;
                    }

                case pympog.gvphuf:
                    {
                        pympqe targetNode = ((pympqe)node);
                        result = Visit(targetNode.tyicna);
                        targetNode.tyicna = result;
                        result = Visit(targetNode.tyicmz);
                        // As with pymprd, a rewrite of tyicmz that returns something other than a
                        // pympqu leaves the field null.
                        targetNode.tyicmz = (result as pympqu);
                        break;
                    }

                case pympog.gvphuk:
                    {
                        // pympqx is handled exactly like pympqe above, with the same fields, the
                        // same order and the same pympqu restriction on tyicmz.
                        pympqx targetNode = ((pympqx)node);
                        result = Visit(targetNode.tyicna);
                        targetNode.tyicna = result;
                        result = Visit(targetNode.tyicmz);
                        targetNode.tyicmz = (result as pympqu);
                        break;
                    }

                case pympog.gvphug:
                    {
                        pympqq singleNode = ((pympqq)node);
                        result = Visit(singleNode.gvqohm);
                        singleNode.gvqohm = result;
                        break;
                    }

                case pympog.gvphui:
                    {
                        pympqk singleNode = ((pympqk)node);
                        result = Visit(singleNode.ktvkqt);
                        singleNode.ktvkqt = result;
                        break;
                    }

                case pympog.gvphul:
                    {
                        pympqi pairNode = ((pympqi)node);
                        result = Visit(pairNode.sifbxi);
                        pairNode.sifbxi = result;
                        result = Visit(pairNode.sifbxj);
                        pairNode.sifbxj = result;
                        break;
                    }

                case pympog.gvphuo:
                    {
                        pympqj pairNode = ((pympqj)node);
                        result = Visit(pairNode.gfcjdq);
                        pairNode.gfcjdq = result;
                        result = Visit(pairNode.gfcjdr);
                        pairNode.gfcjdr = result;
                        break;
                    }

                case pympog.gvphup:
                    {
                        pympqa pairNode = ((pympqa)node);
                        result = Visit(pairNode.xyymcn);
                        pairNode.xyymcn = result;
                        result = Visit(pairNode.xyymco);
                        pairNode.xyymco = result;
                        break;
                    }

                // These kinds have no children to visit here, so the node is left untouched.
                case pympog.gvphtz:
                case pympog.gvphuh:
                case pympog.gvphuj:
                case pympog.gvphum:
                case pympog.gvphun:
                case pympog.gvphus:
                case pympog.gvphut:
                case pympog.gvphux:
                case pympog.gvphuy:
                    break;

                // Every kind not named in a case above is assumed to be a pympqc with two
                // children; any other class fails at the cast.
                default:
                    {
                        // Left child dwdnhl is rewritten and stored before right child dwdnhm is
                        // visited.
                        pympqc binary = ((pympqc)node);
                        result = Visit(binary.dwdnhl);
                        binary.dwdnhl = result;
                        result = Visit(binary.dwdnhm);
                        binary.dwdnhm = result;
                        break;
                    }
            }

        }

        /// <summary>
        /// The common fallback for every hook. It rewrites the children in place and returns the
        /// same node, so the parent's field keeps this object.
        /// </summary>
        protected virtual pympql VisitDefault(pympql node)
        {
            VisitChildren(node);
            return node;
        }

        /// <summary>
        /// Shared fallback for all pympqc kinds. An override here must itself call VisitDefault or
        /// visit the children, otherwise they are skipped.
        /// </summary>
        protected virtual pympql VisitBinary(pympqc node)
        {
            return VisitDefault(node);
        }

        /// <summary>
        /// Reached for the head cell of a list; inner cells are walked inside VisitChildren without
        /// passing through this hook.
        /// </summary>
        protected virtual pympql VisitList(pympqs node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind2(pympqb node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind4(pymppz node)
        {
            return VisitDefault(node);
        }

        /// <summary>
        /// Shared fallback for all pymprb kinds. As with VisitBinary, overriding it without calling
        /// VisitDefault stops the walk into ldynqb.
        /// </summary>
        protected virtual pympql VisitUnary(pymprb node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind20(pymprd node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind18(pympra node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind16(pympqf node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind17(pymprc node)
        {
            return VisitDefault(node);
        }

        /// <summary>
        /// If the NewInstanceNode cast in VisitNode produced null, this passes null into
        /// VisitChildren.
        /// </summary>
        protected virtual pympql VisitNewInstance(NewInstanceNode node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind21(pympqu node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind5(pympqe node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind10(pympqx node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind6(pympqq node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind7(pympqt node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind8(pympqk node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind12(pympqh node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind11(pympqi node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind13(pympqz node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind14(pympqj node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind15(pympqa node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind23(pympqr node)
        {
            return VisitDefault(node);
        }

        protected virtual pympql VisitKind24(pympqv node)
        {
            return VisitDefault(node);
        }

        /// <summary>
        /// Each per-kind binary hook from here on only forwards to VisitBinary, giving the chain
        /// VisitBinaryKindN, then VisitBinary, then VisitDefault, then VisitChildren. The node
        /// comes back unchanged unless some level is overridden.
        /// </summary>
        protected virtual pympql VisitBinaryKind28(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind29(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind35(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind36(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind38(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind40(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind41(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind42(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind44(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind48(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind49(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind52(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind54(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind56(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind57(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind59(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind61(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind63(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind65(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind37(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind43(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind50(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind53(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind55(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind62(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind64(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind39(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind45(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind58(pympqc node)
        {
            return VisitBinary(node);
        }

        protected virtual pympql VisitBinaryKind66(pympqc node)
        {
            return VisitBinary(node);
        }

        /// <summary>
        /// The per-kind unary hooks forward the same way, through VisitUnary and on to
        /// VisitDefault.
        /// </summary>
        protected virtual pympql VisitUnaryKind30(pymprb node)
        {
            return VisitUnary(node);
        }

        protected virtual pympql VisitUnaryKind32(pymprb node)
        {
            return VisitUnary(node);
        }

        protected virtual pympql VisitUnaryKind34(pymprb node)
        {
            return VisitUnary(node);
        }

        protected virtual pympql VisitUnaryKind46(pymprb node)
        {
            return VisitUnary(node);
        }

        protected virtual pympql VisitUnaryKind51(pymprb node)
        {
            return VisitUnary(node);
        }

        protected virtual pympql VisitUnaryKind60(pymprb node)
        {
            return VisitUnary(node);
        }

        protected virtual pympql VisitUnaryKind67(pymprb node)
        {
            return VisitUnary(node);
        }

        protected virtual pympql VisitUnaryKind69(pymprb node)
        {
            return VisitUnary(node);
        }

        protected virtual pympql VisitUnaryKind31(pymprb node)
        {
            return VisitUnary(node);
        }

        protected virtual pympql VisitUnaryKind33(pymprb node)
        {
            return VisitUnary(node);
        }

        protected virtual pympql VisitUnaryKind47(pymprb node)
        {
            return VisitUnary(node);
        }

        /// <summary>
        /// Like the other unary hooks, this returns the same node after its ldynqb child has been
        /// rewritten, unless a subclass overrides it.
        /// </summary>
        protected virtual pympql VisitUnaryKind68(pymprb node)
        {
            return VisitUnary(node);
        }
    }
}
