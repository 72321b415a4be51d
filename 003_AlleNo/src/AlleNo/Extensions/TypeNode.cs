/*
 * Describes a type as a scope node whose children are its members. It keeps a kind code that the
 * Is* predicates interpret, sealed, abstract, external and compiler-generated flags, an optional
 * special-type marker, base, interface and constraint references, and generic parameters. Nested
 * types reach their declaring type through the nbgwli link that AddChild sets, and both
 * GetReference and SetGenericParameters build on the declaring type's data, so outer types need
 * their generic parameters set first. GetReference caches its result.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal sealed class TypeNode : ScopeNode
    {
        /// <summary>
        /// Resolved through the wuacrh member of baseTypeReference; null when no base reference is
        /// set.
        /// </summary>
        public TypeNode GetBaseType()
        {
            TypeNode result;
            if (this.baseTypeReference != null)
            {
                result = this.baseTypeReference.wuacrh;
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Built on first use and cached, so later changes to generic parameters or nesting do not
        /// alter it.
        /// </summary>
        public fkgltw GetReference()
        {
            if (this.reference == null)
            {
                // A nested type first gets its declaring type's reference, which recursively
                // builds the outer chain before fkgluj.kkjsar combines it with this type's generic
                // parameters.
                fkgltw outerReference = this.IsNested() ? this.GetDeclaringType().GetReference() : null;
                this.reference = fkgluj.kkjsar(this, outerReference, this.GetGenericParameters());
            }
            return this.reference;
        }

        /// <summary>
        /// Walks from this type up the chain given by GetBaseType, comparing by reference, so the
        /// type itself counts as a match; reaching baseType yields the fmodpn(0)-derived result and
        /// reaching the null end yields the fmodpn(1)-derived one.
        /// </summary>
        public bool InheritsFrom(TypeNode baseType)
        {
            TypeNode current = this;
            TypeNode other = baseType;
            while (current != null)
            {
                if ((object)current == (object)other)
                {
                    return fkgozg.fmodpn(0) != 0;
                }
                current = current.GetBaseType();
            }
            return fkgozg.fmodpn(1) != 0;
        }

        public bool IsNested()
        {
            return this.nbgwli is TypeNode;
        }

        public TypeNode GetDeclaringType()
        {
            return this.nbgwli as TypeNode;
        }

        /// <summary>
        /// Without hasSpecialType set, the stored specialType is ignored and the fmodpn(1)-derived
        /// result is returned.
        /// </summary>
        public bool IsSpecialType(fkglpq type)
        {
            bool result;
            if (this.hasSpecialType)
            {
                result = (this.specialType == type);
            }
            else
            {
                result = (fkgozg.fmodpn(1) != 0);
            }
            return result;
        }

        public fkglsc GetKind()
        {
            return this.kind;
        }

        public void SetKind(fkglsc kind)
        {
            this.kind = kind;
            // The kind code fmodpn(6), the one IsDelegate tests for, also marks the type sealed;
            // other kinds leave the sealed flag unchanged.
            if ((int)kind == fkgozg.fmodpn(6))
            {
                this.SetSealed(fkgozg.fmodpn(0) != 0);
            }
        }

        public bool IsClass()
        {
            return (int)this.GetKind() == fkgozg.fmodpn(0);
        }

        public bool IsInterface()
        {
            return (int)this.GetKind() == fkgozg.fmodpn(5);
        }

        public bool IsDelegate()
        {
            return (int)this.GetKind() == fkgozg.fmodpn(6);
        }

        public bool IsStruct()
        {
            return (int)this.GetKind() == fkgozg.fmodpn(7);
        }

        public bool IsEnum()
        {
            return (int)this.GetKind() == fkgozg.fmodpn(4);
        }

        /// <summary>
        /// Covers the same codes IsStruct and IsEnum test for.
        /// </summary>
        public bool IsValueType()
        {
            return (int)this.GetKind() == fkgozg.fmodpn(7) || (int)this.GetKind() == fkgozg.fmodpn(4);
        }

        /// <summary>
        /// The class and delegate codes give the fmodpn(0)-derived result directly; any other kind
        /// is compared with the interface code.
        /// </summary>
        public bool IsReferenceType()
        {
            fkglsc kind = this.GetKind();
            if ((int)kind == fkgozg.fmodpn(0) || (int)this.GetKind() == fkgozg.fmodpn(6))
            {
                return fkgozg.fmodpn(0) != 0;
            }
            return (int)this.GetKind() == fkgozg.fmodpn(5);
        }

        /// <summary>
        /// Reads isAbstract only for a sealed type; an unsealed type gets the fmodpn(1)-derived
        /// result.
        /// </summary>
        public bool IsStatic()
        {
            bool result;
            if (this.isSealed)
            {
                result = this.isAbstract;
            }
            else
            {
                result = (fkgozg.fmodpn(1) != 0);
            }
            return result;
        }

        public bool IsSealed()
        {
            return this.isSealed;
        }

        public void SetSealed(bool value)
        {
            this.isSealed = value;
        }

        public bool HasSpecialType()
        {
            return this.hasSpecialType;
        }

        public void SetHasSpecialType(bool value)
        {
            this.hasSpecialType = value;
        }

        public fkglpq GetSpecialType()
        {
            return this.specialType;
        }

        public void SetSpecialType(fkglpq value)
        {
            this.specialType = value;
        }

        public bool IsAbstract()
        {
            return this.isAbstract;
        }

        public void SetAbstract(bool value)
        {
            this.isAbstract = value;
        }

        public void MarkResolved()
        {
            this.resolved = new bool?(fkgozg.fmodpn(0) != 0);
        }

        public bool IsExternal()
        {
            return this.isExternal;
        }

        public void SetExternal(bool value)
        {
            this.isExternal = value;
        }

        public bool IsCompilerGenerated()
        {
            return this.isCompilerGenerated;
        }

        public void SetCompilerGenerated(bool value)
        {
            this.isCompilerGenerated = value;
        }

        public fkgluh GetGenericParameters()
        {
            return this.genericParameters;
        }

        /// <summary>
        /// A null argument clears both lists. Otherwise the declaring type's combined list, or
        /// fkgluh.asebwp at top level, is merged with the new parameters by fkgluh.dwdtvx, so the
        /// parent's parameters must be set first and the type must already be added to its parent.
        /// </summary>
        public void SetGenericParameters(fkgluh parameters)
        {
            if (parameters == null)
            {
                this.allGenericParameters = null;
                this.genericParameters = null;
                return;
            }
            fkgluh inherited;
            if (this.GetDeclaringType() != null)
            {
                inherited = this.GetDeclaringType().GetAllGenericParameters();
            }
            else
            {
                inherited = fkgluh.asebwp;
            }
            this.genericParameters = parameters;
            this.allGenericParameters = fkgluh.dwdtvx(inherited, parameters);
        }

        public fkgluh GetAllGenericParameters()
        {
            return this.allGenericParameters;
        }

        public fkgltw GetBaseTypeReference()
        {
            return this.baseTypeReference;
        }

        public void SetBaseTypeReference(fkgltw value)
        {
            this.baseTypeReference = value;
        }

        public fkgltw GetUnderlyingType()
        {
            return this.underlyingType;
        }

        public void SetUnderlyingType(fkgltw value)
        {
            this.underlyingType = value;
        }

        public fkgluh GetInterfaceReferences()
        {
            return this.interfaceReferences;
        }

        public void SetInterfaceReferences(fkgluh value)
        {
            this.interfaceReferences = value;
        }

        public fkgluh GetConstraints()
        {
            return this.constraints;
        }

        public void SetConstraints(fkgluh value)
        {
            this.constraints = value;
        }

        public MethodNode GetConstructor()
        {
            return this.constructor;
        }

        public void SetConstructor(MethodNode value)
        {
            this.constructor = value;
        }

        /// <summary>
        /// Defers to fkgluj.kkjsbz with this type's Assembly and the given assembly.
        /// </summary>
        public bool IsAccessibleFrom(Assembly assembly)
        {
            return fkgluj.kkjsbz(this.Assembly, assembly);
        }

        public Type ClrType;

        public Assembly Assembly;

        /// <summary>
        /// Cache filled by GetReference.
        /// </summary>
        private fkgltw reference;

        private fkgltw baseTypeReference;

        private fkgltw underlyingType;

        private fkgluh interfaceReferences;

        private fkgluh constraints;

        private fkgluh genericParameters;

        private fkgluh allGenericParameters;

        private MethodNode constructor;

        private fkglsc kind;

        private bool hasSpecialType;

        private fkglpq specialType;

        private bool isSealed;

        private bool isAbstract;

        private bool isExternal;

        private bool isCompilerGenerated;

        private bool? resolved;
    }
}
