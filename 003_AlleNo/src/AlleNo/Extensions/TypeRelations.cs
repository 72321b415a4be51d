/*
 * Answers conversion and inheritance questions between types and keeps no state between calls.
 * IsConvertible tries an Object target first, then identity or reference conversion, then
 * conversion through a type parameter's xcsnrg or through a base. IsReferenceConvertible splits on
 * the source's shape: a named type by its definition's yiawpk, an array, or an fkglub. It recurses
 * through IsVariantConvertible, which compares type arguments one at a time, and through
 * AreArraysConvertible for element types. InheritsFrom works on definitions rather than
 * constructed types: it walks implemented interfaces when the base passes yiawpo, and follows the
 * yiawql chain otherwise.
 */
namespace AlleNo.Extensions
{
    internal static class TypeRelations
    {
        public static fkglrp GetSpecialDefinition(fkglpq specialType)
        {
            // GetSpecialType calls yiawpf on this result, so it depends on the lookup returning a
            // definition.
            return fkgluj.kkjsbk(specialType);
        }

        public static fkgltw GetSpecialType(fkglpq specialType)
        {
            return GetSpecialDefinition(specialType).yiawpf();
        }

        /// <summary>Creates new node of specified kind.</summary>
        public static SymbolNode CreateNode(fkglpm declaration, fkglrp definition, fkglsh mask)
        {
            return fkglsi.otaymk(declaration, definition, mask);
        }

        private static bool ImplementsInterface(fkgltw type, fkgltw interfaceType)
        {
            // Only targets with wuacsc set are searched.
            if (!interfaceType.wuacsc)
            {
                return false;
            }

            // The walk visits the type and each of its wuacri ancestors, comparing every entry of
            // their wuacrm lists by Equals, so a match on any ancestor counts.
            for (fkgltw current = type; current != null; current = current.wuacri)
            {
                foreach (fkglug implemented in current.wuacrm.dnsxxv)
                {
                    if (AreEqual(implemented, interfaceType))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public static bool IsClassConvertible(fkglug source, fkglug target)
        {
            // Only a source with wuacsd set is considered; it then goes through the base-chain
            // walk.
            if (source.wuacsd)
            {
                return IsDerivedClass(source, target);
            }

            return false;
        }

        private static bool IsDerivedClass(fkglug source, fkglug target)
        {
            // The target must be an fkgltw with wuacsd set; an fkglua source is replaced by the
            // fkgltw that ugcyfr returns, and any other non-fkgltw source fails.
            fkgltw targetClass = target as fkgltw;
            if (targetClass == null || !targetClass.wuacsd)
            {
                return false;
            }

            fkgltw sourceClass = source as fkgltw;
            if (sourceClass == null)
            {
                fkglua typeParameter = source as fkglua;
                if (typeParameter == null)
                {
                    return false;
                }

                sourceClass = typeParameter.ugcyfr();
            }

            // The walk starts at the source's wuacri, so a type never derives from itself here.
            // Example: with chain C, B, A, checking C against A visits B and then A and returns
            // true, while C against C returns false.
            for (fkgltw baseType = sourceClass.wuacri; baseType != null; baseType = baseType.wuacri)
            {
                if (baseType == targetClass)
                {
                    return true;
                }
            }

            return false;
        }

        private static bool AreArraysConvertible(fkglty source, fkglty target)
        {
            // Both arrays must agree on ropprr and ropprs; the ropprt members are then checked by
            // IsReferenceConvertible, not by the identity-first check.
            if (source.ropprr != target.ropprr || source.ropprs != target.ropprs)
            {
                return false;
            }

            return IsReferenceConvertible(source.ropprt, target.ropprt);
        }

        public static bool IsIdentityOrReferenceConvertible(fkglug source, fkglug target)
        {
            // Equal types pass at once; everything else falls back to the reference rules.
            if (AreEqual(source, target))
            {
                return true;
            }

            return IsReferenceConvertible(source, target);
        }

        private static bool AreEqual(fkglug first, fkglug second)
        {
            return first.Equals(second);
        }

        private static bool IsArrayInterfaceConvertible(fkglty array, fkglug target)
        {
            // This needs ropprs on the array and wuacsc on the target, and an IEnumerable target
            // then succeeds outright.
            if (!array.ropprs || !target.wuacsc)
            {
                return false;
            }

            if (target.ugcyfq(fkglpq.IEnumerable))
            {
                return true;
            }

            fkgltw targetType = (fkgltw)target;
            fkglrp definition = targetType.wuacrh;
            // For these five generic definitions, the array's ropprt must convert by identity or
            // reference to the target's first type argument; any other interface fails.
            if (definition.yiawpj(fkglpq.IEnumerableOfT)
                || definition.yiawpj(fkglpq.IListOfT)
                || definition.yiawpj(fkglpq.ICollectionOfT)
                || definition.yiawpj(fkglpq.IReadOnlyListOfT)
                || definition.yiawpj(fkglpq.IReadOnlyCollectionOfT))
            {
                return IsIdentityOrReferenceConvertible(array.ropprt, targetType.wuacrl[0]);
            }

            return false;
        }

        private static bool IsReferenceConvertible(fkglug source, fkglug target)
        {
            // A source with wuacrp set converts to Object whatever its shape.
            if (source.wuacrp && target.ugcyfq(fkglpq.Object))
            {
                return true;
            }

            fkgltw sourceType = source as fkgltw;
            if (sourceType != null)
            {
                fkgltw targetType = target as fkgltw;
                if (targetType == null)
                {
                    return false;
                }

                // The source definition's yiawpk picks the rules: a class uses the base walk for
                // class targets and the interface search for interface targets.
                switch (sourceType.wuacrh.yiawpk())
                {
                    case fkglsc.Class:
                        {
                            fkglsc targetKind = targetType.wuacrh.yiawpk();
                            if (targetKind == fkglsc.Class)
                            {
                                return IsDerivedClass(sourceType, targetType);
                            }

                            if (targetKind == fkglsc.Interface)
                            {
                                return ImplementsVariantInterface(sourceType, targetType);
                            }

                            return false;
                        }

                    case fkglsc.Interface:
                        // An interface source first searches its own implemented interfaces, then
                        // compares itself directly with the target argument by argument.
                        if (!targetType.wuacsc)
                        {
                            return false;
                        }

                        if (ImplementsVariantInterface(sourceType, targetType))
                        {
                            return true;
                        }

                        return IsVariantConvertibleInterface(sourceType, targetType);
                    case fkglsc.Delegate:
                        // A delegate converts to MulticastDelegate, to Delegate, or to any
                        // interface found in MulticastDelegate's hierarchy; a wuacrv target is
                        // then tried as the same definition with argument checks.
                        if (targetType.ugcyfq(fkglpq.MulticastDelegate)
                            || targetType.ugcyfq(fkglpq.Delegate)
                            || ImplementsInterface(GetSpecialType(fkglpq.MulticastDelegate), targetType))
                        {
                            return true;
                        }

                        if (target.wuacrv)
                        {
                            return IsVariantConvertibleDelegate(sourceType, targetType);
                        }

                        return false;
                    default:
                        return false;
                }
            }

            fkglty sourceArray = source as fkglty;
            if (sourceArray != null)
            {
                fkglty targetArray = target as fkglty;
                if (targetArray != null)
                {
                    // Array to array goes through AreArraysConvertible.
                    return AreArraysConvertible(sourceArray, targetArray);
                }

                fkgltw targetType = target as fkgltw;
                if (targetType == null)
                {
                    return false;
                }

                // Otherwise an array reaches Array or any interface in Array's hierarchy, and
                // failing that only the generic interfaces that IsArrayInterfaceConvertible
                // accepts.
                if (targetType.ugcyfq(fkglpq.Array) || ImplementsInterface(GetSpecialType(fkglpq.Array), targetType))
                {
                    return true;
                }

                return IsArrayInterfaceConvertible(sourceArray, target);
            }

            if (source is fkglub)
            {
                // An fkglub source converts to any wuacrp target and to any fkglua target.
                if (target.wuacrp)
                {
                    return true;
                }

                return target is fkglua;
            }

            return false;
        }

        private static bool ImplementsVariantInterface(fkglug source, fkglug target)
        {
            if (!target.wuacsc)
            {
                return false;
            }

            fkgltw sourceType = source as fkgltw;
            if (sourceType == null)
            {
                return false;
            }

            fkgltw targetType = (fkgltw)target;
            // Every interface listed on the source or its ancestors is compared with the target by
            // IsVariantConvertible, so a match through related type arguments counts, not only an
            // exact one.
            for (fkgltw current = sourceType; current != null; current = current.wuacri)
            {
                foreach (fkglug implemented in current.wuacrm.dnsxxv)
                {
                    if (IsVariantConvertibleInterface((fkgltw)implemented, targetType))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private static bool IsVariantConvertibleInterface(fkgltw source, fkgltw target)
        {
            return IsVariantConvertible(source, target);
        }

        private static bool IsVariantConvertibleDelegate(fkgltw source, fkgltw target)
        {
            return IsVariantConvertible(source, target);
        }

        private static bool IsVariantConvertible(fkgltw source, fkgltw target)
        {
            // Two constructions of one definition pass when each type argument matches or meets
            // its parameter's flag: enbgnc rejects any difference, enbgnb needs source-to-target
            // conversion, and enbgnd needs the reverse. Example: one enbgnb parameter, with source
            // argument B derived from target argument A, gives IsReferenceConvertible(B, A) true,
            // so the result is true; swapping the arguments fails.
            if (source == target)
            {
                return true;
            }

            fkglrp definition = source.wuacrh;
            if (definition != target.wuacrh)
            {
                return false;
            }

            fkgluh typeParameters = definition.yiawqk();
            fkgluh sourceArguments = source.wuacrl;
            fkgluh targetArguments = target.wuacrl;
            // Both argument lists belong to constructions of the same definition, so the
            // definition's parameter count indexes them.
            for (int i = 0; i < typeParameters.dnsxxu; i++)
            {
                fkglug sourceArgument = sourceArguments[i];
                fkglug targetArgument = targetArguments[i];
                if (sourceArgument == targetArgument)
                {
                    continue;
                }

                fkgluk typeParameter = (fkgluk)typeParameters[i];
                if (typeParameter.enbgnc)
                {
                    return false;
                }

                if (typeParameter.enbgnb && !IsReferenceConvertible(sourceArgument, targetArgument))
                {
                    return false;
                }

                if (typeParameter.enbgnd && !IsReferenceConvertible(targetArgument, sourceArgument))
                {
                    return false;
                }
            }

            return true;
        }

        private static bool IsBaseOrInterfaceConvertible(fkglug source, fkglug target)
        {
            // A wuacrp target is required; an fkglua source is replaced by its xcsnrg, and any
            // other source needs xcsnrh set.
            if (!target.wuacrp)
            {
                return false;
            }

            fkglua typeParameter = source as fkglua;
            if (typeParameter != null)
            {
                source = typeParameter.xcsnrg;
            }
            else if (!source.xcsnrh)
            {
                return false;
            }

            // If xcsnrg is null, this check and ImplementsVariantInterface both return false
            // without throwing.
            if (object.Equals(source, target) || IsDerivedClass(source, target))
            {
                return true;
            }

            return ImplementsVariantInterface(source, target);
        }

        public static bool IsConvertible(fkglug source, fkglug target)
        {
            // Any fkgltw source reaches an Object target without the searches below.
            if (source is fkgltw && target.ugcyfq(fkglpq.Object))
            {
                return true;
            }

            if (IsIdentityOrReferenceConvertible(source, target))
            {
                return true;
            }

            return IsBaseOrInterfaceConvertible(source, target);
        }

        public static bool InheritsFrom(fkglrp definition, fkglrp baseDefinition)
        {
            // A definition counts as inheriting from itself.
            if (definition == baseDefinition)
            {
                return true;
            }

            // When the base passes yiawpo, each interface on the definition and on its yiawpe
            // ancestors is compared by its wuacrh definition, so any construction of a generic
            // base matches.
            if (baseDefinition.yiawpo())
            {
                for (fkglrp current = definition; current != null; current = current.yiawpe())
                {
                    foreach (fkglug implemented in current.yiawqr().dnsxxv)
                    {
                        if (((fkgltw)implemented).wuacrh == baseDefinition)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }

            fkglrp ancestor = definition;
            // Otherwise the yiawql chain is followed through wuacrh until it returns null; the
            // starting definition was already compared above.
            while (ancestor.yiawql() != null)
            {
                ancestor = ancestor.yiawql().wuacrh;
                if (ancestor == baseDefinition)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
