/*
 * Declares the integer-coded enums shared across the project, both sequential code lists and
 * bit-flag sets. The non-flag enums here run in unbroken sequences, so a value is named exactly
 * when it falls between the first and last member. In the [Flags] enums each base member owns one
 * bit, and the Combined and Alias members are named unions or duplicates of those bits. Any
 * integer cast to one of these types is accepted, whether or not it has a name.
 */
using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Flag2Alias repeats 2, and Combined5 is Flag1 | Flag4 (1 + 4), so a value of 5 passes HasFlag
    /// for Flag1, Flag4 and Combined5. None is declared after the bits, which changes nothing
    /// because every value is explicit.
    /// </summary>
    [Flags]
    internal enum FeatureFlags : int
    {
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        None = 0,
        Flag2Alias = 2,
        Combined5 = 5,
    }

    /// <summary>
    /// Bit 1 has no name here, so a value such as 3 cannot be fully spelled out and ToString prints
    /// the number instead. A value of 6 prints as "Flag2, Flag4".
    /// </summary>
    [Flags]
    internal enum StateFlags : int
    {
        Flag2 = 2,
        Flag4 = 4,
        None = 0,
    }

    /// <summary>
    /// Three codes, 0 to 2, and default(SelectionKind) is Kind0.
    /// </summary>
    internal enum SelectionKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
    }

    /// <summary>
    /// uint-backed, with 69 members numbered 0 to 68 and no gaps, so a value v is named exactly
    /// when v &lt;= 68.
    /// </summary>
    internal enum PredefinedMethod : uint
    {
        Method0 = 0u,
        Method1 = 1u,
        Method2 = 2u,
        Method3 = 3u,
        Method4 = 4u,
        Method5 = 5u,
        Method6 = 6u,
        Method7 = 7u,
        Method8 = 8u,
        Method9 = 9u,
        Method10 = 10u,
        Method11 = 11u,
        Method12 = 12u,
        Method13 = 13u,
        Method14 = 14u,
        Method15 = 15u,
        Method16 = 16u,
        Method17 = 17u,
        Method18 = 18u,
        Method19 = 19u,
        Method20 = 20u,
        Method21 = 21u,
        Method22 = 22u,
        Method23 = 23u,
        Method24 = 24u,
        Method25 = 25u,
        Method26 = 26u,
        Method27 = 27u,
        Method28 = 28u,
        Method29 = 29u,
        Method30 = 30u,
        Method31 = 31u,
        Method32 = 32u,
        Method33 = 33u,
        Method34 = 34u,
        Method35 = 35u,
        Method36 = 36u,
        Method37 = 37u,
        Method38 = 38u,
        Method39 = 39u,
        Method40 = 40u,
        Method41 = 41u,
        Method42 = 42u,
        Method43 = 43u,
        Method44 = 44u,
        Method45 = 45u,
        Method46 = 46u,
        Method47 = 47u,
        Method48 = 48u,
        Method49 = 49u,
        Method50 = 50u,
        Method51 = 51u,
        Method52 = 52u,
        Method53 = 53u,
        Method54 = 54u,
        Method55 = 55u,
        Method56 = 56u,
        Method57 = 57u,
        Method58 = 58u,
        Method59 = 59u,
        Method60 = 60u,
        Method61 = 61u,
        Method62 = 62u,
        Method63 = 63u,
        Method64 = 64u,
        Method65 = 65u,
        Method66 = 66u,
        Method67 = 67u,
        Method68 = 68u,
    }

    /// <summary>
    /// Has 106 members, 0 to 105. An int outside that range still casts to PredefinedName, but
    /// Enum.IsDefined returns false for it.
    /// </summary>
    internal enum PredefinedName : int
    {
        Name0 = 0,
        Name1 = 1,
        Name2 = 2,
        Name3 = 3,
        Name4 = 4,
        Name5 = 5,
        Name6 = 6,
        Name7 = 7,
        Name8 = 8,
        Name9 = 9,
        Name10 = 10,
        Name11 = 11,
        Name12 = 12,
        Name13 = 13,
        Name14 = 14,
        Name15 = 15,
        Name16 = 16,
        Name17 = 17,
        Name18 = 18,
        Name19 = 19,
        Name20 = 20,
        Name21 = 21,
        Name22 = 22,
        Name23 = 23,
        Name24 = 24,
        Name25 = 25,
        Name26 = 26,
        Name27 = 27,
        Name28 = 28,
        Name29 = 29,
        Name30 = 30,
        Name31 = 31,
        Name32 = 32,
        Name33 = 33,
        Name34 = 34,
        Name35 = 35,
        Name36 = 36,
        Name37 = 37,
        Name38 = 38,
        Name39 = 39,
        Name40 = 40,
        Name41 = 41,
        Name42 = 42,
        Name43 = 43,
        Name44 = 44,
        Name45 = 45,
        Name46 = 46,
        Name47 = 47,
        Name48 = 48,
        Name49 = 49,
        Name50 = 50,
        Name51 = 51,
        Name52 = 52,
        Name53 = 53,
        Name54 = 54,
        Name55 = 55,
        Name56 = 56,
        Name57 = 57,
        Name58 = 58,
        Name59 = 59,
        Name60 = 60,
        Name61 = 61,
        Name62 = 62,
        Name63 = 63,
        Name64 = 64,
        Name65 = 65,
        Name66 = 66,
        Name67 = 67,
        Name68 = 68,
        Name69 = 69,
        Name70 = 70,
        Name71 = 71,
        Name72 = 72,
        Name73 = 73,
        Name74 = 74,
        Name75 = 75,
        Name76 = 76,
        Name77 = 77,
        Name78 = 78,
        Name79 = 79,
        Name80 = 80,
        Name81 = 81,
        Name82 = 82,
        Name83 = 83,
        Name84 = 84,
        Name85 = 85,
        Name86 = 86,
        Name87 = 87,
        Name88 = 88,
        Name89 = 89,
        Name90 = 90,
        Name91 = 91,
        Name92 = 92,
        Name93 = 93,
        Name94 = 94,
        Name95 = 95,
        Name96 = 96,
        Name97 = 97,
        Name98 = 98,
        Name99 = 99,
        Name100 = 100,
        Name101 = 101,
        Name102 = 102,
        Name103 = 103,
        Name104 = 104,
        Name105 = 105,
    }

    /// <summary>
    /// byte-backed, so in an unchecked context (TokenKind)300 wraps to 44 (300 - 256), which is
    /// Kind44; in a checked context the same cast throws OverflowException.
    /// </summary>
    internal enum TokenKind : byte
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
        Kind7 = 7,
        Kind8 = 8,
        Kind9 = 9,
        Kind10 = 10,
        Kind11 = 11,
        Kind12 = 12,
        Kind13 = 13,
        Kind14 = 14,
        Kind15 = 15,
        Kind16 = 16,
        Kind17 = 17,
        Kind18 = 18,
        Kind19 = 19,
        Kind20 = 20,
        Kind21 = 21,
        Kind22 = 22,
        Kind23 = 23,
        Kind24 = 24,
        Kind25 = 25,
        Kind26 = 26,
        Kind27 = 27,
        Kind28 = 28,
        Kind29 = 29,
        Kind30 = 30,
        Kind31 = 31,
        Kind32 = 32,
        Kind33 = 33,
        Kind34 = 34,
        Kind35 = 35,
        Kind36 = 36,
        Kind37 = 37,
        Kind38 = 38,
        Kind39 = 39,
        Kind40 = 40,
        Kind41 = 41,
        Kind42 = 42,
        Kind43 = 43,
        Kind44 = 44,
        Kind45 = 45,
        Kind46 = 46,
        Kind47 = 47,
        Kind48 = 48,
        Kind49 = 49,
        Kind50 = 50,
        Kind51 = 51,
        Kind52 = 52,
        Kind53 = 53,
        Kind54 = 54,
        Kind55 = 55,
    }

    /// <summary>
    /// Ten codes, 0 to 9, and default is Kind0.
    /// </summary>
    internal enum OperationKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
        Kind7 = 7,
        Kind8 = 8,
        Kind9 = 9,
    }

    /// <summary>
    /// The Combined members are unions of the single bits. 247 is 1+2+4+16+32+64+128 (every bit
    /// below 256 except 8), 55 is 1+2+4+16+32, 144 is 16+128, 19 is 1+2+16, 242 is 2+16+32+64+128
    /// and 3 is 1+2; Flag1Alias repeats 1. (v &amp; Combined55) != 0 asks whether any of those five
    /// bits is set, while HasFlag(Combined55) needs all five.
    /// </summary>
    [Flags]
    internal enum MemberLookupFlags : int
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
        Combined247 = 247,
        Combined55 = 55,
        Combined144 = 144,
        Combined19 = 19,
        Combined242 = 242,
        Combined3 = 3,
        Flag1Alias = 1,
    }

    /// <summary>
    /// Eight codes, 0 to 7, so every named value fits in three bits.
    /// </summary>
    internal enum ScopeKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
        Kind7 = 7,
    }

    /// <summary>
    /// Starts at 1, so default(LevelKind) is 0 and is not a named member. A zero-initialized field
    /// of this type holds an unnamed value until it is assigned.
    /// </summary>
    internal enum LevelKind : int
    {
        Level1 = 1,
        Level2 = 2,
        Level3 = 3,
        Level4 = 4,
        Level5 = 5,
    }

    /// <summary>
    /// Has no zero member, so an empty set is unnamed. Combined3 is Flag1 | Flag2, and Flag4, Flag8
    /// and Flag16 appear in no combination.
    /// </summary>
    [Flags]
    internal enum ConversionFlags : int
    {
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
        Flag16 = 16,
        Combined3 = 3,
    }

    /// <summary>
    /// Four codes, 0 to 3, and default is Kind0.
    /// </summary>
    internal enum ResultKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
    }

    /// <summary>
    /// Three codes, 0 to 2. OrderKind and ArityKind below use the same range but are distinct
    /// types, so moving a value between them needs an explicit cast.
    /// </summary>
    internal enum CompareKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
    }

    internal enum OrderKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
    }

    internal enum ArityKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
    }

    /// <summary>
    /// Six codes, 0 to 5.
    /// </summary>
    internal enum CategoryKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
    }

    /// <summary>
    /// Combined7 is Flag1|Flag2|Flag4, Combined5 is Flag1|Flag4 and Combined3 is Flag1|Flag2, while
    /// Flag8Alias repeats 8. Combined7 contains both other unions, so a value of 7 passes HasFlag
    /// for all three. Flag16 is part of no union.
    /// </summary>
    [Flags]
    internal enum AccessFlags : int
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
        Flag16 = 16,
        Combined7 = 7,
        Combined5 = 5,
        Combined3 = 3,
        Flag8Alias = 8,
    }

    /// <summary>
    /// Combined7 covers every single bit (1|2|4), Combined3 covers the lower two, and Flag1Alias
    /// repeats 1. Because 7 matches a named value exactly, ToString prints it as a single name
    /// rather than a list.
    /// </summary>
    [Flags]
    internal enum ModifierFlags : int
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Combined7 = 7,
        Flag1Alias = 1,
        Combined3 = 3,
    }

    /// <summary>
    /// Four single bits plus None, and all four bits together give 15.
    /// </summary>
    [Flags]
    internal enum OptionFlags : int
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
    }

    /// <summary>
    /// Two codes, 0 and 1.
    /// </summary>
    internal enum SwitchKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
    }

    /// <summary>
    /// Twelve codes, 0 to 11.
    /// </summary>
    internal enum ValueKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
        Kind7 = 7,
        Kind8 = 8,
        Kind9 = 9,
        Kind10 = 10,
        Kind11 = 11,
    }

    /// <summary>
    /// Seven codes, 0 to 6.
    /// </summary>
    internal enum StageKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
    }

    /// <summary>
    /// Has 72 distinct values, 0 to 71. Kind28Alias, Kind29Alias, Kind36Alias and Kind41Alias
    /// repeat existing values, so a switch cannot use both a member and its alias as case labels,
    /// because the compiler rejects the duplicate constant. Kind28Alias is declared last but still
    /// equals 28.
    /// </summary>
    internal enum ExpressionKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
        Kind7 = 7,
        Kind8 = 8,
        Kind9 = 9,
        Kind10 = 10,
        Kind11 = 11,
        Kind12 = 12,
        Kind13 = 13,
        Kind14 = 14,
        Kind15 = 15,
        Kind16 = 16,
        Kind17 = 17,
        Kind18 = 18,
        Kind19 = 19,
        Kind20 = 20,
        Kind21 = 21,
        Kind22 = 22,
        Kind23 = 23,
        Kind24 = 24,
        Kind25 = 25,
        Kind26 = 26,
        Kind27 = 27,
        Kind28 = 28,
        Kind29 = 29,
        Kind29Alias = 29,
        Kind30 = 30,
        Kind31 = 31,
        Kind32 = 32,
        Kind33 = 33,
        Kind34 = 34,
        Kind35 = 35,
        Kind36 = 36,
        Kind36Alias = 36,
        Kind37 = 37,
        Kind38 = 38,
        Kind39 = 39,
        Kind40 = 40,
        Kind41 = 41,
        Kind41Alias = 41,
        Kind42 = 42,
        Kind43 = 43,
        Kind44 = 44,
        Kind45 = 45,
        Kind46 = 46,
        Kind47 = 47,
        Kind48 = 48,
        Kind49 = 49,
        Kind50 = 50,
        Kind51 = 51,
        Kind52 = 52,
        Kind53 = 53,
        Kind54 = 54,
        Kind55 = 55,
        Kind56 = 56,
        Kind57 = 57,
        Kind58 = 58,
        Kind59 = 59,
        Kind60 = 60,
        Kind61 = 61,
        Kind62 = 62,
        Kind63 = 63,
        Kind64 = 64,
        Kind65 = 65,
        Kind66 = 66,
        Kind67 = 67,
        Kind68 = 68,
        Kind69 = 69,
        Kind70 = 70,
        Kind71 = 71,
        Kind28Alias = 28,
    }

    /// <summary>
    /// No member is 0, so an empty set is unnamed. Many names share one bit, for example eleven
    /// names for 2 and seven for 4; names with the same value compare equal and cannot be told
    /// apart at run time. Bit 524288 has no name. Combined254 is 2+4+8+16+32+64+128, the bits Flag2
    /// through Flag128. Combined16250880 is every named bit from Flag2048 to Flag8388608, that is
    /// 2^24 - 2^11 minus the unnamed 2^19.
    /// </summary>
    [Flags]
    internal enum ExpressionFlags : int
    {
        Flag1 = 1,
        Flag2 = 2,
        Flag2Alias1 = 2,
        Flag2Alias2 = 2,
        Flag2Alias3 = 2,
        Flag2Alias4 = 2,
        Flag2Alias5 = 2,
        Flag2Alias6 = 2,
        Flag2Alias7 = 2,
        Flag2Alias8 = 2,
        Flag2Alias9 = 2,
        Flag2Alias10 = 2,
        Flag4 = 4,
        Flag4Alias1 = 4,
        Flag4Alias2 = 4,
        Flag4Alias3 = 4,
        Flag4Alias4 = 4,
        Flag4Alias5 = 4,
        Flag4Alias6 = 4,
        Flag8 = 8,
        Flag8Alias1 = 8,
        Flag8Alias2 = 8,
        Flag8Alias3 = 8,
        Flag8Alias4 = 8,
        Flag16 = 16,
        Flag16Alias1 = 16,
        Flag16Alias2 = 16,
        Flag16Alias3 = 16,
        Flag16Alias4 = 16,
        Flag16Alias5 = 16,
        Flag16Alias6 = 16,
        Flag32 = 32,
        Flag32Alias1 = 32,
        Flag32Alias2 = 32,
        Flag32Alias3 = 32,
        Flag64 = 64,
        Flag64Alias1 = 64,
        Flag64Alias2 = 64,
        Flag64Alias3 = 64,
        Flag128 = 128,
        Flag128Alias1 = 128,
        Flag128Alias2 = 128,
        Flag256 = 256,
        Flag256Alias1 = 256,
        Flag512 = 512,
        Flag512Alias1 = 512,
        Flag1024 = 1024,
        Flag1024Alias1 = 1024,
        Flag2048 = 2048,
        Flag4096 = 4096,
        Flag8192 = 8192,
        Flag16384 = 16384,
        Flag32768 = 32768,
        Flag65536 = 65536,
        Flag131072 = 131072,
        Flag262144 = 262144,
        Flag1048576 = 1048576,
        Flag2097152 = 2097152,
        Flag4194304 = 4194304,
        Flag8388608 = 8388608,
        Combined16250880 = 16250880,
        Combined254 = 254,
    }

    /// <summary>
    /// uint-backed, with members declared out of numeric order. All (536871262) is
    /// 536870912+256+64+16+8+4+2, the union of every named bit, so v &amp; ~All isolates any bits
    /// outside the named ones.
    /// </summary>
    [Flags]
    internal enum MemberFilterFlags : uint
    {
        None = 0u,
        Flag2 = 2u,
        Flag16 = 16u,
        Flag8 = 8u,
        Flag4 = 4u,
        Flag256 = 256u,
        Flag64 = 64u,
        Flag536870912 = 536870912u,
        All = 536871262u,
    }

    /// <summary>
    /// Twenty-two codes, 0 to 21.
    /// </summary>
    internal enum NodeKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
        Kind7 = 7,
        Kind8 = 8,
        Kind9 = 9,
        Kind10 = 10,
        Kind11 = 11,
        Kind12 = 12,
        Kind13 = 13,
        Kind14 = 14,
        Kind15 = 15,
        Kind16 = 16,
        Kind17 = 17,
        Kind18 = 18,
        Kind19 = 19,
        Kind20 = 20,
        Kind21 = 21,
    }

    /// <summary>
    /// Nine codes, 0 to 8.
    /// </summary>
    internal enum LiteralKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
        Kind7 = 7,
        Kind8 = 8,
    }

    /// <summary>
    /// Eighty-two codes, 0 to 81, with no gaps.
    /// </summary>
    internal enum InstructionKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
        Kind7 = 7,
        Kind8 = 8,
        Kind9 = 9,
        Kind10 = 10,
        Kind11 = 11,
        Kind12 = 12,
        Kind13 = 13,
        Kind14 = 14,
        Kind15 = 15,
        Kind16 = 16,
        Kind17 = 17,
        Kind18 = 18,
        Kind19 = 19,
        Kind20 = 20,
        Kind21 = 21,
        Kind22 = 22,
        Kind23 = 23,
        Kind24 = 24,
        Kind25 = 25,
        Kind26 = 26,
        Kind27 = 27,
        Kind28 = 28,
        Kind29 = 29,
        Kind30 = 30,
        Kind31 = 31,
        Kind32 = 32,
        Kind33 = 33,
        Kind34 = 34,
        Kind35 = 35,
        Kind36 = 36,
        Kind37 = 37,
        Kind38 = 38,
        Kind39 = 39,
        Kind40 = 40,
        Kind41 = 41,
        Kind42 = 42,
        Kind43 = 43,
        Kind44 = 44,
        Kind45 = 45,
        Kind46 = 46,
        Kind47 = 47,
        Kind48 = 48,
        Kind49 = 49,
        Kind50 = 50,
        Kind51 = 51,
        Kind52 = 52,
        Kind53 = 53,
        Kind54 = 54,
        Kind55 = 55,
        Kind56 = 56,
        Kind57 = 57,
        Kind58 = 58,
        Kind59 = 59,
        Kind60 = 60,
        Kind61 = 61,
        Kind62 = 62,
        Kind63 = 63,
        Kind64 = 64,
        Kind65 = 65,
        Kind66 = 66,
        Kind67 = 67,
        Kind68 = 68,
        Kind69 = 69,
        Kind70 = 70,
        Kind71 = 71,
        Kind72 = 72,
        Kind73 = 73,
        Kind74 = 74,
        Kind75 = 75,
        Kind76 = 76,
        Kind77 = 77,
        Kind78 = 78,
        Kind79 = 79,
        Kind80 = 80,
        Kind81 = 81,
    }

    /// <summary>
    /// Two codes, 0 and 1.
    /// </summary>
    internal enum PolarityKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
    }

    /// <summary>
    /// The last member, Instance, is 2, and default is Kind0.
    /// </summary>
    internal enum InstanceKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Instance = 2,
    }

    /// <summary>
    /// Only 51 to 53 are named, so default(VersionKind) matches no member. Subtracting Kind51 maps
    /// the three values onto 0 to 2.
    /// </summary>
    internal enum VersionKind : int
    {
        Kind51 = 51,
        Kind52 = 52,
        Kind53 = 53,
    }

    /// <summary>
    /// Three codes, 0 to 2.
    /// </summary>
    internal enum PriorityKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
    }

    /// <summary>
    /// Uses the same range, 0 to 6, as StepKind below, but the two are separate types, so a value
    /// moves between them only through an explicit cast.
    /// </summary>
    internal enum PhaseKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
    }

    internal enum StepKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
    }

    /// <summary>
    /// None plus three single bits, and all of them together give 7.
    /// </summary>
    [Flags]
    internal enum FilterFlags : int
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
    }

    /// <summary>
    /// Ten codes, 0 to 9.
    /// </summary>
    internal enum FormatKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
        Kind7 = 7,
        Kind8 = 8,
        Kind9 = 9,
    }

    /// <summary>
    /// long-backed. All is -1L, which sets all 64 bits, so (v &amp; All) == v for any v.
    /// Combined232 is 128+64+32+8, and bit 16 has no name.
    /// </summary>
    [Flags]
    internal enum CapabilityFlags : long
    {
        Flag1 = 1L,
        Flag2 = 2L,
        Flag4 = 4L,
        Flag8 = 8L,
        Flag32 = 32L,
        Flag64 = 64L,
        Flag128 = 128L,
        All = -1L,
        Combined232 = 232L,
    }

    /// <summary>
    /// Only 1 and 4 are named. A value of 5 prints as "Flag1, Flag4", but a value holding the
    /// unnamed bit 2 prints as a number.
    /// </summary>
    [Flags]
    internal enum SearchFlags : int
    {
        None = 0,
        Flag1 = 1,
        Flag4 = 4,
    }

    /// <summary>
    /// Ten codes, 0 to 9.
    /// </summary>
    internal enum ElementKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
        Kind7 = 7,
        Kind8 = 8,
        Kind9 = 9,
    }

    /// <summary>
    /// Eight codes, 0 to 7.
    /// </summary>
    internal enum SlotKind : int
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
        Kind7 = 7,
    }

    /// <summary>
    /// Bit 1 is unnamed, and the named bits 2, 4 and 8 together make 14.
    /// </summary>
    [Flags]
    internal enum StatusFlags : int
    {
        None = 0,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
    }
}
