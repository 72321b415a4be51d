/*
 * Models a type as a tree of descriptor nodes and answers questions about it. The kind tag selects
 * the shape of each node: a class node, an array, pointer, by-reference or nullable wrapper around
 * one inner node, a generic parameter, and other kinds. The tag must agree with the concrete
 * subclass, because branches cast with `as` and then dereference the result. Most queries either
 * test the node itself or walk inward through wrappers to a class node and ask its class info. The
 * matching System.Type is built lazily, inner node first, and cached. A recursive flag is memoized
 * through pgfgpz, and pgfgqc copies two more flags from the inner node.
 */
namespace IronXL.Extensions
{
    internal abstract partial class yexogo
    {
        /// <summary>
        /// Drives every switch below; it is set only through pgfgpt and is never inferred from the
        /// subclass.
        /// </summary>
        private yexogr typeKind;
        private yexoaj source;
        private bool firstInheritedFlag;
        private bool secondInheritedFlag;
        /// <summary>
        /// Together with containsFlagComputed this holds the memoized pgfgqa answer; pgfgpz always
        /// writes both fields at once.
        /// </summary>
        private bool containsFlag;
        private bool containsFlagComputed;
        /// <summary>
        /// A null from ResolveType is not distinguishable from "not yet resolved", so kinds that
        /// resolve to null are recomputed on every access.
        /// </summary>
        private System.Type cachedType;

        public yexogb pgfgov()
        {
            return this as yexogb;
        }

        public yexogf pgfgow()
        {
            return this as yexogf;
        }

        public yexogd pgfgox()
        {
            return this as yexogd;
        }

        public yexogl pgfgoy()
        {
            return this as yexogl;
        }

        public yexogk pgfgoz()
        {
            return this as yexogk;
        }

        public yexogh pgfgpa()
        {
            return this as yexogh;
        }

        public yexogt pgfgpb()
        {
            return this as yexogt;
        }

        public bool pgfgpc()
        {
            return this is yexogb;
        }

        public bool pgfgpd()
        {
            return this is yexogw;
        }

        public bool pgfgpe()
        {
            return this is yexogi;
        }

        public bool pgfgpf()
        {
            return this is yexogj;
        }

        public bool pgfgpg()
        {
            return this is yexoge;
        }

        public bool pgfgph()
        {
            return this is yexogg;
        }

        public bool pgfgpi()
        {
            return this is yexogf;
        }

        public bool pgfgpj()
        {
            return this is yexogd;
        }

        public bool pgfgpk()
        {
            return this is yexogl;
        }

        public bool pgfgpl()
        {
            return this is yexogk;
        }

        public bool pgfgpm()
        {
            return this is yexogh;
        }

        public bool pgfgpn()
        {
            return this is yexogt;
        }

        public bool pgfgpo()
        {
            // Both masks must be fully present, so the resolved type needs the Interface bit and
            // all three visibility bits set (visibility value 7, NestedFamORAssem); any other
            // combination gives false.
            return (this.ryuqvz.Attributes & (System.Reflection.TypeAttributes.ClassSemanticsMask | System.Reflection.TypeAttributes.VisibilityMask)) == (System.Reflection.TypeAttributes.ClassSemanticsMask | System.Reflection.TypeAttributes.VisibilityMask);
        }

        public bool pgfgpp()
        {
            // Generic interfaces match by definition whatever their type arguments, so IList<int>
            // and IList<string> both pass; a concrete class such as List<int> fails, because its
            // definition is List<> and not one of the listed interfaces.
            if (this.ryuqvz.IsGenericType && (this.ryuqvz.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IList<>) ||
                this.ryuqvz.GetGenericTypeDefinition() == typeof(System.Collections.Generic.ICollection<>) ||
                this.ryuqvz.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IEnumerable<>) ||
                this.ryuqvz.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IReadOnlyList<>) ||
                this.ryuqvz.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IReadOnlyCollection<>) ||
                this.ryuqvz.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IDictionary<,>) ||
                this.ryuqvz.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IReadOnlyDictionary<,>)) ||
                this.ryuqvz == typeof(System.Collections.IList) ||
                this.ryuqvz == typeof(System.Collections.ICollection) ||
                this.ryuqvz == typeof(System.Collections.IEnumerable) ||
                this.ryuqvz == typeof(System.Collections.Specialized.INotifyCollectionChanged) ||
                this.ryuqvz == typeof(System.ComponentModel.INotifyPropertyChanged))
            {
                return true;
            }
            return false;
        }

        public bool IsGenericParameter
        {
            get
            {
                // Answers from the node's subclass (yexogt), not from
                // System.Type.IsGenericParameter, so it needs no type resolution.
                return this.pgfgpn();
            }
        }

        public System.Type ryuqvz
        {
            get
            {
                if (this.cachedType == null)
                {
                    this.cachedType = yexogo.ResolveType(this);
                }
                return this.cachedType;
            }
        }

        /// <summary>
        /// Recurses through ryuqvz on the inner descriptor, so each wrapper resolves and caches its
        /// inner type before building its own.
        /// </summary>
        private static System.Type ResolveType(yexogo descriptor)
        {
            System.Type type = null;
            switch (descriptor.pgfgps())
            {
                case yexogr.jfybqx: return pgfgpr(descriptor.pgfgov());
                case yexogr.jfybrh:
                    {
                        yexogd arrayInfo = descriptor.pgfgox();
                        type = arrayInfo.crgmxe().ryuqvz;
                        // wncevt picks the single-dimension vector form T[]; otherwise tnjqcp is
                        // the rank, so a rank of 2 gives T[,], and per reflection a rank of 1
                        // gives T[*], which is a different type from T[].
                        return arrayInfo.wncevt ? type.MakeArrayType() : type.MakeArrayType(arrayInfo.tnjqcp);
                    }
                case yexogr.jfybri:
                    {
                        yexogl pointerInfo = descriptor.pgfgoy();
                        System.Type pointedType = pointerInfo.nyoioo().ryuqvz;
                        return pointedType.MakePointerType();
                    }
                case yexogr.jfybrj:
                    {
                        yexogk byRefInfo = descriptor.pgfgoz();
                        System.Type referencedType = byRefInfo.tmqhtx().ryuqvz;
                        return referencedType.MakeByRefType();
                    }
                case yexogr.jfybrk:
                    {
                        yexogh nullableInfo = descriptor.pgfgpa();
                        type = nullableInfo.bhahqu().ryuqvz;
                        return typeof(System.Nullable<>).MakeGenericType(new System.Type[] { type });
                    }
                case yexogr.jfybrl:
                    {
                        yexogt parameterInfo = descriptor.pgfgpb();
                        if (parameterInfo.ifvoej())
                        {
                            // For a method-level parameter, zux identifies the method, and zuz
                            // indexes into that method's generic arguments.
                            System.Reflection.MethodInfo methodInfo = yexodt.wwcmch(parameterInfo.zux()).yeyipg as System.Reflection.MethodInfo;
                            return methodInfo.GetGenericArguments()[parameterInfo.zuz()];
                        }
                        else
                        {
                            // Otherwise zux is treated as a yexods key for the declaring type, and
                            // zuz indexes into that type's generic arguments.
                            System.Type declaringType = yexodt.zsr((yexods)parameterInfo.zux()).yeyimq;
                            return declaringType.GetGenericArguments()[parameterInfo.zuz()];
                        }
                    }
                // Kinds not listed have no System.Type here; callers of ryuqvz receive null.
                default: return null;
            }
        }

        public yexogr pgfgps()
        {
            return this.typeKind;
        }

        public void pgfgpt(yexogr dyp)
        {
            this.typeKind = dyp;
        }

        public yexoaj pgfgpu()
        {
            return this.source;
        }

        public void pgfgpv(yexoaj dyq)
        {
            this.source = dyq;
        }

        public bool pgfgpw()
        {
            // pgfgpx already returns containsFlag itself, so this yields exactly containsFlag.
            if (this.pgfgpx())
            {
                return this.containsFlag;
            }
            return false;
        }

        public bool pgfgpx()
        {
            return this.containsFlag;
        }

        public bool pgfgpy()
        {
            return this.containsFlagComputed;
        }

        public void pgfgpz(bool dyr)
        {
            this.containsFlag = dyr;
            this.containsFlagComputed = true;
        }

        public bool pgfgqa()
        {
            // Computes only until an answer has been recorded; once pgfgpz has run, later calls
            // skip straight to the stored value.
            if (!this.pgfgpy())
            {
                bool result = false;

                switch (this.pgfgps())
                {
                    case yexogr.jfybqx:
                        {
                            // A class node is true if its class info says so or if any element of
                            // jebuoa is; the loop condition stops at the first true element.
                            result = this.pgfgov().pgfgqn().wxyvtf();

                            for (int index = 0; !result && index < this.pgfgov().jebuoa().roapeu; index += 1)
                            {
                                result |= this.pgfgov().jebuoa()[index].pgfgqa();
                            }

                            break;
                        }
                    case yexogr.jfybrh:
                    case yexogr.jfybri:
                    case yexogr.jfybrj:
                    case yexogr.jfybrk:
                        {
                            // Array, pointer, by-reference and nullable nodes inherit the answer
                            // of their inner node, and a missing inner node counts as false.
                            if (this.pgfgqb() != null)
                            {
                                result = this.pgfgqb().pgfgqa();
                            }
                            break;
                        }
                    case yexogr.jfybre: this.pgfgpz(false); break;

                    case yexogr.jfybqy:
                    case yexogr.jfybqz:
                    case yexogr.jfybra:
                    case yexogr.jfybrg:
                    case yexogr.jfybrf:
                    case yexogr.jfybrl:
                        {
                            // These leaf kinds record false explicitly, so they are never
                            // recomputed.
                            this.pgfgpz(false);
                            break;
                        }
                    case yexogr.jfybrb:
                    case yexogr.jfybrc:
                    // These three kinds are not supported by this query and raise the exception
                    // built by yexnzx.ubsosf.
                    case yexogr.jfybrd: throw yexnzx.ubsosf();
                }
                // Only a true result is stored; a false result for class or wrapper kinds leaves
                // the flag uncomputed, so those nodes repeat the walk on each call.
                if (result)
                {
                    this.pgfgpz(result);
                }
            }
            if (this.pgfgpy())
            {
                return this.pgfgpw();
            }
            return false;
        }

        /// <summary>
        /// Returns the single inner node of the four wrapper kinds and null for every other kind;
        /// pgfgqa and pgfgqk step inward through it.
        /// </summary>
        public yexogo pgfgqb()
        {
            switch (this.pgfgps())
            {
                case yexogr.jfybrh: return this.pgfgox().crgmxe();

                case yexogr.jfybri: return this.pgfgoy().nyoioo();

                case yexogr.jfybrj: return this.pgfgoz().tmqhtx();

                case yexogr.jfybrk: return this.pgfgpa().bhahqu();
            }

            return null;
        }

        public void pgfgqc()
        {
            yexogo inner;

            // A yexogf node supplies its inner node through zuh; any other node must be a wrapper,
            // since a null inner node would throw on the next line.
            inner = this.pgfgpi() ? this.pgfgow().zuh() : this.pgfgqb();

            this.firstInheritedFlag = inner.pgfgqd();
            this.secondInheritedFlag = inner.pgfgqf();
        }

        public bool pgfgqd()
        {
            return this.firstInheritedFlag;
        }

        public void pgfgqe(bool dys)
        {
            this.firstInheritedFlag = dys;
        }

        public bool pgfgqf()
        {
            return this.secondInheritedFlag;
        }

        public void pgfgqg(bool dyt)
        {
            this.secondInheritedFlag = dyt;
        }

        public yexoca pgfgqh()
        {
            switch (this.pgfgps())
            {
                case yexogr.jfybqx:
                    {
                        yexocx classInfo = this.pgfgov().pgfgqn();
                        // When ptkqck holds, the category is taken from the underlying descriptor
                        // that ptkqdp returns rather than from this class.
                        if (classInfo.ptkqck())
                        {
                            classInfo = classInfo.ptkqdp().pgfgqn();
                        }

                        if (!classInfo.ptkqcj())
                        {
                            return yexoca.jfybqx;
                        }

                        // Classes with a type code map through yexogn.zun; other classes that pass
                        // ptkqcj fall to jfybrh.
                        if (classInfo.ptkqcs())
                        {
                            return yexogn.zun(classInfo.ptkqcu());
                        }
                        else
                        {
                            return yexoca.jfybrh;
                        }
                    }

                // jfybrg has no return of its own and falls through to share the jfybrh result.
                case yexogr.jfybrg:

                case yexogr.jfybrh: return yexoca.jfybqx;

                case yexogr.jfybri: return yexoca.jfybrd;

                case yexogr.jfybrj: return yexoca.jfybqx;

                case yexogr.jfybrk: return yexoca.jfybrh;

                case yexogr.jfybrl: return yexoca.jfybrl;

                default: return yexoca.jfybqx;
            }
        }

        /// <summary>
        /// Descriptors that are pointers or of the two checked type codes all map to
        /// jfydgd before any category is considered.
        /// </summary>
        public yexoaw pgfgqi()
        {
            if (this.IsPointerCompatible())
            {
                return yexoaw.jfydgd;
            }

            switch (this.pgfgqh())
            {
                case yexoca.jfybre:

                case yexoca.jfybrf: return yexoaw.jfydgk;

                // For example, a node in category jfybrj whose type code is jfydob yields jfydgk;
                // the same category without that code yields jfydgf.
                case yexoca.jfybrj: if (this.pgfgrf() && this.pgfgrg() == yexoan.jfydob) { return yexoaw.jfydgk; } else { return yexoaw.jfydgf; }

                case yexoca.jfybri: if (this.pgfgrf() && this.pgfgrg() == yexoan.jfydoa) { return yexoaw.jfydgm; } return yexoaw.jfydgd;

                case yexoca.jfybrg: return yexoaw.jfydff;

                case yexoca.jfybrh: return yexoaw.jfydfe;

                case yexoca.jfybqy: return yexoaw.jfydgb;
            }
            // Any category not listed above, including jfybqx, ends here.
            return yexoaw.jfydgc;
        }

        public yexogo pgfgqj()
        {
            // Only class nodes flagged by ptkqck are replaced by their ptkqdp descriptor; every
            // other node returns itself.
            if (this.pgfgpc() && this.pgfgqn().ptkqck())
            {
                return this.pgfgqn().ptkqdp();
            }

            return this;
        }

        public yexogo pgfgqk(bool dyu)
        {
            // Array, pointer and by-reference nodes are always stepped through; nullable nodes are
            // stepped through only when dyu is true. For example, array of pointer of C returns C,
            // while array of nullable of C with dyu false stops at the nullable node.
            for (yexogo current = this; ; current = current.pgfgqb())
            {
                switch (current.pgfgps())
                {
                    default: return current;

                    case yexogr.jfybrh:

                    case yexogr.jfybri:

                    case yexogr.jfybrj: break;

                    case yexogr.jfybrk:
                        {
                            if (dyu)
                            {
                                break;
                            }
                            return current;
                        }
                }
            }
        }

        public yexocx pgfgql()
        {
            // With false, a nullable wrapper stops the walk, and since it is not a class node the
            // result is null.
            return this.FindClassInfo(false);
        }

        private yexocx FindClassInfo(bool unwrapNullable)
        {
            yexogo current = this.pgfgqk(unwrapNullable);

            if (current != null && current.pgfgpc())
            {
                return current.pgfgov().pgfgqn();
            }

            return null;
        }

        public yexocx pgfgqn()
        {
            // Requires a class node; on any other kind pgfgov returns null and this throws.
            return this.pgfgov().jebunz();
        }

        public yexogo pgfgqo()
        {
            yexogo current;
            for (current = this; current.pgfgpm(); current = current.pgfgpa().bhahqu())
            {
            }

            return current;
        }

        /// <summary>
        /// dyw counts the stripped nullable layers, so nullable of nullable of C returns C with dyw
        /// set to 2.
        /// </summary>
        public yexogo pgfgqp(out int dyw)
        {
            dyw = 0;
            yexogo current;
            for (current = this; current.pgfgpm(); current = current.pgfgpa().bhahqu())
            {
                dyw += 1;
            }

            return current;
        }

        public bool pgfgqq()
        {
            if (this.pgfgpc())
            {
                return this.pgfgqn().ptkqch();
            }

            return false;
        }

        public bool pgfgqr()
        {
            // pgfgrg throws for non-class nodes, so the pgfgrf check must come first.
            if (this.pgfgrf())
            {
                return yexogn.ocnyls(this.pgfgrg());
            }
            else
            {
                return false;
            }
        }

        public bool pgfgqs()
        {
            if (this.pgfgqr())
            {
                return true;
            }

            return this.pgfgqy();
        }

        public bool pgfgqt()
        {
            if (this.pgfgqr() || this.pgfgre(yexoan.jfydoa))
            {
                return true;
            }

            return this.pgfgqy();
        }

        private bool IsPointerCompatible()
        {
            // Pointer nodes, or class nodes whose type code is jfydnz or jfydnx.
            if (this.pgfgpk() || this.pgfgre(yexoan.jfydnz))
            {
                return true;
            }

            return this.pgfgre(yexoan.jfydnx);
        }

        public bool pgfgqv()
        {
            if (!this.pgfgrf())
            {
                return false;
            }

            return yexogn.ocnylt(this.pgfgrg());
        }

        public bool pgfgqw()
        {
            // Class nodes qualify through either class-info flag; a nullable wrapper node
            // qualifies without looking at its inner node.
            if (this.pgfgpc() && (this.pgfgqn().ptkqcj() || this.pgfgqn().ptkqck()))
            {
                return true;
            }

            return this.pgfgpm();
        }

        public bool pgfgqx()
        {
            if (this.pgfgpc() && this.pgfgqn().ptkqcj())
            {
                return true;
            }

            return this.pgfgpm();
        }

        public bool pgfgqy()
        {
            if (this.pgfgpc())
            {
                return this.pgfgqn().ptkqck();
            }

            return false;
        }

        public bool pgfgqz()
        {
            if (this.pgfgpc())
            {
                return this.pgfgqn().ptkqci();
            }

            return false;
        }

        public bool pgfgra()
        {
            if (this.pgfgpc())
            {
                return this.pgfgqn().ptkqcg();
            }

            return false;
        }

        /// <summary>
        /// Requires a class node, for the same reason as pgfgqn.
        /// </summary>
        public yexogb pgfgrb()
        {
            return this.pgfgqn().ptkqdp();
        }

        public bool pgfgrc()
        {
            if (this.pgfgpc())
            {
                yexogb current = this.pgfgov();
                // A class flagged by ptkqck is judged by its ptkqdp descriptor rather than by
                // itself.
                if (current.pgfgqy())
                {
                    current = current.pgfgrb();
                }

                if (!current.pgfgrf())
                {
                    return false;
                }

                yexoan typeCode = current.pgfgrg();
                // default(yexoan) is the enum's zero value, which is accepted alongside jfydnx.
                if (typeCode == yexoan.jfydnx || typeCode == default(yexoan))
                {
                    return true;
                }

                // This range test relies on the numeric order of yexoan: any code from jfydnj
                // through jfydnr inclusive passes.
                if (typeCode >= yexoan.jfydnj)
                {
                    return typeCode <= yexoan.jfydnr;
                }

                return false;
            }

            // Non-class nodes pass only when they are pointers.
            return this.pgfgpk();
        }

        public bool pgfgrd()
        {
            if (this.pgfgpk())
            {
                return true;
            }

            // Recurses through nested arrays, so array of array of pointer is true and array of
            // class is false.
            if (this.pgfgpj())
            {
                return this.pgfgox().crgmxe().pgfgrd();
            }
            else
            {
                return false;
            }
        }

        public bool pgfgre(yexoan dyx)
        {
            if (this.pgfgpc())
            {
                if (this.pgfgov().pgfgqn().ptkqcs())
                {
                    return this.pgfgov().pgfgqn().ptkqcu() == dyx;
                }
                else
                {
                    return false;
                }
            }

            // A yexogw node counts as having exactly the code jfydnh.
            if (this.pgfgpd())
            {
                return dyx == yexoan.jfydnh;
            }

            return false;
        }

        public bool pgfgrf()
        {
            if (this.pgfgpc())
            {
                return this.pgfgqn().ptkqcs();
            }

            return false;
        }

        public yexoan pgfgrg()
        {
            // Requires a class node; callers guard with pgfgrf before reading the code.
            return this.pgfgqn().ptkqcu();
        }

        public bool pgfgrh()
        {
            // Fixed at false for every node.
            return false;
        }

        public bool pgfgri()
        {
            // Nullable wrappers are not unwrapped, so a nullable around a class gives false.
            yexocx classInfo = this.FindClassInfo(false);
            if (classInfo != null && classInfo.ptkqcn())
            {
                return true;
            }

            return false;
        }

        public yexogo pgfgrj()
        {
            // For code jfydof, the first entry of zue replaces the node; all other nodes return
            // themselves.
            if (this.pgfgre(yexoan.jfydof))
            {
                return this.pgfgov().zue()[0];
            }

            return this;
        }

        public bool pgfgrk()
        {
            switch (this.pgfgps())
            {
                case yexogr.jfybqx: return this.pgfgov().pgfgqn().ptkqcl();

                // jfybra nodes qualify unconditionally, with no class info or parameter lookup.
                case yexogr.jfybra: return true;

                case yexogr.jfybrl: return this.pgfgpb().zuy();
            }

            return false;
        }

        public bool pgfgrl()
        {
            switch (this.pgfgps())
            {
                case yexogr.jfybqx: return this.pgfgov().pgfgqn().ptkqcl();

                case yexogr.jfybrl: return this.pgfgpb().ifvoef();
            }

            return false;
        }

        public bool pgfgrm()
        {
            switch (this.pgfgps())
            {
                case yexogr.jfybqx: return this.pgfgov().pgfgqn().ptkqcm();

                // jfybrg and jfybrh both return true without inspecting an inner node.
                case yexogr.jfybrg:

                case yexogr.jfybrh: return true;

                case yexogr.jfybrl: return this.pgfgpb().ifvoee();

                default: return false;
            }
        }

        public bool pgfgrn()
        {
            // yexoge and yexogg nodes are excluded before the yexogf test; only yexogf nodes can
            // return true, and only when hfkbtg is false.
            if (this.pgfgpg() || this.pgfgph())
            {
                return false;
            }

            if (this.pgfgpi())
            {
                return !this.pgfgow().hfkbtg();
            }

            return false;
        }

        /// <summary>
        /// Protected, so instances exist only as one of the concrete descriptor subclasses that the
        /// casts above expect.
        /// </summary>
        protected yexogo()
        {
        }
    }
}
