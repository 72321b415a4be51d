/*
 * Walks a node tree and lets subclasses rewrite it. Each node goes through a kind-based dispatch
 * to a typed virtual hook. By default a hook visits the node's children, stores whatever each
 * visit returns back into the same field, and returns the node unchanged. Null children pass
 * through untouched. The hooks are layered: per-kind binary hooks fall back to the generic binary
 * hook, per-kind single-operand hooks to the generic single-operand hook, and every generic hook
 * to the shared child-visiting step, so a subclass can override at whichever level it needs.
 */
namespace AlleNo.Extensions
{
	/// <summary>
	/// Subclasses override the protected virtual hooks. A hook that returns a different node
	/// replaces that node in its parent's field, because every child slot is reassigned from the
	/// visit result.
	/// </summary>
	internal abstract class fkglts
	{
		/// <summary>
		/// Used for every child slot. Null yields null without dispatching; any other node goes to
		/// the kind switch.
		/// </summary>
		protected fkglsy xtykps(fkglsy node)
		{
			if (node != null)
			{
				return this.xtykpx(node);
			}
			return null;
		}
		/// <summary>
		/// Maps the node's kind to exactly one typed hook and casts the node with as. If the node's
		/// runtime class does not match the cast for its kind, the hook receives null.
		/// </summary>
		protected virtual fkglsy xtykpx(fkglsy node)
		{
			fkglqt nodeType = node.wujjdm;
			// The case is the kind minus the value from fkgozg.fmodpn(0), so the case numbers
			// depend on how the enum values line up with that offset. Gaps such as 22 or 25 to 27
			// have no case and fall to the default.
			switch ((int)nodeType - fkgozg.fmodpn(0))
			{
			// Kind 0 uses the binary class and goes straight to the generic binary hook, while the
			// later binary kinds each get their own hook first.
			case 0:
				return this.xtykqh(node as fkglsp);
			case 1:
				return this.xtykqi(node as fkglto);
			case 2:
				return this.xtykpy(node as fkglso);
			case 3:
				return this.xtykqp(node as fkgltf);
			case 4:
				return this.xtykqj(node as fkglsm);
			case 5:
				return this.xtykpv(node as fkglsr);
			case 6:
				return this.xtykqd(node as fkgltd);
			case 7:
				return this.xtykqc(node as fkgltg);
			case 8:
				return this.xtykqb(node as fkglsx);
			// This kind has no hook at all. Its children are not visited and the node comes back
			// as it is.
			case 9:
				return node;
			case 10:
				return this.xtykqk(node as fkgltk);
			case 11:
				return this.xtykqa(node as fkglsv);
			case 12:
				return this.xtykpz(node as fkglsu);
			case 13:
				return this.xtykpw(node as fkgltm);
			case 14:
				return this.xtykqg(node as fkglsw);
			case 15:
				return this.xtykql(node as fkglsn);
			case 16:
				return this.xtykqf(node as fkglss);
			case 17:
				return this.xtykqe(node as fkgltp);
			case 18:
				return this.xtykqn(node as fkgltn);
			case 19:
				return this.xtykqm(node as fkgltt);
			case 20:
				return this.xtykqq(node as fkgltq);
			case 21:
				return this.xtykqr(node as fkglth);
			case 23:
				return this.xtykqs(node as fkglte);
			case 24:
				return this.xtykqt(node as fkglti);
			// Many kinds share the binary class here. Each one has its own hook, which by default
			// forwards to the generic binary hook.
			case 28:
				return this.xtykqu(node as fkglsp);
			case 29:
				return this.xtykqv(node as fkglsp);
			case 36:
				return this.xtykqx(node as fkglsp);
			case 37:
				return this.xtykrm(node as fkglsp);
			case 38:
				return this.xtykqy(node as fkglsp);
			case 39:
				return this.xtykrt(node as fkglsp);
			case 40:
				return this.xtykqz(node as fkglsp);
			case 41:
				return this.xtykra(node as fkglsp);
			case 42:
				return this.xtykrb(node as fkglsp);
			case 43:
				return this.xtykrn(node as fkglsp);
			case 44:
				return this.xtykrc(node as fkglsp);
			case 45:
				return this.xtykru(node as fkglsp);
			case 48:
				return this.xtykrd(node as fkglsp);
			case 49:
				return this.xtykre(node as fkglsp);
			case 50:
				return this.xtykro(node as fkglsp);
			case 52:
				return this.xtykrf(node as fkglsp);
			case 53:
				return this.xtykrp(node as fkglsp);
			case 54:
				return this.xtykrg(node as fkglsp);
			case 55:
				return this.xtykrq(node as fkglsp);
			case 56:
				return this.xtykrh(node as fkglsp);
			case 57:
				return this.xtykpu(node as fkglsp);
			case 58:
				return this.xtykrv(node as fkglsp);
			case 59:
				return this.xtykri(node as fkglsp);
			case 61:
				return this.xtykrj(node as fkglsp);
			case 62:
				return this.xtykrr(node as fkglsp);
			case 63:
				return this.xtykrk(node as fkglsp);
			case 64:
				return this.xtykrs(node as fkglsp);
			case 65:
				return this.xtykrl(node as fkglsp);
			case 66:
				return this.xtykrw(node as fkglsp);
			case 35:
				return this.xtykqw(node as fkglsp);
			// These kinds share the single-operand class and default to the generic single-operand
			// hook.
			case 30:
				return this.xtykrx(node as fkglto);
			case 31:
				return this.xtyksf(node as fkglto);
			case 32:
				return this.xtykry(node as fkglto);
			case 33:
				return this.xtyksg(node as fkglto);
			case 34:
				return this.xtykrz(node as fkglto);
			case 46:
				return this.xtyksa(node as fkglto);
			case 47:
				return this.xtyksh(node as fkglto);
			case 51:
				return this.xtyksb(node as fkglto);
			case 60:
				return this.xtyksc(node as fkglto);
			case 67:
				return this.xtyksd(node as fkglto);
			case 68:
				return this.xtyksi(node as fkglto);
			case 69:
				return this.xtykse(node as fkglto);
			// Any kind without a case throws the exception built by fkglpe.lwdcos().
			default:
				throw fkglpe.lwdcos();
			}
		}
		/// <summary>
		/// Rewrites each child slot of node in place by visiting it and storing the result, but
		/// calls no hook on node itself. It switches on the enum directly, without the offset used
		/// in dispatch.
		/// </summary>
		private void VisitChildren(fkglsy node)
		{
			switch (node.wujjdm)
			{
			case fkglqt.opgwpk:
			{
				fkgltf list = (fkgltf)node;
				// Lists are walked iteratively along their tail links, so a long list does not
				// deepen the call stack. For a chain A then B then x, it visits A's head, moves to
				// B, visits B's head, then visits x and stores it as B's tail. Inner list nodes
				// such as B are never passed to a hook themselves.
				while (true)
				{
					list.vibqxh = this.xtykps(list.vibqxh);
					fkglsy rest = list.vibqxi;
					// A null tail ends the list and leaves it as it is.
					if (rest == null)
					{
						return;
					}
					fkgltf next = rest as fkgltf;
					// A tail that is not another list node is an ordinary node, so it is visited,
					// stored, and the walk stops.
					if (next == null)
					{
						list.vibqxi = this.xtykps(rest);
						return;
					}
					list = next;
				}
			}
			case fkglqt.opgwpj:
			{
				fkglso pair = node as fkglso;
				pair.jaclhn = this.xtykps(pair.jaclhn);
				pair.jaclho = this.xtykps(pair.jaclho);
				return;
			}
			case fkglqt.opgwpl:
			{
				fkglsm pair = node as fkglsm;
				pair.rjwaou = this.xtykps(pair.rjwaou);
				pair.rjwaov = this.xtykps(pair.rjwaov);
				return;
			}
			// These kinds all share the single-operand class, which has exactly one child to
			// rewrite.
			case fkglqt.opgwpi:
			case fkglqt.opgwqm:
			case fkglqt.opgwqn:
			case fkglqt.opgwqo:
			case fkglqt.opgwqp:
			case fkglqt.opgwqq:
			case fkglqt.opgwre:
			case fkglqt.opgwrf:
			case fkglqt.opgwrj:
			case fkglqt.opgwrs:
			case fkglqt.opgwrz:
			case fkglqt.opgwsa:
			case fkglqt.opgwsb:
			{
				fkglto unary = node as fkglto;
				unary.sadubn = this.xtykps(unary.sadubn);
				return;
			}
			case fkglqt.opgwqb:
			{
				fkgltq triple = node as fkgltq;
				triple.lmhete = this.xtykps(triple.lmhete);
				// The result is cast back to fkglsr. If a hook returns any other type, this field
				// becomes null.
				triple.lmhetf = this.xtykps(triple.lmhetf) as fkglsr;
				triple.lmhetg = this.xtykps(triple.lmhetg);
				return;
			}
			case fkglqt.opgwpx:
			{
				fkglss single = node as fkglss;
				single.uipdac = this.xtykps(single.uipdac);
				return;
			}
			case fkglqt.opgwpy:
			{
				fkgltp single = node as fkgltp;
				single.xqwcst = this.xtykps(single.xqwcst);
				return;
			}
			case fkglqt.opgwqc:
			{
				fkglth single = node as fkglth;
				single.otxemk = this.xtykps(single.otxemk);
				return;
			}
			case fkglqt.opgwpm:
			{
				fkglsr reference = node as fkglsr;
				reference.tjcuaq = this.xtykps(reference.tjcuaq);
				// The result is cast back to fkglth. A visit that returns another type leaves the
				// field null.
				reference.tjcuap = this.xtykps(reference.tjcuap) as fkglth;
				return;
			}
			case fkglqt.opgwpr:
			{
				fkgltk reference = node as fkgltk;
				reference.tjcuaq = this.xtykps(reference.tjcuaq);
				// Same cast rule as above: the result must stay an fkglth or the field becomes
				// null.
				reference.tjcuap = this.xtykps(reference.tjcuap) as fkglth;
				return;
			}
			case fkglqt.opgwpn:
			{
				fkgltd single = node as fkgltd;
				single.rlegsv = this.xtykps(single.rlegsv);
				return;
			}
			case fkglqt.opgwpp:
			{
				fkglsx single = node as fkglsx;
				single.nqbbst = this.xtykps(single.nqbbst);
				return;
			}
			case fkglqt.opgwps:
			{
				fkglsv pair = node as fkglsv;
				pair.ljwjln = this.xtykps(pair.ljwjln);
				pair.ljwjlo = this.xtykps(pair.ljwjlo);
				return;
			}
			case fkglqt.opgwpv:
			{
				fkglsw pair = node as fkglsw;
				pair.veqwkd = this.xtykps(pair.veqwkd);
				pair.veqwke = this.xtykps(pair.veqwke);
				return;
			}
			case fkglqt.opgwpw:
			{
				fkglsn pair = node as fkglsn;
				pair.rxdhpi = this.xtykps(pair.rxdhpi);
				pair.rxdhpj = this.xtykps(pair.rxdhpj);
				return;
			}
			// Leaf kinds with no children, so nothing is visited.
			case fkglqt.opgwpg:
			case fkglqt.opgwpo:
			case fkglqt.opgwpq:
			case fkglqt.opgwpt:
			case fkglqt.opgwpu:
			case fkglqt.opgwpz:
			case fkglqt.opgwqa:
			case fkglqt.opgwqe:
			case fkglqt.opgwqf:
				return;
			// Every remaining kind is treated as the binary class and its two children are visited
			// in field order. A node of another class here would cast to null.
			default:
			{
				fkglsp binary = node as fkglsp;
				binary.pqichd = this.xtykps(binary.pqichd);
				binary.pqiche = this.xtykps(binary.pqiche);
				return;
			}
			}
		}
		/// <summary>
		/// Shared default for every typed hook: rewrite the children first, then return the same
		/// node so the parent keeps it.
		/// </summary>
		protected virtual fkglsy xtykqo(fkglsy node)
		{
			this.VisitChildren(node);
			return node;
		}
		/// <summary>
		/// Generic binary hook. The per-kind binary hooks forward here, so overriding it changes
		/// all of them at once unless a kind's own hook is also overridden.
		/// </summary>
		protected virtual fkglsy xtykqh(fkglsp node)
		{
			return this.xtykqo(node);
		}
		/// <summary>
		/// Reached only for a list node that dispatch hands over, usually the outermost one,
		/// because the child walk follows inner list links itself.
		/// </summary>
		protected virtual fkglsy xtykqp(fkgltf node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykpy(fkglso node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykqj(fkglsm node)
		{
			return this.xtykqo(node);
		}
		/// <summary>
		/// Generic single-operand hook. The per-kind single-operand hooks further down forward
		/// here.
		/// </summary>
		protected virtual fkglsy xtykqi(fkglto node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykqq(fkgltq node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykqn(fkgltn node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykqf(fkglss node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykqe(fkgltp node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykqm(fkgltt node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykqr(fkglth node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykpv(fkglsr node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykqk(fkgltk node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykqd(fkgltd node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykqc(fkgltg node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykqb(fkglsx node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykpz(fkglsu node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykqa(fkglsv node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykpw(fkgltm node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykqg(fkglsw node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykql(fkglsn node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykqs(fkglte node)
		{
			return this.xtykqo(node);
		}
		protected virtual fkglsy xtykqt(fkglti node)
		{
			return this.xtykqo(node);
		}
		/// <summary>
		/// Per-kind binary hooks start here. Each defaults to the generic binary hook, so a
		/// subclass can intercept one kind alone while the rest keep the shared behaviour.
		/// </summary>
		protected virtual fkglsy xtykqu(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykqv(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykqw(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykqx(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykqy(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykqz(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykra(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykrb(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykrc(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykrd(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykre(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykrf(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykrg(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykrh(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykpu(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykri(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykrj(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykrk(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykrl(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykrm(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykrn(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykro(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykrp(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykrq(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykrr(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykrs(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykrt(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykru(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykrv(fkglsp node)
		{
			return this.xtykqh(node);
		}
		protected virtual fkglsy xtykrw(fkglsp node)
		{
			return this.xtykqh(node);
		}
		/// <summary>
		/// Per-kind single-operand hooks start here, each defaulting to the generic single-operand
		/// hook.
		/// </summary>
		protected virtual fkglsy xtykrx(fkglto node)
		{
			return this.xtykqi(node);
		}
		protected virtual fkglsy xtykry(fkglto node)
		{
			return this.xtykqi(node);
		}
		protected virtual fkglsy xtykrz(fkglto node)
		{
			return this.xtykqi(node);
		}
		protected virtual fkglsy xtyksa(fkglto node)
		{
			return this.xtykqi(node);
		}
		protected virtual fkglsy xtyksb(fkglto node)
		{
			return this.xtykqi(node);
		}
		protected virtual fkglsy xtyksc(fkglto node)
		{
			return this.xtykqi(node);
		}
		protected virtual fkglsy xtyksd(fkglto node)
		{
			return this.xtykqi(node);
		}
		protected virtual fkglsy xtykse(fkglto node)
		{
			return this.xtykqi(node);
		}
		protected virtual fkglsy xtyksf(fkglto node)
		{
			return this.xtykqi(node);
		}
		protected virtual fkglsy xtyksg(fkglto node)
		{
			return this.xtykqi(node);
		}
		protected virtual fkglsy xtyksh(fkglto node)
		{
			return this.xtykqi(node);
		}
		protected virtual fkglsy xtyksi(fkglto node)
		{
			return this.xtykqi(node);
		}
	}
}
