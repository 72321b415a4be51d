/*
 * Answers assignability questions between type-model objects: equality, base-class derivation,
 * interface implementation, generic variance, signature and delegate compatibility, and boxing.
 * hxxeva is the widest check: it tries hxxeur, which tests equality and then IsConvertible, and
 * falls back to IsBoxingConvertible. IsConvertible dispatches on the kind of the source definition
 * and reaches IsVariantConvertible, which calls IsConvertible again for generic arguments, so
 * checks nest through nested generic types. hxxevb compares definitions instead of constructed
 * types, walking interface lists or the plvmuo base chain.
 */
using System;

namespace AlleNo.Extensions
{
	internal static class mafhxh
	{
		/// <summary>
		/// Definitions are resolved by key through mafhzk. hxxeul then asks the resolved definition
		/// for its plvmti form.
		/// </summary>
		public static mafhwq hxxeuk(mafhur key)
		{
			return mafhzk.donwuf(key);
		}

		public static mafhyx hxxeul(mafhur key)
		{
			return mafhxh.hxxeuk(key).plvmti();
		}

		public static mafhxf hxxeum(mafhun owner, mafhwq type, mafhxi flags)
		{
			// Member lookup is forwarded unchanged to mafhxj.aalego.
			return mafhxj.aalego(owner, type, flags);
		}

		private static bool ContainsMatchingInterface(mafhyx type, mafhyx target)
		{
			// Only targets with ujmpez can match. The search then walks type and its ujmpef bases,
			// comparing the listed interfaces with Equals.
			if (!target.ujmpez)
			{
				return maflmq.lhgaqa(1) != 0;
			}
			while (type != null)
			{
				mafhzh[] interfaces = type.ujmpej.shomwl;
				for (int i = maflmq.lhgaqa(1); i < interfaces.Length; i += maflmq.lhgaqa(0))
				{
					if (mafhxh.AreEqual(interfaces[i], target))
					{
						return maflmq.lhgaqa(0) != 0;
					}
				}
				type = type.ujmpef;
			}
			return maflmq.lhgaqa(1) != 0;
		}

		public static bool hxxeuo(mafhzh source, mafhzh target)
		{
			// Derivation is tested only when source.ujmpfa holds.
			if (source.ujmpfa)
			{
				return mafhxh.IsDerivedFrom(source, target);
			}
			return maflmq.lhgaqa(1) != 0;
		}

		private static bool IsDerivedFrom(mafhzh source, mafhzh target)
		{
			// A target that is not a mafhyx, or that lacks ujmpfa, cannot be a base. A mafhzb
			// source is unwrapped through wfmgqs before the walk.
			mafhyx targetType = target as mafhyx;
			if (targetType == null || !targetType.ujmpfa)
			{
				return maflmq.lhgaqa(1) != 0;
			}
			mafhyx sourceType = source as mafhyx;
			if (sourceType == null)
			{
				mafhzb wrapper = source as mafhzb;
				if (wrapper == null)
				{
					return maflmq.lhgaqa(1) != 0;
				}
				sourceType = wrapper.wfmgqs();
			}
			// The walk starts at the immediate base, so a type is not reported as derived from
			// itself, and bases are compared by reference.
			for (mafhyx ancestor = sourceType.ujmpef; ancestor != null; ancestor = ancestor.ujmpef)
			{
				if (ancestor == targetType)
				{
					return maflmq.lhgaqa(0) != 0;
				}
			}
			return maflmq.lhgaqa(1) != 0;
		}

		private static bool AreSignaturesCompatible(mafhyz source, mafhyz target)
		{
			// Both tnolrb and tnolrc must agree before the tnolrd values are compared with
			// IsConvertible.
			if (source.tnolrb != target.tnolrb || source.tnolrc != target.tnolrc)
			{
				return maflmq.lhgaqa(1) != 0;
			}
			return mafhxh.IsConvertible(source.tnolrd, target.tnolrd);
		}

		public static bool hxxeur(mafhzh source, mafhzh target)
		{
			// Equals is checked first, so identical descriptions pass without any conversion
			// rules.
			if (mafhxh.AreEqual(source, target))
			{
				return maflmq.lhgaqa(0) != 0;
			}
			return mafhxh.IsConvertible(source, target);
		}

		private static bool AreEqual(mafhzh left, mafhzh right)
		{
			return left.Equals(right);
		}

		private static bool IsDelegateCompatible(mafhyz signature, mafhzh target)
		{
			// The signature needs tnolrc and the target needs ujmpez. Two groups of keys on the
			// target definition then lead to the same test: the signature's tnolrd against the
			// target's generic argument at index lhgaqa(1).
			if (!signature.tnolrc || !target.ujmpez)
			{
				return maflmq.lhgaqa(1) != 0;
			}
			if (target.maycev((mafhur)maflmq.lhgaqa(286)))
			{
				return maflmq.lhgaqa(0) != 0;
			}
			mafhyx targetType = (mafhyx)target;
			mafhwq definition = targetType.ujmpee;
			if (definition.plvmtm((mafhur)maflmq.lhgaqa(305)) || definition.plvmtm((mafhur)maflmq.lhgaqa(288)))
			{
				return mafhxh.hxxeur(signature.tnolrd, targetType.ujmpei[maflmq.lhgaqa(1)]);
			}
			if (!definition.plvmtm((mafhur)maflmq.lhgaqa(302)) && !definition.plvmtm((mafhur)maflmq.lhgaqa(45)) && !definition.plvmtm((mafhur)maflmq.lhgaqa(44)))
			{
				return maflmq.lhgaqa(1) != 0;
			}
			return mafhxh.hxxeur(signature.tnolrd, targetType.ujmpei[maflmq.lhgaqa(1)]);
		}

		private static bool IsConvertible(mafhzh source, mafhzh target)
		{
			// A source with ujmpem converts to a target matching key lhgaqa(30) before any
			// structural checks run.
			if (source.ujmpem && target.maycev((mafhur)maflmq.lhgaqa(30)))
			{
				return maflmq.lhgaqa(0) != 0;
			}
			mafhyx sourceType = source as mafhyx;
			if (sourceType != null)
			{
				mafhyx targetType = target as mafhyx;
				if (targetType == null)
				{
					return maflmq.lhgaqa(1) != 0;
				}
				// Dispatches on the source definition's plvmtn kind. Case 0 accepts base-class or
				// interface targets depending on the target's kind. Case 1 accepts keyed targets,
				// or interfaces of the key 36 definition, and then tries delegate variance. Case 2
				// needs a ujmpez target that is implemented or variant.
				switch ((int)sourceType.ujmpee.plvmtn() - maflmq.lhgaqa(0))
				{
				case 0:
				{
					mafhxd targetKind = targetType.ujmpee.plvmtn();
					if ((int)targetKind == maflmq.lhgaqa(0))
					{
						return mafhxh.IsDerivedFrom(sourceType, targetType);
					}
					if ((int)targetKind == maflmq.lhgaqa(6))
					{
						return mafhxh.ImplementsInterface(sourceType, targetType);
					}
					return maflmq.lhgaqa(1) != 0;
				}
				case 1:
					if (targetType.maycev((mafhur)maflmq.lhgaqa(36)) || targetType.maycev((mafhur)maflmq.lhgaqa(35)) || mafhxh.ContainsMatchingInterface(mafhxh.hxxeul((mafhur)maflmq.lhgaqa(36)), targetType))
					{
						return maflmq.lhgaqa(0) != 0;
					}
					if (target.ujmpes)
					{
						return mafhxh.IsDelegateVariant(sourceType, targetType);
					}
					return maflmq.lhgaqa(1) != 0;
				case 2:
					if (!targetType.ujmpez)
					{
						return maflmq.lhgaqa(1) != 0;
					}
					if (!mafhxh.ImplementsInterface(sourceType, targetType))
					{
						return mafhxh.IsInterfaceVariant(sourceType, targetType);
					}
					return maflmq.lhgaqa(0) != 0;
				default:
					return maflmq.lhgaqa(1) != 0;
				}
			}
			// A signature converts to another signature through AreSignaturesCompatible. It can
			// also convert to a mafhyx matching key lhgaqa(37), to one of that definition's
			// interfaces, or to a delegate shape checked by IsDelegateCompatible.
			mafhyz sourceSignature = source as mafhyz;
			if (sourceSignature != null)
			{
				mafhyz targetSignature = target as mafhyz;
				if (targetSignature != null)
				{
					return mafhxh.AreSignaturesCompatible(sourceSignature, targetSignature);
				}
				mafhyx targetType = target as mafhyx;
				if (targetType == null)
				{
					return maflmq.lhgaqa(1) != 0;
				}
				if (targetType.maycev((mafhur)maflmq.lhgaqa(37)) || mafhxh.ContainsMatchingInterface(mafhxh.hxxeul((mafhur)maflmq.lhgaqa(37)), targetType))
				{
					return maflmq.lhgaqa(0) != 0;
				}
				return mafhxh.IsDelegateCompatible(sourceSignature, target);
			}
			// A mafhzc source converts to any ujmpem target or to any mafhzb.
			if (source is mafhzc)
			{
				if (target.ujmpem)
				{
					return maflmq.lhgaqa(0) != 0;
				}
				return target is mafhzb;
			}
			return maflmq.lhgaqa(1) != 0;
		}

		private static bool ImplementsInterface(mafhzh source, mafhzh target)
		{
			if (!target.ujmpez)
			{
				return maflmq.lhgaqa(1) != 0;
			}
			mafhyx sourceType = source as mafhyx;
			if (sourceType == null)
			{
				return maflmq.lhgaqa(1) != 0;
			}
			mafhyx targetType = (mafhyx)target;
			// Listed interfaces on source and on its ujmpef bases are cast to mafhyx and tested
			// with IsInterfaceVariant. A generic interface with compatible arguments therefore
			// counts as implemented.
			while (sourceType != null)
			{
				mafhzh[] interfaces = sourceType.ujmpej.shomwl;
				for (int i = maflmq.lhgaqa(1); i < interfaces.Length; i += maflmq.lhgaqa(0))
				{
					if (mafhxh.IsInterfaceVariant((mafhyx)interfaces[i], targetType))
					{
						return maflmq.lhgaqa(0) != 0;
					}
				}
				sourceType = sourceType.ujmpef;
			}
			return maflmq.lhgaqa(1) != 0;
		}

		private static bool IsInterfaceVariant(mafhyx source, mafhyx target)
		{
			return mafhxh.IsVariantConvertible(source, target);
		}

		private static bool IsDelegateVariant(mafhyx source, mafhyx target)
		{
			return mafhxh.IsVariantConvertible(source, target);
		}

		private static bool IsVariantConvertible(mafhyx source, mafhyx target)
		{
			// Reference equality short-circuits. Otherwise both types must share one ujmpee
			// definition, so their arguments line up by position with the definition's plvmun
			// parameters.
			if (source == target)
			{
				return maflmq.lhgaqa(0) != 0;
			}
			mafhwq definition = source.ujmpee;
			if (definition != target.ujmpee)
			{
				return maflmq.lhgaqa(1) != 0;
			}
			mafhzi parameters = definition.plvmun();
			mafhzi sourceArguments = source.ujmpei;
			mafhzi targetArguments = target.ujmpei;
			for (int i = maflmq.lhgaqa(1); i < parameters.shomwk; i += maflmq.lhgaqa(0))
			{
				mafhzh sourceArgument = sourceArguments[i];
				mafhzh targetArgument = targetArguments[i];
				mafhzl parameter = (mafhzl)parameters[i];
				// Identical arguments pass for any parameter. Otherwise mfjkda rejects, mfjkcz
				// needs IsConvertible(source argument, target argument), and mfjkdb needs the
				// reverse, IsConvertible(target argument, source argument).
				if (sourceArgument == targetArgument)
				{
					continue;
				}
				if (parameter.mfjkda)
				{
					return maflmq.lhgaqa(1) != 0;
				}
				if (parameter.mfjkcz && !mafhxh.IsConvertible(sourceArgument, targetArgument))
				{
					return maflmq.lhgaqa(1) != 0;
				}
				if (parameter.mfjkdb && !mafhxh.IsConvertible(targetArgument, sourceArgument))
				{
					return maflmq.lhgaqa(1) != 0;
				}
			}
			return maflmq.lhgaqa(0) != 0;
		}

		private static bool IsBoxingConvertible(mafhzh source, mafhzh target)
		{
			// Only ujmpem targets can receive a boxed value. A mafhzb source is replaced by its
			// vtqkjx, and any other source needs vtqkjy.
			if (!target.ujmpem)
			{
				return maflmq.lhgaqa(1) != 0;
			}
			mafhzb wrapper = source as mafhzb;
			if (wrapper != null)
			{
				source = wrapper.vtqkjx;
			}
			else if (!source.vtqkjy)
			{
				return maflmq.lhgaqa(1) != 0;
			}
			// The unwrapped source then matches by equality, by derivation, or by implementing the
			// target interface.
			if (object.Equals(source, target) || mafhxh.IsDerivedFrom(source, target))
			{
				return maflmq.lhgaqa(0) != 0;
			}
			return mafhxh.ImplementsInterface(source, target);
		}

		public static bool hxxeva(mafhzh source, mafhzh target)
		{
			mafhyx sourceType = source as mafhyx;
			// A mafhyx source reaches a key lhgaqa(30) target directly, mirroring the shortcut
			// IsConvertible gives ujmpem sources.
			if (sourceType != null && target.maycev((mafhur)maflmq.lhgaqa(30)))
			{
				return maflmq.lhgaqa(0) != 0;
			}
			if (mafhxh.hxxeur(source, target))
			{
				return maflmq.lhgaqa(0) != 0;
			}
			return mafhxh.IsBoxingConvertible(source, target);
		}

		public static bool hxxevb(mafhwq source, mafhwq target)
		{
			if (source == target)
			{
				return maflmq.lhgaqa(0) != 0;
			}
			// For a plvmtr target, the interfaces listed on source and on each plvmth ancestor are
			// compared by their ujmpee definition, so generic arguments are ignored.
			if (target.plvmtr())
			{
				while (source != null)
				{
					mafhzh[] interfaces = source.plvmuu().shomwl;
					for (int i = maflmq.lhgaqa(1); i < interfaces.Length; i += maflmq.lhgaqa(0))
					{
						if (((mafhyx)interfaces[i]).ujmpee == target)
						{
							return maflmq.lhgaqa(0) != 0;
						}
					}
					source = source.plvmth();
				}
				return maflmq.lhgaqa(1) != 0;
			}
			// Otherwise the walk follows plvmuo to base definitions. Source itself was already
			// compared above, and a null plvmuo ends the walk.
			while (source.plvmuo() != null)
			{
				source = source.plvmuo().ujmpee;
				if (source == target)
				{
					return maflmq.lhgaqa(0) != 0;
				}
			}
			return maflmq.lhgaqa(1) != 0;
		}
	}
}
