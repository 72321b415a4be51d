/*
 * Holds per-position nullability flags as a byte array, built either from one flag or from a given
 * array.
 */
using System;
using System.Runtime.CompilerServices;
using AlleNo.Extensions;

namespace System.Runtime.CompilerServices;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
internal sealed partial class NullableAttribute : global::System.Attribute
{
	public NullableAttribute(byte flag)
	{
		// Both the array size and the slot that receives the flag come from vnhvdv.yspvfk rather
		// than literals.
		byte[] flags = new byte[vnhvdv.yspvfk(1)];
		flags[vnhvdv.yspvfk(0)] = flag;
		NullableFlags = flags;
	}

	public NullableAttribute(byte[] flags)
	{
		// The caller's array is kept as given, not copied, so later changes to it show through
		// NullableFlags.
		NullableFlags = flags;
	}
}
