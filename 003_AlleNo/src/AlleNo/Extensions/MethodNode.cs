/*
 * Describes a method as a FunctionNode, adding a kind code that the Is* predicates compare with
 * fkgozg.fmodpn values, links to an overridden method and to the owning PropertyNode or EventNode,
 * reflection data and generic parameters. The generic-parameter check is computed once and cached,
 * and IsPropertySetter depends on the property link set through SetProperty.
 */
using System.Reflection;

namespace AlleNo.Extensions
{
    internal sealed class MethodNode : FunctionNode
    {
        public fkglrc Kind
        {
            get
            {
                return this.kind;
            }
        }

        /// <summary>
        /// Computed on the first call only: each generic parameter is tested against every entry of
        /// ParameterTypes with fkgluj.kkjsbi, and the first one matched by none sets the cached
        /// flag and returns early. Later calls return the cached field even if GenericParameters or
        /// ParameterTypes change.
        /// </summary>
        public bool HasUnreferencedGenericParameter()
        {
            if (!this.genericParametersChecked)
            {
                // Marked as checked before the loop, so the early return below still leaves the
                // result cached.
                this.genericParametersChecked = (fkgozg.fmodpn(0) != 0);
                for (int i = fkgozg.fmodpn(1); i < this.GenericParameters.dnsxxu; i += fkgozg.fmodpn(0))
                {
                    fkgluk genericParameter = (fkgluk)this.GenericParameters[i];
                    bool referenced = false;
                    for (int j = fkgozg.fmodpn(1); j < this.ParameterTypes.dnsxxu; j += fkgozg.fmodpn(0))
                    {
                        if (fkgluj.kkjsbi(this.ParameterTypes[j], genericParameter))
                        {
                            referenced = true;
                            break;
                        }
                    }
                    if (!referenced)
                    {
                        this.hasUnreferencedGenericParameter = (fkgozg.fmodpn(0) != 0);
                        return fkgozg.fmodpn(0) != 0;
                    }
                }
                return fkgozg.fmodpn(1) != 0;
            }
            return this.hasUnreferencedGenericParameter;
        }

        public bool IsNormal()
        {
            return (int)this.kind == fkgozg.fmodpn(0);
        }

        public bool IsSpecialGenericSignature()
        {
            bool result;
            // Requires the declaring type to carry the special type code fmodpn(47), a
            // ParameterTypes count equal to fmodpn(0), and the entry at fmodpn(1) to be an fkgluk;
            // only then does the kind decide via IsNormal. A method whose parent is not a TypeNode
            // throws here, since GetDeclaringType returns null.
            if (this.GetDeclaringType().IsSpecialType((fkglpq)((uint)fkgozg.fmodpn(47))) && this.ParameterTypes.dnsxxu == fkgozg.fmodpn(0) && this.ParameterTypes[fkgozg.fmodpn(1)] is fkgluk)
            {
                result = this.IsNormal();
            }
            else
            {
                result = (fkgozg.fmodpn(1) != 0);
            }
            return result;
        }

        public bool IsPropertyAccessor()
        {
            return (int)this.kind == fkgozg.fmodpn(6);
        }

        public bool IsEventAccessor()
        {
            return (int)this.kind == fkgozg.fmodpn(7);
        }

        public bool IsOperator()
        {
            return (int)this.kind == fkgozg.fmodpn(8);
        }

        public void SetKind(fkglrc kind)
        {
            this.kind = kind;
        }

        public MethodNode GetOverriddenMethod()
        {
            return this.overriddenMethod;
        }

        public void SetOverriddenMethod(MethodNode method)
        {
            this.overriddenMethod = method;
        }

        public PropertyNode GetProperty()
        {
            return this.property;
        }

        public void SetProperty(PropertyNode value)
        {
            this.property = value;
        }

        public EventNode GetEvent()
        {
            return this.eventNode;
        }

        public void SetEvent(EventNode value)
        {
            this.eventNode = value;
        }

        /// <summary>
        /// Hidden methods get the fmodpn(1)-derived result; otherwise IsAccessor, taken as 1 or 0,
        /// is compared with fkgozg.fmodpn(1).
        /// </summary>
        public bool IsPlainMethod()
        {
            if (!this.IsHidden)
            {
                return (this.IsAccessor() ? 1 : 0) == fkgozg.fmodpn(1);
            }
            return fkgozg.fmodpn(1) != 0;
        }

        /// <summary>
        /// Property accessors give the fmodpn(0)-derived result; any other kind falls through to
        /// the event-accessor test.
        /// </summary>
        private bool IsAccessor()
        {
            if (!this.IsPropertyAccessor())
            {
                return this.IsEventAccessor();
            }
            return fkgozg.fmodpn(0) != 0;
        }

        /// <summary>
        /// Only a property accessor with a linked PropertyNode can match, and then only when it is
        /// that property's Setter object by reference; a different MethodNode for the same setter
        /// does not match.
        /// </summary>
        public bool IsPropertySetter()
        {
            if (this.IsPropertyAccessor())
            {
                PropertyNode propertyNode = this.GetProperty();
                if (propertyNode != null)
                {
                    return this == propertyNode.Setter;
                }
            }
            return fkgozg.fmodpn(1) != 0;
        }

        /// <summary>
        /// Read as an int by IsNormal, IsPropertyAccessor, IsEventAccessor and IsOperator; changed
        /// only through SetKind.
        /// </summary>
        private fkglrc kind;

        private bool hasUnreferencedGenericParameter;

        private bool genericParametersChecked;

        private MethodNode overriddenMethod;

        private PropertyNode property;

        private EventNode eventNode;

        public bool IsExtension;

        public MemberInfo Member;

        public fkgluh GenericParameters;
    }
}
