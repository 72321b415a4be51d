/*
 * Answers type-relation questions: equality, base-class ancestry, interface implementation, array
 * compatibility and generic variance. spfwmq is the central assignability test. It combines
 * equality with IsAssignableCore, which dispatches on whether the source is a qqyqap, a qqyqar
 * array or a qqyqau, then on the source definition's ylvdis kind. Variance checks compare generic
 * arguments pairwise and recurse into IsAssignableCore, so the rules nest. spfwmz adds a
 * wrapper-based rule to spfwmq, and spfwna works on qqypyi definitions rather than constructed
 * types.
 */
namespace AlleNo.Extensions
{
    internal static class qqypyz
    {
        /// <summary>
        /// Resolves an id to a definition through qqyqbc.iwimim; spfwmk builds on this to get the
        /// qqyqap form through ylvdin.
        /// </summary>
        public static qqypyi spfwmj(qqypwj typeId)
        {
            return qqyqbc.iwimim(typeId);
        }

        public static qqyqap spfwmk(qqypwj typeId)
        {
            return qqypyz.spfwmj(typeId).ylvdin();
        }

        public static qqypyx spfwml(qqypwf owner, qqypyi declaringType, qqypza mask)
        {
            return qqypzb.reemug(owner, declaringType, mask);
        }

        private static bool ImplementsInterface(qqyqap type, qqyqap interfaceType)
        {
            // Non-interface targets are rejected before any walk. Otherwise the uxmjmn interface
            // list of each type in the uxmjmj base chain is scanned. Matching uses Equals, so an
            // equal constructed interface counts even when it is a different instance.
            if (!interfaceType.xjnlim)
            {
                return qqytdz.bvtfwh(1) != 0;
            }
            while (type != null)
            {
                qqyqaz[] interfaces = type.uxmjmn.exsekg;
                for (int index = qqytdz.bvtfwh(1); index < interfaces.Length; index += qqytdz.bvtfwh(0))
                {
                    if (qqypyz.AreSameType(interfaces[index], interfaceType))
                    {
                        return qqytdz.bvtfwh(0) != 0;
                    }
                }
                type = type.uxmjmj;
            }
            return qqytdz.bvtfwh(1) != 0;
        }

        public static bool spfwmn(qqyqaz source, qqyqaz target)
        {
            // Only a source with xjnlin set reaches the base-chain check; any other source gets a
            // fixed value without the target being looked at.
            if (source.xjnlin)
            {
                return qqypyz.IsSubclassOf(source, target);
            }
            return qqytdz.bvtfwh(1) != 0;
        }

        private static bool IsSubclassOf(qqyqaz source, qqyqaz target)
        {
            qqyqap targetType;
            // The target must be a qqyqap with xjnlin set. A qqyqat source is first unwrapped
            // through qksowb, and any other non-qqyqap source fails.
            if ((targetType = (target as qqyqap)) == null || !targetType.xjnlin)
            {
                return qqytdz.bvtfwh(1) != 0;
            }
            qqyqap sourceType;
            if ((sourceType = (source as qqyqap)) == null)
            {
                qqyqat wrapper;
                if ((wrapper = (source as qqyqat)) == null)
                {
                    return qqytdz.bvtfwh(1) != 0;
                }
                sourceType = wrapper.qksowb();
            }
            // The walk starts at the source's base, so a type never counts as its own subclass. It
            // compares by reference, so only the same qqyqap instance matches.
            for (qqyqap current = sourceType.uxmjmj; current != null; current = current.uxmjmj)
            {
                if ((object)current == (object)targetType)
                {
                    return qqytdz.bvtfwh(0) != 0;
                }
            }
            return qqytdz.bvtfwh(1) != 0;
        }

        private static bool IsArrayAssignable(qqyqar sourceArray, qqyqar targetArray)
        {
            int sourceRank = sourceArray.pasfsi;
            int targetRank = targetArray.pasfsi;
            // Arrays match only when their ranks (pasfsi) and pasfsj flags are equal. The element
            // types (pasfsk) are then compared through IsAssignableCore rather than spfwmq.
            if (sourceRank != targetRank)
            {
                return qqytdz.bvtfwh(1) != 0;
            }
            if (sourceArray.pasfsj == targetArray.pasfsj)
            {
                return qqypyz.IsAssignableCore(sourceArray.pasfsk, targetArray.pasfsk);
            }
            return qqytdz.bvtfwh(1) != 0;
        }

        public static bool spfwmq(qqyqaz source, qqyqaz target)
        {
            return qqypyz.AreSameType(source, target) || qqypyz.IsAssignableCore(source, target);
        }

        private static bool AreSameType(qqyqaz first, qqyqaz second)
        {
            // Calls the first type's virtual Equals, so a null first argument throws
            // NullReferenceException.
            return first.Equals((object)second);
        }

        private static bool IsArrayAssignableToInterface(qqyqar sourceArray, qqyqaz target)
        {
            // Only arrays with pasfsj set and interface targets go further. A target that qksowa
            // matches against one fixed id succeeds at once. Otherwise the target's definition is
            // compared with a set of ids, and on a hit the array element type is checked with
            // spfwmq against one of the target's generic arguments.
            if (!sourceArray.pasfsj || !target.xjnlim)
            {
                return qqytdz.bvtfwh(1) != 0;
            }
            if (target.qksowa((qqypwj)(uint)qqytdz.bvtfwh(383)))
            {
                return qqytdz.bvtfwh(0) != 0;
            }
            qqyqap targetType = (qqyqap)target;
            qqypyi definition = targetType.uxmjmi;
            if (definition.ylvdir((qqypwj)(uint)qqytdz.bvtfwh(382)) || definition.ylvdir((qqypwj)(uint)qqytdz.bvtfwh(386)) || definition.ylvdir((qqypwj)(uint)qqytdz.bvtfwh(385)) || definition.ylvdir((qqypwj)(uint)qqytdz.bvtfwh(41)) || definition.ylvdir((qqypwj)(uint)qqytdz.bvtfwh(40)))
            {
                return qqypyz.spfwmq(sourceArray.pasfsk, targetType.uxmjmm[qqytdz.bvtfwh(1)]);
            }
            return qqytdz.bvtfwh(1) != 0;
        }

        private static bool IsAssignableCore(qqyqaz source, qqyqaz target)
        {
            // A source with xjnlhz set is accepted for a target that qksowa matches against one
            // fixed id, before any structural check.
            if (source.xjnlhz && target.qksowa((qqypwj)(uint)qqytdz.bvtfwh(26)))
            {
                return qqytdz.bvtfwh(0) != 0;
            }
            qqyqap sourceType;
            if ((sourceType = (source as qqyqap)) != null)
            {
                qqyqap targetType;
                if ((targetType = (target as qqyqap)) == null)
                {
                    return qqytdz.bvtfwh(1) != 0;
                }
                // The adjusted ylvdis kind of the source definition selects the rule. In the zero
                // case, the target's kind chooses between the base-chain walk and a
                // variant-interface search. Case 2 needs an interface target and tries inherited
                // interfaces before a direct variant match. Case 1 accepts two fixed ids or
                // interfaces of one of them, then falls back to variant delegate matching when the
                // target has xjnlif set.
                qqypyv kind = sourceType.uxmjmi.ylvdis();
                switch ((int)kind - qqytdz.bvtfwh(0))
                {
                    case 0:
                        kind = targetType.uxmjmi.ylvdis();
                        if ((int)kind == qqytdz.bvtfwh(0))
                        {
                            return qqypyz.IsSubclassOf(sourceType, targetType);
                        }
                        if ((int)kind == qqytdz.bvtfwh(6))
                        {
                            return qqypyz.ImplementsVariantInterface(sourceType, targetType);
                        }
                        return qqytdz.bvtfwh(1) != 0;
                    case 2:
                        if (!targetType.xjnlim)
                        {
                            return qqytdz.bvtfwh(1) != 0;
                        }
                        if (!qqypyz.ImplementsVariantInterface(sourceType, targetType))
                        {
                            return qqypyz.IsVariantInterfaceMatch(sourceType, targetType);
                        }
                        return qqytdz.bvtfwh(0) != 0;
                    case 1:
                        if (targetType.qksowa((qqypwj)(uint)qqytdz.bvtfwh(32)) || targetType.qksowa((qqypwj)(uint)qqytdz.bvtfwh(31)) || qqypyz.ImplementsInterface(qqypyz.spfwmk((qqypwj)(uint)qqytdz.bvtfwh(32)), targetType))
                        {
                            return qqytdz.bvtfwh(0) != 0;
                        }
                        if (target.xjnlif)
                        {
                            return qqypyz.IsVariantDelegateMatch(sourceType, targetType);
                        }
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        return qqytdz.bvtfwh(1) != 0;
                }
            }
            qqyqar sourceArray;
            // An array source goes to IsArrayAssignable for an array target. For a qqyqap target,
            // it succeeds on one fixed id or on that type's interfaces, then tries the
            // generic-interface rule. Any other target fails.
            if ((sourceArray = (source as qqyqar)) != null)
            {
                qqyqar targetArray;
                if ((targetArray = (target as qqyqar)) != null)
                {
                    return qqypyz.IsArrayAssignable(sourceArray, targetArray);
                }
                qqyqap targetInterface;
                if ((targetInterface = (target as qqyqap)) == null)
                {
                    return qqytdz.bvtfwh(1) != 0;
                }
                if (targetInterface.qksowa((qqypwj)(uint)qqytdz.bvtfwh(33)) || qqypyz.ImplementsInterface(qqypyz.spfwmk((qqypwj)(uint)qqytdz.bvtfwh(33)), targetInterface))
                {
                    return qqytdz.bvtfwh(0) != 0;
                }
                return qqypyz.IsArrayAssignableToInterface(sourceArray, target);
            }
            // A qqyqau source, checked last, matches any target with xjnlhz set or any qqyqat
            // target; every other source fails here.
            if (!(source is qqyqau))
            {
                return qqytdz.bvtfwh(1) != 0;
            }
            if (target.xjnlhz)
            {
                return qqytdz.bvtfwh(0) != 0;
            }
            return target is qqyqat;
        }

        private static bool ImplementsVariantInterface(qqyqaz source, qqyqaz target)
        {
            if (!target.xjnlim)
            {
                return qqytdz.bvtfwh(1) != 0;
            }
            qqyqap sourceType;
            if ((sourceType = (source as qqyqap)) == null)
            {
                return qqytdz.bvtfwh(1) != 0;
            }
            qqyqap targetType = (qqyqap)target;
            // Each interface of each type in the base chain is cast to qqyqap and tested with
            // IsVariantInterfaceMatch, and the first match ends the search.
            while (sourceType != null)
            {
                qqyqaz[] interfaces = sourceType.uxmjmn.exsekg;
                for (int index = qqytdz.bvtfwh(1); index < interfaces.Length; index += qqytdz.bvtfwh(0))
                {
                    qqyqap interfaceType = (qqyqap)interfaces[index];
                    if (qqypyz.IsVariantInterfaceMatch(interfaceType, targetType))
                    {
                        return qqytdz.bvtfwh(0) != 0;
                    }
                }
                sourceType = sourceType.uxmjmj;
            }
            return qqytdz.bvtfwh(1) != 0;
        }

        private static bool IsVariantInterfaceMatch(qqyqap source, qqyqap target)
        {
            // Interfaces and delegates share one variance rule.
            return qqypyz.IsVariantGenericMatch(source, target);
        }

        private static bool IsVariantDelegateMatch(qqyqap source, qqyqap target)
        {
            return qqypyz.IsVariantGenericMatch(source, target);
        }

        private static bool IsVariantGenericMatch(qqyqap source, qqyqap target)
        {
            // Reference-identical types match at once; otherwise both must be built from the same
            // definition object.
            if ((object)source == (object)target)
            {
                return qqytdz.bvtfwh(0) != 0;
            }
            qqypyi definition = source.uxmjmi;
            if ((object)definition != (object)target.uxmjmi)
            {
                return qqytdz.bvtfwh(1) != 0;
            }
            qqyqba parameters = definition.ylvdjs();
            qqyqba sourceArguments = source.uxmjmm;
            qqyqba targetArguments = target.uxmjmm;
            // Compares arguments position by position over the definition's parameter count and
            // skips identical ones. For a differing pair, the parameter's umqrhb flag rejects
            // outright, umqrha requires source-to-target assignability, and umqrhc requires the
            // reverse, each through IsAssignableCore. For example, with one parameter flagged
            // umqrha, instances over A and B match when A is assignable to B.
            for (int index = qqytdz.bvtfwh(1); index < parameters.exsekf; index += qqytdz.bvtfwh(0))
            {
                qqyqaz sourceArgument = sourceArguments[index];
                qqyqaz targetArgument = targetArguments[index];
                if ((object)sourceArgument == (object)targetArgument)
                {
                    continue;
                }
                qqyqbd parameter = (qqyqbd)(object)parameters[index];
                if (parameter.umqrhb)
                {
                    return qqytdz.bvtfwh(1) != 0;
                }
                if (parameter.umqrha && !qqypyz.IsAssignableCore(sourceArgument, targetArgument))
                {
                    return qqytdz.bvtfwh(1) != 0;
                }
                if (parameter.umqrhc && !qqypyz.IsAssignableCore(targetArgument, sourceArgument))
                {
                    return qqytdz.bvtfwh(1) != 0;
                }
            }
            return qqytdz.bvtfwh(0) != 0;
        }

        private static bool IsAssignableThroughWrapper(qqyqaz source, qqyqaz target)
        {
            // The target must have xjnlhz set. A qqyqat source is replaced by its woahmy value,
            // and a non-wrapper source must have xjnlib set. The result then accepts equality,
            // base-chain ancestry or a variant interface.
            if (!target.xjnlhz)
            {
                return qqytdz.bvtfwh(1) != 0;
            }
            qqyqat wrapper;
            if ((wrapper = (source as qqyqat)) != null)
            {
                source = wrapper.woahmy;
            }
            else if (!source.xjnlib)
            {
                return qqytdz.bvtfwh(1) != 0;
            }
            return object.Equals(source, target) || qqypyz.IsSubclassOf(source, target) || qqypyz.ImplementsVariantInterface(source, target);
        }

        public static bool spfwmz(qqyqaz source, qqyqaz target)
        {
            // A qqyqap source meeting a target that qksowa matches against one fixed id is
            // accepted without further checks. Otherwise spfwmq is tried before the wrapper rule.
            if (source is qqyqap && target.qksowa((qqypwj)(uint)qqytdz.bvtfwh(26)))
            {
                return qqytdz.bvtfwh(0) != 0;
            }
            return qqypyz.spfwmq(source, target) || qqypyz.IsAssignableThroughWrapper(source, target);
        }

        public static bool spfwna(qqypyi type, qqypyi ancestor)
        {
            // Works on definitions, and identical definitions match first. For an ancestor flagged
            // by ylvdiw, each interface that ylvdjz lists on the type, and on every type reached
            // through ylvdim, is compared by definition reference, so any constructed form of the
            // ancestor counts.
            if ((object)type == (object)ancestor)
            {
                return qqytdz.bvtfwh(0) != 0;
            }
            if (ancestor.ylvdiw())
            {
                while (type != null)
                {
                    qqyqaz[] interfaces = type.ylvdjz().exsekg;
                    for (int index = qqytdz.bvtfwh(1); index < interfaces.Length; index += qqytdz.bvtfwh(0))
                    {
                        qqyqap interfaceType = (qqyqap)interfaces[index];
                        if ((object)interfaceType.uxmjmi == (object)ancestor)
                        {
                            return qqytdz.bvtfwh(0) != 0;
                        }
                    }
                    type = type.ylvdim();
                }
                return qqytdz.bvtfwh(1) != 0;
            }
            // Otherwise the walk follows ylvdjt to each base's definition. The starting type is
            // not compared again, and reaching a null base means failure.
            while (type.ylvdjt() != null)
            {
                type = type.ylvdjt().uxmjmi;
                if ((object)type == (object)ancestor)
                {
                    return qqytdz.bvtfwh(0) != 0;
                }
            }
            return qqytdz.bvtfwh(1) != 0;
        }
    }
}
