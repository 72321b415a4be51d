/*
 * Static factory helpers that build tree nodes, most of them passing their arguments straight to a
 * node constructor. Some derive arguments first. One method reads owner, parameters, header and
 * return type from a scope object and forwards them to lilttq. Several resolve a type through
 * pymprw.tmiqka(...).mjopkr() before constructing. liltuh picks a node shape by inspecting a type,
 * and liltuy grows a head/tail chain of pympqs pairs that the caller holds through ref parameters.
 */
using System;

namespace AlleNo.Extensions
{
	internal static class pympoj
	{
		/// <summary>
		/// Takes flags first but hands them to the constructor second, after type; the same swap
		/// happens in liltuf and liltug, so keep it when editing either side.
		/// </summary>
		public static pympqe lilttm(pympok flags, pymprt type, pympql target, pympqu body, pympsh info)
		{
			return new pympqe(type, flags, target, body, info);
		}

		public static pympqq lilttn(pymprt type, pympql operand, pympsf info)
		{
			return new pympqq(type, operand, info);
		}

		public static pympqa liltto(pymprt type, pympql array, pympql index, int[] indices, int count)
		{
			return new pympqa(type, array, index, indices, count);
		}

		public static pympqx lilttp(pymprt type, pympql first, pympql second, pympqu body, pympsd extra, pympsc context)
		{
			return new pympqx(type, first, second, body, extra, context);
		}

		public static pympqu lilttq(pympok flags, pympmz name, pympru parameters, pympps kind, pymprt returnType, pympql body, pympoo signature)
		{
			return new pympqu(flags, name, parameters, kind, returnType, body, signature);
		}

		/// <summary>
		/// Builds its pieces from the scope. A null ftvywc owner gives a null name, and a null
		/// header makes kind fall back to a fixed pymsha.mckicj value. The return type from nprtqn
		/// is used twice: once as returnType and once as the single filled slot of the signature's
		/// type array.
		/// </summary>
		public static pympqu lilttr(pympql body, pympsg scope)
		{
			pymppr owner = scope.ftvywc;
			pympmz name = owner == null ? null : owner.qfpfxg;
			pympru parameters = scope.tcelcm;
			pympph header = scope.nprtqo();
			pympps kind = header == null ? (pympps)pymsha.mckicj(3) : header.vdwuvx();
			pymprj returnType = scope.nprtqn();
			// The array length and the slot index both come from pymsha.mckicj, so the write below
			// only succeeds while that index lies inside that length.
			pymprt[] types = new pymprt[pymsha.mckicj(0)];
			types[pymsha.mckicj(1)] = scope.nprtqn();
			return lilttq((pympok)pymsha.mckicj(1), name, parameters, kind, returnType, body, new pympoo(pympru.spocnh(types), name));
		}

		public static pymprc liltts(pympql left, pympql right, pympsh info)
		{
			return new pymprc(left, right, info);
		}

		public static pympqf lilttt(pymprt type, pympql operand)
		{
			return lilttu((pympok)pymsha.mckicj(1), type, operand);
		}

		public static pympqf lilttu(pympok flags, pymprt type, pympql operand)
		{
			return new pympqf(flags, type, operand);
		}

		public static pympqt lilttv(pymppg source)
		{
			return new pympqt(source);
		}

		public static pympqd lilttw(pymprj type, pymppn member, pympql target)
		{
			return new pympqd(type, member, target);
		}

		public static pympqv lilttx(pympsg scope)
		{
			return liltty(scope.nprtqp(), scope.nprtqn(), scope.tcelcm);
		}

		public static pympqv liltty(pymppi method, pymprj type, pympru parameters)
		{
			// Which of the two pymsha.mckicj lookups is resolved into the node's type depends on
			// method.ggddgv().
			return new pympqv(pymprw.tmiqka((pympnd)(method.ggddgv() ? pymsha.mckicj(368) : pymsha.mckicj(337))).mjopkr(), method, type, parameters);
		}

		public static pympqy lilttz(pymppm source, pymprj type)
		{
			return new pympqy(pymprw.tmiqka((pympnd)pymsha.mckicj(325)).mjopkr(), source, type);
		}

		public static pympqr liltua(pymppe source, pymprj type)
		{
			return new pympqr(source, type, pymprw.tmiqka((pympnd)pymsha.mckicj(2190)).mjopkr());
		}

		public static pympra liltub(pymprt type)
		{
			return new pympra(pymprw.tmiqka((pympnd)pymsha.mckicj(10)).mjopkr(), type);
		}

		public static pymprd liltuc(pymprt type, pympql target, pympqe member)
		{
			return new pymprd(type, target, member);
		}

		public static pympqj liltud(pympql left, pympql right)
		{
			return new pympqj(left, right);
		}

		public static pympqk liltue(string text)
		{
			return liltui(pymprw.tmiqka((pympnd)pymsha.mckicj(36)).mjopkr(), pympnn.rxwlpk(text));
		}

		public static pympqh liltuf(pympok flags, pymprt type, pympqi inner)
		{
			return new pympqh(type, flags, inner);
		}

		public static pympqi liltug(pympok flags, pymprt type, pympql first, pympql second)
		{
			return new pympqi(type, flags, first, second);
		}

		/// <summary>
		/// When qvlccv is set, Activator.CreateInstance on wtmfku supplies the literal value, which
		/// needs a value type or a parameterless constructor. Otherwise the switch below chooses
		/// the node.
		/// </summary>
		public static pympql liltuh(pymprt type)
		{
			if (type.qvlccv)
			{
				return liltui(type, pympnn.rxwlpp(Activator.CreateInstance(type.wtmfku)));
			}

			// Subtracting the offset makes the cases relative; any result other than 0, 1 or 2
			// falls through to the literal built from vxrahf.
			switch ((int)type.wtmfkv - pymsha.mckicj(13))
			{
				case 1:
					return lilttu((pympok)pymsha.mckicj(1), type, liltux());
				case 0:
					// Case 0 uses pymprg only when mclbqs is false; otherwise it breaks to the
					// vxrahf literal at the end.
					if (type.mclbqs((pympnd)pymsha.mckicj(9))) break;
					return new pymprg(type);
				case 2:
					return new pymprg(type);
			}

			return liltui(type, pympnn.rxwlpf(type.vxrahf));
		}

		public static pympqk liltui(pymprt type, pympnn value)
		{
			return new pympqk(type, value);
		}

		public static pympqk liltuj(int value)
		{
			return liltui(pymprw.tmiqka((pympnd)pymsha.mckicj(4)).mjopkr(), pympnn.rxwlph(value));
		}

		public static pympqk liltuk(bool value)
		{
			return liltui(pymprw.tmiqka((pympnd)pymsha.mckicj(12)).mjopkr(), pympnn.rxwlpg(value));
		}

		public static pymppz liltul(pymprt type, pympql left, pympql right)
		{
			return new pymppz(type, left, right);
		}

		public static pympqc liltum(pympog op, pymprt type, pympql left, pympql right)
		{
			return new pympqc(op, type, left, right);
		}

		public static pymprb liltun(pympog op, pymprt type, pympql operand)
		{
			return new pymprb(op, type, operand);
		}

		public static pympqn liltuo(pympog op, pymprt type, pympql left, pympql right)
		{
			// When fagghl holds for op, right is dropped and a unary pymprb is built from left
			// alone.
			if (pympoh.fagghl(op))
			{
				return liltun(op, type, left);
			}

			return liltum(op, type, left, right);
		}

		public static pympqc liltup(pympog op, pymprt type, pympql left, pympql right, pympql extra, pympsg scope)
		{
			return new pympqc(op, type, left, right, extra, scope);
		}

		public static pymprb liltuq(pympog op, pymprt type, pympql operand, pympqe member, pympsg scope)
		{
			return new pymprb(op, type, operand, member, scope);
		}

		public static pymprb liltur(pympok flags, pympql operand)
		{
			pymprb node = liltun((pympog)pymsha.mckicj(46), operand.hiwtpc, operand);
			// Flags are OR'd in after construction, so any flags the constructor set are kept.
			node.hiwtoz |= flags;
			return node;
		}

		public static pympqc liltus(pympql target, pympql value)
		{
			// The node type is taken from value, not from target.
			return liltum((pympog)pymsha.mckicj(323), value.hiwtpc, target, value);
		}

		public static pympqb liltut(pympql first, pympql second)
		{
			return new pympqb(first, second);
		}

		public static pympqw liltuu(pympmz name, pympql value)
		{
			return new pympqw(name, value);
		}

		public static pympqz liltuv(pympql operand)
		{
			return new pympqz(operand);
		}

		public static pympqc liltuw(pympqz source)
		{
			// The source node is also the right operand, with its own pgbbqz as the left; psunfy
			// runs on the result before it is returned.
			pympqc node = liltum((pympog)pymsha.mckicj(291), source.hiwtpc, source.pgbbqz, source);
			node.psunfy();
			return node;
		}

		public static pympqk liltux()
		{
			return liltui(pympro.Instance, default(pympnn));
		}

		/// <summary>
		/// A null expression leaves the chain unchanged, and an empty chain starts with head and
		/// tail both set to the expression. Example: appending A then B, where A's hiwtoy differs
		/// from the checked value, ends with head and tail both pympqs(A, B).
		/// </summary>
		public static void liltuy(pympql expression, ref pympql head, ref pympql tail)
		{
			if (expression == null)
			{
				return;
			}

			if (head != null)
			{
				// Only head's kind is checked. On the matching branch, tail is cast to pympqs, so
				// a tail of any other type throws InvalidCastException.
				if ((int)head.hiwtoy != pymsha.mckicj(6))
				{
					head = liltuz(head, expression);
					tail = head;
					return;
				}

				var sequence = (pympqs)tail;
				sequence.vdwcrh = liltuz(sequence.vdwcrh, expression);
				tail = sequence.vdwcrh;
			}
			else
			{
				head = expression;
				tail = expression;
			}
		}

		public static pympqs liltuz(pympql first, pympql second)
		{
			return new pympqs(first, second);
		}

		public static pympqs liltva(pympql first, pympql second, pympql third)
		{
			// Nests to the right: (a, b, c) becomes pympqs(a, pympqs(b, c)), and liltvb continues
			// the same pattern for four operands.
			return liltuz(first, liltuz(second, third));
		}

		public static pympqs liltvb(pympql first, pympql second, pympql third, pympql fourth)
		{
			return liltuz(first, liltuz(second, liltuz(third, fourth)));
		}

		public static pympqg liltvc(pymprt type)
		{
			return new pympqg(type);
		}
	}
}
