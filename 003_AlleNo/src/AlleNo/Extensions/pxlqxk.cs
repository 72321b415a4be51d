using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions
{
	internal sealed class TypeDeclaration : TypeContainerDeclaration
	{
		public Type RuntimeType;

		public Assembly SourceAssembly;

		private qqyqap selfReference;

		private qqyqap baseTypeReference;

		private qqyqap underlyingTypeReference;

		private qqyqba interfaceTypes;

		private qqyqba constraintTypes;

		private qqyqba ownTypeParameters;

		private qqyqba allTypeParameters;

		private MethodDeclaration invokeMethod;

		private qqypyv kind;

		private bool hasSpecialType;

		private qqypwj specialType;

		private bool isAbstract;

		private bool isSealed;

		private bool isPartial;

		private bool isUnsafe;

		private bool? isReferenced;

		public TypeDeclaration GetBaseTypeDeclaration()
		{
			if (baseTypeReference == null)
			{
				return null;
			}
			return baseTypeReference.uxmjmi;
		}

		/// <summary>
		/// Built lazily and cached. A nested type's reference is built from its declaring type's
		/// reference, so set the type parameters and parent before the first call.
		/// </summary>
		public qqyqap GetSelfReference()
		{
			if (selfReference == null)
			{
				qqyqap outerReference = IsNested() ? GetDeclaringType().GetSelfReference() : null;
				selfReference = qqyqbc.iwimht(this, outerReference, GetOwnTypeParameters());
			}
			return selfReference;
		}

		/// <summary>
		/// Includes the type itself, then walks base types until a missing base ends the chain.
		/// </summary>
		public bool IsSameOrDerivedFrom(TypeDeclaration other)
		{
			for (TypeDeclaration current = this; current != null; current = current.GetBaseTypeDeclaration())
			{
				if (current == other)
				{
					return true;
				}
			}
			return false;
		}

		public bool IsNested()
		{
			return pxlqzw is TypeDeclaration;
		}

		public TypeDeclaration GetDeclaringType()
		{
			return pxlqzw as TypeDeclaration;
		}

		/// <summary>
		/// The special type is compared only when hasSpecialType is set, so the default enum value
		/// never matches.
		/// </summary>
		public bool IsSpecialType(qqypwj type)
		{
			return hasSpecialType && specialType == type;
		}

		public qqypyv GetKind()
		{
			return kind;
		}

		/// <summary>
		/// Setting Interface also marks the type abstract. Changing the kind afterwards leaves that
		/// flag set.
		/// </summary>
		public void SetKind(qqypyv value)
		{
			kind = value;
			if (value == qqypyv.Interface)
			{
				SetAbstract(true);
			}
		}

		public bool IsClass()
		{
			return GetKind() == qqypyv.Class;
		}

		public bool IsDelegate()
		{
			return GetKind() == qqypyv.Delegate;
		}

		public bool IsInterface()
		{
			return GetKind() == qqypyv.Interface;
		}

		public bool IsStruct()
		{
			return GetKind() == qqypyv.Struct;
		}

		public bool IsEnum()
		{
			return GetKind() == qqypyv.Enum;
		}

		/// <summary>
		/// Struct and Enum count as value types. Kinds outside the five listed are neither value
		/// nor reference types.
		/// </summary>
		public bool IsValueType()
		{
			if (GetKind() != qqypyv.Struct)
			{
				return GetKind() == qqypyv.Enum;
			}
			return true;
		}

		public bool IsReferenceType()
		{
			if (GetKind() == qqypyv.Class || GetKind() == qqypyv.Interface)
			{
				return true;
			}
			return GetKind() == qqypyv.Delegate;
		}

		/// <summary>
		/// Runtime metadata marks a static class as both abstract and sealed.
		/// </summary>
		public bool IsStatic()
		{
			return isAbstract && isSealed;
		}

		public bool IsAbstract()
		{
			return isAbstract;
		}

		public void SetAbstract(bool value)
		{
			isAbstract = value;
		}

		public bool HasSpecialType()
		{
			return hasSpecialType;
		}

		public void SetHasSpecialType(bool value)
		{
			hasSpecialType = value;
		}

		public qqypwj GetSpecialType()
		{
			return specialType;
		}

		public void SetSpecialType(qqypwj value)
		{
			specialType = value;
		}

		public bool IsSealed()
		{
			return isSealed;
		}

		public void SetSealed(bool value)
		{
			isSealed = value;
		}

		public void MarkReferenced()
		{
			isReferenced = true;
		}

		public bool IsPartial()
		{
			return isPartial;
		}

		public void SetPartial(bool value)
		{
			isPartial = value;
		}

		public bool IsUnsafe()
		{
			return isUnsafe;
		}

		public void SetUnsafe(bool value)
		{
			isUnsafe = value;
		}

		public qqyqba GetOwnTypeParameters()
		{
			return ownTypeParameters;
		}

		/// <summary>
		/// The combined list is the declaring type's full list followed by this type's own
		/// parameters. The node must already be attached with AddChild, and the outer type's
		/// parameters set first, so that GetDeclaringType and its GetAllTypeParameters return the
		/// final values.
		/// </summary>
		public void SetOwnTypeParameters(qqyqba typeParameters)
		{
			if (typeParameters == null)
			{
				ownTypeParameters = null;
				allTypeParameters = null;
				return;
			}
			qqyqba outerTypeParameters;
			if (GetDeclaringType() != null)
			{
				outerTypeParameters = GetDeclaringType().GetAllTypeParameters();
			}
			else
			{
				outerTypeParameters = qqyqba.jycutp;
			}
			ownTypeParameters = typeParameters;
			allTypeParameters = qqyqba.kpfqyy(outerTypeParameters, typeParameters);
		}

		public qqyqba GetAllTypeParameters()
		{
			return allTypeParameters;
		}

		public qqyqap GetBaseTypeReference()
		{
			return baseTypeReference;
		}

		public void SetBaseTypeReference(qqyqap value)
		{
			baseTypeReference = value;
		}

		public qqyqap GetUnderlyingTypeReference()
		{
			return underlyingTypeReference;
		}

		public void SetUnderlyingTypeReference(qqyqap value)
		{
			underlyingTypeReference = value;
		}

		public qqyqba GetInterfaceTypes()
		{
			return interfaceTypes;
		}

		public void SetInterfaceTypes(qqyqba value)
		{
			interfaceTypes = value;
		}

		public qqyqba GetConstraintTypes()
		{
			return constraintTypes;
		}

		public void SetConstraintTypes(qqyqba value)
		{
			constraintTypes = value;
		}

		public MethodDeclaration GetInvokeMethod()
		{
			return invokeMethod;
		}

		public void SetInvokeMethod(MethodDeclaration value)
		{
			invokeMethod = value;
		}

		public bool IsFromAssembly(Assembly assembly)
		{
			return qqyqbc.iwimjb(SourceAssembly, assembly);
		}
	}
	internal sealed class EventDeclaration : qqypyx
	{
		public EventInfo RuntimeEvent;

		public bool IsStatic;

		public bool IsVirtual;

		public qqyqaz EventType;

		public MethodDeclaration AddMethod;

		public MethodDeclaration RemoveMethod;

		private bool isFieldLike;

		public bool IsFieldLike
		{
			get
			{
				return isFieldLike;
			}
			set
			{
				isFieldLike = value;
			}
		}
	}
	internal sealed class FieldDeclaration : qqypze
	{
		public bool IsStatic;

		public bool IsReadOnly;

		public bool IsVolatile;

		public FieldInfo RuntimeField;

		public void SetTypeExpression(qqyqaz typeExpression)
		{
			pxlqyh = typeExpression;
		}

		public qqyqaz GetTypeExpression()
		{
			return pxlqyh;
		}

		public TypeDeclaration GetDeclaringType()
		{
			return pxlqzw as TypeDeclaration;
		}

		/// <summary>
		/// Looks up a member of kind Event with this field's pxlqzv in the declaring type. A result
		/// that is not an EventDeclaration yields null.
		/// </summary>
		public EventDeclaration GetAssociatedEvent()
		{
			return qqypyz.spfwml(pxlqzv, GetDeclaringType(), qqypza.Event) as EventDeclaration;
		}
	}
	internal sealed class IndexerDeclaration : PropertyDeclaration
	{
	}
	internal sealed class ConstantDeclaration : qqypze
	{
		public qqyqaf Value;

		public void SetTypeExpression(qqyqaz typeExpression)
		{
			pxlqyh = typeExpression;
		}

		public qqyqaz GetTypeExpression()
		{
			return pxlqyh;
		}
	}
	internal abstract class InvocableMemberDeclaration : ContainerDeclaration
	{
		public uint Flags;

		public bool IsStatic;

		public bool IsVirtual;

		public bool IsExported;

		public bool IsAbstract;

		public bool IsOverride;

		private List<qqypwf> attributes;

		private bool[] parameterModified;

		private bool[] hasDefaultValue;

		private qqypwt[] defaultValueKinds;

		private qqyqaz[] defaultValues;

		private bool[] hasMarshalAs;

		private UnmanagedType[] marshalTypes;

		public qqyqbg Body;

		public qqyqaz ReturnTypeExpression;

		private qqyqba parameterTypes;

		public List<qqypwf> Attributes
		{
			get
			{
				return attributes;
			}
			private set
			{
				attributes = value;
			}
		}

		public qqyqba ParameterTypes
		{
			get
			{
				return parameterTypes;
			}
			// Replacing the parameter types reallocates every per-parameter array, which discards
			// any modified flags, default values and marshaling already recorded. Set
			// ParameterTypes before calling SetParameterModified, SetDefaultValue or SetMarshalAs.
			// A null value throws here, and with zero parameters the three bool fields share one
			// empty array.
			set
			{
				parameterTypes = value;
				int count = value.exsekf;
				if (count == 0)
				{
					parameterModified = (hasDefaultValue = (hasMarshalAs = Array.Empty<bool>()));
					defaultValueKinds = Array.Empty<qqypwt>();
					defaultValues = Array.Empty<qqyqaz>();
					marshalTypes = Array.Empty<UnmanagedType>();
					return;
				}
				parameterModified = new bool[count];
				hasMarshalAs = new bool[count];
				defaultValueKinds = new qqypwt[count];
				hasDefaultValue = new bool[count];
				marshalTypes = new UnmanagedType[count];
				defaultValues = new qqyqaz[count];
			}
		}

		public InvocableMemberDeclaration()
		{
			Attributes = new List<qqypwf>();
		}

		/// <summary>
		/// Tolerates a missing array so it can be asked before ParameterTypes is set. The other
		/// per-parameter accessors require ParameterTypes to be set and the index to be below its
		/// count.
		/// </summary>
		public bool IsParameterModified(int index)
		{
			if (parameterModified == null)
			{
				return false;
			}
			return parameterModified[index];
		}

		public void SetParameterModified(int index)
		{
			parameterModified[index] = true;
		}

		public bool HasModifiedParameter()
		{
			if (parameterModified == null)
			{
				return false;
			}
			for (int i = 0; i < parameterModified.Length; i++)
			{
				if (parameterModified[i])
				{
					return true;
				}
			}
			return false;
		}

		public bool HasDefaultValue(int index)
		{
			return hasDefaultValue[index];
		}

		public void SetDefaultValue(int index, qqyqaz value, qqypwt valueKind)
		{
			hasDefaultValue[index] = true;
			defaultValues[index] = value;
			defaultValueKinds[index] = valueKind;
		}

		public qqypwt GetDefaultValueKind(int index)
		{
			return defaultValueKinds[index];
		}

		public qqyqaz GetDefaultValue(int index)
		{
			return defaultValues[index];
		}

		private bool HasMarshalAs(int index)
		{
			return hasMarshalAs[index];
		}

		public void SetMarshalAs(int index, UnmanagedType marshalType)
		{
			hasMarshalAs[index] = true;
			marshalTypes[index] = marshalType;
		}

		private UnmanagedType GetMarshalType(int index)
		{
			return marshalTypes[index];
		}

		/// <summary>
		/// False unless a MarshalAs type was recorded for this parameter. Otherwise true only for
		/// the three listed marshal types.
		/// </summary>
		public bool HasSpecialMarshaling(int index)
		{
			if (!HasMarshalAs(index))
			{
				return false;
			}
			UnmanagedType marshalType = GetMarshalType(index);
			return (int)marshalType == qqytdz.bvtfwh(385) || (int)marshalType == qqytdz.bvtfwh(386) || (int)marshalType == qqytdz.bvtfwh(43);
		}

		public TypeDeclaration GetDeclaringType()
		{
			return pxlqzw as TypeDeclaration;
		}

		public bool IsUnnamed()
		{
			return pxlqzv == null;
		}
	}
	internal sealed class MethodDeclaration : InvocableMemberDeclaration
	{
		private qqypxv kind;

		private bool hasUninferableTypeParameter;

		private bool inferabilityChecked;

		private MethodDeclaration overriddenMethod;

		private PropertyDeclaration ownerProperty;

		private EventDeclaration ownerEvent;

		public bool IsGenerated;

		public System.Reflection.MemberInfo RuntimeMember;

		public qqyqba TypeParameters;

		/// <summary>
		/// The answer is computed once and cached, so later changes to TypeParameters or
		/// ParameterTypes are not reflected. It returns true at the first type parameter that
		/// appears in no parameter type, and false when there are no type parameters.
		/// </summary>
		public bool HasUninferableTypeParameter()
		{
			if (inferabilityChecked)
			{
				return hasUninferableTypeParameter;
			}
			inferabilityChecked = true;
			for (int i = 0; i < TypeParameters.exsekf; i++)
			{
				qqyqbd typeParameter = (qqyqbd)TypeParameters[i];
				bool used = false;
				for (int j = 0; j < ParameterTypes.exsekf; j++)
				{
					if (qqyqbc.iwimik(ParameterTypes[j], typeParameter))
					{
						used = true;
						break;
					}
				}
				if (!used)
				{
					hasUninferableTypeParameter = true;
					return true;
				}
			}
			return false;
		}

		public qqypxv Kind => kind;

		public bool IsOrdinary()
		{
			return kind == qqypxv.Ordinary;
		}

		/// <summary>
		/// Requires the method to be attached to a type. The single parameter's type must be
		/// qqyqbd, the type that TypeParameters entries are cast to.
		/// </summary>
		public bool IsSpecialSingleParameterMethod()
		{
			if (GetDeclaringType().IsSpecialType(qqypwj.Object) && ParameterTypes.exsekf == 1 && ParameterTypes[0] is qqyqbd)
			{
				return IsOrdinary();
			}
			return false;
		}

		public bool IsPropertyAccessor()
		{
			return kind == qqypxv.PropertyAccessor;
		}

		public bool IsEventAccessor()
		{
			return kind == qqypxv.EventAccessor;
		}

		public bool IsOperator()
		{
			return kind == qqypxv.Operator;
		}

		public void SetKind(qqypxv value)
		{
			kind = value;
		}

		public MethodDeclaration GetOverriddenMethod()
		{
			return overriddenMethod;
		}

		public void SetOverriddenMethod(MethodDeclaration value)
		{
			overriddenMethod = value;
		}

		public PropertyDeclaration GetOwnerProperty()
		{
			return ownerProperty;
		}

		public void SetOwnerProperty(PropertyDeclaration value)
		{
			ownerProperty = value;
		}

		public EventDeclaration GetOwnerEvent()
		{
			return ownerEvent;
		}

		public void SetOwnerEvent(EventDeclaration value)
		{
			ownerEvent = value;
		}

		/// <summary>
		/// Property and event accessors are hidden unless they are exported. All other methods are
		/// always exposed.
		/// </summary>
		public bool IsExposed()
		{
			if (IsExported)
			{
				return true;
			}
			return !IsAccessor();
		}

		private bool IsAccessor()
		{
			if (IsPropertyAccessor())
			{
				return true;
			}
			return IsEventAccessor();
		}

		/// <summary>
		/// True only when an owner property is recorded and this exact instance is its Setter.
		/// </summary>
		public bool IsPropertySetter()
		{
			if (!IsPropertyAccessor())
			{
				return false;
			}
			PropertyDeclaration property = GetOwnerProperty();
			if (property == null)
			{
				return false;
			}
			return this == property.Setter;
		}
	}
	internal abstract class TypeContainerDeclaration : ContainerDeclaration
	{
	}
	internal sealed class RootDeclaration : TypeContainerDeclaration
	{
		/// <summary>
		/// A single shared root, created once when the class is first initialized.
		/// </summary>
		public static readonly RootDeclaration Instance = Create();

		private static RootDeclaration Create()
		{
			RootDeclaration root = new RootDeclaration
			{
				pxlqzv = qqypwe.lqqgbv(qqypwi.Global)
			};
			root.caxlih(qqypyy.None);
			return root;
		}
	}
	internal abstract class ContainerDeclaration : qqypyx
	{
		public qqypyx FirstChild;

		private qqypyx lastChild;

		/// <summary>
		/// Appends to a singly linked sibling list and makes this container the child's parent.
		/// Clearing the new tail's next link ensures the list ends at the child even if it carried
		/// a link from elsewhere.
		/// </summary>
		public void AddChild(qqypyx child)
		{
			if (lastChild == null)
			{
				FirstChild = (lastChild = child);
			}
			else
			{
				lastChild.pxlqzx = child;
				lastChild = child;
				lastChild.pxlqzx = null;
			}
			child.pxlqzw = this;
		}
	}
	internal class PropertyDeclaration : InvocableMemberDeclaration
	{
		private MethodDeclaration getter;

		private MethodDeclaration setter;

		private PropertyInfo runtimeProperty;

		private bool isAutoImplemented;

		public MethodDeclaration Getter
		{
			get
			{
				return getter;
			}
			set
			{
				getter = value;
			}
		}

		public MethodDeclaration Setter
		{
			get
			{
				return setter;
			}
			set
			{
				setter = value;
			}
		}

		public PropertyInfo RuntimeProperty
		{
			get
			{
				return runtimeProperty;
			}
			set
			{
				runtimeProperty = value;
			}
		}

		public bool IsAutoImplemented
		{
			get
			{
				return isAutoImplemented;
			}
			set
			{
				isAutoImplemented = value;
			}
		}
	}
	internal sealed class MemberGroupDeclaration : ContainerDeclaration
	{
	}
}
