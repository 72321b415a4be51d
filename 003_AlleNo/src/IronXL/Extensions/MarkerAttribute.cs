/*
 * Empty attribute for constructors, methods and properties, so only its presence carries meaning.
 */
using System;

namespace IronXL.Extensions
{
	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property)]
	internal sealed class MarkerAttribute : Attribute
	{
	}
}
