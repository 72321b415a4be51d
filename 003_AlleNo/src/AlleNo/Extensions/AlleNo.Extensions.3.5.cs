/*
 * Declares data-only building blocks in one namespace: numbered enumerations and bit-flag sets,
 * contract interfaces for queries, keyed groups, partitions, buffers and change notifications, a
 * 16-byte overlay struct, constant tables of key sizes and object identifier strings, and
 * field-only structs shaped after CMS and time-stamp messages. None of these types has a method
 * body, so no control flow runs here. Meaning comes only from the numeric values, the attribute
 * arguments, and the field types and layout. Many enums declare members out of numeric order.
 * Declaration position changes neither a member's value nor Enum.GetValues order, which sorts by
 * unsigned magnitude.
 */
namespace AlleNo.Extensions
{
	/// <summary>
	/// Members are declared out of order, but Enum.GetValues returns them sorted, giving 0, 1, 2,
	/// 3, 16, 17, 18, 19, 20, 240, 255. Every value fits in a byte even though the underlying type
	/// is int, so casting any member to byte keeps its number.
	/// </summary>
	enum RecordMarker
	{
		Value240 = 240,
		Value20 = 20,
		Value255 = 255,
		Value19 = 19,
		Value0 = 0,
		Value16 = 16,
		Value2 = 2,
		Value18 = 18,
		Value1 = 1,
		Value17 = 17,
		Value3 = 3,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// default(PositionKind) is 0, which is First, so an unassigned field or a fresh array slot
	/// reads as First rather than as an unset marker.
	/// </summary>
	enum PositionKind
	{
		Second = 1,
		First = 0,
		Fourth = 3,
		Third = 2,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Disabled is 0, so new instances and array elements start Disabled. C# has no implicit
	/// bool-to-enum conversion, so a bool must be mapped explicitly.
	/// </summary>
	enum ToggleState
	{
		Enabled = 1,
		Disabled = 0,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Value3 and Value3Alias are the same constant, 3. They compare equal, ToString on 3 may print
	/// either name, and a switch cannot list both as separate case labels. The type has no Flags
	/// attribute, so an OR such as Value1 | Value16 (17) prints as the digits "17".
	/// </summary>
	enum MarkerValue
	{
		Value3 = 3,
		Value3Alias = 3,
		Value128 = 128,
		Value16 = 16,
		Value1 = 1,
		Value32 = 32,
		Value7 = 7,
		Value0 = 0,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// StageKind and PhaseKind both span 0 to 4 but are distinct types. Converting between them
	/// needs a cast through the number, which keeps the value and ignores the member names.
	/// </summary>
	enum StageKind
	{
		First = 0,
		Second = 1,
		Fourth = 3,
		Third = 2,
		Fifth = 4,
	}
}
namespace AlleNo.Extensions
{
	enum PhaseKind
	{
		Second = 1,
		Fifth = 4,
		Fourth = 3,
		First = 0,
		Third = 2,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Undefined is -1, below First, so a test like level &gt;= LevelKind.First excludes it.
	/// Enum.GetValues sorts by unsigned value and therefore lists Undefined last, because -1 reads
	/// as 0xFFFFFFFF.
	/// </summary>
	enum LevelKind
	{
		First = 0,
		Fifth = 4,
		Third = 2,
		Second = 1,
		Undefined = -1,
		Fourth = 3,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// The highest member is Third (2). Casting 3 to SideKind is still legal, but it yields a value
	/// Enum.IsDefined rejects and ToString prints as "3".
	/// </summary>
	enum SideKind
	{
		First = 0,
		Third = 2,
		Undefined = -1,
		Second = 1,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// default(RankKind) is First, not Undefined, so code that needs an explicit "unset" state must
	/// assign Undefined itself.
	/// </summary>
	enum RankKind
	{
		Fifth = 4,
		First = 0,
		Third = 2,
		Second = 1,
		Undefined = -1,
		Fourth = 3,
	}
}
namespace AlleNo.Extensions
{
	enum SwitchState
	{
		On = 1,
		Off = 0,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Values 0 to 4 are listed out of order; comparisons use the numbers, so First &lt; Second
	/// &lt; Third &lt; Fourth &lt; Fifth regardless of declaration position.
	/// </summary>
	enum StepKind
	{
		Fifth = 4,
		First = 0,
		Second = 1,
		Fourth = 3,
		Third = 2,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// The only contract is one call that maps a pymraj to a pymqxf. The signature itself has no
	/// separate "not handled" channel besides the returned value or an exception.
	/// </summary>
	interface IExpressionHandler
	{
		pymqxf Handle(pymraj expression);
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// The property is get-only, so callers cannot change the state through this interface, and an
	/// implementation may compute it on every read.
	/// </summary>
	interface IReadOnlyState
	{
		bool IsReadOnly
		{
			get;
		}

	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// ReadWrite is Read | Write (1 | 2 = 3), so (mode &amp; AccessMode.Write) != 0 holds for both
	/// Write and ReadWrite. There is no zero member, so default(AccessMode) prints as "0".
	/// </summary>
	[System.FlagsAttribute]
	enum AccessMode
	{
		Read = 1,
		Write = 2,
		ReadWrite = 3,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Each member is one bit. The values 8 and 65536 have no name, so a combination containing
	/// either makes Flags-style ToString fall back to the plain number. By contrast, Bit0 | Bit1
	/// prints "Bit0, Bit1".
	/// </summary>
	[System.FlagsAttribute]
	enum FeatureFlags
	{
		Bit0 = 1,
		Bit1 = 2,
		Bit2 = 4,
		Bit4 = 16,
		Bit5 = 32,
		Bit6 = 64,
		Bit7 = 128,
		Bit8 = 256,
		Bit9 = 512,
		Bit10 = 1024,
		Bit11 = 2048,
		Bit12 = 4096,
		Bit13 = 8192,
		Bit14 = 16384,
		Bit15 = 32768,
		Bit17 = 131072,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Numbering starts at 1, so default(ItemCategory), which is 0, is not a named member and
	/// Enum.IsDefined returns false for it.
	/// </summary>
	enum ItemCategory
	{
		First = 1,
		Second = 2,
		Third = 3,
		Fourth = 4,
		Fifth = 5,
		Sixth = 6,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Bit0And1 equals Bit0 | Bit1. Flags ToString matches the larger composite first, so the value
	/// 3 prints "Bit0And1" and 7 prints "Bit2, Bit0And1".
	/// </summary>
	[System.FlagsAttribute]
	enum OptionFlags
	{
		None = 0,
		Bit0 = 1,
		Bit1 = 2,
		Bit0And1 = 3,
		Bit2 = 4,
		Bit4 = 16,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Both type parameters are covariant (out). A group of string keys and derived elements can
	/// therefore be used where object keys and base elements are expected, but only when both
	/// arguments are reference types, because variance does not apply to value types.
	/// </summary>
	interface IKeyedGroup<out TKey, out TElement> : global::System.Collections.Generic.IEnumerable<TElement>, global::System.Collections.IEnumerable
	{
		TKey Key
		{
			get;
		}

	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Unlike the group, this interface is invariant: TKey appears as an input in Contains and in
	/// the indexer, which rules out covariance.
	/// </summary>
	interface IKeyedLookup<TKey, TElement> : global::System.Collections.Generic.IEnumerable<IKeyedGroup<TKey, TElement>>, global::System.Collections.IEnumerable
	{
		int Count
		{
			get;
		}
		global::System.Collections.Generic.IEnumerable<TElement> this[TKey key]
		{
			get;
		}
		bool Contains(TKey key);
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// CreateOrderedSequence returns the same interface, so its result can be fed into another
	/// call. Sort direction travels as a bool rather than through separate methods.
	/// </summary>
	interface IOrderedSequence<TElement> : global::System.Collections.Generic.IEnumerable<TElement>, global::System.Collections.IEnumerable
	{
		IOrderedSequence<TElement> CreateOrderedSequence<TKey>(global::System.Func<TElement, TKey> keySelector, global::System.Collections.Generic.IComparer<TKey> comparer, bool descending);
	}
}
namespace AlleNo.Extensions
{
	interface IArrayProvider<TElement> : global::System.Collections.Generic.IEnumerable<TElement>, global::System.Collections.IEnumerable
	{
		TElement[] ToArray();
		int GetCount(bool onlyIfCheap);
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Skip and Take return IPartition again, so a chain such as Skip(2).Take(3) stays inside this
	/// interface. The TryGet methods return a TElement that may be default, so only the found flag
	/// tells absence apart from a stored default.
	/// </summary>
	interface IPartition<TElement> : IArrayProvider<TElement>, global::System.Collections.Generic.IEnumerable<TElement>, global::System.Collections.IEnumerable
	{
		IPartition<TElement> Skip(int count);
		IPartition<TElement> Take(int count);
		TElement TryGetElementAt(int index, out bool found);
		TElement TryGetFirst(out bool found);
		TElement TryGetLast(out bool found);
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// The indexer stores and returns object, so value types are boxed on set and must be unboxed
	/// to their exact type on get. For example, storing int 5 and casting the result to long throws
	/// InvalidCastException.
	/// </summary>
	interface IIndexedValues
	{
		int Count
		{
			get;
		}
		object this[int index]
		{
			get;
			set;
		}

	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// The sequence is non-generic, so the element type is reported at run time through ElementType
	/// rather than through a type parameter.
	/// </summary>
	interface IQuerySource : global::System.Collections.IEnumerable
	{
		pymraj Expression
		{
			get;
		}
		global::System.Type ElementType
		{
			get;
		}
		IQuerySourceProvider Provider
		{
			get;
		}

	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Each operation comes in two forms. The non-generic forms return IQuerySource or object and
	/// leave the caller to cast; the generic forms take the element or result type as a type
	/// argument.
	/// </summary>
	interface IQuerySourceProvider
	{
		IQuerySource CreateQuery(pymraj expression);
		pymqzy<TElement> CreateQuery<TElement>(pymraj expression);
		object Execute(pymraj expression);
		TResult Execute<TResult>(pymraj expression);
	}
}
namespace AlleNo.Extensions
{
	interface IArgumentSource
	{
		pymraj GetArgument(int index);
		int ArgumentCount
		{
			get;
		}

	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Extending IArgumentSource means every implementer must also supply GetArgument and
	/// ArgumentCount. CreateCallSite returns object, so callers cast the result to the type they
	/// expect.
	/// </summary>
	interface IDynamicArgumentSource : IArgumentSource
	{
		global::System.Type DelegateType
		{
			get;
		}
		pymraj Rewrite(pymraj[] arguments);
		object CreateCallSite();
	}
}
namespace AlleNo.Extensions
{
	enum SourceKind
	{
		First = 0,
		Second = 1,
		Third = 2,
	}
}
namespace AlleNo.Extensions
{
	enum EntryKind
	{
		First = 0,
		Second = 1,
		Third = 2,
		Fourth = 3,
	}
}
namespace AlleNo.Extensions
{
	enum ValueKind
	{
		First = 0,
		Second = 1,
		Third = 2,
		Fourth = 3,
		Fifth = 4,
		Sixth = 5,
		Seventh = 6,
		Eighth = 7,
		Ninth = 8,
	}
}
namespace AlleNo.Extensions
{
	interface IEntryProvider
	{
		pymrfk GetEntry(int index);
	}
}
namespace AlleNo.Extensions
{
	enum ChannelKind
	{
		Primary = 0,
		Secondary = 1,
	}
}
namespace AlleNo.Extensions
{
	enum StateKind
	{
		First = 0,
		Second = 1,
		Third = 2,
		Fourth = 3,
	}
}
namespace AlleNo.Extensions
{
	enum CodeKind
	{
		First = 0,
		Second = 1,
		Third = 2,
		Fourth = 3,
		Fifth = 4,
		Sixth = 5,
		Seventh = 6,
		Eighth = 7,
		Ninth = 8,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Both getters take an optional sizeHint that defaults to 0, so callers may omit it. Advance
	/// takes a plain int count.
	/// </summary>
	interface IBufferSink<T>
	{
		void Advance(int count);
		pymrke<T> GetMemory(int sizeHint = 0);
		pymrkj<T> GetSpan(int sizeHint = 0);
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Done is 0, so a zero-initialized result reads as Done. Code that must tell "never set" from
	/// success needs its own flag.
	/// </summary>
	enum OperationResult
	{
		Done = 0,
		DestinationTooSmall = 1,
		NeedMoreData = 2,
		InvalidData = 3,
	}
}
namespace AlleNo.Extensions
{
	interface IPinnable
	{
		pymrlh Pin(int elementIndex);
		void Unpin();
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Inheriting IDisposable lets owners release the memory with a using statement when they
	/// finish with Memory.
	/// </summary>
	interface IOwnedMemory<T> : global::System.IDisposable
	{
		pymrke<T> Memory
		{
			get;
		}

	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Every field shares one 16-byte block through explicit offsets, so writing any lane changes
	/// every overlapping lane of the other types. Multi-byte lanes follow the machine's byte order.
	/// On little-endian hardware, UInt0 = 0x04030201 reads back Byte0 = 0x01 and Byte3 = 0x04.
	/// Float0 shares bits with Int0, so Int0 = 0x3F800000 reads Float0 = 1.0f.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
	struct Vector128Bits
	{
		/// <summary>
		/// Sixteen byte lanes at offsets 0 to 15 cover each byte of the block exactly once.
		/// </summary>
		[global::System.Runtime.InteropServices.FieldOffset(0)]
		internal byte Byte0;
		[global::System.Runtime.InteropServices.FieldOffset(1)]
		internal byte Byte1;
		[global::System.Runtime.InteropServices.FieldOffset(2)]
		internal byte Byte2;
		[global::System.Runtime.InteropServices.FieldOffset(3)]
		internal byte Byte3;
		[global::System.Runtime.InteropServices.FieldOffset(4)]
		internal byte Byte4;
		[global::System.Runtime.InteropServices.FieldOffset(5)]
		internal byte Byte5;
		[global::System.Runtime.InteropServices.FieldOffset(6)]
		internal byte Byte6;
		[global::System.Runtime.InteropServices.FieldOffset(7)]
		internal byte Byte7;
		[global::System.Runtime.InteropServices.FieldOffset(8)]
		internal byte Byte8;
		[global::System.Runtime.InteropServices.FieldOffset(9)]
		internal byte Byte9;
		[global::System.Runtime.InteropServices.FieldOffset(10)]
		internal byte Byte10;
		[global::System.Runtime.InteropServices.FieldOffset(11)]
		internal byte Byte11;
		[global::System.Runtime.InteropServices.FieldOffset(12)]
		internal byte Byte12;
		[global::System.Runtime.InteropServices.FieldOffset(13)]
		internal byte Byte13;
		[global::System.Runtime.InteropServices.FieldOffset(14)]
		internal byte Byte14;
		[global::System.Runtime.InteropServices.FieldOffset(15)]
		internal byte Byte15;
		/// <summary>
		/// Signed byte lanes reinterpret the same storage. For example, Byte0 = 200 reads back as
		/// SByte0 = -56, that is 200 - 256.
		/// </summary>
		[global::System.Runtime.InteropServices.FieldOffset(0)]
		internal sbyte SByte0;
		[global::System.Runtime.InteropServices.FieldOffset(1)]
		internal sbyte SByte1;
		[global::System.Runtime.InteropServices.FieldOffset(2)]
		internal sbyte SByte2;
		[global::System.Runtime.InteropServices.FieldOffset(3)]
		internal sbyte SByte3;
		[global::System.Runtime.InteropServices.FieldOffset(4)]
		internal sbyte SByte4;
		[global::System.Runtime.InteropServices.FieldOffset(5)]
		internal sbyte SByte5;
		[global::System.Runtime.InteropServices.FieldOffset(6)]
		internal sbyte SByte6;
		[global::System.Runtime.InteropServices.FieldOffset(7)]
		internal sbyte SByte7;
		[global::System.Runtime.InteropServices.FieldOffset(8)]
		internal sbyte SByte8;
		[global::System.Runtime.InteropServices.FieldOffset(9)]
		internal sbyte SByte9;
		[global::System.Runtime.InteropServices.FieldOffset(10)]
		internal sbyte SByte10;
		[global::System.Runtime.InteropServices.FieldOffset(11)]
		internal sbyte SByte11;
		[global::System.Runtime.InteropServices.FieldOffset(12)]
		internal sbyte SByte12;
		[global::System.Runtime.InteropServices.FieldOffset(13)]
		internal sbyte SByte13;
		[global::System.Runtime.InteropServices.FieldOffset(14)]
		internal sbyte SByte14;
		[global::System.Runtime.InteropServices.FieldOffset(15)]
		internal sbyte SByte15;
		/// <summary>
		/// 16-bit lanes sit at even offsets, so lane N spans bytes 2N and 2N+1. For example,
		/// UShort3 overlaps Byte6 and Byte7.
		/// </summary>
		[global::System.Runtime.InteropServices.FieldOffset(0)]
		internal ushort UShort0;
		[global::System.Runtime.InteropServices.FieldOffset(2)]
		internal ushort UShort1;
		[global::System.Runtime.InteropServices.FieldOffset(4)]
		internal ushort UShort2;
		[global::System.Runtime.InteropServices.FieldOffset(6)]
		internal ushort UShort3;
		[global::System.Runtime.InteropServices.FieldOffset(8)]
		internal ushort UShort4;
		[global::System.Runtime.InteropServices.FieldOffset(10)]
		internal ushort UShort5;
		[global::System.Runtime.InteropServices.FieldOffset(12)]
		internal ushort UShort6;
		[global::System.Runtime.InteropServices.FieldOffset(14)]
		internal ushort UShort7;
		/// <summary>
		/// The signed 16-bit view reinterprets the same bits: UShort0 = 65535 reads back as Short0
		/// = -1.
		/// </summary>
		[global::System.Runtime.InteropServices.FieldOffset(0)]
		internal short Short0;
		[global::System.Runtime.InteropServices.FieldOffset(2)]
		internal short Short1;
		[global::System.Runtime.InteropServices.FieldOffset(4)]
		internal short Short2;
		[global::System.Runtime.InteropServices.FieldOffset(6)]
		internal short Short3;
		[global::System.Runtime.InteropServices.FieldOffset(8)]
		internal short Short4;
		[global::System.Runtime.InteropServices.FieldOffset(10)]
		internal short Short5;
		[global::System.Runtime.InteropServices.FieldOffset(12)]
		internal short Short6;
		[global::System.Runtime.InteropServices.FieldOffset(14)]
		internal short Short7;
		/// <summary>
		/// 32-bit lanes start at offsets 0, 4, 8 and 12. UInt2 therefore covers Byte8 through
		/// Byte11 and overlaps UShort4 and UShort5.
		/// </summary>
		[global::System.Runtime.InteropServices.FieldOffset(0)]
		internal uint UInt0;
		[global::System.Runtime.InteropServices.FieldOffset(4)]
		internal uint UInt1;
		[global::System.Runtime.InteropServices.FieldOffset(8)]
		internal uint UInt2;
		[global::System.Runtime.InteropServices.FieldOffset(12)]
		internal uint UInt3;
		[global::System.Runtime.InteropServices.FieldOffset(0)]
		internal int Int0;
		[global::System.Runtime.InteropServices.FieldOffset(4)]
		internal int Int1;
		[global::System.Runtime.InteropServices.FieldOffset(8)]
		internal int Int2;
		[global::System.Runtime.InteropServices.FieldOffset(12)]
		internal int Int3;
		/// <summary>
		/// ULong0 covers bytes 0 to 7 and ULong1 covers bytes 8 to 15, so writing ULong1 leaves
		/// every lane in the first half unchanged.
		/// </summary>
		[global::System.Runtime.InteropServices.FieldOffset(0)]
		internal ulong ULong0;
		[global::System.Runtime.InteropServices.FieldOffset(8)]
		internal ulong ULong1;
		[global::System.Runtime.InteropServices.FieldOffset(0)]
		internal long Long0;
		[global::System.Runtime.InteropServices.FieldOffset(8)]
		internal long Long1;
		/// <summary>
		/// Float lanes share offsets with the Int and UInt lanes. This gives a bit-exact float view
		/// with no numeric conversion.
		/// </summary>
		[global::System.Runtime.InteropServices.FieldOffset(0)]
		internal float Float0;
		[global::System.Runtime.InteropServices.FieldOffset(4)]
		internal float Float1;
		[global::System.Runtime.InteropServices.FieldOffset(8)]
		internal float Float2;
		[global::System.Runtime.InteropServices.FieldOffset(12)]
		internal float Float3;
		/// <summary>
		/// Double0 and Double1 overlay the two 64-bit halves, so assigning Long0 changes Double0
		/// bit for bit.
		/// </summary>
		[global::System.Runtime.InteropServices.FieldOffset(0)]
		internal double Double0;
		[global::System.Runtime.InteropServices.FieldOffset(8)]
		internal double Double1;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// CanExecute and Execute take the same untyped parameter. CanExecuteChanged uses plain
	/// EventHandler, so its arguments carry no detail about what changed.
	/// </summary>
	interface ICommandHandler
	{
		event global::System.EventHandler CanExecuteChanged;
		bool CanExecute(object parameter);
		void Execute(object parameter);
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// GetErrors returns a non-generic IEnumerable, so error entries arrive as object and need
	/// casting.
	/// </summary>
	interface IDataErrorNotifier
	{
		bool HasErrors
		{
			get;
		}
		global::System.Collections.IEnumerable GetErrors(string propertyName);
		event global::System.EventHandler<pymrml> ErrorsChanged;
	}
}
namespace AlleNo.Extensions
{
	interface ICollectionChangeNotifier
	{
		event CollectionChangedHandler CollectionChanged;
	}
}
namespace AlleNo.Extensions
{
	interface IPropertyChangeNotifier
	{
		event PropertyChangedHandler PropertyChanged;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Delegates attached with += are multicast. When one handler throws, the handlers after it do
	/// not run for that raise.
	/// </summary>
	delegate void CollectionChangedHandler(object sender, pymrmp e);
}
namespace AlleNo.Extensions
{
	delegate void PropertyChangedHandler(object sender, pymrmr e);
}
namespace AlleNo.Extensions
{
	interface IPropertyChangingNotifier
	{
		event PropertyChangingHandler PropertyChanging;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Add is 0, so a default-initialized action reads as Add.
	/// </summary>
	enum CollectionChangeAction
	{
		Add = 0,
		Remove = 1,
		Replace = 2,
		Move = 3,
		Reset = 4,
	}
}
namespace AlleNo.Extensions
{
	delegate void PropertyChangingHandler(object sender, pymrnb e);
}
namespace AlleNo.Extensions
{
	[System.FlagsAttribute]
	enum AccessFlags
	{
		Bit1 = 2,
		None = 0,
		Bit0 = 1,
	}
}
namespace AlleNo.Extensions
{
	enum ProviderKind
	{
		First = 0,
		Fourth = 3,
		Fifth = 4,
		Sixth = 5,
		Third = 2,
		Second = 1,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// All is 15, which is Bit0 | Bit1 | Bit2 | Bit3. A test like (value &amp; All) == All checks
	/// all four bits, and ToString of 15 prints "All".
	/// </summary>
	[System.FlagsAttribute]
	enum PermissionFlags
	{
		Bit1 = 2,
		All = 15,
		Bit0 = 1,
		Bit3 = 8,
		None = 0,
		Bit2 = 4,
	}
}
namespace AlleNo.Extensions
{
	enum VariantKind
	{
		Default = 0,
		Alternate = 1,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// The underlying type is byte, so every combination stays within 0 to 255. HighMask (192) is
	/// Bit6 | Bit7, and LowMask (15) covers Bit0 through Bit3. For example, 0xD7 &amp; LowMask is 7
	/// and 0xD7 &amp; HighMask is 192. Bit5 (32) has no name.
	/// </summary>
	[System.FlagsAttribute]
	enum ByteFlags : byte
	{
		HighMask = 192,
		Bit1 = 2,
		Bit7 = 128,
		LowMask = 15,
		Bit4 = 16,
		Bit3 = 8,
		None = 0,
		Bit2 = 4,
		Bit0 = 1,
		Bit6 = 64,
	}
}
namespace AlleNo.Extensions
{
	enum ModeKind
	{
		First = 0,
		Second = 1,
		Fourth = 3,
		Third = 2,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Every number from 0 to 16 has a name, and Value16 and Value16Alias both hold 16.
	/// Enum.IsDefined is therefore true for each byte in 0 to 16, and ToString on 16 may print
	/// either name.
	/// </summary>
	enum ByteCode : byte
	{
		Value0 = 0,
		Value9 = 9,
		Value11 = 11,
		Value4 = 4,
		Value5 = 5,
		Value1 = 1,
		Value10 = 10,
		Value12 = 12,
		Value6 = 6,
		Value16 = 16,
		Value3 = 3,
		Value14 = 14,
		Value16Alias = 16,
		Value8 = 8,
		Value2 = 2,
		Value13 = 13,
		Value15 = 15,
		Value7 = 7,
	}
}
namespace AlleNo.Extensions
{
	[System.FlagsAttribute]
	enum StoreFlags
	{
		Bit1 = 2,
		None = 0,
		Bit0 = 1,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// The only member is 1, so default(FormatVersion), which is 0, is not a named version.
	/// </summary>
	enum FormatVersion
	{
		Version1 = 1,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Bits 0 through 15 each have a name. Any combination within the low 16 bits therefore prints
	/// as a list of names, and setting every bit gives 65535.
	/// </summary>
	[System.FlagsAttribute]
	enum OpenFlags
	{
		Bit10 = 1024,
		Bit8 = 256,
		Bit3 = 8,
		Bit2 = 4,
		Bit12 = 4096,
		Bit6 = 64,
		Bit1 = 2,
		None = 0,
		Bit0 = 1,
		Bit14 = 16384,
		Bit15 = 32768,
		Bit7 = 128,
		Bit11 = 2048,
		Bit9 = 512,
		Bit5 = 32,
		Bit4 = 16,
		Bit13 = 8192,
	}
}
namespace AlleNo.Extensions
{
	[System.FlagsAttribute]
	enum KeyFlags
	{
		Bit0 = 1,
		None = 0,
		Bit1 = 2,
	}
}
namespace AlleNo.Extensions
{
	[System.FlagsAttribute]
	enum ExportFlags
	{
		Bit1 = 2,
		None = 0,
		Bit0 = 1,
	}
}
namespace AlleNo.Extensions
{
	[System.FlagsAttribute]
	enum ImportFlags
	{
		Bit1 = 2,
		None = 0,
		Bit0 = 1,
	}
}
namespace AlleNo.Extensions
{
	enum PropertyKind
	{
		Value8 = 8,
		Value9 = 9,
		Value1 = 1,
		Value6 = 6,
		Value5 = 5,
		Value3 = 3,
		Value10 = 10,
		Value4 = 4,
		Value12 = 12,
		Value2 = 2,
		Value0 = 0,
		Value7 = 7,
		Value11 = 11,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// There is no zero member, and all four bits together make 15, which has no single name and
	/// prints as "Bit0, Bit1, Bit2, Bit3".
	/// </summary>
	[System.FlagsAttribute]
	enum UsageFlags
	{
		Bit2 = 4,
		Bit1 = 2,
		Bit0 = 1,
		Bit3 = 8,
	}
}
namespace AlleNo.Extensions
{
	[System.FlagsAttribute]
	enum EncodingFlags
	{
		Bit2 = 4,
		Bit0 = 1,
		Bit3 = 8,
		Bit1 = 2,
		None = 0,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Only bits 5 (32) and 7 (128) are named; a value carrying any other bit prints as a number.
	/// </summary>
	[System.FlagsAttribute]
	enum ContextFlags
	{
		Bit5 = 32,
		None = 0,
		Bit7 = 128,
	}
}
namespace AlleNo.Extensions
{
	[System.FlagsAttribute]
	enum InheritFlags
	{
		Bit0 = 1,
		None = 0,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// None and Default are both 0, so ToString of 0 may print either name.
	/// </summary>
	[System.FlagsAttribute]
	enum SecurityFlags
	{
		Bit5 = 32,
		None = 0,
		Bit6 = 64,
		Default = 0,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// AllMask is 16777215, that is 2^24 - 1, covering bits 0 to 23. (value &amp; AllMask) keeps
	/// the low 24 bits, and Bit0 | Bit1 | Bit2 prints "Bit0, Bit1, Bit2".
	/// </summary>
	[System.FlagsAttribute]
	enum AttributeFlags
	{
		AllMask = 16777215,
		Bit0 = 1,
		Bit2 = 4,
		None = 0,
		Bit1 = 2,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Bit31 is int.MinValue, so any value carrying it is negative as an int. For example, Bit30 |
	/// Bit31 is 0xC0000000, which is 3221225472 when read as uint.
	/// </summary>
	[System.FlagsAttribute]
	enum HighBitFlags
	{
		Bit30 = 1073741824,
		None = 0,
		Bit31 = -2147483648,
	}
}
namespace AlleNo.Extensions
{
	[System.FlagsAttribute]
	enum VerifyFlags
	{
		Bit1 = 2,
		None = 0,
		Bit0 = 1,
	}
}
namespace AlleNo.Extensions
{
	enum ReservedKind
	{
		None = 0,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Values are in bits, so a byte count is the value divided by 8: 40 gives 5, 56 gives 7, 128
	/// gives 16 and 192 gives 24. Being const, they are copied into callers at compile time, and a
	/// change takes effect only after dependents are rebuilt.
	/// </summary>
	static class KeyLengths
	{
		public const int Rc2Bits40 = 40;
		public const int Rc2Bits56 = 56;
		public const int Rc2Bits64 = 64;
		public const int Rc2Bits128 = 128;
		public const int Rc4MaxBits128 = 128;
		public const int DesBits64 = 64;
		public const int TripleDesBits192 = 192;
		public const int DefaultRc2AndRc4Bits = 128;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Identifiers are dotted-decimal strings, compared by ordinal string equality. Values held in
	/// System.Security.Cryptography.Oid objects should be compared through their Value property.
	/// </summary>
	static class Oids
	{
		public const string Rc2Cbc = "1.2.840.113549.3.2";
		public const string Rc4 = "1.2.840.113549.3.4";
		public const string TripleDesCbc = "1.2.840.113549.3.7";
		public const string DesCbc = "1.3.14.3.2.7";
		public const string Aes128Cbc = "2.16.840.1.101.3.4.1.2";
		public const string Aes192Cbc = "2.16.840.1.101.3.4.1.22";
		public const string Aes256Cbc = "2.16.840.1.101.3.4.1.42";
		public const string Rsa = "1.2.840.113549.1.1.1";
		public const string RsaOaep = "1.2.840.113549.1.1.7";
		public const string RsaPss = "1.2.840.113549.1.1.10";
		public const string Esdh = "1.2.840.113549.1.9.16.3.5";
		public const string SigningTime = "1.2.840.113549.1.9.5";
		public const string ContentType = "1.2.840.113549.1.9.3";
		public const string DocumentName = "1.3.6.1.4.1.311.88.2.1";
		public const string MessageDigest = "1.2.840.113549.1.9.4";
		public const string CounterSigner = "1.2.840.113549.1.9.6";
		public const string SigningCertificate = "1.2.840.113549.1.9.16.2.12";
		public const string SigningCertificateV2 = "1.2.840.113549.1.9.16.2.47";
		public const string DocumentDescription = "1.3.6.1.4.1.311.88.2.2";
		public const string CmsRc2Wrap = "1.2.840.113549.1.9.16.3.7";
		public const string Cms3DesWrap = "1.2.840.113549.1.9.16.3.6";
		public const string Pkcs7Data = "1.2.840.113549.1.7.1";
		public const string Pkcs7Signed = "1.2.840.113549.1.7.2";
		public const string Pkcs7Enveloped = "1.2.840.113549.1.7.3";
		public const string Pkcs7SignedEnveloped = "1.2.840.113549.1.7.4";
		public const string Pkcs7Hashed = "1.2.840.113549.1.7.5";
		public const string Pkcs7Encrypted = "1.2.840.113549.1.7.6";
		public const string Md5 = "1.2.840.113549.2.5";
		public const string Sha1 = "1.3.14.3.2.26";
		public const string Sha256 = "2.16.840.1.101.3.4.2.1";
		public const string Sha384 = "2.16.840.1.101.3.4.2.2";
		public const string Sha512 = "2.16.840.1.101.3.4.2.3";
		public const string Dsa = "1.2.840.10040.4.1";
		public const string DsaWithSha1 = "1.2.840.10040.4.3";
		public const string DsaWithSha256 = "2.16.840.1.101.3.4.3.2";
		public const string DsaWithSha384 = "2.16.840.1.101.3.4.3.3";
		public const string DsaWithSha512 = "2.16.840.1.101.3.4.3.4";
		public const string EcPublicKey = "1.2.840.10045.2.1";
		public const string ECDsaWithSha1 = "1.2.840.10045.4.1";
		public const string ECDsaWithSha256 = "1.2.840.10045.4.3.2";
		public const string ECDsaWithSha384 = "1.2.840.10045.4.3.3";
		public const string ECDsaWithSha512 = "1.2.840.10045.4.3.4";
		public const string Mgf1 = "1.2.840.113549.1.1.8";
		public const string SubjectKeyIdentifier = "2.5.29.14";
		public const string KeyUsage = "2.5.29.15";
		public const string TstInfo = "1.2.840.113549.1.9.16.1.4";
		public const string TimeStampingPurpose = "1.3.6.1.5.5.7.3.8";
	}
}
namespace AlleNo.Extensions
{
	enum RecipientKind
	{
		First = 0,
		Second = 1,
		Third = 2,
	}
}
namespace AlleNo.Extensions
{
	enum IdentifierKind
	{
		First = 0,
		Second = 1,
		Third = 2,
		Fourth = 3,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// EncryptedContent is nullable, so absent (null) and present-but-empty are distinct states
	/// that code must check separately.
	/// </summary>
	struct EncryptedContentInfoAsn
	{
		[pymrsc]
		internal string ContentType;
		internal pymrui ContentEncryptionAlgorithm;
		[pymrrz]
		[pymrsn]
		[pymrrw(0)]
		internal global::AlleNo.Extensions.pymrkh<byte>? EncryptedContent;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// In a default instance Version is 0 and both arrays are null, so readers must null-check
	/// RecipientInfos and UnprotectedAttributes before iterating them.
	/// </summary>
	struct EnvelopedDataAsn
	{
		public int Version;
		[pymrsn]
		[pymrrw(0)]
		public pymrua OriginatorInfo;
		[pymrsj]
		public RecipientInfoAsn[] RecipientInfos;
		public EncryptedContentInfoAsn EncryptedContentInfo;
		[pymrrw(1)]
		[pymrsn]
		[pymrsj]
		public AttributeAsn[] UnprotectedAttributes;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// IssuerAndSerialNumber is nullable but RKeyId is not, so the key-id branch always holds some
	/// value, even when unused.
	/// </summary>
	[pymrsp]
	struct KeyAgreeRecipientIdentifierAsn
	{
		internal IssuerAndSerialNumberAsn? IssuerAndSerialNumber;
		[pymrrw(0)]
		internal pymruh RKeyId;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Two of the three alternatives are nullable. OriginatorKey is a plain field, so it has a
	/// value even when another alternative is set.
	/// </summary>
	[pymrsp]
	struct OriginatorIdentifierOrKeyAsn
	{
		internal IssuerAndSerialNumberAsn? IssuerAndSerialNumber;
		[pymrrw(0)]
		[pymrrz]
		internal global::AlleNo.Extensions.pymrkh<byte>? SubjectKeyIdentifier;
		[pymrrw(1)]
		internal pymrub OriginatorKey;
	}
}
namespace AlleNo.Extensions
{
	struct OtherKeyAttributeAsn
	{
		[pymrsc]
		internal string KeyAttrId;
		[pymrsn]
		[pymrsb]
		internal global::AlleNo.Extensions.pymrkh<byte>? KeyAttr;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Rid is a struct embedded by value, so copying a RecipientEncryptedKeyAsn also copies its
	/// identifier.
	/// </summary>
	struct RecipientEncryptedKeyAsn
	{
		internal KeyAgreeRecipientIdentifierAsn Rid;
		[pymrrz]
		internal pymrkh<byte> EncryptedKey;
	}
}
namespace AlleNo.Extensions
{
	[pymrsp]
	struct RecipientIdentifierAsn
	{
		internal IssuerAndSerialNumberAsn? IssuerAndSerialNumber;
		[pymrrz]
		[pymrrw(0)]
		internal global::AlleNo.Extensions.pymrkh<byte>? SubjectKeyIdentifier;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Ktri carries no numbered attribute and Kari carries 1, so the two alternatives differ in
	/// their annotations as well as their types.
	/// </summary>
	[pymrsp]
	struct RecipientInfoAsn
	{
		internal pymrty Ktri;
		[pymrrw(1)]
		internal pymrtx Kari;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// AttrType is an Oid class reference, so two instances with the same dotted value are not
	/// equal under ==. Compare AttrType.Value with an Oids constant instead.
	/// </summary>
	struct AttributeAsn
	{
		public global::System.Security.Cryptography.Oid AttrType;
		[pymrsb]
		public pymrkh<byte> AttrValues;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// The attribute names TagClass.Universal with number 16, which ASN.1 assigns to SEQUENCE.
	/// </summary>
	[pymrsp]
	struct CertificateChoiceAsn
	{
		[pymrrw(global::System.Security.Cryptography.Asn1.TagClass.Universal, 16)]
		[pymrsb]
		public global::AlleNo.Extensions.pymrkh<byte>? Certificate;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Content is non-nullable here, unlike the nullable Content of EncapsulatedContentInfoAsn. A
	/// ContentInfoAsn therefore always holds a content value.
	/// </summary>
	struct ContentInfoAsn
	{
		[pymrsc]
		public string ContentType;
		[pymrsb]
		[pymrrw(0, uysuos = true)]
		public pymrkh<byte> Content;
	}
}
namespace AlleNo.Extensions
{
	struct EncapsulatedContentInfoAsn
	{
		[pymrsc]
		public string ContentType;
		[pymrsn]
		[pymrrz]
		[pymrrw(0, uysuos = true)]
		public pymrkh<byte>? Content;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// The nine alternatives carry the numbers 0 through 8, each used exactly once. String
	/// alternatives are null when unset, and the others use nullable types.
	/// </summary>
	[pymrsp]
	struct GeneralNameAsn
	{
		[pymrrw(0, uysuos = true)]
		internal OtherNameAsn? OtherName;
		[pymrrw(1, uysuos = true)]
		[pymrse]
		internal string Rfc822Name;
		[pymrse]
		[pymrrw(2, uysuos = true)]
		internal string DnsName;
		[pymrsb]
		[pymrrw(3, uysuos = true)]
		internal global::AlleNo.Extensions.pymrkh<byte>? X400Address;
		[pymrrw(4, uysuos = true)]
		[pymrsb]
		internal global::AlleNo.Extensions.pymrkh<byte>? DirectoryName;
		[pymrrw(5, uysuos = true)]
		internal EdiPartyNameAsn? EdiPartyName;
		[pymrrw(6, uysuos = true)]
		[pymrse]
		internal string Uri;
		[pymrrw(7, uysuos = true)]
		[pymrrz]
		internal global::AlleNo.Extensions.pymrkh<byte>? IPAddress;
		[pymrsc]
		[pymrrw(8, uysuos = true)]
		internal string RegisteredId;
	}
}
namespace AlleNo.Extensions
{
	struct OtherNameAsn
	{
		internal string TypeId;
		[pymrrw(0, uysuos = true)]
		[pymrsb]
		internal pymrkh<byte> Value;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// NameAssigner is nullable and PartyName is not, so only the assigner can be absent.
	/// </summary>
	struct EdiPartyNameAsn
	{
		[pymrsn]
		internal DirectoryStringAsn? NameAssigner;
		internal DirectoryStringAsn PartyName;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Universal 20 and 28 are the ASN.1 numbers for TeletexString and UniversalString, matching
	/// these field names. Those two are kept as raw bytes, while the other three alternatives are
	/// held as string.
	/// </summary>
	[pymrsp]
	struct DirectoryStringAsn
	{
		[pymrrw(global::System.Security.Cryptography.Asn1.TagClass.Universal, 20)]
		internal global::AlleNo.Extensions.pymrkh<byte>? TeletexString;
		[pymrsg]
		internal string PrintableString;
		[pymrrw(global::System.Security.Cryptography.Asn1.TagClass.Universal, 28)]
		internal global::AlleNo.Extensions.pymrkh<byte>? UniversalString;
		[pymrsf]
		internal string Utf8String;
		[pymrsd]
		internal string BmpString;
	}
}
namespace AlleNo.Extensions
{
	struct IssuerAndSerialNumberAsn
	{
		[pymrsb]
		public pymrkh<byte> Issuer;
		[pymrsk]
		public pymrkh<byte> SerialNumber;
	}
}
namespace AlleNo.Extensions
{
	struct MessageImprintAsn
	{
		internal pymrui HashAlgorithm;
		[pymrrz]
		internal pymrkh<byte> HashedMessage;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// The four fields carry numbers 0 to 3 in declaration order, and each also has a byte-array
	/// argument on a second attribute. SaltLength and TrailerField are plain ints.
	/// </summary>
	struct PssParamsAsn
	{
		[pymrrw(0, uysuos = true)]
		[pymrso(new byte[] { (byte)160, (byte)9, (byte)48, (byte)7, (byte)6, (byte)5, (byte)43, (byte)14, (byte)3, (byte)2, (byte)26 })]
		public pymrui HashAlgorithm;
		[pymrso(new byte[] { (byte)161, (byte)22, (byte)48, (byte)20, (byte)6, (byte)9, (byte)42, (byte)134, (byte)72, (byte)134, (byte)247, (byte)13, (byte)1, (byte)1, (byte)8, (byte)48, (byte)7, (byte)6, (byte)5, (byte)43, (byte)14, (byte)3, (byte)2, (byte)26 })]
		[pymrrw(1, uysuos = true)]
		public pymrui MaskGenAlgorithm;
		[pymrrw(2, uysuos = true)]
		[pymrso(new byte[] { (byte)162, (byte)3, (byte)2, (byte)1, (byte)20 })]
		public int SaltLength;
		[pymrrw(3, uysuos = true)]
		[pymrso(new byte[] { (byte)163, (byte)3, (byte)2, (byte)1, (byte)1 })]
		public int TrailerField;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// ReqPolicy is an Oid reference that is null when unset, and Nonce is nullable. Extensions is
	/// internal while the other fields are public.
	/// </summary>
	struct TimeStampReqAsn
	{
		public int Version;
		public MessageImprintAsn MessageImprint;
		[pymrsn]
		public global::System.Security.Cryptography.Oid ReqPolicy;
		[pymrsn]
		[pymrsk]
		public global::AlleNo.Extensions.pymrkh<byte>? Nonce;
		[pymrso(new byte[] { (byte)1, (byte)1, (byte)0 })]
		public bool CertReq;
		[pymrrw(0)]
		[pymrsn]
		internal pymrvl[] Extensions;
	}
}
namespace AlleNo.Extensions
{
	struct TimeStampRespAsn
	{
		public PkiStatusInfoAsn Status;
		[pymrsb]
		[pymrsn]
		public global::AlleNo.Extensions.pymrkh<byte>? TimeStampToken;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// FailInfo is nullable, so null (no failure info) differs from PkiFailureInfo.None (info
	/// present with no bits set).
	/// </summary>
	struct PkiStatusInfoAsn
	{
		public int Status;
		[pymrsn]
		[pymrrw(global::System.Security.Cryptography.Asn1.TagClass.Universal, 16)]
		[pymrsb]
		public global::AlleNo.Extensions.pymrkh<byte>? StatusString;
		[pymrsn]
		public PkiFailureInfo? FailInfo;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// There are 27 single-bit members, from BadAlg (1, bit 0) up to DuplicateCertRequest
	/// (67108864, bit 26), plus None. For example, BadAlg | BadTime is 9 and prints "BadAlg,
	/// BadTime".
	/// </summary>
	[System.FlagsAttribute]
	enum PkiFailureInfo
	{
		None = 0,
		BadAlg = 1,
		BadMessageCheck = 2,
		BadRequest = 4,
		BadTime = 8,
		BadCertId = 16,
		BadDataFormat = 32,
		WrongAuthority = 64,
		IncorrectData = 128,
		MissingTimeStamp = 256,
		BadPop = 512,
		CertRevoked = 1024,
		CertConfirmed = 2048,
		WrongIntegrity = 4096,
		BadRecipientNonce = 8192,
		TimeNotAvailable = 16384,
		UnacceptedPolicy = 32768,
		UnacceptedExtension = 65536,
		AddInfoNotAvailable = 131072,
		BadSenderNonce = 262144,
		BadCertTemplate = 524288,
		SignerNotTrusted = 1048576,
		TransactionIdInUse = 2097152,
		UnsupportedVersion = 4194304,
		NotAuthorized = 8388608,
		SystemUnavailable = 16777216,
		SystemFailure = 33554432,
		DuplicateCertRequest = 67108864,
	}
}
namespace AlleNo.Extensions
{
	enum RequestStatus
	{
		First = 0,
		Second = 1,
		Third = 2,
		Fourth = 3,
		Fifth = 4,
		Sixth = 5,
		Seventh = 6,
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// CertificateSet and Crls carry the numbers 0 and 1, while DigestAlgorithms and SignerInfos
	/// have none. In a default instance all four reference-typed members are null.
	/// </summary>
	struct SignedDataAsn
	{
		public int Version;
		[pymrsj]
		public pymrui[] DigestAlgorithms;
		public EncapsulatedContentInfoAsn EncapContentInfo;
		[pymrsn]
		[pymrsj]
		[pymrrw(0)]
		public CertificateChoiceAsn[] CertificateSet;
		[pymrsn]
		[pymrrw(1)]
		[pymrsb]
		public global::AlleNo.Extensions.pymrkh<byte>? Crls;
		[pymrsj]
		public SignerInfoAsn[] SignerInfos;
	}
}
namespace AlleNo.Extensions
{
	[pymrsp]
	struct SignerIdentifierAsn
	{
		public IssuerAndSerialNumberAsn? IssuerAndSerialNumber;
		[pymrrw(0)]
		[pymrrz]
		public global::AlleNo.Extensions.pymrkh<byte>? SubjectKeyIdentifier;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// SignedAttributes is numbered 0 and UnsignedAttributes 1. Both arrays are null in a default
	/// instance, and SignatureValue is non-nullable.
	/// </summary>
	struct SignerInfoAsn
	{
		public int Version;
		public SignerIdentifierAsn Sid;
		public pymrui DigestAlgorithm;
		[pymrsj]
		[pymrsn]
		[pymrrw(0)]
		public AttributeAsn[] SignedAttributes;
		public pymrui SignatureAlgorithm;
		[pymrrz]
		public pymrkh<byte> SignatureValue;
		[pymrsn]
		[pymrsj]
		[pymrrw(1)]
		public AttributeAsn[] UnsignedAttributes;
	}
}
namespace AlleNo.Extensions
{
	struct SigningCertificateAsn
	{
		public pymrvf[] Certs;
		[pymrsn]
		public PolicyInformationAsn[] Policies;
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Issuer is an array of GeneralNameAsn, so one issuer may list several name alternatives.
	/// SerialNumber carries its own attribute.
	/// </summary>
	struct IssuerSerialAsn
	{
		public GeneralNameAsn[] Issuer;
		[pymrsk]
		public pymrkh<byte> SerialNumber;
	}
}
namespace AlleNo.Extensions
{
	struct PolicyInformationAsn
	{
		[pymrsc]
		public string PolicyIdentifier;
		[pymrsn]
		public pymrvi[] PolicyQualifiers;
	}
}
