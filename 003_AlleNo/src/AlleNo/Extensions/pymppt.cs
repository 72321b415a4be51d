/*
 * Decides whether one type object can be used where another is expected. It walks base chains
 * through hugvte, the interface lists each type carries in hugvti.sigeom, array rank and element
 * types, and generic arguments compared parameter by parameter. oskivi and oskivr are the entry
 * points for type objects and oskivs works on definitions, while IsAssignableCore is the hub that
 * the class, array and parameter cases route through. GenericArgumentsMatch and
 * ArrayImplementsGenericInterface call back into IsAssignableCore or oskivi, so one query can
 * recurse through nested generic arguments and array elements. The class holds no state of its
 * own: oskivb and oskivd forward to pymprw.tmiqka and pymppv.ferpis.
 */
namespace AlleNo.Extensions {
    internal static class pymppt {
        /// <summary>
        /// Looks up the definition for a kind through pymprw.tmiqka; oskivc builds on it, and
        /// IsAssignableCore uses oskivc to fetch the types for fixed kind values.
        /// </summary>
        public static pymppc oskivb(pympnd kind) {
            return pymprw.tmiqka(kind);
        }
        public static pymprj oskivc(pympnd kind) {
            return oskivb(kind).mjopkr();
        }
        /// <summary>
        /// Forwards to the registry in pymppv, which yields the first entry registered for this
        /// owner and definition whose flags share a bit with flags, or null when the pair was never
        /// registered.
        /// </summary>
        public static pymppr oskivd(pympmz owner, pymppc definition, pymppu flags) {
            return pymppv.ferpis(owner, definition, flags);
        }
        /// <summary>
        /// Only a target with qvlccw set is searched; any other target gets the same result as an
        /// exhausted search. Each type's own interface list is scanned before moving to its base
        /// via hugvte, so an interface listed on any ancestor counts, and entries are compared with
        /// AreEqual (Equals), not by reference.
        /// </summary>
        private static bool HasInterface(pymprj type, pymprj interfaceType) {
            if (!interfaceType.qvlccw) {
                return pymsha.mckicj(1) != 0;
            }
            while (type != null) {
                pymprt[] interfaces = type.hugvti.sigeom;
                for (int index = pymsha.mckicj(1); index < interfaces.Length; index += pymsha.mckicj(0)) {
                    if (AreEqual(interfaces[index], interfaceType)) {
                        return pymsha.mckicj(0) != 0;
                    }
                }
                type = type.hugvte;
            }
            return pymsha.mckicj(1) != 0;
        }
        /// <summary>
        /// Only a source with qvlccx set goes on to the base-chain test; any other source gets the
        /// same result as a failed IsSubclassOf.
        /// </summary>
        public static bool oskivf(pymprt source, pymprt target) {
            if (source.qvlccx) {
                return IsSubclassOf(source, target);
            }
            return pymsha.mckicj(1) != 0;
        }
        /// <summary>
        /// The target must be a pymprj with qvlccx set. A pymprn source is first replaced by the
        /// pymprj that nyfaon returns. The walk starts at the source's base rather than the source
        /// itself, and compares by reference, so a type is not matched against itself here; oskivi
        /// and GenericParameterAssignable test equality before reaching this.
        /// </summary>
        private static bool IsSubclassOf(pymprt source, pymprt target) {
            pymprj targetClass = target as pymprj;
            if (targetClass == null) {
                return pymsha.mckicj(1) != 0;
            }
            if (!targetClass.qvlccx) {
                return pymsha.mckicj(1) != 0;
            }
            pymprj sourceClass = source as pymprj;
            if (sourceClass == null) {
                pymprn parameter = source as pymprn;
                if (parameter == null) {
                    return pymsha.mckicj(1) != 0;
                }
                sourceClass = parameter.nyfaon();
            }
            for (pymprj current = sourceClass.hugvte; current != null; current = current.hugvte) {
                if (object.ReferenceEquals(current, targetClass)) {
                    return pymsha.mckicj(0) != 0;
                }
            }
            return pymsha.mckicj(1) != 0;
        }
        /// <summary>
        /// Arrays match only when rank (vxragy) and the vxragz flag both agree; the element types
        /// (vxraha) are then compared with IsAssignableCore directly, without the equality test
        /// that oskivi does first.
        /// </summary>
        private static bool ArraysMatch(pymprl source, pymprl target) {
            int sourceRank = source.vxragy;
            int targetRank = target.vxragy;
            if (sourceRank == targetRank && source.vxragz == target.vxragz) {
                return IsAssignableCore(source.vxraha, target.vxraha);
            }
            return pymsha.mckicj(1) != 0;
        }
        /// <summary>
        /// Types equal by Equals return the same result as a successful match; anything else goes
        /// through IsAssignableCore. ArrayImplementsGenericInterface re-enters here when comparing
        /// an array's element type.
        /// </summary>
        public static bool oskivi(pymprt source, pymprt target) {
            if (AreEqual(source, target)) {
                return pymsha.mckicj(0) != 0;
            }
            return IsAssignableCore(source, target);
        }
        private static bool AreEqual(pymprt first, pymprt second) {
            return first.Equals((object)second);
        }
        /// <summary>
        /// Applies only to arrays with vxragz set and to targets with qvlccw set. A target that
        /// mclbqs matches to kind 287 is accepted outright. Otherwise the target's definition must
        /// match one of five fixed kinds, and the array's element type is then checked through
        /// oskivi against the target's generic argument at index pymsha.mckicj(1).
        /// </summary>
        private static bool ArrayImplementsGenericInterface(pymprl source, pymprt target) {
            if (!source.vxragz) {
                return pymsha.mckicj(1) != 0;
            }
            if (!target.qvlccw) {
                return pymsha.mckicj(1) != 0;
            }
            if (target.mclbqs((pympnd)(uint)pymsha.mckicj(287))) {
                return pymsha.mckicj(0) != 0;
            }
            pymprj targetClass = (pymprj)target;
            pymppc definition = targetClass.hugvtd;
            if (!definition.mjopkv((pympnd)(uint)pymsha.mckicj(306))
                && !definition.mjopkv((pympnd)(uint)pymsha.mckicj(289))
                && !definition.mjopkv((pympnd)(uint)pymsha.mckicj(303))
                && !definition.mjopkv((pympnd)(uint)pymsha.mckicj(46))
                && !definition.mjopkv((pympnd)(uint)pymsha.mckicj(45))) {
                return pymsha.mckicj(1) != 0;
            }
            return oskivi(source.vxraha, targetClass.hugvth[pymsha.mckicj(1)]);
        }
        /// <summary>
        /// Dispatches on the source's shape. A pymprj source branches on the kind its definition
        /// reports through mjopkw. A pymprl source is compared with another array or checked
        /// against fixed interface kinds. A pympro source is accepted by a target with wtmfkr set
        /// or by a pymprn target, and any other shape ends at the last dead end. Before any of
        /// this, a source with wtmfkr set is accepted outright by a target of kind 33.
        /// </summary>
        private static bool IsAssignableCore(pymprt source, pymprt target) {
            if (source.wtmfkr) {
                if (target.mclbqs((pympnd)(uint)pymsha.mckicj(33))) {
                    return pymsha.mckicj(0) != 0;
                }
            }
            pymprj sourceClass = source as pymprj;
            if (sourceClass != null) {
                pymprj targetClass = target as pymprj;
                if (targetClass == null) {
                    return pymsha.mckicj(1) != 0;
                }
                pymppp kind = sourceClass.hugvtd.mjopkw();
                // pymsha.mckicj(0) is subtracted from the kind before switching, so each case
                // label is an offset from that value rather than the kind itself.
                switch ((int)kind - pymsha.mckicj(0)) {
                case 0:
                    // In this case the target's own kind decides: one value leads to the
                    // base-chain walk, another to the interface search, and any other value ends
                    // the check.
                    kind = targetClass.hugvtd.mjopkw();
                    if ((int)kind == pymsha.mckicj(0)) {
                        return IsSubclassOf(sourceClass, targetClass);
                    }
                    if ((int)kind == pymsha.mckicj(5)) {
                        return ImplementsCompatibleInterface(sourceClass, targetClass);
                    }
                    return pymsha.mckicj(1) != 0;
                // The target must have qvlccw set. A compatible interface on the source or any
                // ancestor wins; otherwise source and target are compared as two instances of one
                // generic definition.
                case 2:
                    if (!targetClass.qvlccw) {
                        return pymsha.mckicj(1) != 0;
                    }
                    if (ImplementsCompatibleInterface(sourceClass, targetClass)) {
                        return pymsha.mckicj(0) != 0;
                    }
                    return InterfaceArgumentsMatch(sourceClass, targetClass);
                // Accepted when the target is kind 38 or 37, or appears among the interfaces of
                // the type for kind 38. Otherwise only a target with qvlccp set can still match,
                // through its generic arguments.
                case 1:
                    if (targetClass.mclbqs((pympnd)(uint)pymsha.mckicj(38))
                        || targetClass.mclbqs((pympnd)(uint)pymsha.mckicj(37))
                        || HasInterface(oskivc((pympnd)(uint)pymsha.mckicj(38)), targetClass)) {
                        return pymsha.mckicj(0) != 0;
                    }
                    if (target.qvlccp) {
                        return DelegateArgumentsMatch(sourceClass, targetClass);
                    }
                    return pymsha.mckicj(1) != 0;
                default:
                    return pymsha.mckicj(1) != 0;
                }
            }
            pymprl sourceArray = source as pymprl;
            if (sourceArray != null) {
                pymprl targetArray = target as pymprl;
                if (targetArray != null) {
                    return ArraysMatch(sourceArray, targetArray);
                }
                pymprj targetClass = target as pymprj;
                if (targetClass == null) {
                    return pymsha.mckicj(1) != 0;
                }
                // An array is accepted by the type for kind 39 and by any interface that type
                // lists; otherwise the generic-interface rules in ArrayImplementsGenericInterface
                // decide.
                if (targetClass.mclbqs((pympnd)(uint)pymsha.mckicj(39))
                    || HasInterface(oskivc((pympnd)(uint)pymsha.mckicj(39)), targetClass)) {
                    return pymsha.mckicj(0) != 0;
                }
                return ArrayImplementsGenericInterface(sourceArray, target);
            }
            // Sources that are neither pymprj, pymprl nor pympro end here with the same result as
            // the other dead ends above.
            if (!(source is pympro)) {
                return pymsha.mckicj(1) != 0;
            }
            if (target.wtmfkr) {
                return pymsha.mckicj(0) != 0;
            }
            return target is pymprn;
        }
        /// <summary>
        /// Walks the source and its bases. Each listed interface is cast to pymprj and compared
        /// with the target through GenericArgumentsMatch, so an interface built from the same
        /// definition with compatible arguments counts, not only an identical one. A source that is
        /// not a pymprj, or a target without qvlccw, ends the check at once.
        /// </summary>
        private static bool ImplementsCompatibleInterface(pymprt source, pymprt target) {
            if (!target.qvlccw) {
                return pymsha.mckicj(1) != 0;
            }
            pymprj current = source as pymprj;
            if (current == null) {
                return pymsha.mckicj(1) != 0;
            }
            pymprj interfaceType = (pymprj)target;
            while (current != null) {
                pymprt[] interfaces = current.hugvti.sigeom;
                for (int index = pymsha.mckicj(1); index < interfaces.Length; index += pymsha.mckicj(0)) {
                    pymprj candidate = (pymprj)interfaces[index];
                    if (InterfaceArgumentsMatch(candidate, interfaceType)) {
                        return pymsha.mckicj(0) != 0;
                    }
                }
                current = current.hugvte;
            }
            return pymsha.mckicj(1) != 0;
        }
        /// <summary>
        /// InterfaceArgumentsMatch and DelegateArgumentsMatch both defer to GenericArgumentsMatch;
        /// they differ only in which branch of IsAssignableCore calls them.
        /// </summary>
        private static bool InterfaceArgumentsMatch(pymprj source, pymprj target) {
            return GenericArgumentsMatch(source, target);
        }
        private static bool DelegateArgumentsMatch(pymprj source, pymprj target) {
            return GenericArgumentsMatch(source, target);
        }
        /// <summary>
        /// Identical objects match at once; otherwise both must share the same definition object
        /// (hugvtd). Each argument pair is then checked against the definition's parameter at the
        /// same index. Identical arguments always pass, a parameter with wtmfki set rejects any
        /// difference, wtmfkh requires IsAssignableCore from source to target, and wtmfkj requires
        /// it the other way round. A parameter with none of these flags lets differing arguments
        /// through. Example: with one parameter flagged wtmfkh, arguments A and B pass only if
        /// IsAssignableCore(A, B) does.
        /// </summary>
        private static bool GenericArgumentsMatch(pymprj source, pymprj target) {
            if (object.ReferenceEquals(source, target)) {
                return pymsha.mckicj(0) != 0;
            }
            pymppc definition = source.hugvtd;
            if (!object.ReferenceEquals(definition, target.hugvtd)) {
                return pymsha.mckicj(1) != 0;
            }
            pympru parameters = definition.mjoplw();
            pympru sourceArguments = source.hugvth;
            pympru targetArguments = target.hugvth;
            // Both argument lists are indexed up to the parameter count (sigeol), so each must
            // hold at least that many entries.
            for (int index = pymsha.mckicj(1); index < parameters.sigeol; index += pymsha.mckicj(0)) {
                pymprt sourceArgument = sourceArguments[index];
                pymprt targetArgument = targetArguments[index];
                if (object.ReferenceEquals(sourceArgument, targetArgument)) {
                    continue;
                }
                pymprx parameter = (pymprx)parameters[index];
                if (parameter.wtmfki) {
                    return pymsha.mckicj(1) != 0;
                }
                if (parameter.wtmfkh && !IsAssignableCore(sourceArgument, targetArgument)) {
                    return pymsha.mckicj(1) != 0;
                }
                if (parameter.wtmfkj && !IsAssignableCore(targetArgument, sourceArgument)) {
                    return pymsha.mckicj(1) != 0;
                }
            }
            return pymsha.mckicj(0) != 0;
        }
        /// <summary>
        /// Only a target with wtmfkr set qualifies. A pymprn source is replaced by its ubsnnr type,
        /// and any other source must have wtmfkt set. The resulting type then matches by Equals, by
        /// the base-chain walk, or by a compatible interface.
        /// </summary>
        private static bool GenericParameterAssignable(pymprt source, pymprt target) {
            if (!target.wtmfkr) {
                return pymsha.mckicj(1) != 0;
            }
            pymprn parameter = source as pymprn;
            if (parameter != null) {
                source = parameter.ubsnnr;
            } else if (!source.wtmfkt) {
                return pymsha.mckicj(1) != 0;
            }
            if (object.Equals(source, target) || IsSubclassOf(source, target)) {
                return pymsha.mckicj(0) != 0;
            }
            return ImplementsCompatibleInterface(source, target);
        }
        /// <summary>
        /// Widens oskivi: a pymprj source is accepted by a target of kind 33 before the usual
        /// check, and when oskivi does not match, the parameter rules in GenericParameterAssignable
        /// get a last chance.
        /// </summary>
        public static bool oskivr(pymprt source, pymprt target) {
            pymprj sourceClass = source as pymprj;
            if (sourceClass != null) {
                if (target.mclbqs((pympnd)(uint)pymsha.mckicj(33))) {
                    return pymsha.mckicj(0) != 0;
                }
            }
            if (oskivi(source, target)) {
                return pymsha.mckicj(0) != 0;
            }
            return GenericParameterAssignable(source, target);
        }
        /// <summary>
        /// Works on definitions rather than constructed types, and the same object matches at once.
        /// When target.mjopla() holds, the source and its ancestors reached through mjopkq are
        /// searched for an interface whose definition is target, by reference. Otherwise the chain
        /// from mjoplx is followed, taking each step's definition, until it reaches target or
        /// mjoplx returns null.
        /// </summary>
        public static bool oskivs(pymppc source, pymppc target) {
            if (object.ReferenceEquals(source, target)) {
                return pymsha.mckicj(0) != 0;
            }
            if (target.mjopla()) {
                while (source != null) {
                    pymprt[] interfaces = source.mjopmd().sigeom;
                    for (int index = pymsha.mckicj(1); index < interfaces.Length; index += pymsha.mckicj(0)) {
                        pymprj candidate = (pymprj)interfaces[index];
                        if (object.ReferenceEquals(candidate.hugvtd, target)) {
                            return pymsha.mckicj(0) != 0;
                        }
                    }
                    source = source.mjopkq();
                }
                return pymsha.mckicj(1) != 0;
            }
            while (source.mjoplx() != null) {
                source = source.mjoplx().hugvtd;
                if (object.ReferenceEquals(source, target)) {
                    return pymsha.mckicj(0) != 0;
                }
            }
            return pymsha.mckicj(1) != 0;
        }
    }
}
