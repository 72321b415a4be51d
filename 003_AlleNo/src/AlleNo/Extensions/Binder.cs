/*
 * Declares the flag sets, code enums and binder interfaces used to describe a dynamic call. Each
 * argument travels as an ArgumentObject that carries its value, its ArgumentInfo and its runtime
 * Type. An ICSharpBinder receives arrays of these in both PopulateSymbolTableWithName and
 * DispatchPayload, and DispatchPayload returns an Expr. The [Flags] enums give each member its own
 * bit so callers combine them with |, while the remaining enums are plain codes.
 */
using System;
using System.ComponentModel;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Being a readonly struct with readonly fields, an ArgumentObject is copied by value and none
    /// of its three fields can be reassigned after construction.
    /// </summary>
    internal readonly struct ArgumentObject
    {
        internal readonly object Value;
        internal readonly ArgumentInfo Info;
        internal readonly Type Type;
    }

    /// <summary>
    /// Each member is its own bit, so IsRef | UseCompileTimeType gives 9 and HasFlag(IsRef) on it
    /// is true; None (0) is the empty set. EditorBrowsable(Never) only hides the type from
    /// IntelliSense listings, and it still compiles and binds normally.
    /// </summary>
    [Flags]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal enum CSharpArgumentInfoFlags : int
    {
        None = 0,
        UseCompileTimeType = 1,
        Constant = 2,
        NamedArgument = 4,
        IsRef = 8,
        IsOut = 16,
        IsStaticType = 32,
    }

    /// <summary>
    /// Only Flag1 and Flag2 are named, so 3 is the largest value that is fully named.
    /// </summary>
    [Flags]
    internal enum BinderContextFlags : int
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
    }

    /// <summary>
    /// The nine bits run from 1 to 256, so all of them set together make 511.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Flags]
    internal enum CSharpBinderFlags : int
    {
        None = 0,
        CheckedContext = 1,
        InvokeSimpleName = 2,
        InvokeSpecialName = 4,
        BinaryOperationLogical = 8,
        ConvertExplicit = 16,
        ConvertArrayIndex = 32,
        ResultIndexed = 64,
        ValueFromCompoundAssignment = 128,
        ResultDiscarded = 256,
    }

    /// <summary>
    /// ResultDiscarded is 4 here but 256 in CSharpBinderFlags, so a value cast straight from one
    /// enum to the other lands on a different bit and has to be remapped.
    /// </summary>
    [Flags]
    internal enum CSharpCallFlags : int
    {
        None = 0,
        SimpleNameCall = 1,
        EventHookup = 2,
        ResultDiscarded = 4,
    }

    /// <summary>
    /// This is not a flag set, and ImplicitConversion is 0, so an unset field of this type reads as
    /// ImplicitConversion.
    /// </summary>
    internal enum CSharpConversionKind : int
    {
        ImplicitConversion = 0,
        ExplicitConversion = 1,
        ArrayCreationConversion = 2,
    }

    /// <summary>
    /// An implementation exposes its Name, ReturnType and BindingFlags as read-only properties, and
    /// it returns per-argument ArgumentInfo by an int index.
    /// </summary>
    internal interface ICSharpBinder
    {
        ArgumentInfo GetArgumentInfo(int index);

        bool IsBinderThatCanHaveRefReceiver { get; }

        void PopulateSymbolTableWithName(Type callingType, ArgumentObject[] arguments);

        /// <summary>
        /// Takes the same ArgumentObject[] shape as PopulateSymbolTableWithName, plus the
        /// RuntimeBinder and a LocalVariableSymbol array, and produces an Expr.
        /// </summary>
        Expr DispatchPayload(RuntimeBinder runtimeBinder, ArgumentObject[] arguments, LocalVariableSymbol[] locals);

        BindingFlag BindingFlags { get; }

        string Name { get; }

        Type ReturnType { get; }
    }

    /// <summary>
    /// Extends ICSharpBinder, so an implementation must also supply every ICSharpBinder member. Its
    /// Flags reuse CSharpCallFlags, whose ResultDiscarded bit exists beside the separate
    /// ResultDiscarded bool.
    /// </summary>
    internal interface ICSharpInvokeOrInvokeMemberBinder : ICSharpBinder
    {
        bool StaticCall { get; }

        bool ResultDiscarded { get; }

        CSharpCallFlags Flags { get; }

        Type[] TypeArguments { get; }
    }

    /// <summary>
    /// No member is 0, so default(BindingFlag) has no name. Bits 4 and 8 are unassigned, because
    /// the values jump from MemberSet (2) to FixedValue (16).
    /// </summary>
    [Flags]
    internal enum BindingFlag : int
    {
        RValueRequired = 1,
        MemberSet = 2,
        FixedValue = 16,
        Arguments = 32,
        BaseCall = 64,
        UsingValue = 128,
        StatementExpressionOnly = 256,
        TypeOk = 512,
        MaybeConfusedNegativeCast = 1024,
        MethodNotOk = 2048,
        DeclarationNotOk = 4096,
        NoParams = 8192,
        Speculatively = 16384,
    }

    internal enum PredefinedType : uint
    {
        Byte = 0u,
        Short = 1u,
        Int = 2u,
        Long = 3u,
        Float = 4u,
        Double = 5u,
        Decimal = 6u,
        Char = 7u,
        Bool = 8u,
        SByte = 9u,
        UShort = 10u,
        UInt = 11u,
        ULong = 12u,
        IntPtr = 13u,
        /// <summary>
        /// Shares 13 with IntPtr, so the members below FirstNonSimple are Byte through ULong,
        /// values 0 to 12.
        /// </summary>
        FirstNonSimple = 13u,
        UIntPtr = 14u,
        Object = 15u,
        Type16 = 16u,
        Type17 = 17u,
        Type18 = 18u,
        Type19 = 19u,
        Type20 = 20u,
        Type21 = 21u,
        Type22 = 22u,
        Type23 = 23u,
        Type24 = 24u,
        Type25 = 25u,
        Type26 = 26u,
        Type27 = 27u,
        Type28 = 28u,
        Type29 = 29u,
        Type30 = 30u,
        Type31 = 31u,
        Type32 = 32u,
        Type33 = 33u,
        Type34 = 34u,
        Type35 = 35u,
        Type36 = 36u,
        Type37 = 37u,
        Type38 = 38u,
        Type39 = 39u,
        Type40 = 40u,
        Type41 = 41u,
        Type42 = 42u,
        Type43 = 43u,
        Type44 = 44u,
        Type45 = 45u,
        Type46 = 46u,
        Type47 = 47u,
        Type48 = 48u,
        Type49 = 49u,
        Type50 = 50u,
        /// <summary>
        /// Equals uint.MaxValue, far above the last numbered member Type50 (50), so it cannot
        /// collide with any real entry.
        /// </summary>
        Undefined = 4294967295u,
    }

    /// <summary>
    /// The marker members share values with real ones: I1 to U4 run 1 to 6 and end at LastNonLong,
    /// I8 and U8 extend this to LastIntegral (8), and R4 and R8 extend it to LastNumeric (10). For
    /// example, U4 (6) &lt;= LastNonLong holds but I8 (7) does not. Count (15) is one more than the
    /// last real value, Var (14).
    /// </summary>
    internal enum FundamentalType : int
    {
        None = 0,
        I1 = 1,
        I2 = 2,
        I4 = 3,
        U1 = 4,
        U2 = 5,
        U4 = 6,
        LastNonLong = 6,
        I8 = 7,
        U8 = 8,
        LastIntegral = 8,
        R4 = 9,
        R8 = 10,
        LastNumeric = 10,
        Ref = 11,
        Struct = 12,
        Ptr = 13,
        Var = 14,
        Count = 15,
    }

    /// <summary>
    /// Values are explicit and sparse, from 19 up to 8323. Casting an int that is not listed here
    /// still yields an ErrorCode, just an unnamed one.
    /// </summary>
    internal enum ErrorCode : int
    {
        BadBinaryOps = 19,
        BadIndexLHS = 21,
        BadIndexCount = 22,
        BadUnaryOp = 23,
        NoImplicitConv = 29,
        NoExplicitConv = 30,
        ConstOutOfRange = 31,
        AmbigBinaryOps = 34,
        AmbigUnaryOp = 35,
        ValueCantBeNull = 37,
        NoSuchMember = 117,
        ObjectRequired = 120,
        AmbigCall = 121,
        BadAccess = 122,
        AssgLvalueExpected = 131,
        NoConstructors = 143,
        PropertyLacksGet = 154,
        ObjectProhibited = 176,
        AssgReadonly = 191,
        AssgReadonlyStatic = 198,
        AssgReadonlyProp = 200,
        UnsafeNeeded = 214,
        BadBoolOp = 217,
        MustHaveOpTF = 218,
        ConstOutOfRangeChecked = 221,
        AmbigMember = 229,
        NoImplicitConvCast = 266,
        InaccessibleGetter = 271,
        InaccessibleSetter = 272,
        BadArity = 305,
        TypeArgsNotAllowed = 307,
        HasNoTypeVars = 308,
        NewConstraintNotSatisfied = 310,
        GenericConstraintNotSatisfiedRefType = 311,
        GenericConstraintNotSatisfiedNullableEnum = 312,
        GenericConstraintNotSatisfiedNullableInterface = 313,
        GenericConstraintNotSatisfiedValType = 315,
        CantInferMethTypeArgs = 411,
        RefConstraintNotSatisfied = 452,
        ValConstraintNotSatisfied = 453,
        AmbigUDConv = 457,
        BindToBogus = 570,
        CantCallSpecialMethod = 571,
        ConvertToStaticClass = 716,
        IncrementLvalueExpected = 1059,
        BadArgCount = 1501,
        BadArgTypes = 1502,
        BadProtectedAccess = 1540,
        BindToBogusProp2 = 1545,
        BindToBogusProp1 = 1546,
        BadDelArgCount = 1593,
        BadDelArgTypes = 1594,
        BadCtorArgCount = 1729,
        BadNamedArgument = 1739,
        DuplicateNamedArgument = 1740,
        NamedArgumentUsedInPositional = 1744,
        BadNamedArgumentForDelegateInvoke = 1746,
        NonInvocableMemberCalled = 1955,
        NamedArgumentSpecificationBeforeFixedArgumentInDynamicInvocation = 8323,
    }
}
