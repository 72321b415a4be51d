/*
 * Declares two internal attributes. NullableAttribute holds a byte array of flags and offers two
 * static lookups that map fixed integer codes to negative values. RefSafetyRulesAttribute stores
 * an integer version.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using AlleNo.Extensions;

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
	internal sealed partial class NullableAttribute : Attribute
	{
		/// <summary>
		/// Sizes and indexes the new array through trjlba.toqqno, then stores it in iigxcj.
		/// </summary>
		public NullableAttribute(byte flag)
		{
			byte[] flags = new byte[trjlba.toqqno(1)];
			flags[trjlba.toqqno(0)] = flag;
			iigxcj = flags;
		}

		public NullableAttribute(byte[] flags)
		{
			iigxcj = flags;
		}

		/// <summary>
		/// Maps five fixed codes to negative values and everything else to -1; for example 104
		/// gives -15 and 107 gives -1.
		/// </summary>
		internal static int MapLowCode(int code)
		{
			switch (code)
			{
				case 103:
					return -7;
				case 104:
					return -15;
				case 105:
					return -10;
				case 106:
					return -5;
				case 109:
					return -13;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Same lookup over a higher code range; 160 gives -64, and 161 falls to -1.
		/// </summary>
		internal static int MapHighCode(int code)
		{
			switch (code)
			{
				case 151:
					return -63;
				case 154:
					return -60;
				case 157:
					return -57;
				case 160:
					return -64;
				case 162:
					return -58;
				default:
					return -1;
			}
		}
	}
	[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
	internal sealed partial class RefSafetyRulesAttribute : Attribute
	{
		/// <summary>
		/// Keeps the version in pqcxnv.
		/// </summary>
		public RefSafetyRulesAttribute(int version)
		{
			pqcxnv = version;
		}
	}
}
