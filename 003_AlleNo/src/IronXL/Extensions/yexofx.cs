/*
 * Rewrites a tree of yexoew nodes through overridable per-kind hooks, storing whatever each visit
 * returns back into the parent's slot. qwqtri is the entry point. It sends chained yexofo nodes
 * through VisitChain and every other node straight to yjlprm, which switches on lnpaqc to pick a
 * hook. Unless a subclass overrides it, each hook ends in qwqtsj, which rewrites the node's
 * children in place by calling qwqtri on each one and then returns the same node. The recursion
 * therefore cycles through qwqtri, yjlprm, a hook, qwqtsj and VisitChildren before it descends a
 * level.
 */
using IronXL.Xml.Dml.Chart;
namespace IronXL.Extensions
{
	/// <summary>
	/// Subclasses change the tree by overriding a per-kind hook and returning a different node.
	/// Returning null, or a node of the wrong type for a slot that casts with as, leaves that slot
	/// null.
	/// </summary>
	internal abstract class yexofx
	{
		/// <summary>
		/// Returns null for a null node. The loop body returns on its first pass, so the loop acts
		/// as a single null check rather than an iteration.
		/// </summary>
		public yexoew qwqtri(yexoew node)
		{
			while (node != null)
			{
				yexoew replacement;
				// TryGetReplacement always hands back null, so whenever it reports true the node
				// is replaced by null and nothing below it is visited. Whether it reports true
				// depends only on yexryu.qobowp(1).
				if (TryGetReplacement(node, out replacement))
				{
					return replacement;
				}
				// A yexofo starts a chain linked through kasarv. The whole chain is rewritten
				// iteratively, and the new head comes back in place of node.
				yexofo chain = node as yexofo;
				if (chain != null)
				{
					return OnVisited(node, VisitChain(chain));
				}
				// Non-chain nodes go straight to their per-kind hook, and the hook's result
				// replaces node in the caller's slot.
				return OnVisited(node, yjlprm(node));
			}
			return null;
		}

		/// <summary>
		/// Visits each link of a kasarv chain in turn, relinks the results and returns the new
		/// head. Example: for A-&gt;B-&gt;C, where B's visit yields null and A and C yield A2 and
		/// C2, the loop links A2 to C once B is dropped, then replaces that link with C2, giving
		/// A2-&gt;C2. If every visit yields null, result ends as null.
		/// </summary>
		private yexofo VisitChain(yexofo first)
		{
			yexofo result = first;
			yexofo previous = null;
			yexofo current = first;
			while (current != null)
			{
				// The link is saved and cleared before the visit, so the node is handed over
				// detached and this loop alone decides what follows it.
				yexofo next = current.kasarv;
				current.kasarv = null;
				// A result that is null or not a yexofo drops this link from the chain. Only
				// yexofo results are spliced in.
				yexofo visited = yjlprm(current) as yexofo;
				if (visited != null)
				{
					if (previous == null)
					{
						result = visited;
					}
					else
					{
						previous.kasarv = visited;
					}
					previous = visited;
					// The visit may return a chain of its own. Walking to its tail makes the next
					// original link attach after all of it instead of cutting it off.
					while (previous.kasarv != null)
					{
						previous = previous.kasarv;
					}
				}
				// Links next after the last kept node, or makes next the head while nothing has
				// been kept yet. A later kept result overwrites this link.
				if (previous == null)
				{
					result = next;
				}
				else
				{
					previous.kasarv = next;
				}
				current = next;
			}
			return result;
		}

		private bool TryGetReplacement(yexoew node, out yexoew replacement)
		{
			replacement = null;
			return yexryu.qobowp(1) != 0;
		}

		/// <summary>
		/// Pass-through: the visit result is returned unchanged and original is not used.
		/// </summary>
		private yexoew OnVisited(yexoew original, yexoew result)
		{
			return result;
		}

		/// <summary>
		/// Maps the node's lnpaqc kind to its hook, casting with as to the hook's parameter type,
		/// so a node whose type does not match its kind reaches the hook as null. Many kinds share
		/// the yexoek or yexofs node type but each still gets its own hook. A kind with no case
		/// here, such as xiicoe, throws the exception built by yexnzx.ubsosf.
		/// </summary>
		protected virtual yexoew yjlprm(yexoew node)
		{
			switch (node.lnpaqc)
			{
			case yexobu.xiicoc:
				return qwqtsk(node as yexoel);
			case yexobu.xiicod:
				return qwqtsl(node as yexofn);
			case yexobu.xiicof:
				return yjlprx(node as yexoek);
			case yexobu.xiicog:
				return yjlpry(node as yexofs);
			case yexobu.xiicoh:
				return yjlprn(node as yexoej);
			case yexobu.xiicoi:
				return qwqtso(node as yexoff);
			case yexobu.xiicoj:
				return yjlpsb(node as yexoet);
			case yexobu.xiicok:
				return yjlprz(node as yexoeg);
			case yexobu.xiicol:
				return yjlpsa(node as yexoei);
			case yexobu.xiicom:
				return yjlprl(node as yexoen);
			case yexobu.xiicon:
				return qwqtsr(node as yexoev);
			case yexobu.xiicoo:
				return yjlprt(node as yexofa);
			case yexobu.xiicop:
				return yjlprs(node as yexofg);
			case yexobu.xiicoq:
				return yjlprr(node as yexoeu);
			case yexobu.xiicor:
				return qwqtss(node as yexofq);
			case yexobu.xiicos:
				return qwqtsm(node as yexoep);
			case yexobu.xiicot:
				return qwqtst(node as yexofj);
			case yexobu.xiicou:
				return yjlpsc(node as yexofl);
			case yexobu.xiicov:
				return yjlprp(node as yexoer);
			case yexobu.xiicow:
				return yjlpro(node as yexoeq);
			case yexobu.xiicox:
				return qwqtsu(node as yexofp);
			case yexobu.xiicoy:
				return yjlprw(node as yexoes);
			case yexobu.xiicoz:
				return yjlpsd(node as yexoeh);
			case yexobu.xiicpa:
				return yjlprv(node as yexoeo);
			case yexobu.xiicpb:
				return yjlpru(node as yexofu);
			case yexobu.xiicpc:
				return yjlpsf(node as yexofr);
			case yexobu.xiicpd:
				return yjlpse(node as yexofy);
			case yexobu.xiicpe:
				return qwqtsp(node as yexofv);
			case yexobu.xiicpf:
				return qwqtsq(node as yexofh);
			case yexobu.xiicpg:
				return yjlprq(node as yexoem);
			case yexobu.xiicph:
				return qwqtsv(node as yexoft);
			case yexobu.xiicpi:
				return qwqtsw(node as yexofc);
			case yexobu.xiicpj:
				return qwqtsx(node as yexofb);
			case yexobu.xiicpk:
				return qwqtsy(node as yexofi);
			case yexobu.xiicpo:
				return qwqtsz(node as yexoek);
			case yexobu.xiicpq:
				return qwqtta(node as yexoek);
			case yexobu.xiicpy:
				return qwqttc(node as yexoek);
			case yexobu.xiicpz:
				return qwqttr(node as yexoek);
			case yexobu.xiicqa:
				return qwqttd(node as yexoek);
			case yexobu.xiicqb:
				return qwqttz(node as yexoek);
			case yexobu.xiicqc:
				return qwqtte(node as yexoek);
			case yexobu.xiicqe:
				return qwqttf(node as yexoek);
			case yexobu.xiicqf:
				return qwqttg(node as yexoek);
			case yexobu.xiicqg:
				return qwqtts(node as yexoek);
			case yexobu.xiicqh:
				return qwqtth(node as yexoek);
			case yexobu.xiicqi:
				return qwqtua(node as yexoek);
			case yexobu.xiicql:
				return qwqtti(node as yexoek);
			case yexobu.xiicqm:
				return qwqttj(node as yexoek);
			case yexobu.xiicqn:
				return qwqttt(node as yexoek);
			case yexobu.xiicqp:
				return qwqttk(node as yexoek);
			case yexobu.xiicqq:
				return qwqttu(node as yexoek);
			case yexobu.xiicqr:
				return qwqttl(node as yexoek);
			case yexobu.xiicqs:
				return qwqttv(node as yexoek);
			case yexobu.xiicqt:
				return qwqttm(node as yexoek);
			case yexobu.xiicqu:
				return qwqttw(node as yexoek);
			case yexobu.xiicqv:
				return ramouc(node as yexoek);
			case yexobu.xiicqw:
				return qwqtub(node as yexoek);
			case yexobu.xiicqx:
				return qwqttn(node as yexoek);
			case yexobu.xiicqz:
				return qwqtto(node as yexoek);
			case yexobu.xiicra:
				return qwqttx(node as yexoek);
			case yexobu.xiicrb:
				return qwqttp(node as yexoek);
			case yexobu.xiicrc:
				return qwqtty(node as yexoek);
			case yexobu.xiicrd:
				return qwqttq(node as yexoek);
			case yexobu.xiicre:
				return qwqtuc(node as yexoek);
			case yexobu.xiicpw:
				return qwqttb(node as yexoek);
			case yexobu.xiicpr:
				return qwqtud(node as yexofs);
			case yexobu.xiicps:
				return qwqtul(node as yexofs);
			case yexobu.xiicpt:
				return qwqtue(node as yexofs);
			case yexobu.xiicpu:
				return qwqtum(node as yexofs);
			case yexobu.xiicpv:
				return qwqtuf(node as yexofs);
			case yexobu.xiicqj:
				return qwqtug(node as yexofs);
			case yexobu.xiicqk:
				return qwqtun(node as yexofs);
			case yexobu.xiicqo:
				return qwqtuh(node as yexofs);
			case yexobu.xiicqy:
				return qwqtui(node as yexofs);
			case yexobu.xiicrf:
				return qwqtuj(node as yexofs);
			case yexobu.xiicrg:
				return qwqtuo(node as yexofs);
			case yexobu.xiicrh:
				return qwqtuk(node as yexofs);
			default:
				throw yexnzx.ubsosf();
			}
		}

		/// <summary>
		/// Rewrites every child slot of node in place by passing it through qwqtri and storing the
		/// result back. The order of slots within a case sets the order in which hooks see them.
		/// </summary>
		private void VisitChildren(yexoew node)
		{
			switch (node.lnpaqc)
			{
			case yexobu.xiicoi:
				{
					yexoff list = node as yexoff;
					// Walks the voitqh tail iteratively, rewriting each yexoff's voitqg head. The
					// inner yexoff nodes themselves are never passed to qwqtri, so their hooks do
					// not run. A tail that is not a yexoff is rewritten once and ends the walk,
					// and a null tail ends it at once.
					while (true)
					{
						list.voitqg = qwqtri(list.voitqg);
						yexoew rest = list.voitqh;
						if (rest == null)
						{
							return;
						}
						yexoff restList = rest as yexoff;
						if (restList == null)
						{
							list.voitqh = qwqtri(rest);
							return;
						}
						list = restList;
					}
				}
			case yexobu.xiicoh:
				{
					yexoej pair = node as yexoej;
					pair.kqfjmz = qwqtri(pair.kqfjmz);
					pair.kqfjna = qwqtri(pair.kqfjna);
					return;
				}
			case yexobu.xiicoj:
				{
					yexoet wrapper = node as yexoet;
					// The as cast stores null when the rewritten child is not a yexoek. The same
					// holds for every slot cast below.
					wrapper.xerdyy = qwqtri(wrapper.xerdyy) as yexoek;
					return;
				}
			case yexobu.xiicok:
				{
					yexoeg pair = node as yexoeg;
					pair.qkeqfv = qwqtri(pair.qkeqfv);
					pair.qkeqfw = qwqtri(pair.qkeqfw);
					return;
				}
			case yexobu.xiicol:
				{
					yexoei wrapper = node as yexoei;
					wrapper.nnfpwg = qwqtri(wrapper.nnfpwg);
					return;
				}
			// Every yexofs kind keeps its single child in kpwfue.
			case yexobu.xiicog:
			case yexobu.xiicpr:
			case yexobu.xiicps:
			case yexobu.xiicpt:
			case yexobu.xiicpu:
			case yexobu.xiicpv:
			case yexobu.xiicqj:
			case yexobu.xiicqk:
			case yexobu.xiicqo:
			case yexobu.xiicqy:
			case yexobu.xiicrf:
			case yexobu.xiicrg:
			case yexobu.xiicrh:
				{
					yexofs wrapper = node as yexofs;
					wrapper.kpwfue = qwqtri(wrapper.kpwfue);
					return;
				}
			case yexobu.xiicpe:
				{
					yexofv pair = node as yexofv;
					pair.vwcshh = qwqtri(pair.vwcshh) as yexoen;
					pair.vwcshi = qwqtri(pair.vwcshi);
					return;
				}
			case yexobu.xiicpc:
				{
					yexofr wrapper = node as yexofr;
					wrapper.xxpfvb = qwqtri(wrapper.xxpfvb) as yexoep;
					return;
				}
			case yexobu.xiicpa:
				{
					yexoeo wrapper = node as yexoeo;
					wrapper.wlitdm = qwqtri(wrapper.wlitdm) as yexoep;
					return;
				}
			case yexobu.xiicpb:
				{
					yexofu wrapper = node as yexofu;
					wrapper.ilqfkf = qwqtri(wrapper.ilqfkf);
					return;
				}
			case yexobu.xiicpd:
				{
					yexofy pair = node as yexofy;
					pair.niygxr = qwqtri(pair.niygxr);
					pair.niygxs = qwqtri(pair.niygxs);
					return;
				}
			case yexobu.xiicoc:
				{
					yexoel wrapper = node as yexoel;
					// When yvayvu holds a yexofo, qwqtri rewrites its whole kasarv chain and the
					// new head is stored here.
					wrapper.yvayvu = qwqtri(wrapper.yvayvu) as yexofo;
					return;
				}
			case yexobu.xiicpf:
				{
					yexofh wrapper = node as yexofh;
					wrapper.xlofnv = qwqtri(wrapper.xlofnv);
					return;
				}
			case yexobu.xiicom:
				{
					yexoen pair = node as yexoen;
					pair.xlofnu = qwqtri(pair.xlofnu);
					pair.xlofns = qwqtri(pair.xlofns) as yexofh;
					return;
				}
			case yexobu.xiicou:
				{
					yexofl pair = node as yexofl;
					pair.xlofnu = qwqtri(pair.xlofnu);
					pair.hbrosv = qwqtri(pair.hbrosv) as yexofh;
					return;
				}
			case yexobu.xiicoo:
				{
					yexofa wrapper = node as yexofa;
					wrapper.xlofnv = qwqtri(wrapper.xlofnv);
					return;
				}
			case yexobu.xiicon:
				{
					yexoev wrapper = node as yexoev;
					wrapper.xlofnv = qwqtri(wrapper.xlofnv);
					return;
				}
			case yexobu.xiicod:
				{
					yexofn wrapper = node as yexofn;
					wrapper.xlofnv = qwqtri(wrapper.xlofnv);
					return;
				}
			case yexobu.xiicoq:
				{
					yexoeu wrapper = node as yexoeu;
					wrapper.yetdjb = qwqtri(wrapper.yetdjb);
					return;
				}
			case yexobu.xiicor:
				{
					yexofq wrapper = node as yexofq;
					wrapper.hnxavt = qwqtri(wrapper.hnxavt);
					return;
				}
			case yexobu.xiicov:
				{
					yexoer pair = node as yexoer;
					pair.oltlly = qwqtri(pair.oltlly);
					pair.oltllz = qwqtri(pair.oltllz);
					return;
				}
			case yexobu.xiicoy:
				{
					yexoes pair = node as yexoes;
					pair.tdfevw = qwqtri(pair.tdfevw);
					pair.tdfevx = qwqtri(pair.tdfevx);
					return;
				}
			case yexobu.xiicoz:
				{
					yexoeh pair = node as yexoeh;
					pair.egptlb = qwqtri(pair.egptlb);
					pair.egptlc = qwqtri(pair.egptlc);
					return;
				}
			case yexobu.xiicpg:
				{
					yexoem wrapper = node as yexoem;
					wrapper.dxstgt = qwqtri(wrapper.dxstgt) as yexoel;
					return;
				}
			// These kinds have no child slots here, so they are left untouched.
			case yexobu.xiicoe:
			case yexobu.xiicop:
			case yexobu.xiicos:
			case yexobu.xiicot:
			case yexobu.xiicow:
			case yexobu.xiicox:
			case yexobu.xiicph:
			case yexobu.xiicpi:
			case yexobu.xiicpj:
			case yexobu.xiicpk:
				return;
			// Every kind not named above is assumed to be a yexoek with two children, rewritten
			// ghigek first and then ghigel.
			default:
				{
					yexoek pair = node as yexoek;
					pair.ghigek = qwqtri(pair.ghigek);
					pair.ghigel = qwqtri(pair.ghigel);
					return;
				}
			}
		}

		/// <summary>
		/// Default end point for every hook: rewrite the children in place and keep the node
		/// itself, so the tree's shape only changes where some hook returns a different node.
		/// </summary>
		protected virtual yexoew qwqtsj(yexoew node)
		{
			VisitChildren(node);
			return node;
		}

		/// <summary>
		/// yexoel and yexofn both reach qwqtsn, so overriding qwqtsn covers both chained kinds at
		/// once. Their kasarv links are handled by VisitChain, not here.
		/// </summary>
		protected virtual yexoew qwqtsk(yexoel node)
		{
			return qwqtsn(node);
		}

		protected virtual yexoew qwqtsl(yexofn node)
		{
			return qwqtsn(node);
		}

		protected virtual yexoew qwqtsm(yexoep node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew qwqtsn(yexofo node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlprx(yexoek node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew qwqtso(yexoff node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlprn(yexoej node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlpsb(yexoet node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlprz(yexoeg node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlpsa(yexoei node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlpry(yexofs node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew qwqtsp(yexofv node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlpsf(yexofr node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlprv(yexoeo node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlpru(yexofu node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlpse(yexofy node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew qwqtsq(yexofh node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlprl(yexoen node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlpsc(yexofl node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlprt(yexofa node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew qwqtsr(yexoev node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlprs(yexofg node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlprr(yexoeu node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew qwqtss(yexofq node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew qwqtst(yexofj node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlpro(yexoeq node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlprp(yexoer node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew qwqtsu(yexofp node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlprw(yexoes node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlpsd(yexoeh node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew yjlprq(yexoem node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew qwqtsv(yexoft node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew qwqtsw(yexofc node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew qwqtsx(yexofb node)
		{
			return qwqtsj(node);
		}

		protected virtual yexoew qwqtsy(yexofi node)
		{
			return qwqtsj(node);
		}

		/// <summary>
		/// Each yexoek kind's hook from here down forwards to yjlprx, the hook for kind xiicof.
		/// Overriding yjlprx therefore changes all of them, while overriding one specific hook
		/// changes that kind alone.
		/// </summary>
		protected virtual yexoew qwqtsz(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqtta(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttb(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttc(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttd(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqtte(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttf(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttg(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqtth(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqtti(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttj(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttk(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttl(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttm(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew ramouc(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttn(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqtto(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttp(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttq(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttr(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqtts(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttt(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttu(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttv(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttw(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttx(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqtty(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqttz(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqtua(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqtub(yexoek node)
		{
			return yjlprx(node);
		}

		protected virtual yexoew qwqtuc(yexoek node)
		{
			return yjlprx(node);
		}

		/// <summary>
		/// Each yexofs kind's hook forwards to yjlpry, the hook for kind xiicog. By default all of
		/// them reach VisitChildren's shared kpwfue case.
		/// </summary>
		protected virtual yexoew qwqtud(yexofs node)
		{
			return yjlpry(node);
		}

		protected virtual yexoew qwqtue(yexofs node)
		{
			return yjlpry(node);
		}

		protected virtual yexoew qwqtuf(yexofs node)
		{
			return yjlpry(node);
		}

		protected virtual yexoew qwqtug(yexofs node)
		{
			return yjlpry(node);
		}

		protected virtual yexoew qwqtuh(yexofs node)
		{
			return yjlpry(node);
		}

		protected virtual yexoew qwqtui(yexofs node)
		{
			return yjlpry(node);
		}

		protected virtual yexoew qwqtuj(yexofs node)
		{
			return yjlpry(node);
		}

		protected virtual yexoew qwqtuk(yexofs node)
		{
			return yjlpry(node);
		}

		protected virtual yexoew qwqtul(yexofs node)
		{
			return yjlpry(node);
		}

		protected virtual yexoew qwqtum(yexofs node)
		{
			return yjlpry(node);
		}

		protected virtual yexoew qwqtun(yexofs node)
		{
			return yjlpry(node);
		}

		protected virtual yexoew qwqtuo(yexofs node)
		{
			return yjlpry(node);
		}
	}
}
