/*
 * Represents a node that refers to a method and turns that reference into a live reflection object
 * on demand. The constructor bundles the method, its declaring type and any type arguments into
 * one pympsh, exposed as mtuyif. Both getters read from that pympsh on every call and cache
 * nothing. mtuyig and mtuyih search the runtime declaring type for a member that shares the stored
 * member's metadata definition and whose parameter types also pass takjbs, and they throw from
 * pympmr.vtibvf when no member does.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal sealed class pympqv : pympqp
    {
        private readonly pympsh methodReference;

        public pympqv(pymprt type, pymppi method, pymprj declaringType, pympru typeArguments) : base((pympog) pymsha.mckicj(303), type)
        {
            methodReference = new pympsh(method, declaringType, typeArguments);
        }

        public pympsh mtuyif => methodReference;

        public MethodInfo mtuyig
        {
            get
            {
                pymprj declaringType = mtuyif.ftvywb;
                Type type = declaringType.wtmfku;
                pymppi method = mtuyif.nprtqp();
                pymprw.tmiqke(method.qfpfwm, declaringType, method.qfpfww);
                MethodInfo methodInfo = method.qfpfwv as MethodInfo;
                pympru parameterTypes = pymprw.tmiqkg(method.lwiquw, declaringType, method.qfpfww);
                // A type that is neither generic nor nested is replaced by the stored MethodInfo's
                // own DeclaringType, while generic or nested types are searched as given.
                if (!type.IsGenericType && !type.IsNested)
                {
                    type = methodInfo.DeclaringType;
                }

                foreach (MethodInfo current in type.GetRuntimeMethods())
                {
                    // Matching on metadata definition lets a method on a constructed generic type
                    // match the stored one, even though their MethodInfo objects differ.
                    if (!current.HasSameMetadataDefinitionAs(methodInfo))
                    {
                        continue;
                    }

                    bool matches = true;
                    ParameterInfo[] parameters = current.GetParameters();
                    // Only as many positions as the computed list holds are compared, and the
                    // first takjbs mismatch rejects the candidate.
                    for (var i = 0; i < parameterTypes.sigeol; i++)
                    {
                        if (!takjbs(parameters[i].ParameterType, parameterTypes[i].wtmfku))
                        {
                            matches = false;
                            break;
                        }
                    }

                    if (!matches)
                    {
                        continue;
                    }

                    if (current.IsGenericMethod)
                    {
                        pympru typeArguments = mtuyif.tcelcm;
                        // A null type-argument list counts as zero, which gives MakeGenericMethod
                        // an empty array.
                        int count = ((typeArguments != null) ? typeArguments.sigeol : 0);
                        var genericArguments = new Type[count];
                        if (count > 0)
                        {
                            for (var m = 0; m < mtuyif.tcelcm.sigeol; m++)
                            {
                                genericArguments[m] = mtuyif.tcelcm[m].wtmfku;
                            }
                        }

                        return current.MakeGenericMethod(genericArguments);
                    }

                    return current;
                }

                throw pympmr.vtibvf();
            }
        }

        /// <summary>
        /// Runs the same search over constructors, but gets parameter types from pymprw.tmiqkh
        /// without qfpfww, takes binding flags from pymsha.mckicj(8), and does no generic closing.
        /// </summary>
        public ConstructorInfo mtuyih
        {
            get
            {
                pymprj declaringType = mtuyif.ftvywb;
                pymppi method = mtuyif.nprtqp();
                Type type = declaringType.wtmfku;
                pympru parameterTypes = pymprw.tmiqkh(method.lwiquw, declaringType);
                ConstructorInfo constructorInfo = (ConstructorInfo) method.qfpfwv;
                if (!type.IsGenericType && !type.IsNested)
                {
                    type = constructorInfo.DeclaringType;
                }

                ConstructorInfo[] constructors = type.GetConstructors((BindingFlags) pymsha.mckicj(8));
                foreach (ConstructorInfo candidate in constructors)
                {
                    if (!candidate.HasSameMetadataDefinitionAs(constructorInfo))
                    {
                        continue;
                    }

                    bool matches = true;
                    ParameterInfo[] parameters = candidate.GetParameters();
                    for (var j = 0; j < parameterTypes.sigeol; j++)
                    {
                        if (!takjbs(parameters[j].ParameterType, parameterTypes[j].wtmfku))
                        {
                            matches = false;
                            break;
                        }
                    }

                    if (matches)
                    {
                        return candidate;
                    }
                }

                throw pympmr.vtibvf();
            }
        }

        /// <summary>
        /// Each read of the node's value reruns the method search.
        /// </summary>
        public override object yllohg => mtuyig;
    }
}
