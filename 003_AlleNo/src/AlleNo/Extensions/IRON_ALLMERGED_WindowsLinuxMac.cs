using System;
namespace AlleNo.Extensions
{
    /// <summary>
    /// Type description node holding base, alternate and self references, generic parameters
    /// combined with those of declaring types, kind and category flags, and an initializer.
    /// </summary>
    internal sealed class TypeNode : TypeNodeBase
    {
        public System.Type ClrType;
        public System.Reflection.Assembly DefiningAssembly;
        private mafhyx _selfReference;
        private mafhyx _baseTypeReference;
        private mafhyx _alternateTypeReference;
        private mafhzi _primaryTypeList;
        private mafhzi _secondaryTypeList;
        private mafhzi _genericParameters;
        private mafhzi _allGenericParameters;
        private MethodNode _initializer;
        private mafhxd _kind;
        private bool _hasCategory;
        private mafhur _category;
        private bool _isSpecial;
        private bool _isMarked;
        private bool _isExcluded;
        private bool _isProcessed;
        private bool? _resolved;
        /// <summary>
        /// Null when no base type reference is set. Otherwise the type is read through that
        /// reference.
        /// </summary>
        public TypeNode GetBaseType()
        {
            mafhyx baseReference = _baseTypeReference; if (baseReference != null) { return baseReference . ujmpee; }
            return null;
        }

        /// <summary>
        /// Built once on first call and cached. The reference nests through the declaring types'
        /// own self references and takes the generic parameters current at that moment, so
        /// SetGenericParameters after the first call leaves the cached value unchanged.
        /// </summary>
        public mafhyx GetSelfReference()
        {
            if (_selfReference == null) { mafhyx declaringReference = HasDeclaringType() ? GetDeclaringType() . GetSelfReference() : null; _selfReference = mafhzk . donwtm(this, declaringReference, GetGenericParameters()); }
            return _selfReference;
        }

        /// <summary>
        /// The walk starts at this type itself and compares by reference. It ends when a type has
        /// no base reference.
        /// </summary>
        public bool InheritsFrom(TypeNode type)
        {
            TypeNode current = this; while (current != null) { if (current == type) { return maflmq . lhgaqa(0) != 0; } current = current . GetBaseType(); }
            return maflmq . lhgaqa(1) != 0;
        }

        public bool HasDeclaringType()
        {
            return dqmufn is TypeNode;
        }

        public TypeNode GetDeclaringType()
        {
            return dqmufn as TypeNode;
        }

        /// <summary>
        /// The stored category is compared only when the has-category flag is set.
        /// </summary>
        public bool HasCategory(mafhur category)
        {
            return _hasCategory ? _category == category : maflmq . lhgaqa(1) != 0;
        }

        public mafhxd GetKind()
        {
            return _kind;
        }

        /// <summary>
        /// Setting the kind tested by IsKindC also turns on the special flag. Changing the kind
        /// afterwards does not turn it off.
        /// </summary>
        public void SetKind(mafhxd kind)
        {
            _kind = kind; if (kind == (mafhxd)maflmq . lhgaqa(6)) { SetSpecial(maflmq . lhgaqa(0) != 0); }
        }

        public bool IsKindA()
        {
            return GetKind() == (mafhxd)maflmq . lhgaqa(0);
        }

        public bool IsKindB()
        {
            return GetKind() == (mafhxd)maflmq . lhgaqa(5);
        }

        public bool IsKindC()
        {
            return GetKind() == (mafhxd)maflmq . lhgaqa(6);
        }

        public bool IsKindD()
        {
            return GetKind() == (mafhxd)maflmq . lhgaqa(7);
        }

        public bool IsKindE()
        {
            return GetKind() == (mafhxd)maflmq . lhgaqa(4);
        }

        /// <summary>
        /// Compares against the same kind values as IsKindD and IsKindE.
        /// </summary>
        public bool IsKindDOrE()
        {
            return (GetKind() == (mafhxd)maflmq . lhgaqa(7)) ? maflmq . lhgaqa(0) != 0 : (GetKind() == (mafhxd)maflmq . lhgaqa(4));
        }

        /// <summary>
        /// Compares against the same kind values as IsKindA, IsKindC and IsKindB.
        /// </summary>
        public bool IsKindAOrBOrC()
        {
            mafhxd kind = GetKind(); if (kind == (mafhxd)maflmq . lhgaqa(0) || GetKind() == (mafhxd)maflmq . lhgaqa(6)) { return maflmq . lhgaqa(0) != 0; } return GetKind() == (mafhxd)maflmq . lhgaqa(5);
        }

        /// <summary>
        /// The marked flag matters only for special types.
        /// </summary>
        public bool IsSpecialAndMarked()
        {
            return _isSpecial ? _isMarked : maflmq . lhgaqa(1) != 0;
        }

        public bool IsSpecial()
        {
            return _isSpecial;
        }

        public void SetSpecial(bool value)
        {
            _isSpecial = value;
        }

        public bool GetHasCategory()
        {
            return _hasCategory;
        }

        public void SetHasCategory(bool value)
        {
            _hasCategory = value;
        }

        public mafhur GetCategory()
        {
            return _category;
        }

        public void SetCategory(mafhur category)
        {
            _category = category;
        }

        public bool IsMarked()
        {
            return _isMarked;
        }

        public void SetMarked(bool value)
        {
            _isMarked = value;
        }

        public void MarkResolved()
        {
            _resolved = (maflmq . lhgaqa(0) != 0) ? true : false;
        }

        public bool IsExcluded()
        {
            return _isExcluded;
        }

        public void SetExcluded(bool value)
        {
            _isExcluded = value;
        }

        public bool IsProcessed()
        {
            return _isProcessed;
        }

        public void SetProcessed(bool value)
        {
            _isProcessed = value;
        }

        public mafhzi GetGenericParameters()
        {
            return _genericParameters;
        }

        /// <summary>
        /// Call this only after the type has been added to its declaring type. The combined list
        /// takes the declaring type's combined list at call time, and later changes to the
        /// declaring type are not carried into it. Without a declaring type, the inherited part is
        /// mafhzi.rjicgl.
        /// </summary>
        public void SetGenericParameters(mafhzi genericParameters)
        {
            // A null list clears both the own and the combined parameters together, so they never
            // disagree.
            if (genericParameters == null) { _genericParameters = null; _allGenericParameters = null; return; }
            mafhzi inherited; if (GetDeclaringType() == null) { inherited = mafhzi . rjicgl; } else { inherited = GetDeclaringType() . GetAllGenericParameters(); }
            _genericParameters = genericParameters; _allGenericParameters = mafhzi . uhjvow(inherited, genericParameters);
        }

        public mafhzi GetAllGenericParameters()
        {
            return _allGenericParameters;
        }

        public mafhyx GetBaseTypeReference()
        {
            return _baseTypeReference;
        }

        public void SetBaseTypeReference(mafhyx reference)
        {
            _baseTypeReference = reference;
        }

        public mafhyx GetAlternateTypeReference()
        {
            return _alternateTypeReference;
        }

        public void SetAlternateTypeReference(mafhyx reference)
        {
            _alternateTypeReference = reference;
        }

        public mafhzi GetPrimaryTypeList()
        {
            return _primaryTypeList;
        }

        public void SetPrimaryTypeList(mafhzi list)
        {
            _primaryTypeList = list;
        }

        public mafhzi GetSecondaryTypeList()
        {
            return _secondaryTypeList;
        }

        public void SetSecondaryTypeList(mafhzi list)
        {
            _secondaryTypeList = list;
        }

        public MethodNode GetInitializer()
        {
            return _initializer;
        }

        public void SetInitializer(MethodNode method)
        {
            _initializer = method;
        }

        public bool IsFromAssembly(System.Reflection.Assembly assembly)
        {
            return mafhzk . donwuu(DefiningAssembly, assembly);
        }
    }

    internal sealed class EventNode : mafhxf
    {
        public System.Reflection.EventInfo Event;
        public bool IsStatic;
        public bool IsVirtual;
        public mafhzh EventType;
        public MethodNode AddMethod;
        public MethodNode RemoveMethod;
        private bool _isMarked;
        public bool IsMarked
        {
            get {
                return _isMarked;
            }

            set {
                _isMarked = value;
            }
        }
    }

    internal sealed class FieldNode : mafhxm
    {
        public bool IsStatic;
        public bool IsReadOnly;
        public bool IsConstant;
        public System.Reflection.FieldInfo Field;
        public void SetFieldType(mafhzh type)
        {
            dqmudy = type;
        }

        public mafhzh GetFieldType()
        {
            return dqmudy;
        }

        public TypeNode GetDeclaringType()
        {
            return dqmufn as TypeNode;
        }

        /// <summary>
        /// Looks up a member with this field's name in the declaring type. The result is null when
        /// the match is not an EventNode.
        /// </summary>
        public EventNode FindEvent()
        {
            return mafhxh . hxxeum(dqmufm, GetDeclaringType(), (mafhxi)maflmq . lhgaqa(871)) as EventNode;
        }
    }

    internal sealed class SealedPropertyNode : PropertyNode
    {
    }

    internal sealed class ValueNode : mafhxm
    {
        public mafhyn Value;
        public void SetValueType(mafhzh type)
        {
            dqmudy = type;
        }

        public mafhzh GetValueType()
        {
            return dqmudy;
        }
    }

    /// <summary>
    /// Shared base for methods and properties, with per-parameter arrays sized by Parameters.
    /// </summary>
    internal abstract class MethodBaseNode : ContainerNode
    {
        public uint Flags;
        public bool IsStatic;
        public bool IsVirtual;
        public bool IsExcluded;
        public bool IsSealed;
        public bool IsExternal;
        private System.Collections.Generic.List<mafhun> _items;
        private bool[] _parameterFlags;
        private bool[] _parameterHasOverride;
        private mafhvb[] _parameterOverrideValues;
        private mafhzh[] _parameterOverrideTypes;
        private bool[] _parameterHasMarshal;
        private System.Runtime.InteropServices.UnmanagedType[] _parameterMarshal;
        public mafhzo Body;
        public mafhzh ReturnType;
        private mafhzi _parameters;
        public System.Collections.Generic.List<mafhun> Items
        {
            get {
                return _items;
            }

            private set {
                _items = value;
            }
        }

        public mafhzi Parameters
        {
            get {
                return _parameters;
            }

            // Every assignment replaces all per-parameter arrays, dropping earlier flags,
            // overrides and marshal settings. Set Parameters first and the per-parameter data
            // after it. The value must be non-null because its count is read here.
            set {
                _parameters = value;
                int count = value . shomwk;
                if (count == 0)
                {
                    // With no parameters the arrays share empty instances, which is harmless
                    // because nothing can be written to a zero-length array.
                    _parameterFlags = _parameterHasOverride = _parameterHasMarshal = System . Array . Empty<bool>();
                    _parameterOverrideTypes = System . Array . Empty<mafhzh>();
                    _parameterMarshal = System . Array . Empty<System . Runtime . InteropServices . UnmanagedType>();
                    _parameterOverrideValues = System . Array . Empty<mafhvb>();
                    return;
                }
                _parameterFlags = new bool[count];
                _parameterMarshal = new System . Runtime . InteropServices . UnmanagedType[count];
                _parameterOverrideTypes = new mafhzh[count];
                _parameterOverrideValues = new mafhvb[count];
                _parameterHasMarshal = new bool[count];
                _parameterHasOverride = new bool[count];
            }
        }

        /// <summary>
        /// Items is never null after construction, and its setter is private.
        /// </summary>
        public MethodBaseNode()
        {
            Items = new System.Collections.Generic.List<mafhun>();
        }

        /// <summary>
        /// Tolerates a node whose Parameters were never set. The other per-parameter accessors do
        /// not, and an index outside the parameter count throws.
        /// </summary>
        public bool IsParameterFlagged(int index)
        {
            return (_parameterFlags == null ? false : true) ? _parameterFlags[index] : maflmq . lhgaqa(1) != 0;
        }

        public void FlagParameter(int index)
        {
            _parameterFlags[index] = maflmq . lhgaqa(0) != 0;
        }

        public bool HasFlaggedParameter()
        {
            bool[] flags = _parameterFlags; if (flags != null) { int index = maflmq . lhgaqa(1); while (index < flags . Length) { if (flags[index]) { return maflmq . lhgaqa(0) != 0; } index += maflmq . lhgaqa(0); } }
            return maflmq . lhgaqa(1) != 0;
        }

        public bool HasParameterOverride(int index)
        {
            return _parameterHasOverride[index];
        }

        public void SetParameterOverride(int index, mafhzh type, mafhvb value)
        {
            _parameterHasOverride[index] = maflmq . lhgaqa(0) != 0; _parameterOverrideValues[index] = value; _parameterOverrideTypes[index] = type;
        }

        public mafhvb GetParameterOverrideValue(int index)
        {
            return _parameterOverrideValues[index];
        }

        public mafhzh GetParameterOverrideType(int index)
        {
            return _parameterOverrideTypes[index];
        }

        private bool HasParameterMarshal(int index)
        {
            return _parameterHasMarshal[index];
        }

        public void SetParameterMarshal(int index, System.Runtime.InteropServices.UnmanagedType marshal)
        {
            _parameterHasMarshal[index] = maflmq . lhgaqa(0) != 0; _parameterMarshal[index] = marshal;
        }

        private System.Runtime.InteropServices.UnmanagedType GetParameterMarshal(int index)
        {
            return _parameterMarshal[index];
        }

        /// <summary>
        /// False when no marshal type was recorded for the parameter. Only three specific
        /// UnmanagedType values count.
        /// </summary>
        public bool IsParameterMarshalledAsKnownType(int index)
        {
            if (!HasParameterMarshal(index)) { return maflmq . lhgaqa(1) != 0; }
            System.Runtime.InteropServices.UnmanagedType marshal = GetParameterMarshal(index);
            if (marshal == (System.Runtime.InteropServices.UnmanagedType)maflmq . lhgaqa(288) || marshal == (System.Runtime.InteropServices.UnmanagedType)maflmq . lhgaqa(302)) { return maflmq . lhgaqa(0) != 0; }
            return marshal == (System.Runtime.InteropServices.UnmanagedType)maflmq . lhgaqa(47);
        }

        public TypeNode GetDeclaringType()
        {
            return dqmufn as TypeNode;
        }

        public bool HasNoName()
        {
            return dqmufm == null;
        }
    }

    /// <summary>
    /// Method node with a kind, links to its owning property or event, and a check of required
    /// items against its parameters.
    /// </summary>
    internal sealed class MethodNode : MethodBaseNode
    {
        private mafhwd _kind;
        private bool _hasUnmatchedRequirement;
        private bool _needsRequirementCheck;
        private MethodNode _linkedMethod;
        private PropertyNode _ownerProperty;
        private EventNode _ownerEvent;
        public bool IsIncluded;
        public System.Reflection.MemberInfo Member;
        public mafhzi RequiredItems;
        /// <summary>
        /// Every required item must be a mafhzl or the cast throws. The result is stored in the
        /// cached field only on the unmatched path. Cost grows with required items times
        /// parameters.
        /// </summary>
        public bool HasUnmatchedRequirement()
        {
            if (!_needsRequirementCheck) { return _hasUnmatchedRequirement; }
            _needsRequirementCheck = maflmq . lhgaqa(0) != 0;
            int index = maflmq . lhgaqa(1);
            while (index < RequiredItems . shomwk)
            {
                mafhzl required = (mafhzl)RequiredItems[index];
                bool matched = false;
                int parameterIndex = maflmq . lhgaqa(1);
                while (parameterIndex < Parameters . shomwk) { if (mafhzk . donwud(Parameters[parameterIndex], required)) { matched = true; break; } parameterIndex += maflmq . lhgaqa(0); }
                if (!matched) { _hasUnmatchedRequirement = maflmq . lhgaqa(0) != 0; return maflmq . lhgaqa(0) != 0; }
                index += maflmq . lhgaqa(0);
            }
            return maflmq . lhgaqa(1) != 0;
        }

        public mafhwd Kind
        {
            get {
                return _kind;
            }
        }

        public bool IsKindA()
        {
            return _kind == (mafhwd)maflmq . lhgaqa(0);
        }

        /// <summary>
        /// Tests are ordered so the first parameter is read only after the count check passes. The
        /// declaring type must be non-null or this throws.
        /// </summary>
        public bool IsSingleParameterKindA()
        {
            if (GetDeclaringType() . HasCategory((mafhur)(uint)maflmq . lhgaqa(47)) && Parameters . shomwk == maflmq . lhgaqa(0) && Parameters[maflmq . lhgaqa(1)] is mafhzl) { return IsKindA(); }
            return maflmq . lhgaqa(1) != 0;
        }

        public bool IsPropertyAccessor()
        {
            return _kind == (mafhwd)maflmq . lhgaqa(6);
        }

        public bool IsEventAccessor()
        {
            return _kind == (mafhwd)maflmq . lhgaqa(7);
        }

        public bool IsSpecialKind()
        {
            return _kind == (mafhwd)maflmq . lhgaqa(20);
        }

        public void SetKind(mafhwd kind)
        {
            _kind = kind;
        }

        public MethodNode GetLinkedMethod()
        {
            return _linkedMethod;
        }

        public void SetLinkedMethod(MethodNode method)
        {
            _linkedMethod = method;
        }

        public PropertyNode GetOwnerProperty()
        {
            return _ownerProperty;
        }

        public void SetOwnerProperty(PropertyNode property)
        {
            _ownerProperty = property;
        }

        public EventNode GetOwnerEvent()
        {
            return _ownerEvent;
        }

        public void SetOwnerEvent(EventNode ownerEvent)
        {
            _ownerEvent = ownerEvent;
        }

        /// <summary>
        /// Excluded methods and property or event accessors are not plain members.
        /// </summary>
        public bool IsPlainMember()
        {
            return !IsExcluded ? (IsAccessor() ? 1 : 0) == maflmq . lhgaqa(1) : maflmq . lhgaqa(1) != 0;
        }

        private bool IsAccessor()
        {
            return !IsPropertyAccessor() ? IsEventAccessor() : maflmq . lhgaqa(0) != 0;
        }

        /// <summary>
        /// Only a property accessor with an owner property qualifies, matched by reference against
        /// that property's Setter.
        /// </summary>
        public bool IsPropertySetter()
        {
            if (IsPropertyAccessor()) { PropertyNode property = GetOwnerProperty(); if (property != null) { return this == property . Setter; } }
            return maflmq . lhgaqa(1) != 0;
        }
    }

    internal abstract class TypeNodeBase : ContainerNode
    {
    }

    internal sealed class GlobalTypeNode : TypeNodeBase
    {
        private static GlobalTypeNode CreateInstance()
        {
            GlobalTypeNode node = new GlobalTypeNode(); node . dqmufm = mafhum . wdvkfb(((mafhuq)maflmq . lhgaqa(558))); node . ieiimx(((mafhxg)maflmq . lhgaqa(1))); return node;
        }

        /// <summary>
        /// One shared node created at type initialization. Children added to it are seen by every
        /// user.
        /// </summary>
        public static readonly GlobalTypeNode Instance = CreateInstance();
    }

    /// <summary>
    /// Container whose children form a singly linked list through dqmufo, starting at FirstChild.
    /// </summary>
    internal abstract class ContainerNode : mafhxf
    {
        public mafhxf FirstChild;
        private mafhxf _lastChild;
        /// <summary>
        /// Appends at the tail so children keep insertion order, and sets the child's parent link,
        /// which every GetDeclaringType reads. A node's declaring type is null when its parent is
        /// not a TypeNode.
        /// </summary>
        public void AddChild(mafhxf child)
        {
            if (_lastChild == null) { FirstChild = _lastChild = child; } else { _lastChild . dqmufo = child; _lastChild = child; child . dqmufo = null; }
            child . dqmufn = this;
        }
    }

    internal class PropertyNode : MethodBaseNode
    {
        private MethodNode _getter;
        private MethodNode _setter;
        private System.Reflection.PropertyInfo _property;
        private bool _isMarked;
        public MethodNode Getter
        {
            get {
                return _getter;
            }

            set {
                _getter = value;
            }
        }

        public MethodNode Setter
        {
            get {
                return _setter;
            }

            set {
                _setter = value;
            }
        }

        public System.Reflection.PropertyInfo Property
        {
            get {
                return _property;
            }

            set {
                _property = value;
            }
        }

        public bool IsMarked
        {
            get {
                return _isMarked;
            }

            set {
                _isMarked = value;
            }
        }
    }

    internal sealed class GroupNode : ContainerNode
    {
    }
}
