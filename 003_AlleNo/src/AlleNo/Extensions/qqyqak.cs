/*
 * Rewrites a bound lambda into a tree of calls to factory methods. xcvvpn starts a new rewriter on
 * the lambda, and each visit override turns one node kind into a call built by xcvvqj, xcvvqk,
 * xcvvql or xcvvqm. Those helpers look a factory method up by operator kind through qqypye.abgtkk
 * and place it on the type that qqypyz.spfwmk returns. Children are rewritten recursively through
 * uiptfe. The lambda's parameter locals are the shared state: xcvvqe stores a value in each
 * local's pxlqyo before the body is rewritten, and xcvvqy and the parameter array in xcvvpo read
 * it back.
 */
namespace AlleNo.Extensions
{
	internal sealed partial class qqyqak : qqyqal
	{
		/// <summary>
		/// Entry point: a new rewriter is created for each lambda, and xcvvpo does the work.
		/// </summary>
		public static qqypzi xcvvpn(qqypzj lambda)
		{
			return new qqyqak().xcvvpo(lambda);
		}

		/// <summary>
		/// Wraps the base visit. If the base returns the very object it was given (a reference
		/// comparison), the node was not rewritten, and the exception from qqypvx.oiqgvz() is
		/// thrown. A null result is not the same object, so it is returned as is.
		/// </summary>
		protected override qqypzr xcvvqt(qqypzr node)
		{
			qqypzr result = base.xcvvqt(node);
			if ((object)result == (object)node)
			{
				throw qqypvx.oiqgvz();
			}
			return result;
		}

		/// <summary>
		/// Element access. A plain indexed expression, or a qqyqad creation without ayudka, is
		/// rewritten normally. A creation with ayudka is built here as a three-operand call
		/// (rewritten receiver, constructor, argument array). The array and the rewritten index
		/// then go into a two-operand call of kind bvtfwh(31).
		/// </summary>
		protected override qqypzr xcvvqu(qqypzh node)
		{
			qqyqad creation = node.jxaksk as qqyqad;
			qqypzr array;
			if (creation == null)
			{
				array = uiptfe(node.jxaksk);
			}
			else if (creation.ayudka == null)
			{
				array = uiptfe(creation);
			}
			else
			{
				qqypzr receiver = uiptfe(creation.ayudjz.eootij);
				qqypzr constructor = qqypxp.hbumkd(creation.ejkwog.qcphpp(), creation.ejkwog.gvxoee);
				qqypzr arguments = xcvvqn(xcvvqg(creation.ayudka), (qqypwj)(uint)qqytdz.bvtfwh(846));
				array = xcvvql((qqypxy)qqytdz.bvtfwh(3144), receiver, constructor, arguments);
			}
			qqypzr index = uiptfe(node.jxaksl);
			return xcvvqk((qqypxy)qqytdz.bvtfwh(31), array, index);
		}

		/// <summary>
		/// Only bnhq.cqlqib.tyjego is rewritten and returned, so this node adds no call of its own.
		/// </summary>
		protected override qqypzr xcvvqv(qqypzn bnhq)
		{
			return uiptfe(bnhq.cqlqib.tyjego);
		}

		/// <summary>
		/// Builds the same factory kind as the element access in xcvvqu, with tyjego as the first
		/// operand and tyjegp as the second.
		/// </summary>
		protected override qqypzr xcvvqw(qqypzo node)
		{
			qqypzr right = uiptfe(node.tyjegp);
			qqypzr left = uiptfe(node.tyjego);
			return xcvvqk((qqypxy)qqytdz.bvtfwh(31), left, right);
		}

		/// <summary>
		/// Builds a single call to a generic factory found by kind bvtfwh(1849). Its one type
		/// argument is the lambda's delegate type, and its return type is substituted through
		/// qqyqbc.iwimiq. xcvvqe must run before the body is rewritten, because parameter
		/// references in the body are replaced with the pxlqyo values that xcvvqe assigns.
		/// </summary>
		private qqypzi xcvvpo(qqypzj lambda)
		{
			qqypyo lambdaMethod = xcvvqc((qqypxy)qqytdz.bvtfwh(1849));
			qqyqap delegateType = lambda.ovppto;
			// The array's size and the slot that receives the delegate type both come from
			// qqytdz.bvtfwh.
			qqyqaz[] typeArguments = new qqyqaz[qqytdz.bvtfwh(0)];
			typeArguments[qqytdz.bvtfwh(1)] = delegateType;
			qqyqba typeArgumentList = qqyqba.kpfqyx(typeArguments);
			qqyqap containingType = qqypyz.spfwmk((qqypwj)(uint)qqytdz.bvtfwh(846));
			qqyqbn constructedMethod = new qqyqbn(lambdaMethod, containingType, typeArgumentList);
			qqyqaz returnType = qqyqbc.iwimiq(constructedMethod.qcphpo().pxlqzb, constructedMethod.qcphpm(), constructedMethod.iwwtas);
			qqypzr parameters = xcvvqe(lambda);
			qqypzr body = uiptfe(lambda.ovpptn);
			// The parameter-array argument is built from the parameter values stored in pxlqyo.
			qqypzr parameterList = null;
			qqypzr parameterLast = null;
			// Follows the pxlqzx links and skips entries that are not qqypym. The array therefore
			// holds one element per qqypym parameter, in list order.
			for (qqypyx parameter = lambda.ovpptp.pxlqzn; parameter != null; parameter = parameter.pxlqzx)
			{
				qqypym local = parameter as qqypym;
				if (local != null)
				{
					qqypxp.hbumlc(local.pxlqyo, ref parameterList, ref parameterLast);
				}
			}
			qqypzr parameterArray = xcvvqn(parameterList, (qqypwj)(uint)qqytdz.bvtfwh(644));
			qqypzr arguments = qqypxp.hbumld(body, parameterArray);
			qqyqaa callInfo = qqypxp.hbumjv(null, constructedMethod);
			// The call is stamped with the same kind that was used to look up the factory, as the
			// xcvvqj family of helpers also does.
			qqypzk call = qqypxp.hbumjq((qqypxq)qqytdz.bvtfwh(1), returnType, arguments, callInfo, constructedMethod);
			call.mucwxy = (qqypxy)qqytdz.bvtfwh(1849);
			// Pairs the declarations from xcvvqe with the call through hbumkw. When the lambda has
			// no qqypym parameters, parameters is null.
			return qqypxp.hbumkw(parameters, call);
		}

		/// <summary>
		/// The node is handed to xcvvqi as it is, so its children are not rewritten, the same as in
		/// xcvvri and xcvvrj.
		/// </summary>
		protected override qqypzr xcvvqx(qqypzq bnhu)
		{
			return this.xcvvqi(bnhu);
		}

		/// <summary>
		/// A parameter reference becomes the node that xcvvqe stored on the parameter's local. It
		/// is correct only after xcvvpo has run xcvvqe for the enclosing lambda.
		/// </summary>
		protected override qqypzr xcvvqy(qqypzz bnhw)
		{
			return bnhw.xmfjpf.pxlqyo;
		}

		/// <summary>
		/// obeplp may be null. The operand then becomes hbumlb(), the same node that xcvvqs and
		/// xcvvrg use when there is no receiver.
		/// </summary>
		protected override qqypzr xcvvqz(qqypzw node)
		{
			qqypzr operand;
			if (node.obeplp == null)
			{
				operand = qqypxp.hbumlb();
			}
			else
			{
				operand = uiptfe(node.obeplp);
			}
			qqypzx type = qqypxp.hbumke(node.obeplq.qcphpq(), node.obeplq.qcphpm());
			return xcvvqk((qqypxy)qqytdz.bvtfwh(382), operand, type);
		}

		/// <summary>
		/// Passes the node's own tebkye as outerLeft, so every nested level in xcvvqa is compared
		/// against this outermost left operand.
		/// </summary>
		protected override qqypzr xcvvra(qqyqai bnia)
		{
			return this.xcvvqa(bnia, bnia.tebkye);
		}

		/// <summary>
		/// The conversion is dropped, and only the rewritten operand is returned, in three cases:
		/// the operand's type is the same object as the target type, spfwmn or nuvulh relates the
		/// two types, or the target type passes qksowa(447) and the operand is a qqypzj lambda.
		/// Otherwise xcvvpv builds the conversion, with the checked flag taken from rrbken.
		/// </summary>
		protected override qqypzr xcvvrb(qqypzl node)
		{
			qqypzr operand = node.yvdvvp;
			if ((object)operand.sycmsn == (object)node.sycmsn)
			{
				return uiptfe(operand);
			}
			if (qqypyz.spfwmn(operand.sycmsn, node.sycmsn) || qqypwy.nuvulh(operand.sycmsn, node.sycmsn))
			{
				return uiptfe(operand);
			}
			if (node.sycmsn != null && node.sycmsn.qksowa((qqypwj)(uint)qqytdz.bvtfwh(447)) && operand is qqypzj)
			{
				return uiptfe(operand);
			}
			qqypzr result = xcvvpv(operand, node.sycmsn, qqypxo.rrbken(node));
			// Carries one flag bit from the original node over to the new node.
			if (((int)node.sycmsk & qqytdz.bvtfwh(1157)) != 0)
			{
				result.sycmsk = (qqypxq)((int)result.sycmsk | qqytdz.bvtfwh(1157));
			}
			return result;
		}

		/// <summary>
		/// One operator kind is chosen only when both operands' types pass qksowa(30); otherwise
		/// the other kind is used. The looked-up method is wrapped with the spfwmk(30) type as
		/// method info and becomes the third operand.
		/// </summary>
		protected override qqypzr xcvvrc(qqypzp node)
		{
			qqypxy operatorKind;
			if (node.fntdlt.sycmsn.qksowa((qqypwj)(uint)qqytdz.bvtfwh(30)) && node.fntdlu.sycmsn.qksowa((qqypwj)(uint)qqytdz.bvtfwh(30)))
			{
				operatorKind = (qqypxy)qqytdz.bvtfwh(3078);
			}
			else
			{
				operatorKind = (qqypxy)qqytdz.bvtfwh(2699);
			}
			qqypzr left = uiptfe(node.fntdlt);
			qqypzr right = uiptfe(node.fntdlu);
			qqypyo method = xcvvqc(operatorKind);
			qqypzr methodInfo = qqypxp.hbumkc(method, qqypyz.spfwmk((qqypwj)(uint)qqytdz.bvtfwh(30)), null);
			return xcvvql((qqypxy)qqytdz.bvtfwh(9), left, right, methodInfo);
		}

		/// <summary>
		/// A node with a method in umyngz takes the xcvvps path; otherwise the node takes the
		/// xcvvpq path. xcvvre splits unary nodes the same way.
		/// </summary>
		protected override qqypzr xcvvrd(qqypzi bnig)
		{
			if (bnig.umyngz != null)
			{
				return this.xcvvps(bnig);
			}
			return this.xcvvpq(bnig);
		}

		protected override qqypzr xcvvre(qqyqah bnii)
		{
			if (bnii.umyngz != null)
			{
				return this.xcvvpt(bnii);
			}
			return this.xcvvpr(bnii);
		}

		/// <summary>
		/// Arguments pass through xcvvqh, which converts each one to a common element type. When
		/// hbumlc has built a qqypzy chain, the arguments are packed into an array of kind
		/// bvtfwh(30). A single argument, or null when there are none, is passed directly with kind
		/// bvtfwh(26).
		/// </summary>
		protected override qqypzr xcvvrf(qqypzf node)
		{
			qqypzr receiver = uiptfe(node.wrtiqi);
			qqypzr arguments = this.xcvvqh(node.wrtiqj);
			if (arguments is qqypzy)
			{
				qqypzr argumentArray = xcvvqn(arguments, (qqypwj)(uint)qqytdz.bvtfwh(846));
				return xcvvqk((qqypxy)qqytdz.bvtfwh(30), receiver, argumentArray);
			}
			return xcvvqk((qqypxy)qqytdz.bvtfwh(26), receiver, arguments);
		}

		/// <summary>
		/// The switch works on offsets of mucwxz from bvtfwh(7). Offsets 1 to 3 become conversions
		/// through xcvvpv, offsets 0 and 4 go to xcvvpy with the call's method, and any other
		/// offset falls through to the general call handling.
		/// </summary>
		protected override qqypzr xcvvqs(qqypzk node)
		{
			switch ((int)node.mucwxz - qqytdz.bvtfwh(7))
			{
			case 1:
			case 2:
			case 3:
				return this.xcvvpv(node.ayudka, node.sycmsn, qqypxo.rrbken(node));
			case 0:
			case 4:
				return this.xcvvpy(node.ayudka, node.sycmsn, node.mucwxx);
			}
			if (node.mucwxx.qcphpo().ggyauk())
			{
				return this.xcvvqf(node);
			}
			if (node.ayudjz.eootin)
			{
				return this.xcvvpp(node);
			}
			qqypzr receiver;
			// A method for which pxlqyf holds, or a call without eootij, gets the hbumlb()
			// placeholder as its receiver.
			if (node.mucwxx.qcphpo().pxlqyf || node.ayudjz.eootij == null)
			{
				receiver = qqypxp.hbumlb();
			}
			else
			{
				receiver = node.ayudjz.eootij;
				// A qqypzl conversion on the receiver with yvdvvq set is stripped, so its inner
				// operand is the one that gets rewritten.
				if (receiver is qqypzl conversion && conversion.yvdvvq)
				{
					receiver = conversion.yvdvvp;
				}
				receiver = uiptfe(receiver);
			}
			qqypzr method = qqypxp.hbumkb(node.mucwxx);
			qqypzr arguments = this.xcvvqg(node.ayudka);
			qqypzr argumentArray = xcvvqn(arguments, (qqypwj)(uint)qqytdz.bvtfwh(846));
			return xcvvql((qqypxy)qqytdz.bvtfwh(44), receiver, method, argumentArray);
		}

		/// <summary>
		/// A receiver is rewritten only when the created type is not pxlqyf and eootij exists;
		/// otherwise the hbumlb() placeholder is used. Without ayudka, the two-operand form is
		/// built and there is no argument array.
		/// </summary>
		protected override qqypzr xcvvrg(qqyqad node)
		{
			qqypzr receiver;
			if (!node.ejkwog.qcphpp().pxlqyf && node.ayudjz.eootij != null)
			{
				receiver = uiptfe(node.ayudjz.eootij);
			}
			else
			{
				receiver = qqypxp.hbumlb();
			}
			qqypzr constructor = qqypxp.hbumkd(node.ejkwog.qcphpp(), node.ejkwog.qcphpm());
			if (node.ayudka == null)
			{
				return xcvvqk((qqypxy)qqytdz.bvtfwh(3144), receiver, constructor);
			}
			qqypzr arguments = this.xcvvqg(node.ayudka);
			qqypzr argumentArray = xcvvqn(arguments, (qqypwj)(uint)qqytdz.bvtfwh(846));
			return xcvvql((qqypxy)qqytdz.bvtfwh(3144), receiver, constructor, argumentArray);
		}

		protected override qqypzr xcvvrh(qqypzg node)
		{
			// The element type is read by casting node.sycmsn to qqyqar, so this override requires
			// an array-typed node.
			qqypzr elementType = xcvvqd(((qqyqar)node.sycmsn).pasfsk);
			qqypzr initializers = this.xcvvqg(node.gqmcyj);
			qqypzr elements = xcvvqn(initializers, (qqypwj)(uint)qqytdz.bvtfwh(846));
			return xcvvqk((qqypxy)qqytdz.bvtfwh(1421), elementType, elements);
		}

		protected override qqypzr xcvvri(qqyqam bniq)
		{
			return this.xcvvqi(bniq);
		}

		protected override qqypzr xcvvrj(qqyqag bnis)
		{
			return this.xcvvqi(bnis);
		}

		/// <summary>
		/// Built-in binary operators. The switch maps offsets of the kind from bvtfwh(2212) to
		/// factory kinds. For offsets 6 to 8, rrbken chooses between the checked and unchecked
		/// forms. Offsets 11, 12 and 16, and any other offset not listed, throw.
		/// </summary>
		private qqypzr xcvvpq(qqypzi node)
		{
			qqypxm kind = node.sycmsj;
			qqypxy operatorKind;
			switch ((int)kind - qqytdz.bvtfwh(2212))
			{
			case 0:
			case 26:
				operatorKind = (qqypxy)qqytdz.bvtfwh(385);
				break;
			case 1:
			case 27:
				operatorKind = (qqypxy)qqytdz.bvtfwh(41);
				break;
			case 2:
				operatorKind = (qqypxy)qqytdz.bvtfwh(35);
				break;
			case 3:
				operatorKind = (qqypxy)qqytdz.bvtfwh(37);
				break;
			case 4:
				operatorKind = (qqypxy)qqytdz.bvtfwh(447);
				break;
			case 5:
				operatorKind = (qqypxy)qqytdz.bvtfwh(24);
				break;
			case 6:
				operatorKind = (qqypxy)(qqypxo.rrbken(node) ? qqytdz.bvtfwh(22) : qqytdz.bvtfwh(16));
				break;
			case 7:
				operatorKind = (qqypxy)(qqypxo.rrbken(node) ? qqytdz.bvtfwh(11) : qqytdz.bvtfwh(368));
				break;
			case 8:
				operatorKind = (qqypxy)(qqypxo.rrbken(node) ? qqytdz.bvtfwh(39) : qqytdz.bvtfwh(2210));
				break;
			case 9:
				operatorKind = (qqypxy)qqytdz.bvtfwh(678);
				break;
			case 10:
				operatorKind = (qqypxy)qqytdz.bvtfwh(2213);
				break;
			case 13:
				operatorKind = (qqypxy)qqytdz.bvtfwh(21);
				break;
			case 14:
				operatorKind = (qqypxy)qqytdz.bvtfwh(42);
				break;
			case 15:
				operatorKind = (qqypxy)qqytdz.bvtfwh(418);
				break;
			case 17:
				operatorKind = (qqypxy)qqytdz.bvtfwh(644);
				break;
			case 18:
				operatorKind = (qqypxy)qqytdz.bvtfwh(366);
				break;
			case 19:
				operatorKind = (qqypxy)qqytdz.bvtfwh(17);
				break;
			case 20:
				operatorKind = (qqypxy)qqytdz.bvtfwh(294);
				break;
			default:
				throw qqypvx.oiqgvz();
			}
			qqypzr left = node.vaguok;
			qqypzr right = node.vaguol;
			qqyqaz leftType = left.sycmsn;
			qqyqaz rightType = right.sycmsn;
			qqypzr loweredLeft = uiptfe(left);
			qqypzr loweredRight = uiptfe(right);
			// convertResult keeps its starting flag only while no operand gets a conversion below.
			// That flag controls whether the result is converted back to the node's type.
			bool convertResult = qqytdz.bvtfwh(1) != 0;
			qqyqaz leftConversion = null;
			qqyqaz rightConversion = null;
			// An operand whose type passes xjnlil, or a qqyqat whose woahmy passes it, is
			// converted to iwimhw(xjnlio). The tracked type is updated so the checks that follow
			// see the new type.
			if (leftType.xjnlil)
			{
				leftConversion = qqyqbc.iwimhw(leftType.xjnlio);
				leftType = leftConversion;
				convertResult = qqytdz.bvtfwh(0) != 0;
			}
			else if (leftType is qqyqat leftWrapped && leftWrapped.woahmy.xjnlil)
			{
				leftConversion = qqyqbc.iwimhw(leftWrapped.woahmy.xjnlio);
				leftType = leftConversion;
				convertResult = qqytdz.bvtfwh(0) != 0;
			}
			if (rightType.xjnlil)
			{
				rightConversion = qqyqbc.iwimhw(rightType.xjnlio);
				rightType = rightConversion;
				convertResult = qqytdz.bvtfwh(0) != 0;
			}
			else if (rightType is qqyqat rightWrapped && rightWrapped.woahmy.xjnlil)
			{
				rightConversion = qqyqbc.iwimhw(rightWrapped.woahmy.xjnlio);
				rightType = rightConversion;
				convertResult = qqytdz.bvtfwh(0) != 0;
			}
			// If one side is a qqyqat whose woahmy is exactly the other side's type, the other
			// side is converted to that wrapper type, replacing any conversion chosen above.
			// Example: left is qqyqat over X and right is X, so right gets a kind bvtfwh(33) call
			// to the left's type and left is left unchanged.
			if (leftType is qqyqat leftNullable && (object)leftNullable.woahmy == (object)rightType)
			{
				rightConversion = leftType;
			}
			if (rightType is qqyqat rightNullable && (object)rightNullable.woahmy == (object)leftType)
			{
				leftConversion = rightType;
			}
			if (leftConversion != null)
			{
				loweredLeft = xcvvqk((qqypxy)qqytdz.bvtfwh(33), loweredLeft, xcvvqd(leftConversion));
			}
			if (rightConversion != null)
			{
				loweredRight = xcvvqk((qqypxy)qqytdz.bvtfwh(33), loweredRight, xcvvqd(rightConversion));
			}
			qqypzr result = xcvvqk(operatorKind, loweredLeft, loweredRight);
			// The result is converted back to the node's type only when neither operand was
			// converted and the node type's qksowe() passes xjnlil.
			if (convertResult && node.sycmsn.qksowe().xjnlil)
			{
				result = xcvvqk((qqypxy)qqytdz.bvtfwh(33), result, xcvvqd(node.sycmsn));
			}
			return result;
		}

		/// <summary>
		/// Built-in unary operators. Kind bvtfwh(27) adds no call and returns only the rewritten
		/// operand. Kind bvtfwh(41) has checked and unchecked forms. Kinds bvtfwh(574) and
		/// bvtfwh(644) share one factory kind, and any other kind throws.
		/// </summary>
		private qqypzr xcvvpr(qqyqah node)
		{
			qqypxm kind = node.sycmsj;
			qqypxy operatorKind;
			if ((int)kind == qqytdz.bvtfwh(27))
			{
				return uiptfe(node.venado);
			}
			if ((int)kind == qqytdz.bvtfwh(41))
			{
				operatorKind = (qqypxy)(qqypxo.rrbken(node) ? qqytdz.bvtfwh(369) : qqytdz.bvtfwh(364));
			}
			else if ((int)kind == qqytdz.bvtfwh(574) || (int)kind == qqytdz.bvtfwh(644))
			{
				operatorKind = (qqypxy)qqytdz.bvtfwh(2315);
			}
			else
			{
				throw qqypvx.oiqgvz();
			}
			qqypzr operand = node.venado;
			return xcvvqj(operatorKind, uiptfe(operand));
		}

		/// <summary>
		/// Binary operators that carry a method in umyngz. Offsets 0 to 5 and 26 to 29 go to
		/// xcvvpu, which also passes a lift flag. The remaining offsets choose a three-operand
		/// factory kind.
		/// </summary>
		private qqypzr xcvvps(qqypzi node)
		{
			qqypxm kind = node.sycmsj;
			qqypxy operatorKind;
			switch ((int)kind - qqytdz.bvtfwh(2212))
			{
			case 0:
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 26:
			case 27:
			case 28:
			case 29:
				return this.xcvvpu(node);
			case 6:
			case 30:
				operatorKind = (qqypxy)(qqypxo.rrbken(node) ? qqytdz.bvtfwh(18) : qqytdz.bvtfwh(9));
				break;
			case 7:
			case 31:
				operatorKind = (qqypxy)(qqypxo.rrbken(node) ? qqytdz.bvtfwh(1361) : qqytdz.bvtfwh(559));
				break;
			case 8:
				operatorKind = (qqypxy)(qqypxo.rrbken(node) ? qqytdz.bvtfwh(40) : qqytdz.bvtfwh(1785));
				break;
			case 9:
				operatorKind = (qqypxy)qqytdz.bvtfwh(383);
				break;
			case 10:
				operatorKind = (qqypxy)qqytdz.bvtfwh(2214);
				break;
			case 13:
				operatorKind = (qqypxy)qqytdz.bvtfwh(28);
				break;
			case 14:
				operatorKind = (qqypxy)qqytdz.bvtfwh(297);
				break;
			case 15:
				operatorKind = (qqypxy)qqytdz.bvtfwh(386);
				break;
			case 17:
				operatorKind = (qqypxy)qqytdz.bvtfwh(2212);
				break;
			case 18:
				operatorKind = (qqypxy)qqytdz.bvtfwh(573);
				break;
			case 19:
				operatorKind = (qqypxy)qqytdz.bvtfwh(29);
				break;
			case 20:
				operatorKind = (qqypxy)qqytdz.bvtfwh(574);
				break;
			default:
				throw qqypvx.oiqgvz();
			}
			qqypzr left = node.vaguok;
			qqypzr right = node.vaguol;
			qqypzr original = node.umyngx;
			// When umyngx is set, the operands are taken from its argument pair instead of from
			// the node. The node must be either a qqypzk call or a qqyqaj whose first argument is
			// a qqyqaf, in which case left is that qqyqaf's rxsjpy.
			if (original != null)
			{
				qqypzk call = original as qqypzk;
				if (call != null)
				{
					qqypzy operands = (qqypzy)call.ayudka;
					left = operands.wjuyaw;
					right = operands.wjuyax;
				}
				else
				{
					qqyqaj compound = original as qqyqaj;
					qqypzy operands = (qqypzy)compound.kyhaer.ayudka;
					left = ((qqyqaf)operands.wjuyaw).rxsjpy;
					right = operands.wjuyax;
				}
			}
			left = uiptfe(left);
			right = uiptfe(right);
			qqypzr resultType = null;
			// resultType is filled in only for the node kind bvtfwh(2316).
			if ((int)node.sycmsj == qqytdz.bvtfwh(2316))
			{
				resultType = xcvvqd(node.sycmsn);
			}
			qqypzr method = qqypxp.hbumkb(node.umyngz);
			// xcvvqo may wrap either rewritten operand in a conversion before the call is built,
			// so this step has to follow the uiptfe calls.
			xcvvqo(node, ref left, ref right);
			qqypzr result = xcvvql(operatorKind, left, right, method);
			// For the node kind bvtfwh(1256), the call is wrapped in a kind bvtfwh(33) conversion
			// to resultType.
			if ((int)node.sycmsj == qqytdz.bvtfwh(1256))
			{
				return xcvvqk((qqypxy)qqytdz.bvtfwh(33), result, resultType);
			}
			return result;
		}

		/// <summary>
		/// Unary operators that carry a method in umyngz. umyngx is cast directly, so it must be a
		/// qqypzk or null. When it is set, the call's ayudka becomes the operand.
		/// </summary>
		private qqypzr xcvvpt(qqyqah node)
		{
			qqypzr operand = node.venado;
			qqypzk call = (qqypzk)node.umyngx;
			if (call != null)
			{
				operand = call.ayudka;
			}
			qqypxm kind = node.sycmsj;
			qqypxy operatorKind;
			// Kinds at or below bvtfwh(27) are first matched by their offset from bvtfwh(846);
			// offsets 0 and 1 return the rewritten call itself. Larger kinds are matched one by
			// one, and unmatched kinds throw.
			if ((int)kind <= qqytdz.bvtfwh(27))
			{
				switch ((int)kind - qqytdz.bvtfwh(846))
				{
				case 0:
				case 1:
					return uiptfe(call);
				case 2:
				case 3:
					operatorKind = (qqypxy)qqytdz.bvtfwh(44);
					break;
				case 4:
					operatorKind = (qqypxy)qqytdz.bvtfwh(1983);
					break;
				default:
					if ((int)kind == qqytdz.bvtfwh(41))
					{
						operatorKind = (qqypxy)(qqypxo.rrbken(node) ? qqytdz.bvtfwh(19) : qqytdz.bvtfwh(695));
					}
					else if ((int)kind == qqytdz.bvtfwh(27))
					{
						operatorKind = (qqypxy)qqytdz.bvtfwh(365);
					}
					else
					{
						throw qqypvx.oiqgvz();
					}
					break;
				}
			}
			else if ((int)kind == qqytdz.bvtfwh(574))
			{
				operatorKind = (qqypxy)qqytdz.bvtfwh(1983);
			}
			else if ((int)kind == qqytdz.bvtfwh(2317))
			{
				operatorKind = (qqypxy)(qqypxo.rrbken(node) ? qqytdz.bvtfwh(19) : qqytdz.bvtfwh(695));
			}
			else if ((uint)((int)kind - qqytdz.bvtfwh(2315)) <= (uint)qqytdz.bvtfwh(0))
			{
				operatorKind = (qqypxy)qqytdz.bvtfwh(44);
			}
			else
			{
				throw qqypvx.oiqgvz();
			}
			qqypzr loweredOperand = uiptfe(operand);
			qqypzr method = qqypxp.hbumkb(node.umyngz);
			// For these four node kinds, the operand is packed into an array and passed with a
			// null first operand and the method. All other kinds pass the operand and the method
			// directly.
			if ((int)node.sycmsj == qqytdz.bvtfwh(1849) || (int)node.sycmsj == qqytdz.bvtfwh(1255) || (int)node.sycmsj == qqytdz.bvtfwh(2315) || (int)node.sycmsj == qqytdz.bvtfwh(1983))
			{
				return xcvvql(operatorKind, null, method, xcvvqn(loweredOperand, (qqypwj)(uint)qqytdz.bvtfwh(846)));
			}
			return xcvvqk(operatorKind, loweredOperand, method);
		}

		/// <summary>
		/// Builds a four-operand call: left, right, a lift flag from hbumko, and the method. The
		/// kind is found by offset from bvtfwh(2212), then by offset from bvtfwh(695), and any
		/// other kind throws.
		/// </summary>
		private qqypzr xcvvpu(qqypzi node)
		{
			qqypxm kind = node.sycmsj;
			qqypxy operatorKind;
			switch ((int)kind - qqytdz.bvtfwh(2212))
			{
			case 0:
				operatorKind = (qqypxy)qqytdz.bvtfwh(43);
				break;
			case 1:
				operatorKind = (qqypxy)qqytdz.bvtfwh(27);
				break;
			case 2:
				operatorKind = (qqypxy)qqytdz.bvtfwh(36);
				break;
			case 3:
				operatorKind = (qqypxy)qqytdz.bvtfwh(38);
				break;
			case 4:
				operatorKind = (qqypxy)qqytdz.bvtfwh(846);
				break;
			case 5:
				operatorKind = (qqypxy)qqytdz.bvtfwh(1255);
				break;
			default:
				switch ((int)kind - qqytdz.bvtfwh(695))
				{
				case 0:
				case 2:
					operatorKind = (qqypxy)qqytdz.bvtfwh(43);
					break;
				case 1:
				case 3:
					operatorKind = (qqypxy)qqytdz.bvtfwh(27);
					break;
				default:
					throw qqypvx.oiqgvz();
				}
				break;
			}
			qqypzr left = node.vaguok;
			qqypzr right = node.vaguol;
			if (node.umyngx != null)
			{
				// Here umyngx is cast directly, so when it is set it must be a qqypzk whose ayudka
				// is a qqypzy pair.
				qqypzk call = (qqypzk)node.umyngx;
				qqypzy operands = (qqypzy)call.ayudka;
				left = operands.wjuyaw;
				right = operands.wjuyax;
			}
			left = uiptfe(left);
			right = uiptfe(right);
			qqypzr liftToNull = qqypxp.hbumko(qqytdz.bvtfwh(1) != 0);
			xcvvqo(node, ref left, ref right);
			qqypzr method = qqypxp.hbumkb(node.umyngz);
			return xcvvqm(operatorKind, left, right, liftToNull, method);
		}

		/// <summary>
		/// Conversion factory call. isChecked chooses between kinds bvtfwh(34) and bvtfwh(33), and
		/// the operand must already be rewritten.
		/// </summary>
		private static qqypzr xcvvpw(qqypzr operand, qqyqaz type, bool isChecked)
		{
			qqypxy operatorKind = (qqypxy)(isChecked ? qqytdz.bvtfwh(34) : qqytdz.bvtfwh(33));
			qqypzr typeOperand = xcvvqd(type);
			return xcvvqk(operatorKind, operand, typeOperand);
		}

		/// <summary>
		/// Unlike xcvvpw, this rewrites the operand itself and converts it to the qksowe() of its
		/// own type.
		/// </summary>
		private qqypzr xcvvpx(qqypzr operand)
		{
			qqyqaz underlyingType = operand.sycmsn.qksowe();
			qqypzr typeOperand = xcvvqd(underlyingType);
			return xcvvqk((qqypxy)qqytdz.bvtfwh(33), uiptfe(operand), typeOperand);
		}

		/// <summary>
		/// The original operand goes to xcvvpz together with its rewritten form, so xcvvpz can
		/// still read the unrewritten node.
		/// </summary>
		private qqypzr xcvvpy(qqypzr operand, qqyqaz type, qqyqbn method)
		{
			qqypzr loweredOperand = uiptfe(operand);
			return this.xcvvpz(operand, type, loweredOperand, method);
		}

		/// <summary>
		/// Rewrites the left side of a qqyqai and then builds the node through xcvvpz with tebkyg.
		/// When tebkyf is a call with a non-null mucwya, the method instead returns early with a
		/// conversion to tebkyf's type, checked as the call says, and xcvvpz is not reached.
		/// </summary>
		private qqypzr xcvvqa(qqyqai node, qqypzr outerLeft)
		{
			qqypzr leftConversion = node.tebkyf;
			qqypzr left = node.tebkye;
			qqypzr loweredLeft;
			// When xcvvqr fails for outerLeft's type and the node's type, and xcvvqq matches left
			// against outerLeft, the left side becomes outerLeft converted to its qksowe() type.
			if (!xcvvqr(outerLeft.sycmsn, node.sycmsn) && xcvvqq(left, outerLeft))
			{
				loweredLeft = this.xcvvpx(outerLeft);
			}
			else
			{
				qqypzk conversionCall = leftConversion as qqypzk;
				qqypzr converted = (conversionCall != null) ? conversionCall.mucwya : null;
				if (converted == null)
				{
					loweredLeft = uiptfe(left);
				}
				else
				{
					qqypzk innerCall = converted as qqypzk;
					if (innerCall == null)
					{
						// A converted value that is not a call is treated as a nested qqyqai and
						// handled recursively with the same outerLeft. The cast requires that
						// shape.
						return this.xcvvqa((qqyqai)converted, outerLeft);
					}
					qqypzr innerOperand = innerCall.ayudka;
					if (xcvvqq(innerOperand, outerLeft))
					{
						loweredLeft = this.xcvvpx(outerLeft);
					}
					else
					{
						loweredLeft = uiptfe(innerOperand);
					}
					return xcvvpw(loweredLeft, leftConversion.sycmsn, qqypxo.rrbken(conversionCall));
				}
			}
			return this.xcvvpz(left, node.sycmsn, loweredLeft, node.tebkyg);
		}

		/// <summary>
		/// Looks up a factory method by kind. It may return null, which the xcvvqj family of
		/// helpers passes on as a null node.
		/// </summary>
		private static qqypyo xcvvqc(qqypxy aeac)
		{
			return qqypye.abgtkk(aeac);
		}

		/// <summary>
		/// Wraps a type symbol as an operand node through hbumkf.
		/// </summary>
		private static qqyqag xcvvqd(qqyqaz aead)
		{
			return qqypxp.hbumkf(aead);
		}

		/// <summary>
		/// Declares one value per qqypym parameter and chains the assignments with hbumkw. The
		/// result is null when there are none. As a side effect, each local's pxlqyo is
		/// overwritten, and later steps rely on that.
		/// </summary>
		private static qqypzr xcvvqe(qqypzj lambda)
		{
			qqypzr declarations = null;
			qqypyx parameter = lambda.ovpptp.pxlqzn;
			while (parameter != null)
			{
				qqypym local = parameter as qqypym;
				if (local != null)
				{
					qqypzr value = xcvvqb(local.pxlqzv.jqgswh, local.kbebpm());
					local.pxlqyo = qqypxp.hbumkz(value);
					qqypzr assignment = qqypxp.hbumla(local.pxlqyo);
					if (declarations == null)
					{
						declarations = assignment;
					}
					else
					{
						declarations = qqypxp.hbumkw(declarations, assignment);
					}
				}
				parameter = parameter.pxlqzx;
			}
			return declarations;
		}

		/// <summary>
		/// Rewrites each node in the chain in order and appends it with hbumlc. Returns the head of
		/// the new chain, or null for an empty input.
		/// </summary>
		private qqypzr xcvvqg(qqypzr expressions)
		{
			qqypzr first = null;
			qqypzr last = null;
			qqypzs enumerator = new qqypzs(expressions);
			while (!enumerator.nslntx())
			{
				qqypzr current = enumerator.nslnty();
				qqypxp.hbumlc(uiptfe(current), ref first, ref last);
				enumerator.nslntz();
			}
			return first;
		}

		/// <summary>
		/// Works like xcvvqg, but an argument whose type is not exactly the spfwmk(5) type is first
		/// wrapped in a flagged hbumjy conversion. Because that wrapping happens before uiptfe, the
		/// new conversion is rewritten by xcvvrb like any other.
		/// </summary>
		private qqypzr xcvvqh(qqypzr arguments)
		{
			qqyqaz elementType = qqypyz.spfwmk((qqypwj)(uint)qqytdz.bvtfwh(5));
			qqypzr first = null;
			qqypzr last = null;
			qqypzs enumerator = new qqypzs(arguments);
			while (!enumerator.nslntx())
			{
				qqypzr current = enumerator.nslnty();
				if ((object)current.sycmsn != (object)elementType)
				{
					current = qqypxp.hbumjy((qqypxq)qqytdz.bvtfwh(30), elementType, current);
					current.sycmsk = (qqypxq)((int)current.sycmsk | qqytdz.bvtfwh(2235));
				}
				qqypzr lowered = uiptfe(current);
				qqypxp.hbumlc(lowered, ref first, ref last);
				enumerator.nslntz();
			}
			return first;
		}

		/// <summary>
		/// The node is not rewritten here. A qqyqau-typed node is paired with the object type from
		/// spfwmk(26). Any other node is converted to that type and paired with its own type, using
		/// one conversion kind when its type is the spfwmk(30) type and another otherwise.
		/// </summary>
		private static qqypzr xcvvqi(qqypzr node)
		{
			qqypxq conversionKind = (qqypxq)qqytdz.bvtfwh(1);
			qqyqap objectType = qqypyz.spfwmk((qqypwj)(uint)qqytdz.bvtfwh(26));
			if (node.sycmsn is qqyqau)
			{
				qqyqag type = xcvvqd(objectType);
				return xcvvqk((qqypxy)qqytdz.bvtfwh(32), node, type);
			}
			qqyqap stringType = qqypyz.spfwmk((qqypwj)(uint)qqytdz.bvtfwh(30));
			if ((object)node.sycmsn != (object)stringType)
			{
				conversionKind = (qqypxq)qqytdz.bvtfwh(5);
			}
			qqypzl converted = qqypxp.hbumjy(conversionKind, objectType, node);
			qqyqag nodeType = xcvvqd(node.sycmsn);
			return xcvvqk((qqypxy)qqytdz.bvtfwh(32), converted, nodeType);
		}

		/// <summary>
		/// One-operand factory call. It returns null when no factory exists for the kind; otherwise
		/// it binds the factory to the spfwmk(846) type and stamps the call with the kind. xcvvqk,
		/// xcvvql and xcvvqm do the same for two, three and four operands.
		/// </summary>
		private static qqypzk xcvvqj(qqypxy factoryKind, qqypzr argument)
		{
			qqypyo factory = xcvvqc(factoryKind);
			if (factory == null)
			{
				return null;
			}
			qqyqap containingType = qqypyz.spfwmk((qqypwj)(uint)qqytdz.bvtfwh(846));
			qqyqbn method = new qqyqbn(factory, containingType);
			qqyqaa callInfo = qqypxp.hbumjv(null, method);
			qqypzk call = qqypxp.hbumjq((qqypxq)qqytdz.bvtfwh(1), method.qcphpo().pxlqzb, argument, callInfo, method);
			call.mucwxy = factoryKind;
			return call;
		}

		private static qqypzk xcvvqk(qqypxy factoryKind, qqypzr first, qqypzr second)
		{
			qqypyo factory = xcvvqc(factoryKind);
			if (factory == null)
			{
				return null;
			}
			qqyqap containingType = qqypyz.spfwmk((qqypwj)(uint)qqytdz.bvtfwh(846));
			// Operands are chained by hbumld here, by hbumle in xcvvql and by hbumlf in xcvvqm, in
			// the order they are given.
			qqypzr arguments = qqypxp.hbumld(first, second);
			qqyqbn method = new qqyqbn(factory, containingType);
			qqyqaa callInfo = qqypxp.hbumjv(null, method);
			qqypzk call = qqypxp.hbumjq((qqypxq)qqytdz.bvtfwh(1), method.qcphpo().pxlqzb, arguments, callInfo, method);
			call.mucwxy = factoryKind;
			return call;
		}

		private static qqypzk xcvvql(qqypxy factoryKind, qqypzr first, qqypzr second, qqypzr third)
		{
			qqypyo factory = xcvvqc(factoryKind);
			if (factory == null)
			{
				return null;
			}
			qqyqap containingType = qqypyz.spfwmk((qqypwj)(uint)qqytdz.bvtfwh(846));
			qqypzr arguments = qqypxp.hbumle(first, second, third);
			qqyqbn method = new qqyqbn(factory, containingType);
			qqyqaa callInfo = qqypxp.hbumjv(null, method);
			qqypzk call = qqypxp.hbumjq((qqypxq)qqytdz.bvtfwh(1), method.qcphpo().pxlqzb, arguments, callInfo, method);
			call.mucwxy = factoryKind;
			return call;
		}

		private static qqypzk xcvvqm(qqypxy factoryKind, qqypzr first, qqypzr second, qqypzr third, qqypzr fourth)
		{
			qqypyo factory = xcvvqc(factoryKind);
			if (factory == null)
			{
				return null;
			}
			qqyqap containingType = qqypyz.spfwmk((qqypwj)(uint)qqytdz.bvtfwh(846));
			qqypzr arguments = qqypxp.hbumlf(first, second, third, fourth);
			qqyqbn method = new qqyqbn(factory, containingType);
			qqyqaa callInfo = qqypxp.hbumjv(null, method);
			qqypzk call = qqypxp.hbumjq((qqypxq)qqytdz.bvtfwh(1), method.qcphpo().pxlqzb, arguments, callInfo, method);
			call.mucwxy = factoryKind;
			return call;
		}

		/// <summary>
		/// Changes the operands only when both parameter types are qqyqap and pass uxmjmi.ylvdiz().
		/// A side is converted to iwimhw of its parameter type when it is qqyqau-typed, or when it
		/// matches its parameter type exactly while the other side is qqyqau or already has the
		/// iwimhw form.
		/// </summary>
		private static void xcvvqo(qqypzi node, ref qqypzr loweredLeft, ref qqypzr loweredRight)
		{
			qqypyo method = node.umyngz.qcphpo();
			qqypzr left = node.vaguok;
			qqypzr right = node.vaguol;
			qqyqaz leftParameterType = method.tyrjxm[qqytdz.bvtfwh(1)];
			qqyqaz rightParameterType = method.tyrjxm[qqytdz.bvtfwh(0)];
			qqyqaz leftType = left.sycmsn;
			qqyqaz rightType = right.sycmsn;
			if (!(leftParameterType is qqyqap leftParameter) || !leftParameter.uxmjmi.ylvdiz())
			{
				return;
			}
			if (!(rightParameterType is qqyqap rightParameter) || !rightParameter.uxmjmi.ylvdiz())
			{
				return;
			}
			qqyqaz leftNullable = qqyqbc.iwimhw(leftParameterType);
			qqyqaz rightNullable = qqyqbc.iwimhw(rightParameterType);
			// Example: left type is exactly P, and right type is iwimhw(Q). Left is converted to
			// iwimhw(P), and right is left unchanged because its type is not exactly Q.
			if (leftType is qqyqau || ((object)leftType == (object)leftParameterType && ((object)rightType == (object)rightNullable || rightType is qqyqau)))
			{
				loweredLeft = xcvvqk((qqypxy)qqytdz.bvtfwh(33), loweredLeft, xcvvqd(leftNullable));
			}
			if (rightType is qqyqau || ((object)rightType == (object)rightParameterType && ((object)leftType == (object)leftNullable || leftType is qqyqau)))
			{
				loweredRight = xcvvqk((qqypxy)qqytdz.bvtfwh(33), loweredRight, xcvvqd(rightNullable));
			}
		}

		/// <summary>
		/// For a qqyqat type whose qksowe() is a qqyqap, returns that qqyqap's uxmjmi.ylvdiz(). In
		/// every other case it returns a fixed flag taken from qqytdz.bvtfwh.
		/// </summary>
		private static bool xcvvqp(qqyqaz type)
		{
			qqyqat nullable = type as qqyqat;
			if (nullable != null)
			{
				qqyqap underlying = type.qksowe() as qqyqap;
				if (underlying != null)
				{
					return underlying.uxmjmi.ylvdiz();
				}
			}
			return qqytdz.bvtfwh(1) != 0;
		}

		/// <summary>
		/// Only a qqyqad whose eootij is the same object as operand gets a real test: whether
		/// operand's type is qqyqat. Any other expression gets a fixed flag.
		/// </summary>
		private static bool xcvvqq(qqypzr expression, qqypzr operand)
		{
			qqyqad creation = expression as qqyqad;
			if (creation != null && (object)creation.ayudjz.eootij == (object)operand)
			{
				return operand.sycmsn is qqyqat;
			}
			return qqytdz.bvtfwh(1) != 0;
		}

		/// <summary>
		/// When the operand type's qksowe() passes xjnlil, the answer is whether the result type's
		/// qksowe() passes qksowa(8). Otherwise a fixed flag is returned.
		/// </summary>
		private static bool xcvvqr(qqyqaz operandType, qqyqaz resultType)
		{
			if (operandType.qksowe().xjnlil)
			{
				return resultType.qksowe().qksowa((qqypwj)(uint)qqytdz.bvtfwh(8));
			}
			return qqytdz.bvtfwh(1) != 0;
		}
	}
}
