/*
 * Declares a set of numeric enums, flag sets, callback and event delegates, interfaces for
 * collection, query, buffer, command and change-notification contracts, a 16-byte overlay struct,
 * and a class of integer constants. None of these types holds state or runs logic. Every enum
 * member carries an explicit value, so reordering members never changes a number that is stored,
 * compared or passed across a boundary. Several enums give two names to one value. Several others
 * reserve -1 as Unset while their default value is still 0, which matters wherever a field of such
 * a type is left unassigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Values fall into three bands: 1 to 122, 16384 to 16439, and 65536 to 69443. Casting an int
    /// to this type does not validate it, so a number outside the declared members passes through
    /// unchanged and prints as digits.
    /// </summary>
    internal enum NativeMessageCode
    {
        Code16423 = 16423,
        Code16424 = 16424,
        Code16393 = 16393,
        Code16387 = 16387,
        Code16402 = 16402,
        Code16409 = 16409,
        Code16407 = 16407,
        Code16408 = 16408,
        Code16438 = 16438,
        Code16399 = 16399,
        Code16410 = 16410,
        Code16411 = 16411,
        Code16397 = 16397,
        Code16405 = 16405,
        Code16401 = 16401,
        Code16395 = 16395,
        Code16412 = 16412,
        Code68 = 68,
        Code114 = 114,
        Code41 = 41,
        Code55 = 55,
        Code59 = 59,
        Code76 = 76,
        Code46 = 46,
        Code61 = 61,
        Code111 = 111,
        Code121 = 121,
        Code39 = 39,
        Code99 = 99,
        Code122 = 122,
        Code94 = 94,
        Code93 = 93,
        Code49 = 49,
        Code38 = 38,
        Code101 = 101,
        Code40 = 40,
        Code105 = 105,
        Code42 = 42,
        Code60 = 60,
        Code14 = 14,
        Code29 = 29,
        Code82 = 82,
        Code95 = 95,
        Code106 = 106,
        Code53 = 53,
        Code75 = 75,
        Code83 = 83,
        Code84 = 84,
        Code62 = 62,
        Code71 = 71,
        Code65 = 65,
        Code109 = 109,
        Code72 = 72,
        Code70 = 70,
        Code103 = 103,
        Code102 = 102,
        Code118 = 118,
        Code1 = 1,
        Code30 = 30,
        Code73 = 73,
        Code54 = 54,
        Code78 = 78,
        /// <summary>
        /// Code122Alias and Code1Alias repeat the values of Code122 and Code1. A switch over this
        /// type can hold only one case label for each such value, and formatting 122 may print
        /// either name.
        /// </summary>
        Code122Alias = 122,
        Code1Alias = 1,
        Code36 = 36,
        Code27 = 27,
        Code110 = 110,
        Code26 = 26,
        Code74 = 74,
        Code47 = 47,
        Code104 = 104,
        Code79 = 79,
        Code16384 = 16384,
        Code2 = 2,
        Code85 = 85,
        Code5 = 5,
        Code88 = 88,
        Code56 = 56,
        Code92 = 92,
        Code3 = 3,
        Code86 = 86,
        Code4 = 4,
        Code87 = 87,
        Code6 = 6,
        Code89 = 89,
        Code8 = 8,
        Code91 = 91,
        Code7 = 7,
        Code90 = 90,
        Code96 = 96,
        Code97 = 97,
        Code52 = 52,
        Code43 = 43,
        Code69 = 69,
        Code117 = 117,
        Code51 = 51,
        Code34 = 34,
        Code45 = 45,
        Code44 = 44,
        Code33 = 33,
        Code31 = 31,
        Code32 = 32,
        Code67 = 67,
        Code37 = 37,
        Code48 = 48,
        Code57 = 57,
        Code25 = 25,
        Code18 = 18,
        Code13 = 13,
        Code23 = 23,
        Code100 = 100,
        Code80 = 80,
        Code98 = 98,
        Code112 = 112,
        Code113 = 113,
        Code115 = 115,
        Code119 = 119,
        Code17 = 17,
        Code16 = 16,
        Code28 = 28,
        Code58 = 58,
        Code50 = 50,
        Code15 = 15,
        Code19 = 19,
        Code20 = 20,
        Code21 = 21,
        Code22 = 22,
        Code24 = 24,
        Code120 = 120,
        Code11 = 11,
        Code12 = 12,
        Code9 = 9,
        Code10 = 10,
        Code35 = 35,
        Code108 = 108,
        Code107 = 107,
        Code77 = 77,
        Code81 = 81,
        Code63 = 63,
        Code64 = 64,
        Code116 = 116,
        Code66 = 66,
        Code16425 = 16425,
        Code16386 = 16386,
        Code16406 = 16406,
        Code16398 = 16398,
        Code16404 = 16404,
        Code16400 = 16400,
        Code16396 = 16396,
        Code16394 = 16394,
        Code16403 = 16403,
        Code16388 = 16388,
        Code16385 = 16385,
        /// <summary>
        /// Code16384Alias, Code16438Alias and Code16385Alias repeat earlier values, so each
        /// compares equal to its twin. Name lookups for these numbers may return either member.
        /// </summary>
        Code16384Alias = 16384,
        Code16438Alias = 16438,
        Code16385Alias = 16385,
        Code16391 = 16391,
        Code16390 = 16390,
        Code16389 = 16389,
        Code16428 = 16428,
        Code16392 = 16392,
        Code16437 = 16437,
        Code16433 = 16433,
        Code16427 = 16427,
        Code16422 = 16422,
        Code16431 = 16431,
        Code16421 = 16421,
        Code16430 = 16430,
        Code16414 = 16414,
        Code16435 = 16435,
        Code16434 = 16434,
        Code16436 = 16436,
        Code16419 = 16419,
        Code16420 = 16420,
        Code16417 = 16417,
        Code16432 = 16432,
        Code16418 = 16418,
        Code16413 = 16413,
        Code16416 = 16416,
        Code16415 = 16415,
        Code16426 = 16426,
        Code16439 = 16439,
        Code16429 = 16429,
        Code66614 = 66614,
        Code67607 = 67607,
        Code67874 = 67874,
        Code67632 = 67632,
        Code66300 = 66300,
        Code66299 = 66299,
        Code65783 = 65783,
        Code66041 = 66041,
        Code66298 = 66298,
        Code67327 = 67327,
        Code66032 = 66032,
        Code67904 = 67904,
        Code65858 = 65858,
        Code68417 = 68417,
        Code66584 = 66584,
        Code67110 = 67110,
        Code66581 = 66581,
        Code66888 = 66888,
        Code68146 = 68146,
        Code66088 = 66088,
        Code66585 = 66585,
        Code66601 = 66601,
        Code66582 = 66582,
        Code65834 = 65834,
        Code66067 = 66067,
        Code66068 = 66068,
        Code66080 = 66080,
        Code66065 = 66065,
        Code66063 = 66063,
        Code65835 = 65835,
        Code67101 = 67101,
        Code67610 = 67610,
        Code66340 = 66340,
        Code66341 = 66341,
        Code66872 = 66872,
        Code65589 = 65589,
        Code65536 = 65536,
        Code66587 = 66587,
        Code65849 = 65849,
        Code65831 = 65831,
        Code67100 = 67100,
        Code65566 = 65566,
        Code66578 = 66578,
        Code66576 = 66576,
        Code65836 = 65836,
        Code65837 = 65837,
        Code66100 = 66100,
        Code66049 = 66049,
        Code65794 = 65794,
        Code68915 = 68915,
        Code65865 = 65865,
        Code65795 = 65795,
        Code66097 = 66097,
        Code65591 = 65591,
        Code66591 = 66591,
        Code65798 = 65798,
        Code65797 = 65797,
        Code65796 = 65796,
        Code65799 = 65799,
        Code65838 = 65838,
        Code65800 = 65800,
        Code66057 = 66057,
        Code66058 = 66058,
        Code66062 = 66062,
        Code66061 = 66061,
        Code66060 = 66060,
        Code66059 = 66059,
        Code68387 = 68387,
        Code69443 = 69443,
        Code66849 = 66849
    }

    /// <summary>
    /// No member is 0. A default(LevelKind) value or an unassigned field therefore holds 0, and
    /// Enum.IsDefined reports it as undefined. Assign a member before relying on a named value.
    /// </summary>
    internal enum LevelKind
    {
        Level3 = 3,
        Level5 = 5,
        Level4 = 4
    }

    /// <summary>
    /// Members cover 1 through 8 with no zero member, so the default value 0 is unnamed, as in
    /// LevelKind.
    /// </summary>
    internal enum CategoryKind
    {
        Category2 = 2,
        Category1 = 1,
        Category4 = 4,
        Category6 = 6,
        Category5 = 5,
        Category8 = 8,
        Category3 = 3,
        Category7 = 7
    }

    /// <summary>
    /// Members cover every integer from 0 through 23 with no gaps. A range test of 0 to 23
    /// therefore matches exactly the named members, and the default value is Data0.
    /// </summary>
    internal enum DataKind
    {
        Data0 = 0,
        Data1 = 1,
        Data3 = 3,
        Data4 = 4,
        Data2 = 2,
        Data6 = 6,
        Data5 = 5,
        Data20 = 20,
        Data23 = 23,
        Data22 = 22,
        Data21 = 21,
        Data19 = 19,
        Data18 = 18,
        Data12 = 12,
        Data11 = 11,
        Data7 = 7,
        Data8 = 8,
        Data16 = 16,
        Data17 = 17,
        Data14 = 14,
        Data15 = 15,
        Data13 = 13,
        Data9 = 9,
        Data10 = 10
    }

    /// <summary>
    /// No member is 0, so an empty combination formats as "0". Example: Flag1 | Flag32 is 33, and
    /// HasFlag(Flag32) on it is true because 33 &amp; 32 equals 32.
    /// </summary>
    [Flags]
    internal enum OptionFlags
    {
        Flag32 = 32,
        Flag65536 = 65536,
        Flag2 = 2,
        Flag1 = 1,
        Flag16 = 16,
        Flag4 = 4,
        Flag8 = 8,
        Flag131072 = 131072,
        Flag262144 = 262144
    }

    /// <summary>
    /// HasFlag(StateFlags.None) is always true, because it checks (x &amp; 0) == 0. Test for an
    /// empty set with x == None instead. Example: Flag2 | Flag8 is 10.
    /// </summary>
    [Flags]
    internal enum StateFlags
    {
        Flag131072 = 131072,
        Flag32 = 32,
        Flag64 = 64,
        Flag16 = 16,
        Flag128 = 128,
        Flag256 = 256,
        Flag2 = 2,
        Flag4096 = 4096,
        Flag8192 = 8192,
        Flag4 = 4,
        None = 0,
        Flag8 = 8,
        Flag65536 = 65536,
        Flag1 = 1
    }

    /// <summary>
    /// Values run from 1 to 4 with no zero member, so default(OrientationKind) is unnamed.
    /// </summary>
    internal enum OrientationKind
    {
        Orientation1 = 1,
        Orientation3 = 3,
        Orientation4 = 4,
        Orientation2 = 2
    }

    /// <summary>
    /// Values run from 2 to 7; 0 and 1 have no name, and 0 is what an unassigned field holds.
    /// </summary>
    internal enum ModeKind
    {
        Mode5 = 5,
        Mode7 = 7,
        Mode4 = 4,
        Mode6 = 6,
        Mode2 = 2,
        Mode3 = 3
    }

    /// <summary>
    /// Values cover 0 through 5 contiguously; the default is Status0.
    /// </summary>
    internal enum StatusKind
    {
        Status3 = 3,
        Status5 = 5,
        Status4 = 4,
        Status0 = 0,
        Status1 = 1,
        Status2 = 2
    }

    /// <summary>
    /// The three members use the low three bits, so any combination lies between 0 and 7.
    /// </summary>
    [Flags]
    internal enum AccessFlags
    {
        Flag2 = 2,
        Flag4 = 4,
        Flag1 = 1
    }

    /// <summary>
    /// If an instance is marshalled to unmanaged code, the managed side must keep a reference to
    /// the delegate for as long as native code may call it. The garbage collector does not track
    /// the native function pointer. The code argument arrives already typed as NativeMessageCode,
    /// unvalidated.
    /// </summary>
    internal delegate void MessageCallback(NativeMessageCode code, int firstArgument, int secondArgument, IntPtr data);

    /// <summary>
    /// Values cover 0 through 5; the default is Result0.
    /// </summary>
    internal enum ResultKind
    {
        Result5 = 5,
        Result4 = 4,
        Result1 = 1,
        Result0 = 0,
        Result2 = 2,
        Result3 = 3
    }

    /// <summary>
    /// Off is 0, so an unassigned SwitchState reads as Off.
    /// </summary>
    internal enum SwitchState
    {
        On = 1,
        Off = 0
    }

    /// <summary>
    /// default(PriorityKind) is Priority0, not Unset. Code that needs "not set" must assign Unset
    /// explicitly. A test such as p &gt;= Priority0 excludes Unset only because -1 sorts below 0.
    /// </summary>
    internal enum PriorityKind
    {
        Priority4 = 4,
        Priority0 = 0,
        Priority3 = 3,
        Priority2 = 2,
        Priority1 = 1,
        Unset = -1
    }

    /// <summary>
    /// Values cover 0 through 2; the default is Alignment0.
    /// </summary>
    internal enum AlignmentKind
    {
        Alignment2 = 2,
        Alignment1 = 1,
        Alignment0 = 0
    }

    /// <summary>
    /// The value 1 has no name, so (EncodingKind)1 is legal but undefined and formats as "1".
    /// </summary>
    internal enum EncodingKind
    {
        Encoding0 = 0,
        Encoding2 = 2,
        Encoding3 = 3
    }

    /// <summary>
    /// Values cover 0 through 5 in no particular declaration order; the default is Format0.
    /// </summary>
    internal enum FormatKind
    {
        Format5 = 5,
        Format1 = 1,
        Format3 = 3,
        Format4 = 4,
        Format2 = 2,
        Format0 = 0
    }

    internal enum ToggleKind
    {
        Toggle0 = 0,
        Toggle1 = 1
    }

    internal enum ChoiceKind
    {
        Choice0 = 0,
        Choice1 = 1
    }

    /// <summary>
    /// Members cover every integer from 0 through 52. Property4Alias, Property4SecondAlias and
    /// Property0Alias add extra names. For example, (PropertyKind)4 equals Property4,
    /// Property4Alias and Property4SecondAlias at once, so a switch may list only one of them.
    /// </summary>
    internal enum PropertyKind
    {
        Property3 = 3,
        Property4 = 4,
        Property20 = 20,
        Property29 = 29,
        Property21 = 21,
        Property28 = 28,
        Property30 = 30,
        Property32 = 32,
        Property31 = 31,
        Property33 = 33,
        Property38 = 38,
        Property5 = 5,
        Property42 = 42,
        Property44 = 44,
        Property43 = 43,
        Property2 = 2,
        Property0 = 0,
        Property39 = 39,
        Property50 = 50,
        Property35 = 35,
        Property4Alias = 4,
        Property18 = 18,
        Property25 = 25,
        Property19 = 19,
        Property24 = 24,
        Property4SecondAlias = 4,
        Property0Alias = 0,
        Property27 = 27,
        Property26 = 26,
        Property51 = 51,
        Property6 = 6,
        Property7 = 7,
        Property8 = 8,
        Property9 = 9,
        Property10 = 10,
        Property11 = 11,
        Property12 = 12,
        Property13 = 13,
        Property14 = 14,
        Property15 = 15,
        Property16 = 16,
        Property17 = 17,
        Property41 = 41,
        Property45 = 45,
        Property49 = 49,
        Property34 = 34,
        Property48 = 48,
        Property52 = 52,
        Property47 = 47,
        Property46 = 46,
        Property1 = 1,
        Property37 = 37,
        Property40 = 40,
        Property22 = 22,
        Property23 = 23,
        Property36 = 36
    }

    /// <summary>
    /// As with PriorityKind, Unset is -1 but the default is Error0. The named codes run from 0
    /// through 7.
    /// </summary>
    internal enum ErrorKind
    {
        Error4 = 4,
        Error3 = 3,
        Error0 = 0,
        Error2 = 2,
        Error7 = 7,
        Error6 = 6,
        Unset = -1,
        Error1 = 1,
        Error5 = 5
    }

    internal enum BorderKind
    {
        Border3 = 3,
        Border2 = 2,
        Border0 = 0,
        Border1 = 1
    }

    /// <summary>
    /// All values lie in 0 to 255, so a cast to byte keeps each one intact, even though the
    /// underlying type is int.
    /// </summary>
    internal enum CharsetKind
    {
        Charset240 = 240,
        Charset20 = 20,
        Charset255 = 255,
        Charset19 = 19,
        Charset0 = 0,
        Charset16 = 16,
        Charset2 = 2,
        Charset18 = 18,
        Charset1 = 1,
        Charset17 = 17,
        Charset3 = 3
    }

    /// <summary>
    /// Values cover 0 through 3; the default is Direction0.
    /// </summary>
    internal enum DirectionKind
    {
        Direction1 = 1,
        Direction0 = 0,
        Direction3 = 3,
        Direction2 = 2
    }

    internal enum BinaryOption
    {
        Option1 = 1,
        Option0 = 0
    }

    /// <summary>
    /// Style3Alias shares the value 3 with Style3. The type has no [Flags] attribute, so a combined
    /// value such as 16 | 1 = 17 formats as "17" rather than as names.
    /// </summary>
    internal enum StyleKind
    {
        Style3 = 3,
        Style3Alias = 3,
        Style128 = 128,
        Style16 = 16,
        Style1 = 1,
        Style32 = 32,
        Style7 = 7,
        Style0 = 0
    }

    /// <summary>
    /// Values cover 0 through 4; the default is Scale0.
    /// </summary>
    internal enum ScaleKind
    {
        Scale0 = 0,
        Scale1 = 1,
        Scale3 = 3,
        Scale2 = 2,
        Scale4 = 4
    }

    internal enum AnchorKind
    {
        Anchor1 = 1,
        Anchor4 = 4,
        Anchor3 = 3,
        Anchor0 = 0,
        Anchor2 = 2
    }

    /// <summary>
    /// Unset is -1 and the named positions run from 0 to 4. An unassigned field reads as Position0,
    /// not Unset.
    /// </summary>
    internal enum HorizontalPosition
    {
        Position0 = 0,
        Position4 = 4,
        Position2 = 2,
        Position1 = 1,
        Unset = -1,
        Position3 = 3
    }

    /// <summary>
    /// Unset is -1 and the named positions run from 0 to 2, with the same default caveat as
    /// HorizontalPosition.
    /// </summary>
    internal enum VerticalPosition
    {
        Position0 = 0,
        Position2 = 2,
        Unset = -1,
        Position1 = 1
    }

    /// <summary>
    /// Unset is -1 and the fill values run from 0 to 4, with the same default caveat.
    /// </summary>
    internal enum FillKind
    {
        Fill4 = 4,
        Fill0 = 0,
        Fill2 = 2,
        Fill1 = 1,
        Unset = -1,
        Fill3 = 3
    }

    internal enum FlagOption
    {
        Option1 = 1,
        Option0 = 0
    }

    /// <summary>
    /// Values cover 0 through 4; the default is Flow0.
    /// </summary>
    internal enum FlowKind
    {
        Flow4 = 4,
        Flow0 = 0,
        Flow1 = 1,
        Flow3 = 3,
        Flow2 = 2
    }

    internal interface IExpressionHandler
    {
        mafjlg Handle(mafjqb expression);
    }

    internal interface IFlagProvider
    {
        bool IsSet { get; }
    }

    /// <summary>
    /// ThreeStateKind, TriStateKind and ProcessingStage share the values 0 to 2 but are distinct
    /// types. Converting between them needs an explicit cast.
    /// </summary>
    internal enum ThreeStateKind
    {
        State0 = 0,
        State1 = 1,
        State2 = 2
    }

    internal enum ProcessingStage
    {
        Stage0 = 0,
        Stage1 = 1,
        Stage2 = 2
    }

    /// <summary>
    /// Both equals First | Second. HasFlag(Both) is true only when both bits are set, while (s
    /// &amp; Both) != 0 is true when either bit is set.
    /// </summary>
    [Flags]
    internal enum SelectionFlags
    {
        First = 1,
        Second = 2,
        Both = 3
    }

    /// <summary>
    /// Each member is a distinct single bit, so every combination is unique. All members ORed
    /// together give 196599.
    /// </summary>
    [Flags]
    internal enum FeatureFlags
    {
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag16 = 16,
        Flag32 = 32,
        Flag64 = 64,
        Flag128 = 128,
        Flag256 = 256,
        Flag512 = 512,
        Flag1024 = 1024,
        Flag2048 = 2048,
        Flag4096 = 4096,
        Flag8192 = 8192,
        Flag16384 = 16384,
        Flag32768 = 32768,
        Flag131072 = 131072
    }

    /// <summary>
    /// Values run from 1 to 6 with no zero member, so the default is unnamed.
    /// </summary>
    internal enum SequenceKind
    {
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6
    }

    /// <summary>
    /// Flag1And2 is the precomputed union 1 | 2 = 3. HasFlag(Flag1And2) requires both bits.
    /// </summary>
    [Flags]
    internal enum MarkerFlags
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag1And2 = 3,
        Flag4 = 4,
        Flag16 = 16
    }

    /// <summary>
    /// Both type parameters are covariant (out). A group typed with string keys and derived
    /// elements can be used where object keys and base elements are expected.
    /// </summary>
    internal interface IKeyedGroup<out TKey, out TElement> : IEnumerable<TElement>, IEnumerable
    {
        TKey Key { get; }
    }

    /// <summary>
    /// The indexer returns the elements for one key. Enumerating the table yields one IKeyedGroup
    /// per key, and Contains tests a key without enumerating.
    /// </summary>
    internal interface ILookupTable<TKey, TElement> : IEnumerable<IKeyedGroup<TKey, TElement>>, IEnumerable
    {
        int Count { get; }

        IEnumerable<TElement> this[TKey key]
        {
            get;
        }

        bool Contains(TKey key);
    }

    /// <summary>
    /// CreateOrderedSequence returns another IOrderedSequence, so a further key with its own
    /// comparer and direction can be chained onto an existing ordering.
    /// </summary>
    internal interface IOrderedSequence<TElement> : IEnumerable<TElement>, IEnumerable
    {
        IOrderedSequence<TElement> CreateOrderedSequence<TKey>(Func<TElement, TKey> keySelector, IComparer<TKey> comparer, bool descending);
    }

    internal interface IListProvider<TElement> : IEnumerable<TElement>, IEnumerable
    {
        TElement[] ToArray();

        int GetCount(bool onlyIfCheap);
    }

    /// <summary>
    /// Skip and Take return IPartition again, so slicing composes. Each Try method reports success
    /// through found, which lets a caller tell a missing element apart from one equal to
    /// default(TElement).
    /// </summary>
    internal interface IPartition<TElement> : IListProvider<TElement>, IEnumerable<TElement>, IEnumerable
    {
        IPartition<TElement> Skip(int count);

        IPartition<TElement> Take(int count);

        TElement TryGetElementAt(int index, out bool found);

        TElement TryGetFirst(out bool found);

        TElement TryGetLast(out bool found);
    }

    /// <summary>
    /// The indexer is typed as object. Setting a value-type item boxes it, and reading it back
    /// needs a cast.
    /// </summary>
    internal interface IIndexedList
    {
        int Count { get; }

        object this[int index]
        {
            get;
            set;
        }
    }

    internal interface IQueryableSource : IEnumerable
    {
        mafjqb Expression { get; }

        Type ElementType { get; }

        IQuerySourceProvider Provider { get; }
    }

    /// <summary>
    /// CreateQuery and Execute each come in a non-generic form and a generic form that take the
    /// same expression argument.
    /// </summary>
    internal interface IQuerySourceProvider
    {
        IQueryableSource CreateQuery(mafjqb expression);

        mafjpq<TElement> CreateQuery<TElement>(mafjqb expression);

        object Execute(mafjqb expression);

        TResult Execute<TResult>(mafjqb expression);
    }

    internal interface IArgumentProvider
    {
        mafjqb GetArgument(int index);

        int ArgumentCount { get; }
    }

    /// <summary>
    /// The interface extends IArgumentProvider, so every implementer also exposes GetArgument and
    /// ArgumentCount alongside Rewrite.
    /// </summary>
    internal interface IDynamicExpression : IArgumentProvider
    {
        Type DelegateType { get; }

        mafjqb Rewrite(mafjqb[] arguments);

        object CreateCallSite();
    }

    internal enum TriStateKind
    {
        State0 = 0,
        State1 = 1,
        State2 = 2
    }

    internal enum FourStateKind
    {
        State0 = 0,
        State1 = 1,
        State2 = 2,
        State3 = 3
    }

    /// <summary>
    /// Values run from 0 through 8 contiguously; the default is State0.
    /// </summary>
    internal enum NineStateKind
    {
        State0 = 0,
        State1 = 1,
        State2 = 2,
        State3 = 3,
        State4 = 4,
        State5 = 5,
        State6 = 6,
        State7 = 7,
        State8 = 8
    }

    internal interface IItemSource
    {
        mafjvc GetItem(int index);
    }

    internal enum BinaryKind
    {
        Kind0 = 0,
        Kind1 = 1
    }

    internal enum QuadKind
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3
    }

    /// <summary>
    /// Values run from 0 through 8 contiguously; the default is Step0.
    /// </summary>
    internal enum StepKind
    {
        Step0 = 0,
        Step1 = 1,
        Step2 = 2,
        Step3 = 3,
        Step4 = 4,
        Step5 = 5,
        Step6 = 6,
        Step7 = 7,
        Step8 = 8
    }

    /// <summary>
    /// sizeHint is an optional parameter defaulting to 0. Optional defaults are compiled into each
    /// call site, so changing the default affects only callers that are recompiled.
    /// </summary>
    internal interface IBufferSink<T>
    {
        void Advance(int count);

        mafjzz<T> GetMemory(int sizeHint = 0);

        mafkae<T> GetSpan(int sizeHint = 0);
    }

    internal enum OperationResult
    {
        Result0 = 0,
        Result1 = 1,
        Result2 = 2,
        Result3 = 3
    }

    /// <summary>
    /// This is the only public type here. C# requires mafkbc, its return type, to be at least as
    /// accessible, so that type must be public as well.
    /// </summary>
    public interface mafkba
    {
        mafkbc jxigeo(int byql);

        void jxigep();
    }

    /// <summary>
    /// Because it extends IDisposable, an implementer can be placed in a using statement.
    /// </summary>
    internal interface IOwnedMemory<T> : IDisposable
    {
        mafjzz<T> Memory { get; }
    }

    /// <summary>
    /// Every field overlays the same 16 bytes, so the struct is 16 bytes long and writing through
    /// one view changes every overlapping view. The byte order of multi-byte views follows the
    /// platform's endianness.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct Register128
    {
        [FieldOffset(0)]
        internal byte Byte0;

        [FieldOffset(1)]
        internal byte Byte1;

        [FieldOffset(2)]
        internal byte Byte2;

        [FieldOffset(3)]
        internal byte Byte3;

        [FieldOffset(4)]
        internal byte Byte4;

        [FieldOffset(5)]
        internal byte Byte5;

        [FieldOffset(6)]
        internal byte Byte6;

        [FieldOffset(7)]
        internal byte Byte7;

        [FieldOffset(8)]
        internal byte Byte8;

        [FieldOffset(9)]
        internal byte Byte9;

        [FieldOffset(10)]
        internal byte Byte10;

        [FieldOffset(11)]
        internal byte Byte11;

        [FieldOffset(12)]
        internal byte Byte12;

        [FieldOffset(13)]
        internal byte Byte13;

        [FieldOffset(14)]
        internal byte Byte14;

        [FieldOffset(15)]
        internal byte Byte15;

        /// <summary>
        /// The SByte fields reinterpret the same bytes as signed values. For example, setting Byte0
        /// to 200 makes SByte0 read -56.
        /// </summary>
        [FieldOffset(0)]
        internal sbyte SByte0;

        [FieldOffset(1)]
        internal sbyte SByte1;

        [FieldOffset(2)]
        internal sbyte SByte2;

        [FieldOffset(3)]
        internal sbyte SByte3;

        [FieldOffset(4)]
        internal sbyte SByte4;

        [FieldOffset(5)]
        internal sbyte SByte5;

        [FieldOffset(6)]
        internal sbyte SByte6;

        [FieldOffset(7)]
        internal sbyte SByte7;

        [FieldOffset(8)]
        internal sbyte SByte8;

        [FieldOffset(9)]
        internal sbyte SByte9;

        [FieldOffset(10)]
        internal sbyte SByte10;

        [FieldOffset(11)]
        internal sbyte SByte11;

        [FieldOffset(12)]
        internal sbyte SByte12;

        [FieldOffset(13)]
        internal sbyte SByte13;

        [FieldOffset(14)]
        internal sbyte SByte14;

        [FieldOffset(15)]
        internal sbyte SByte15;

        /// <summary>
        /// The ushort fields sit at even offsets. On a little-endian machine, UShort0 equals Byte0
        /// + Byte1 * 256; for example, Byte0 = 0x34 and Byte1 = 0x12 give 0x1234.
        /// </summary>
        [FieldOffset(0)]
        internal ushort UShort0;

        [FieldOffset(2)]
        internal ushort UShort1;

        [FieldOffset(4)]
        internal ushort UShort2;

        [FieldOffset(6)]
        internal ushort UShort3;

        [FieldOffset(8)]
        internal ushort UShort4;

        [FieldOffset(10)]
        internal ushort UShort5;

        [FieldOffset(12)]
        internal ushort UShort6;

        [FieldOffset(14)]
        internal ushort UShort7;

        /// <summary>
        /// The short fields carry the same bits as UShort0 to UShort7, read as signed; 0xFFFF reads
        /// as -1.
        /// </summary>
        [FieldOffset(0)]
        internal short Short0;

        [FieldOffset(2)]
        internal short Short1;

        [FieldOffset(4)]
        internal short Short2;

        [FieldOffset(6)]
        internal short Short3;

        [FieldOffset(8)]
        internal short Short4;

        [FieldOffset(10)]
        internal short Short5;

        [FieldOffset(12)]
        internal short Short6;

        [FieldOffset(14)]
        internal short Short7;

        /// <summary>
        /// The uint fields sit at multiples of 4, each covering four bytes.
        /// </summary>
        [FieldOffset(0)]
        internal uint UInt0;

        [FieldOffset(4)]
        internal uint UInt1;

        [FieldOffset(8)]
        internal uint UInt2;

        [FieldOffset(12)]
        internal uint UInt3;

        [FieldOffset(0)]
        internal int Int0;

        [FieldOffset(4)]
        internal int Int1;

        [FieldOffset(8)]
        internal int Int2;

        [FieldOffset(12)]
        internal int Int3;

        /// <summary>
        /// ULong0 spans bytes 0 to 7 and ULong1 spans bytes 8 to 15. Each overlaps two uint fields.
        /// </summary>
        [FieldOffset(0)]
        internal ulong ULong0;

        [FieldOffset(8)]
        internal ulong ULong1;

        [FieldOffset(0)]
        internal long Long0;

        [FieldOffset(8)]
        internal long Long1;

        /// <summary>
        /// The float fields share storage with the int and uint fields at the same offsets. Writing
        /// Single0 = 1.0f sets UInt0 to 0x3F800000, the IEEE 754 single-precision pattern.
        /// </summary>
        [FieldOffset(0)]
        internal float Single0;

        [FieldOffset(4)]
        internal float Single1;

        [FieldOffset(8)]
        internal float Single2;

        [FieldOffset(12)]
        internal float Single3;

        /// <summary>
        /// Double0 overlaps Single0 and Single1. Writing Double0 = 1.0 sets ULong0 to
        /// 0x3FF0000000000000.
        /// </summary>
        [FieldOffset(0)]
        internal double Double0;

        [FieldOffset(8)]
        internal double Double1;
    }

    internal interface ICommandHandler
    {
        event EventHandler CanExecuteChanged;

        bool CanExecute(object parameter);

        void Execute(object parameter);
    }

    /// <summary>
    /// GetErrors takes a property name. The ErrorsChanged event carries mafkcg as its argument
    /// type.
    /// </summary>
    internal interface IDataErrorSource
    {
        bool HasErrors { get; }

        IEnumerable GetErrors(string propertyName);

        event EventHandler<mafkcg> ErrorsChanged;
    }

    internal interface IChangeSource
    {
        event ChangeHandler Changed;
    }

    internal interface IChangingSource
    {
        event ChangingHandler Changing;
    }

    /// <summary>
    /// ChangeHandler and ChangingHandler differ only in their argument types, mafkck and mafkcm.
    /// They serve the Changed and Changing events declared above.
    /// </summary>
    internal delegate void ChangeHandler(object sender, mafkck e);

    internal delegate void ChangingHandler(object sender, mafkcm e);

    internal interface ICollectionChangeSource
    {
        event CollectionChangeHandler CollectionChanged;
    }

    /// <summary>
    /// Values cover 0 through 4; the default is Kind0.
    /// </summary>
    internal enum CollectionChangeKind
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4
    }

    internal delegate void CollectionChangeHandler(object sender, mafkcw e);

    [Flags]
    internal enum ScopeFlags
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2
    }

    internal enum SixStateKind
    {
        State0 = 0,
        State1 = 1,
        State2 = 2,
        State3 = 3,
        State4 = 4,
        State5 = 5
    }

    /// <summary>
    /// All equals Flag1 | Flag2 | Flag4 | Flag8 = 15, so x &amp; All clears every bit above the low
    /// four.
    /// </summary>
    [Flags]
    internal enum MaskFlags
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
        All = 15
    }

    internal enum BinaryMode
    {
        Mode0 = 0,
        Mode1 = 1
    }

    /// <summary>
    /// The underlying type is byte. LowMask (15) covers Flag1 to Flag8, and HighMask (192) covers
    /// Flag64 and Flag128; Flag16 is in neither mask. Example: 83 &amp; LowMask gives 3 (Flag1 |
    /// Flag2), and 83 &amp; HighMask gives 64.
    /// </summary>
    [Flags]
    internal enum ByteFlags : byte
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
        LowMask = 15,
        Flag16 = 16,
        Flag64 = 64,
        Flag128 = 128,
        HighMask = 192
    }

    internal enum FourWayKind
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3
    }

    /// <summary>
    /// The underlying type is byte, and the values run from 0 through 16.
    /// </summary>
    internal enum TokenCode : byte
    {
        Code0 = 0,
        Code1 = 1,
        Code2 = 2,
        Code3 = 3,
        Code4 = 4,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10,
        Code11 = 11,
        Code12 = 12,
        Code13 = 13,
        Code14 = 14,
        Code15 = 15,
        Code16 = 16,
        /// <summary>
        /// Code16Alias repeats 16, so it compares equal to Code16 and cannot take its own switch
        /// case.
        /// </summary>
        Code16Alias = 16
    }

    [Flags]
    internal enum PairFlags
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2
    }

    /// <summary>
    /// The only member is 1. The default value 0 is unnamed and formats as "0".
    /// </summary>
    internal enum SingleOption
    {
        Option1 = 1
    }

    /// <summary>
    /// The sixteen single bits fill the low 16 bits exactly, so all of them together give 65535.
    /// </summary>
    [Flags]
    internal enum WideFlags
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
        Flag16 = 16,
        Flag32 = 32,
        Flag64 = 64,
        Flag128 = 128,
        Flag256 = 256,
        Flag512 = 512,
        Flag1024 = 1024,
        Flag2048 = 2048,
        Flag4096 = 4096,
        Flag8192 = 8192,
        Flag16384 = 16384,
        Flag32768 = 32768
    }

    [Flags]
    internal enum DualFlags
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2
    }

    [Flags]
    internal enum ExtraFlags
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2
    }

    [Flags]
    internal enum HandlingFlags
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2
    }

    internal enum ThirteenStateKind
    {
        State0 = 0,
        State1 = 1,
        State2 = 2,
        State3 = 3,
        State4 = 4,
        State5 = 5,
        State6 = 6,
        State7 = 7,
        State8 = 8,
        State9 = 9,
        State10 = 10,
        State11 = 11,
        State12 = 12
    }

    /// <summary>
    /// There is no zero member, and all four bits together give 15.
    /// </summary>
    [Flags]
    internal enum QuadFlags
    {
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8
    }

    [Flags]
    internal enum SettingFlags
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8
    }

    /// <summary>
    /// Only bits 32 and 128 are named; their union is 160.
    /// </summary>
    [Flags]
    internal enum AttributeFlags
    {
        None = 0,
        Flag32 = 32,
        Flag128 = 128
    }

    [Flags]
    internal enum SingleFlag
    {
        None = 0,
        Flag1 = 1
    }

    /// <summary>
    /// NoneAlias repeats 0, so both names test equal to an empty set.
    /// </summary>
    [Flags]
    internal enum PlacementFlags
    {
        None = 0,
        NoneAlias = 0,
        Flag32 = 32,
        Flag64 = 64
    }

    /// <summary>
    /// Mask is 16777215, that is 0xFFFFFF, the low 24 bits. x &amp; Mask keeps Flag1, Flag2 and
    /// Flag4 and clears the top 8 bits.
    /// </summary>
    [Flags]
    internal enum RangeFlags
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Mask = 16777215
    }

    /// <summary>
    /// HighBit is int.MinValue, the sign bit, so any value containing it is negative. HighBit |
    /// Bit30 equals -1073741824.
    /// </summary>
    [Flags]
    internal enum HighBitFlags
    {
        HighBit = -2147483648,
        None = 0,
        Bit30 = 1073741824
    }

    [Flags]
    internal enum OutputFlags
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2
    }

    /// <summary>
    /// The only member is 0, so default(DefaultKind) always equals Default.
    /// </summary>
    internal enum DefaultKind
    {
        Default = 0
    }

    /// <summary>
    /// Each const is copied into its uses at compile time. Size128, Size128Second and Size128Third
    /// are all 128, and Size64 and Size64Second are both 64. They are indistinguishable at run
    /// time, and changing one leaves the others as they are.
    /// </summary>
    internal static class SizeConstants
    {
        public const int Size40 = 40;

        public const int Size56 = 56;

        public const int Size64 = 64;

        public const int Size128 = 128;

        public const int Size128Second = 128;

        public const int Size64Second = 64;

        public const int Size192 = 192;

        public const int Size128Third = 128;
    }
}
