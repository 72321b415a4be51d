/*
 * Static helpers that compare two fkglug values and return a bool, with auajxe as the main entry
 * point. auajxe checks wuacrp on each side, then spntln in both directions, fkgluk against wuacsc,
 * the wuacrh definitions of two fkgltw values, and fkglty shapes, before it falls back to auajxf.
 * The array and generic-argument cases call auajxe again on element types or type arguments.
 * auajxf and auajxg compare two fkgltw values that share one wuacrh, argument by argument, and
 * auajxh and auajxi are one check with the operands swapped. Every result is either
 * fkgozg.fmodpn(0) != 0 or fkgozg.fmodpn(1) != 0.
 */
namespace AlleNo.Extensions
{
    internal static class fkglqf
    {
        /// <summary>
        /// When source has wuacrp, the result comes only from spntln(source, target); otherwise
        /// target is never inspected.
        /// </summary>
        public static bool auajxd(fkglug source, fkglug target)
        {
            if (source.wuacrp)
            {
                return fkglsg.spntln(source, target);
            }
            return fkgozg.fmodpn(1) != 0;
        }

        public static bool auajxe(fkglug source, fkglug target)
        {
            // This branch runs when at least one side lacks wuacrp. The side that has wuacrp goes
            // first into spntln, and if neither side has it, the fmodpn(1) result is returned with
            // no further checks.
            if (!source.wuacrp || !target.wuacrp)
            {
                if (source.wuacrp)
                {
                    return fkglsg.spntln(source, target);
                }
                if (target.wuacrp)
                {
                    return fkglsg.spntln(target, source);
                }
                return fkgozg.fmodpn(1) != 0;
            }

            // Both sides have wuacrp from here on, and spntln is tried in both orders, so this
            // step gives the same answer if the operands are swapped.
            if (fkglsg.spntln(source, target) || fkglsg.spntln(target, source))
            {
                return fkgozg.fmodpn(0) != 0;
            }

            // A fkgluk paired with a side that has wuacsc gives the same result in either order.
            if ((source.wuacsc && target is fkgluk) || (source is fkgluk && target.wuacsc))
            {
                return fkgozg.fmodpn(0) != 0;
            }

            fkgltw sourceGeneric = source as fkgltw;
            if (sourceGeneric != null)
            {
                fkgltw targetGeneric = target as fkgltw;
                if (targetGeneric != null)
                {
                    fkglrp sourceDefinition = sourceGeneric.wuacrh;
                    fkglrp targetDefinition = targetGeneric.wuacrh;
                    // The first two tests mirror each other, with the yiawqa exclusion applied
                    // only on the yiawpm side, and the third needs yiawpo on both sides. If none
                    // of them match, control moves on to the fkglty checks.
                    if (sourceDefinition.yiawpm() && !sourceDefinition.yiawqa() && targetDefinition.yiawpo())
                    {
                        return fkgozg.fmodpn(0) != 0;
                    }
                    if (sourceDefinition.yiawpo() && targetDefinition.yiawpm() && !targetDefinition.yiawqa())
                    {
                        return fkgozg.fmodpn(0) != 0;
                    }
                    if (sourceDefinition.yiawpo() && targetDefinition.yiawpo())
                    {
                        return fkgozg.fmodpn(0) != 0;
                    }
                }
            }

            fkglty sourceArray = source as fkglty;
            if (sourceArray != null)
            {
                fkglty targetArray = target as fkglty;
                if (targetArray != null)
                {
                    // Two fkglty values must agree on both ropprr and ropprs before their ropprt
                    // values are compared recursively. Any mismatch returns without looking at
                    // ropprt.
                    if (sourceArray.ropprr == targetArray.ropprr && sourceArray.ropprs == targetArray.ropprs)
                    {
                        return fkglqf.auajxe(sourceArray.ropprt, targetArray.ropprt);
                    }
                    return fkgozg.fmodpn(1) != 0;
                }

                // A fkglty source against a non-fkglty target needs ropprs on the source and
                // wuacsc on the target. Target is then cast to fkgltw, and that cast throws if
                // target is not one.
                if (!sourceArray.ropprs || !target.wuacsc)
                {
                    return fkgozg.fmodpn(1) != 0;
                }

                fkgltw targetType = (fkgltw)target;
                fkgluh targetArguments = targetType.wuacrl;
                // The dnsxxu count must equal fmodpn(0) exactly, and the argument used later is
                // read at index fmodpn(1).
                if (targetArguments.dnsxxu != fkgozg.fmodpn(0))
                {
                    return fkgozg.fmodpn(1) != 0;
                }

                // Either lookup may return null, and a null one is skipped. The path goes on only
                // if at least one non-null definition matches the target's wuacrh under spntlx.
                fkglrp firstDefinition = fkglsg.spntlg((fkglpq)fkgozg.fmodpn(390));
                fkglrp secondDefinition = fkglsg.spntlg((fkglpq)fkgozg.fmodpn(44));
                if ((firstDefinition == null || !fkglsg.spntlx(firstDefinition, targetType.wuacrh))
                    && (secondDefinition == null || !fkglsg.spntlx(secondDefinition, targetType.wuacrh)))
                {
                    return fkgozg.fmodpn(1) != 0;
                }

                return fkglqf.auajxe(sourceArray.ropprt, targetArguments[fkgozg.fmodpn(1)]);
            }

            fkglty targetArrayType = target as fkglty;
            if (targetArrayType != null)
            {
                fkgltw sourceType = source as fkgltw;
                if (sourceType != null)
                {
                    // A source that spntln matches against the spntlh lookup returns early, before
                    // any shape checks.
                    if (fkglsg.spntln(fkglsg.spntlh((fkglpq)fkgozg.fmodpn(37)), source))
                    {
                        return fkgozg.fmodpn(0) != 0;
                    }

                    if (!targetArrayType.ropprs || !source.wuacsc || sourceType.wuacrl.dnsxxu != fkgozg.fmodpn(0))
                    {
                        return fkgozg.fmodpn(1) != 0;
                    }

                    fkglrp firstDefinition = fkglsg.spntlg((fkglpq)fkgozg.fmodpn(390));
                    fkglrp secondDefinition = fkglsg.spntlg((fkglpq)fkgozg.fmodpn(44));
                    if ((firstDefinition == null || !fkglsg.spntlx(firstDefinition, sourceType.wuacrh))
                        && (secondDefinition == null || !fkglsg.spntlx(secondDefinition, sourceType.wuacrh)))
                    {
                        return fkgozg.fmodpn(1) != 0;
                    }

                    fkglug elementType = targetArrayType.ropprt;
                    fkglug argumentType = sourceType.wuacrl[fkgozg.fmodpn(1)];
                    // Identical objects return without recursion. The array's element goes in as
                    // the first operand, as in the fkglty-source branch, so the operand order here
                    // follows the array side rather than the source side.
                    if (object.ReferenceEquals(elementType, argumentType))
                    {
                        return fkgozg.fmodpn(0) != 0;
                    }
                    return fkglqf.auajxe(elementType, argumentType);
                }
            }

            // A fkglty source never reaches this point, because every path in its branch returns.
            if (fkglqf.auajxf(source, target))
            {
                return fkgozg.fmodpn(0) != 0;
            }
            return fkgozg.fmodpn(1) != 0;
        }

        public static bool auajxf(fkglug source, fkglug target)
        {
            // Only a fkgltw target is passed on to auajxg.
            fkgltw targetGeneric = target as fkgltw;
            if (targetGeneric != null)
            {
                return fkglqf.auajxg(source, targetGeneric);
            }
            return fkgozg.fmodpn(1) != 0;
        }

        public static bool auajxg(fkglug source, fkgltw target)
        {
            fkgltw sourceGeneric = source as fkgltw;
            // Both sides must be fkgltw with wuacrv set and the very same wuacrh object. A pair
            // that spntln already matches ends here with the fmodpn(1) result.
            if (sourceGeneric == null
                || !sourceGeneric.wuacrv
                || !target.wuacrv
                || !object.ReferenceEquals(sourceGeneric.wuacrh, target.wuacrh)
                || fkglsg.spntln(sourceGeneric, target))
            {
                return fkgozg.fmodpn(1) != 0;
            }

            // The loop bound comes from the yiawqk list, but both wuacrl lists are read at the
            // same index, so each must be at least that long.
            fkgluh parameters = sourceGeneric.wuacrh.yiawqk();
            fkgluh sourceArguments = sourceGeneric.wuacrl;
            fkgluh targetArguments = target.wuacrl;
            for (int index = fkgozg.fmodpn(1); index < parameters.dnsxxu; index += fkgozg.fmodpn(0))
            {
                fkglug sourceArgument = sourceArguments[index];
                fkglug targetArgument = targetArguments[index];
                // Reference-equal arguments are skipped before their parameter is read, so no flag
                // is checked for them.
                if (object.ReferenceEquals(sourceArgument, targetArgument))
                {
                    continue;
                }

                // Flags are checked in order. enbgnc ends the loop for any differing argument, and
                // enbgnb defers to auajxe with source first. enbgnd continues only when both
                // arguments have wuacrp, and a parameter with none of the three lets the pair
                // through.
                fkgluk parameter = (fkgluk)parameters[index];
                if (parameter.enbgnc)
                {
                    return fkgozg.fmodpn(1) != 0;
                }

                if (parameter.enbgnb)
                {
                    if (fkglqf.auajxe(sourceArgument, targetArgument))
                    {
                        continue;
                    }
                    return fkgozg.fmodpn(1) != 0;
                }

                if (!parameter.enbgnd)
                {
                    continue;
                }

                if (sourceArgument.wuacrp && targetArgument.wuacrp)
                {
                    continue;
                }
                return fkgozg.fmodpn(1) != 0;
            }
            // This point is reached only when every index took a continue branch.
            return fkgozg.fmodpn(0) != 0;
        }

        public static bool auajxh(fkglug member, fkglug container)
        {
            // Only a fkglua container is checked, by reference identity between member and its
            // xcsnrg.
            fkglua declaringType = container as fkglua;
            if (declaringType != null)
            {
                return object.ReferenceEquals(member, declaringType.xcsnrg);
            }
            return fkgozg.fmodpn(1) != 0;
        }

        public static bool auajxi(fkglug container, fkglug member)
        {
            // This is the same test as auajxh, taking the container first.
            return fkglqf.auajxh(member, container);
        }
    }
}
