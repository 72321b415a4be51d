/*
 * Rewrites a tree of mafhxz nodes in place through overridable hooks, in the style of an
 * expression visitor. qjxpfl is the null-safe entry, and qjxpfq reads each node's kind and passes
 * the node, cast to its concrete type, to one typed hook. Every base hook ends in qjxpgh, where
 * qjxpfm runs qjxpfl on each child, stores the returned node back into the parent field, and
 * returns the node itself. A subclass changes a node by overriding its hook and returning a
 * different node. Calling the base hook from an override keeps the node's children visited.
 */
namespace AlleNo.Extensions
{
	internal abstract class mafhyt
	{
		/// <summary>
		/// Null-safe entry: a null child stays null, so optional fields can be passed without
		/// checks. Every child visit in qjxpfm goes through here.
		/// </summary>
		protected mafhxz qjxpfl(mafhxz node)
		{
			if (node != null)
			{
				return qjxpfq(node);
			}
			return null;
		}

		/// <summary>
		/// Dispatches one non-null node to the hook for its kind and returns whatever that hook
		/// returns, which the caller stores as the replacement node. rtnivg is read at once, so the
		/// node must not be null; qjxpfl ensures this.
		/// </summary>
		protected virtual mafhxz qjxpfq(mafhxz node)
		{
			// The kind is shifted by maflmq.lhgaqa(0) before matching, so the case labels are
			// offsets from that value. Each case casts with 'as', so a node whose runtime type
			// does not match its kind reaches its hook as null.
			switch ((int)node.rtnivg - maflmq.lhgaqa(0))
			{
				case 0:
					return qjxpga(node as mafhxq);
				case 1:
					return qjxpgb(node as mafhyp);
				case 2:
					return qjxpfr(node as mafhxp);
				case 3:
					return qjxpgi(node as mafhyg);
				case 4:
					return qjxpgc(node as mafhxn);
				case 5:
					return qjxpfo(node as mafhxs);
				case 6:
					return qjxpfw(node as mafhye);
				case 7:
					return qjxpfv(node as mafhyh);
				case 8:
					return qjxpfu(node as mafhxy);
				// This kind is returned as it is: no hook runs and its children are not visited.
				case 9:
					return node;
				case 10:
					return qjxpgd(node as mafhyl);
				case 11:
					return qjxpft(node as mafhxw);
				case 12:
					return qjxpfs(node as mafhxv);
				case 13:
					return qjxpfp(node as mafhyn);
				case 14:
					return qjxpfz(node as mafhxx);
				case 15:
					return qjxpge(node as mafhxo);
				case 16:
					return qjxpfy(node as mafhxt);
				case 17:
					return qjxpfx(node as mafhyq);
				case 18:
					return qjxpgg(node as mafhyo);
				case 19:
					return qjxpgf(node as mafhyu);
				case 20:
					return qjxpgj(node as mafhyr);
				case 21:
					return qjxpgk(node as mafhyi);
				case 23:
					return qjxpgl(node as mafhyf);
				case 24:
					return qjxpgm(node as mafhyj);
				// From here, several kinds share mafhxq nodes. Each has its own hook, and by
				// default each hook forwards to qjxpga, so overriding qjxpga covers all of them
				// unless a narrower hook is also overridden.
				case 28:
					return qjxpgn(node as mafhxq);
				case 29:
					return qjxpgo(node as mafhxq);
				case 36:
					return qjxpgq(node as mafhxq);
				case 37:
					return qjxphf(node as mafhxq);
				case 38:
					return qjxpgr(node as mafhxq);
				case 39:
					return qjxphm(node as mafhxq);
				case 40:
					return qjxpgs(node as mafhxq);
				case 41:
					return qjxpgt(node as mafhxq);
				case 42:
					return qjxpgu(node as mafhxq);
				case 43:
					return qjxphg(node as mafhxq);
				case 44:
					return qjxpgv(node as mafhxq);
				case 45:
					return qjxphn(node as mafhxq);
				case 48:
					return qjxpgw(node as mafhxq);
				case 49:
					return qjxpgx(node as mafhxq);
				case 50:
					return qjxphh(node as mafhxq);
				case 52:
					return qjxpgy(node as mafhxq);
				case 53:
					return qjxphi(node as mafhxq);
				case 54:
					return qjxpgz(node as mafhxq);
				case 55:
					return qjxphj(node as mafhxq);
				case 56:
					return qjxpha(node as mafhxq);
				case 57:
					return qjxpfn(node as mafhxq);
				case 58:
					return qjxpho(node as mafhxq);
				case 59:
					return qjxphb(node as mafhxq);
				case 61:
					return qjxphc(node as mafhxq);
				case 62:
					return qjxphk(node as mafhxq);
				case 63:
					return qjxphd(node as mafhxq);
				case 64:
					return qjxphl(node as mafhxq);
				case 65:
					return qjxphe(node as mafhxq);
				case 66:
					return qjxphp(node as mafhxq);
				case 35:
					return qjxpgp(node as mafhxq);
				// These kinds share mafhyp nodes, and their hooks default to qjxpgb in the same
				// way.
				case 30:
					return qjxphq(node as mafhyp);
				case 31:
					return qjxphy(node as mafhyp);
				case 32:
					return qjxphr(node as mafhyp);
				case 33:
					return qjxphz(node as mafhyp);
				case 34:
					return qjxphs(node as mafhyp);
				case 46:
					return qjxpht(node as mafhyp);
				case 47:
					return qjxpia(node as mafhyp);
				case 51:
					return qjxphu(node as mafhyp);
				case 60:
					return qjxphv(node as mafhyp);
				case 67:
					return qjxphw(node as mafhyp);
				case 68:
					return qjxpib(node as mafhyp);
				case 69:
					return qjxphx(node as mafhyp);
				// Offsets that have no case, such as 22 or 26, end here with the exception built
				// by mafhuf.vtclcz.
				default:
					throw mafhuf.vtclcz();
			}
		}

		/// <summary>
		/// Visits the children of one node through qjxpfl and writes each result back into the same
		/// field, so a hook's replacement is spliced into the parent. No hook runs for the node
		/// itself here.
		/// </summary>
		private void qjxpfm(mafhxz node)
		{
			switch (node.rtnivg)
			{
				// Any kind not listed below is treated as a mafhxq with two children, feifvq and
				// then feifvr, visited in that order.
				default:
					{
						mafhxq binary = node as mafhxq;
						binary.feifvq = qjxpfl(binary.feifvq);
						binary.feifvr = qjxpfl(binary.feifvr);
						break;
					}
				case mafhvu.ijdwua:
					{
						mafhxp pair = (mafhxp)node;
						pair.bmyhgq = qjxpfl(pair.bmyhgq);
						pair.bmyhgr = qjxpfl(pair.bmyhgr);
						break;
					}
				case mafhvu.ijdwub:
					{
						mafhyg chain = (mafhyg)node;
						// Walks a run of linked mafhyg nodes with a loop instead of recursion, so
						// long chains do not deepen the call stack. Example: head A has rinumy B,
						// another mafhyg, and B has rinumy leaf x. The walk visits A.rinumx, then
						// B.rinumx, and then sets B.rinumy to the visit of x. B never goes through
						// qjxpfq, so a qjxpgi override sees only the head of a chain.
						while (true)
						{
							chain.rinumx = qjxpfl(chain.rinumx);
							mafhxz rest = chain.rinumy;
							// A chain that ends in null stops here, with nothing more to visit.
							if (rest == null)
								return;
							// A tail that is not a chain node is visited like any other child, and
							// the walk ends.
							if (!(rest is mafhyg next))
							{
								chain.rinumy = qjxpfl(rest);
								return;
							}
							chain = next;
						}
					}
				case mafhvu.ijdwuc:
					{
						mafhxn pair = (mafhxn)node;
						pair.yhweqs = qjxpfl(pair.yhweqs);
						pair.yhweqt = qjxpfl(pair.yhweqt);
						break;
					}
				case mafhvu.ijdwtz:
				case mafhvu.ijdwvd:
				case mafhvu.ijdwve:
				case mafhvu.ijdwvf:
				case mafhvu.ijdwvg:
				case mafhvu.ijdwvh:
				case mafhvu.ijdwvv:
				case mafhvu.ijdwvw:
				case mafhvu.ijdwwa:
				case mafhvu.ijdwwj:
				case mafhvu.ijdwwq:
				case mafhvu.ijdwwr:
				case mafhvu.ijdwws:
					{
						mafhyp unary = (mafhyp)node;
						unary.scvedt = qjxpfl(unary.scvedt);
						break;
					}
				case mafhvu.ijdwus:
					{
						mafhyr conditional = (mafhyr)node;
						conditional.ikeacw = qjxpfl(conditional.ikeacw);
						// The result is cast with 'as', so if a hook replaces this child with a
						// node that is not a mafhxs, the field becomes null.
						conditional.ikeacx = qjxpfl(conditional.ikeacx) as mafhxs;
						conditional.ikeacy = qjxpfl(conditional.ikeacy);
						break;
					}
				case mafhvu.ijdwuo:
					{
						mafhxt single = (mafhxt)node;
						single.mxeglj = qjxpfl(single.mxeglj);
						break;
					}
				case mafhvu.ijdwup:
					{
						mafhyq single = (mafhyq)node;
						single.cyjtbd = qjxpfl(single.cyjtbd);
						break;
					}
				case mafhvu.ijdwut:
					{
						mafhyi single = (mafhyi)node;
						single.afvmgj = qjxpfl(single.afvmgj);
						break;
					}
				case mafhvu.ijdwud:
					{
						mafhxs range = (mafhxs)node;
						range.xqkttk = qjxpfl(range.xqkttk);
						// A replacement that is not a mafhyi is stored as null here.
						range.xqkttj = qjxpfl(range.xqkttj) as mafhyi;
						break;
					}
				case mafhvu.ijdwui:
					{
						mafhyl range = (mafhyl)node;
						range.xqkttk = qjxpfl(range.xqkttk);
						// As above, a replacement that is not a mafhyi is stored as null.
						range.xqkttj = qjxpfl(range.xqkttj) as mafhyi;
						break;
					}
				case mafhvu.ijdwue:
					{
						mafhye single = (mafhye)node;
						single.idhthb = qjxpfl(single.idhthb);
						break;
					}
				case mafhvu.ijdwug:
					{
						mafhxy single = (mafhxy)node;
						single.dakmmr = qjxpfl(single.dakmmr);
						break;
					}
				case mafhvu.ijdwuj:
					{
						mafhxw pair = (mafhxw)node;
						pair.eukudk = qjxpfl(pair.eukudk);
						pair.eukudl = qjxpfl(pair.eukudl);
						break;
					}
				case mafhvu.ijdwum:
					{
						mafhxx pair = (mafhxx)node;
						pair.gbiumr = qjxpfl(pair.gbiumr);
						pair.gbiums = qjxpfl(pair.gbiums);
						break;
					}
				case mafhvu.ijdwun:
					{
						mafhxo pair = (mafhxo)node;
						pair.muqtmo = qjxpfl(pair.muqtmo);
						pair.muqtmp = qjxpfl(pair.muqtmp);
						break;
					}
				// These kinds have no child nodes in this walk, so nothing is visited.
				case mafhvu.ijdwtx:
				case mafhvu.ijdwuf:
				case mafhvu.ijdwuh:
				case mafhvu.ijdwuk:
				case mafhvu.ijdwul:
				case mafhvu.ijdwuq:
				case mafhvu.ijdwur:
				case mafhvu.ijdwuv:
				case mafhvu.ijdwuw:
					break;
			}
		}

		/// <summary>
		/// Shared fallback for every typed hook: it visits the node's children and returns the same
		/// node. By default the tree keeps its shape, and only descendants can be swapped.
		/// </summary>
		protected virtual mafhxz qjxpgh(mafhxz node)
		{
			qjxpfm(node);
			return node;
		}

		/// <summary>
		/// General hook for mafhxq nodes. Each per-kind mafhxq hook below forwards here, and from
		/// here to qjxpgh.
		/// </summary>
		protected virtual mafhxz qjxpga(mafhxq node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpgi(mafhyg node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpfr(mafhxp node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpgc(mafhxn node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpgb(mafhyp node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpgj(mafhyr node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpgg(mafhyo node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpfy(mafhxt node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpfx(mafhyq node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpgf(mafhyu node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpgk(mafhyi node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpfo(mafhxs node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpgd(mafhyl node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpfw(mafhye node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpfv(mafhyh node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpfu(mafhxy node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpfs(mafhxv node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpft(mafhxw node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpfp(mafhyn node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpfz(mafhxx node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpge(mafhxo node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpgl(mafhyf node)
		{
			return qjxpgh(node);
		}

		protected virtual mafhxz qjxpgm(mafhyj node)
		{
			return qjxpgh(node);
		}

		/// <summary>
		/// Per-kind hooks for mafhxq nodes. Each lets a subclass handle one kind on its own, and
		/// each defaults to the general qjxpga.
		/// </summary>
		protected virtual mafhxz qjxpgn(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxpgo(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxpgp(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxpgq(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxpgr(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxpgs(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxpgt(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxpgu(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxpgv(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxpgw(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxpgx(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxpgy(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxpgz(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxpha(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxpfn(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxphb(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxphc(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxphd(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxphe(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxphf(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxphg(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxphh(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxphi(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxphj(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxphk(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxphl(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxphm(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxphn(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxpho(mafhxq node)
		{
			return qjxpga(node);
		}

		protected virtual mafhxz qjxphp(mafhxq node)
		{
			return qjxpga(node);
		}

		/// <summary>
		/// Per-kind hooks for mafhyp nodes. Each defaults to the general qjxpgb, and through it to
		/// qjxpgh.
		/// </summary>
		protected virtual mafhxz qjxphq(mafhyp node)
		{
			return qjxpgb(node);
		}

		protected virtual mafhxz qjxphr(mafhyp node)
		{
			return qjxpgb(node);
		}

		protected virtual mafhxz qjxphs(mafhyp node)
		{
			return qjxpgb(node);
		}

		protected virtual mafhxz qjxpht(mafhyp node)
		{
			return qjxpgb(node);
		}

		protected virtual mafhxz qjxphu(mafhyp node)
		{
			return qjxpgb(node);
		}

		protected virtual mafhxz qjxphv(mafhyp node)
		{
			return qjxpgb(node);
		}

		protected virtual mafhxz qjxphw(mafhyp node)
		{
			return qjxpgb(node);
		}

		protected virtual mafhxz qjxphx(mafhyp node)
		{
			return qjxpgb(node);
		}

		protected virtual mafhxz qjxphy(mafhyp node)
		{
			return qjxpgb(node);
		}

		protected virtual mafhxz qjxphz(mafhyp node)
		{
			return qjxpgb(node);
		}

		protected virtual mafhxz qjxpia(mafhyp node)
		{
			return qjxpgb(node);
		}

		protected virtual mafhxz qjxpib(mafhyp node)
		{
			return qjxpgb(node);
		}
	}
}
