/*
 * Rewrites a tree of qqypzr nodes in place. Visit passes null through and sends other nodes to
 * VisitNode, which picks a typed handler from the node's kind. Kind-specific binary and unary
 * handlers fall back to VisitBinary and VisitUnary, and the general handlers fall back to
 * VisitDefault. VisitDefault calls VisitChildren, which runs Visit on each child field, stores the
 * returned node back into that field, and then returns the same node. A subclass changes the tree
 * by overriding a handler and returning a different node, which the parent then stores in place of
 * the old one.
 */
namespace AlleNo.Extensions;

/// <summary>
/// Declares no fields, so every result of a pass lives only in the nodes it rewrote.
/// </summary>
internal abstract class NodeRewriter
{
	/// <summary>
	/// Entry point for every child. A null node returns null, so absent children stay absent after
	/// a pass, and VisitNode never sees null, which matters because VisitNode reads node.sycmsj at
	/// once.
	/// </summary>
	protected qqypzr Visit(qqypzr node)
	{
		if (node != null)
		{
			return VisitNode(node);
		}
		return null;
	}

	protected virtual qqypzr VisitNode(qqypzr node)
	{
		// The kind is shifted by qqytdz.bvtfwh(0) before matching, so the case numbers are offsets
		// from that base and not raw kind values. VisitChildren instead matches qqypxm members by
		// name.
		switch ((int)node.sycmsj - qqytdz.bvtfwh(0))
		{
		case 0:
			// Each case casts with an is-test, so if the node's runtime type does not match its
			// kind, the handler receives null instead of an invalid cast exception being thrown
			// here.
			return VisitBinary((qqypzi)((node is qqypzi) ? node : null));
		case 1:
			return VisitUnary((qqyqah)((node is qqyqah) ? node : null));
		case 2:
			return VisitPairNode((qqypzh)((node is qqypzh) ? node : null));
		case 3:
			return VisitChain((qqypzy)((node is qqypzy) ? node : null));
		case 4:
			return VisitOperandPairNode((qqypzf)((node is qqypzf) ? node : null));
		case 5:
			return VisitLinkedNode((qqypzk)((node is qqypzk) ? node : null));
		case 6:
			return VisitWrapperNode((qqypzw)((node is qqypzw) ? node : null));
		case 7:
			return VisitSimpleNode((qqypzz)((node is qqypzz) ? node : null));
		case 8:
			return VisitSingleChildNode((qqypzq)((node is qqypzq) ? node : null));
		case 9:
			// Offset 9 is returned unchanged, with no handler and no child visit, so no override
			// can intercept nodes of this kind.
			return node;
		case 10:
			return VisitLinkedVariantNode((qqyqad)((node is qqyqad) ? node : null));
		case 11:
			return VisitBranchNode((qqypzo)((node is qqypzo) ? node : null));
		case 12:
			return VisitOtherNode((qqypzn)((node is qqypzn) ? node : null));
		case 13:
			return VisitExtendedNode((qqyqaf)((node is qqyqaf) ? node : null));
		case 14:
			return VisitCombinedNode((qqypzp)((node is qqypzp) ? node : null));
		case 15:
			return VisitJoinedNode((qqypzg)((node is qqypzg) ? node : null));
		case 16:
			return VisitSingleOperandNode((qqypzl)((node is qqypzl) ? node : null));
		case 17:
			return VisitInnerNode((qqyqai)((node is qqyqai) ? node : null));
		case 18:
			return VisitGroupNode((qqyqag)((node is qqyqag) ? node : null));
		case 19:
			return VisitDefaultValue((DefaultValueNode)((node is DefaultValueNode) ? node : null));
		case 20:
			return VisitTripleNode((qqyqaj)((node is qqyqaj) ? node : null));
		case 21:
			return VisitListElement((qqyqaa)((node is qqyqaa) ? node : null));
		// Offset 22 has no case and falls to the throw below, as do offsets 25 to 27, any negative
		// offset and any offset above 69.
		case 23:
			return VisitMiscNode((qqypzx)((node is qqypzx) ? node : null));
		case 24:
			return VisitAuxiliaryNode((qqyqab)((node is qqyqab) ? node : null));
		// From offset 28 up, each case picks a handler for one binary or unary kind, but these
		// reuse the qqypzi and qqyqah node types of offsets 0 and 1.
		case 28:
			return VisitBinaryKind28((qqypzi)((node is qqypzi) ? node : null));
		case 29:
			return VisitBinaryKind29((qqypzi)((node is qqypzi) ? node : null));
		case 36:
			return VisitBinaryKind36((qqypzi)((node is qqypzi) ? node : null));
		case 37:
			return VisitBinaryKind37((qqypzi)((node is qqypzi) ? node : null));
		case 38:
			return VisitBinaryKind38((qqypzi)((node is qqypzi) ? node : null));
		case 39:
			return VisitBinaryKind39((qqypzi)((node is qqypzi) ? node : null));
		case 40:
			return VisitBinaryKind40((qqypzi)((node is qqypzi) ? node : null));
		case 41:
			return VisitBinaryKind41((qqypzi)((node is qqypzi) ? node : null));
		case 42:
			return VisitBinaryKind42((qqypzi)((node is qqypzi) ? node : null));
		case 43:
			return VisitBinaryKind43((qqypzi)((node is qqypzi) ? node : null));
		case 44:
			return VisitBinaryKind44((qqypzi)((node is qqypzi) ? node : null));
		case 45:
			return VisitBinaryKind45((qqypzi)((node is qqypzi) ? node : null));
		case 48:
			return VisitBinaryKind48((qqypzi)((node is qqypzi) ? node : null));
		case 49:
			return VisitBinaryKind49((qqypzi)((node is qqypzi) ? node : null));
		case 50:
			return VisitBinaryKind50((qqypzi)((node is qqypzi) ? node : null));
		case 52:
			return VisitBinaryKind52((qqypzi)((node is qqypzi) ? node : null));
		case 53:
			return VisitBinaryKind53((qqypzi)((node is qqypzi) ? node : null));
		case 54:
			return VisitBinaryKind54((qqypzi)((node is qqypzi) ? node : null));
		case 55:
			return VisitBinaryKind55((qqypzi)((node is qqypzi) ? node : null));
		case 56:
			return VisitBinaryKind56((qqypzi)((node is qqypzi) ? node : null));
		case 57:
			return VisitBinaryKind57((qqypzi)((node is qqypzi) ? node : null));
		case 58:
			return VisitBinaryKind58((qqypzi)((node is qqypzi) ? node : null));
		case 59:
			return VisitBinaryKind59((qqypzi)((node is qqypzi) ? node : null));
		case 61:
			return VisitBinaryKind61((qqypzi)((node is qqypzi) ? node : null));
		case 62:
			return VisitBinaryKind62((qqypzi)((node is qqypzi) ? node : null));
		case 63:
			return VisitBinaryKind63((qqypzi)((node is qqypzi) ? node : null));
		case 64:
			return VisitBinaryKind64((qqypzi)((node is qqypzi) ? node : null));
		case 65:
			return VisitBinaryKind65((qqypzi)((node is qqypzi) ? node : null));
		case 66:
			return VisitBinaryKind66((qqypzi)((node is qqypzi) ? node : null));
		case 35:
			return VisitBinaryKind35((qqypzi)((node is qqypzi) ? node : null));
		case 30:
			return VisitUnaryKind30((qqyqah)((node is qqyqah) ? node : null));
		case 31:
			return VisitUnaryKind31((qqyqah)((node is qqyqah) ? node : null));
		case 32:
			return VisitUnaryKind32((qqyqah)((node is qqyqah) ? node : null));
		case 33:
			return VisitUnaryKind33((qqyqah)((node is qqyqah) ? node : null));
		case 34:
			return VisitUnaryKind34((qqyqah)((node is qqyqah) ? node : null));
		case 46:
			return VisitUnaryKind46((qqyqah)((node is qqyqah) ? node : null));
		case 47:
			return VisitUnaryKind47((qqyqah)((node is qqyqah) ? node : null));
		case 51:
			return VisitUnaryKind51((qqyqah)((node is qqyqah) ? node : null));
		case 60:
			return VisitUnaryKind60((qqyqah)((node is qqyqah) ? node : null));
		case 67:
			return VisitUnaryKind67((qqyqah)((node is qqyqah) ? node : null));
		case 68:
			return VisitUnaryKind68((qqyqah)((node is qqyqah) ? node : null));
		case 69:
			return VisitUnaryKind69((qqyqah)((node is qqyqah) ? node : null));
		default:
			// An unmatched kind ends the pass with the exception object that qqypvx.oiqgvz
			// returns.
			throw qqypvx.oiqgvz();
		}
	}

	/// <summary>
	/// Replaces each child of node with the result of Visit on it, and chooses the child fields
	/// from the node's kind. It assumes the kind matches the runtime type, because each branch
	/// casts to the node type of its kind.
	/// </summary>
	private void VisitChildren(qqypzr node)
	{
		switch (node.sycmsj)
		{
		case qqypxm.kdcnax:
		{
			qqypzy chain = (qqypzy)node;
			// Walks a chain as a loop instead of recursing, so a long chain adds no stack depth.
			// Each link's wjuyaw is visited and stored, and then the walk moves along wjuyax.
			while (true)
			{
				chain.wjuyaw = Visit(chain.wjuyaw);
				qqypzr next = chain.wjuyax;
				if (next == null)
				{
					return;
				}
				// A following link that is itself a qqypzy is stepped into directly, without
				// Visit, so handlers such as VisitChain run only for the first link. A tail of any
				// other type is visited and stored, and that ends the walk.
				qqypzy nextChain = next as qqypzy;
				if (nextChain == null)
				{
					chain.wjuyax = Visit(next);
					return;
				}
				chain = nextChain;
			}
		}
		case qqypxm.kdcnaw:
		{
			qqypzh pair = node as qqypzh;
			// Children are visited first field then second, so an override with side effects sees
			// them in that order. The same holds for every two-child case below.
			pair.jxaksk = Visit(pair.jxaksk);
			pair.jxaksl = Visit(pair.jxaksl);
			return;
		}
		case qqypxm.kdcnay:
		{
			qqypzf operandPair = node as qqypzf;
			operandPair.wrtiqi = Visit(operandPair.wrtiqi);
			operandPair.wrtiqj = Visit(operandPair.wrtiqj);
			return;
		}
		// Every kind listed here carries one operand, venado, on a qqyqah node.
		case qqypxm.kdcnav:
		case qqypxm.kdcnbz:
		case qqypxm.kdcnca:
		case qqypxm.kdcncb:
		case qqypxm.kdcncc:
		case qqypxm.kdcncd:
		case qqypxm.kdcncr:
		case qqypxm.kdcncs:
		case qqypxm.kdcncw:
		case qqypxm.kdcndf:
		case qqypxm.kdcndm:
		case qqypxm.kdcndn:
		case qqypxm.kdcndo:
		{
			qqyqah unary = node as qqyqah;
			unary.venado = Visit(unary.venado);
			return;
		}
		case qqypxm.kdcnbo:
		{
			qqyqaj triple = node as qqyqaj;
			triple.kyhaeq = Visit(triple.kyhaeq);
			// The result is stored through an as-cast, so if a handler returns a node that is not
			// a qqypzk, kyhaer becomes null.
			triple.kyhaer = Visit(triple.kyhaer) as qqypzk;
			triple.kyhaes = Visit(triple.kyhaes);
			return;
		}
		case qqypxm.kdcnbk:
		{
			qqypzl singleOperand = node as qqypzl;
			singleOperand.yvdvvp = Visit(singleOperand.yvdvvp);
			return;
		}
		case qqypxm.kdcnbl:
		{
			qqyqai inner = node as qqyqai;
			inner.tebkyf = Visit(inner.tebkyf);
			return;
		}
		case qqypxm.kdcnbp:
		{
			qqyqaa element = node as qqyqaa;
			element.eootij = Visit(element.eootij);
			return;
		}
		case qqypxm.kdcnaz:
		{
			qqypzk linked = node as qqypzk;
			linked.ayudka = Visit(linked.ayudka);
			// As with kyhaer above, a returned node that is not a qqyqaa turns ayudjz into null.
			// The variant kind below follows the same rule.
			linked.ayudjz = Visit(linked.ayudjz) as qqyqaa;
			return;
		}
		case qqypxm.kdcnbe:
		{
			qqyqad linkedVariant = node as qqyqad;
			linkedVariant.ayudka = Visit(linkedVariant.ayudka);
			linkedVariant.ayudjz = Visit(linkedVariant.ayudjz) as qqyqaa;
			return;
		}
		case qqypxm.kdcnba:
		{
			qqypzw wrapper = node as qqypzw;
			wrapper.obeplp = Visit(wrapper.obeplp);
			return;
		}
		case qqypxm.kdcnbc:
		{
			qqypzq singleChild = node as qqypzq;
			singleChild.baqlde = Visit(singleChild.baqlde);
			return;
		}
		case qqypxm.kdcnbf:
		{
			qqypzo branch = node as qqypzo;
			branch.tyjego = Visit(branch.tyjego);
			branch.tyjegp = Visit(branch.tyjegp);
			return;
		}
		case qqypxm.kdcnbi:
		{
			qqypzp combined = node as qqypzp;
			combined.fntdlt = Visit(combined.fntdlt);
			combined.fntdlu = Visit(combined.fntdlu);
			return;
		}
		case qqypxm.kdcnbj:
		{
			qqypzg joined = node as qqypzg;
			joined.gqmcyj = Visit(joined.gqmcyj);
			joined.gqmcyk = Visit(joined.gqmcyk);
			return;
		}
		// These kinds have no child fields, so nothing below them is visited.
		case qqypxm.kdcnat:
		case qqypxm.kdcnbb:
		case qqypxm.kdcnbd:
		case qqypxm.kdcnbg:
		case qqypxm.kdcnbh:
		case qqypxm.kdcnbm:
		case qqypxm.kdcnbn:
		case qqypxm.kdcnbr:
		case qqypxm.kdcnbs:
			return;
		// Every kind not listed above is treated as a qqypzi, and its vaguok and then its vaguol
		// are visited.
		default:
		{
			qqypzi binary = node as qqypzi;
			binary.vaguok = Visit(binary.vaguok);
			binary.vaguol = Visit(binary.vaguol);
			return;
		}
		}
	}

	/// <summary>
	/// Post-order default: the children are rewritten first, and then the same node object is
	/// returned. The parent therefore keeps its reference, and the tree is changed in place rather
	/// than copied.
	/// </summary>
	protected virtual qqypzr VisitDefault(qqypzr node)
	{
		VisitChildren(node);
		return node;
	}

	/// <summary>
	/// Shared fallback for every VisitBinaryKind handler. Overriding it affects all binary kinds
	/// that have no override of their own.
	/// </summary>
	protected virtual qqypzr VisitBinary(qqypzi node)
	{
		return VisitDefault(node);
	}

	/// <summary>
	/// Called once per chain. VisitChildren walks the remaining links itself without calling this
	/// again.
	/// </summary>
	protected virtual qqypzr VisitChain(qqypzy node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitPairNode(qqypzh node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitOperandPairNode(qqypzf node)
	{
		return VisitDefault(node);
	}

	/// <summary>
	/// Shared fallback for every VisitUnaryKind handler. Overriding it changes all unary kinds at
	/// once, and overriding one kind handler changes only that kind.
	/// </summary>
	protected virtual qqypzr VisitUnary(qqyqah node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitTripleNode(qqyqaj node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitGroupNode(qqyqag node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitSingleOperandNode(qqypzl node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitInnerNode(qqyqai node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitDefaultValue(DefaultValueNode node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitListElement(qqyqaa node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitLinkedNode(qqypzk node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitLinkedVariantNode(qqyqad node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitWrapperNode(qqypzw node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitSimpleNode(qqypzz node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitSingleChildNode(qqypzq node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitOtherNode(qqypzn node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitBranchNode(qqypzo node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitExtendedNode(qqyqaf node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitCombinedNode(qqypzp node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitJoinedNode(qqypzg node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitMiscNode(qqypzx node)
	{
		return VisitDefault(node);
	}

	protected virtual qqypzr VisitAuxiliaryNode(qqyqab node)
	{
		return VisitDefault(node);
	}

	/// <summary>
	/// Each VisitBinaryKind handler only forwards to VisitBinary. By default, a binary node of any
	/// of these kinds comes back as the same node with vaguok and vaguol rewritten.
	/// </summary>
	protected virtual qqypzr VisitBinaryKind28(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind29(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind35(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind36(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind38(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind40(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind41(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind42(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind44(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind48(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind49(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind52(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind54(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind56(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind57(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind59(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind61(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind63(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind65(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind37(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind43(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind50(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind53(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind55(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind62(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind64(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind39(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind45(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind58(qqypzi node)
	{
		return VisitBinary(node);
	}

	protected virtual qqypzr VisitBinaryKind66(qqypzi node)
	{
		return VisitBinary(node);
	}

	/// <summary>
	/// Each VisitUnaryKind handler only forwards to VisitUnary. By default, the node comes back
	/// unchanged except for its rewritten venado.
	/// </summary>
	protected virtual qqypzr VisitUnaryKind30(qqyqah node)
	{
		return VisitUnary(node);
	}

	protected virtual qqypzr VisitUnaryKind32(qqyqah node)
	{
		return VisitUnary(node);
	}

	protected virtual qqypzr VisitUnaryKind34(qqyqah node)
	{
		return VisitUnary(node);
	}

	protected virtual qqypzr VisitUnaryKind46(qqyqah node)
	{
		return VisitUnary(node);
	}

	protected virtual qqypzr VisitUnaryKind51(qqyqah node)
	{
		return VisitUnary(node);
	}

	protected virtual qqypzr VisitUnaryKind60(qqyqah node)
	{
		return VisitUnary(node);
	}

	protected virtual qqypzr VisitUnaryKind67(qqyqah node)
	{
		return VisitUnary(node);
	}

	protected virtual qqypzr VisitUnaryKind69(qqyqah node)
	{
		return VisitUnary(node);
	}

	protected virtual qqypzr VisitUnaryKind31(qqyqah node)
	{
		return VisitUnary(node);
	}

	protected virtual qqypzr VisitUnaryKind33(qqyqah node)
	{
		return VisitUnary(node);
	}

	protected virtual qqypzr VisitUnaryKind47(qqyqah node)
	{
		return VisitUnary(node);
	}

	/// <summary>
	/// Last unary kind handler. Like the others, it adds no behaviour of its own until a subclass
	/// overrides it.
	/// </summary>
	protected virtual qqypzr VisitUnaryKind68(qqyqah node)
	{
		return VisitUnary(node);
	}
}
