/*
 * Holds one record pairing a mafhzu value and a mafhzi value with a byte code and a boolean flag,
 * all in public fields that callers can still change after construction.
 */
using System.Runtime;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Collections.Concurrent;
using System.Diagnostics.Eventing;
using System.Reflection.Emit;
using System.Numerics;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography.X509Certificates;
using System.Security;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;
using System.Timers;
using IKVM.Internal;
using IKVM.Runtime;
using AlleNo.Extensions;
using IKVM.Attributes;

namespace AlleNo.Extensions{
internal sealed class ExtensionEntry
{
	public mafhzu Primary;
	public mafhzi Secondary;
	public byte Code;
	public bool IsSet;
	/// <summary>
	/// Stores each argument in its field as given, with no null or range checks, so a null primary
	/// or secondary is kept.
	/// </summary>
	public ExtensionEntry(mafhzu primary, mafhzi secondary, byte code, bool isSet)
	{
		Primary = primary;
		Secondary = secondary;
		Code = code;
		IsSet = isSet;
	}
}
}
