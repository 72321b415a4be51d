/*
 * Declares the shared constants and contracts of the IronXL.Extensions namespace: numbered enums,
 * some marked [Flags] as bit sets, and interfaces for type information, ownership, handling and
 * key/value configuration. None of it runs on its own; all behaviour comes from code that
 * implements the interfaces or stores, compares and switches on the enum values. Several enums
 * give two names to one value, so those names are interchangeable aliases and cannot both appear
 * as case labels in one switch. The configuration interfaces connect through their signatures: a
 * builder collects sources, each source builds a provider from that builder, and the builder's
 * Build returns a root that lists its providers and offers Reload.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
    /// <summary>
    /// Read-only view of a type descriptor made of two flags, a kind value and a list of Type
    /// objects; it also inherits every member of yexnzz, so an implementer must supply those as
    /// well.
    /// </summary>
    internal interface IRiTypeInfo : yexnzz
    { bool IsEnabled { get; }
      bool IsOptional { get; }
      yexnzl Kind { get; }
      /// <summary>
      /// Typed as IList&lt;Type&gt; rather than a read-only collection, so callers can attempt Add
      /// or Remove; an implementation that must refuse can report IsReadOnly and throw
      /// NotSupportedException.
      /// </summary>
      IList<Type> Types { get; }
    }

    /// <summary>
    /// Values run contiguously from 0 to 68 in uint storage, so a value v is defined exactly when v
    /// &lt;= 68; for example (RiOpCode)69 still casts and compiles, but Enum.IsDefined returns
    /// false for it.
    /// </summary>
    internal enum RiOpCode : uint
    {
        /// <summary>
        /// Op0 is also default(RiOpCode), which is what a new field or array element of this type
        /// holds until it is assigned.
        /// </summary>
        Op0 = 0u,
        Op1 = 1u,
        Op2 = 2u,
        Op3 = 3u,
        Op4 = 4u,
        Op5 = 5u,
        Op6 = 6u,
        Op7 = 7u,
        Op8 = 8u,
        Op9 = 9u,
        Op10 = 10u,
        Op11 = 11u,
        Op12 = 12u,
        Op13 = 13u,
        Op14 = 14u,
        Op15 = 15u,
        Op16 = 16u,
        Op17 = 17u,
        Op18 = 18u,
        Op19 = 19u,
        Op20 = 20u,
        Op21 = 21u,
        Op22 = 22u,
        Op23 = 23u,
        Op24 = 24u,
        Op25 = 25u,
        Op26 = 26u,
        Op27 = 27u,
        Op28 = 28u,
        Op29 = 29u,
        Op30 = 30u,
        Op31 = 31u,
        Op32 = 32u,
        Op33 = 33u,
        Op34 = 34u,
        Op35 = 35u,
        Op36 = 36u,
        Op37 = 37u,
        Op38 = 38u,
        Op39 = 39u,
        Op40 = 40u,
        Op41 = 41u,
        Op42 = 42u,
        Op43 = 43u,
        Op44 = 44u,
        Op45 = 45u,
        Op46 = 46u,
        Op47 = 47u,
        Op48 = 48u,
        Op49 = 49u,
        Op50 = 50u,
        Op51 = 51u,
        Op52 = 52u,
        Op53 = 53u,
        Op54 = 54u,
        Op55 = 55u,
        Op56 = 56u,
        Op57 = 57u,
        Op58 = 58u,
        Op59 = 59u,
        Op60 = 60u,
        Op61 = 61u,
        Op62 = 62u,
        Op63 = 63u,
        Op64 = 64u,
        Op65 = 65u,
        Op66 = 66u,
        Op67 = 67u,
        Op68 = 68u,
    }

    /// <summary>
    /// Values run contiguously from 0 to 103 in int storage, which makes 104 members; any int
    /// outside that range can still be cast to this type without an error.
    /// </summary>
    internal enum RiTokenKind
    {
        Token0 = 0,
        Token1 = 1,
        Token2 = 2,
        Token3 = 3,
        Token4 = 4,
        Token5 = 5,
        Token6 = 6,
        Token7 = 7,
        Token8 = 8,
        Token9 = 9,
        Token10 = 10,
        Token11 = 11,
        Token12 = 12,
        Token13 = 13,
        Token14 = 14,
        Token15 = 15,
        Token16 = 16,
        Token17 = 17,
        Token18 = 18,
        Token19 = 19,
        Token20 = 20,
        Token21 = 21,
        Token22 = 22,
        Token23 = 23,
        Token24 = 24,
        Token25 = 25,
        Token26 = 26,
        Token27 = 27,
        Token28 = 28,
        Token29 = 29,
        Token30 = 30,
        Token31 = 31,
        Token32 = 32,
        Token33 = 33,
        Token34 = 34,
        Token35 = 35,
        Token36 = 36,
        Token37 = 37,
        Token38 = 38,
        Token39 = 39,
        Token40 = 40,
        Token41 = 41,
        Token42 = 42,
        Token43 = 43,
        Token44 = 44,
        Token45 = 45,
        Token46 = 46,
        Token47 = 47,
        Token48 = 48,
        Token49 = 49,
        Token50 = 50,
        Token51 = 51,
        Token52 = 52,
        Token53 = 53,
        Token54 = 54,
        Token55 = 55,
        Token56 = 56,
        Token57 = 57,
        Token58 = 58,
        Token59 = 59,
        Token60 = 60,
        Token61 = 61,
        Token62 = 62,
        Token63 = 63,
        Token64 = 64,
        Token65 = 65,
        Token66 = 66,
        Token67 = 67,
        Token68 = 68,
        Token69 = 69,
        Token70 = 70,
        Token71 = 71,
        Token72 = 72,
        Token73 = 73,
        Token74 = 74,
        Token75 = 75,
        Token76 = 76,
        Token77 = 77,
        Token78 = 78,
        Token79 = 79,
        Token80 = 80,
        Token81 = 81,
        Token82 = 82,
        Token83 = 83,
        Token84 = 84,
        Token85 = 85,
        Token86 = 86,
        Token87 = 87,
        Token88 = 88,
        Token89 = 89,
        Token90 = 90,
        Token91 = 91,
        Token92 = 92,
        Token93 = 93,
        Token94 = 94,
        Token95 = 95,
        Token96 = 96,
        Token97 = 97,
        Token98 = 98,
        Token99 = 99,
        Token100 = 100,
        Token101 = 101,
        Token102 = 102,
        Token103 = 103,
    }

    /// <summary>
    /// Values 0 to 125 are contiguous, and Unknown stands far apart from them at the top of the
    /// uint range.
    /// </summary>
    internal enum RiElementType : uint
    {
        Element0 = 0u,
        Element1 = 1u,
        Element2 = 2u,
        Element3 = 3u,
        Element4 = 4u,
        Element5 = 5u,
        Element6 = 6u,
        Element7 = 7u,
        Element8 = 8u,
        Element9 = 9u,
        Element10 = 10u,
        Element11 = 11u,
        Element12 = 12u,
        Element13 = 13u,
        Element14 = 14u,
        Element15 = 15u,
        Element16 = 16u,
        Element17 = 17u,
        Element18 = 18u,
        Element19 = 19u,
        Element20 = 20u,
        Element21 = 21u,
        Element22 = 22u,
        Element23 = 23u,
        Element24 = 24u,
        Element25 = 25u,
        Element26 = 26u,
        Element27 = 27u,
        Element28 = 28u,
        Element29 = 29u,
        Element30 = 30u,
        Element31 = 31u,
        Element32 = 32u,
        Element33 = 33u,
        Element34 = 34u,
        Element35 = 35u,
        Element36 = 36u,
        Element37 = 37u,
        Element38 = 38u,
        Element39 = 39u,
        Element40 = 40u,
        Element41 = 41u,
        Element42 = 42u,
        Element43 = 43u,
        Element44 = 44u,
        Element45 = 45u,
        Element46 = 46u,
        Element47 = 47u,
        Element48 = 48u,
        Element49 = 49u,
        Element50 = 50u,
        Element51 = 51u,
        Element52 = 52u,
        Element53 = 53u,
        Element54 = 54u,
        Element55 = 55u,
        Element56 = 56u,
        Element57 = 57u,
        Element58 = 58u,
        Element59 = 59u,
        Element60 = 60u,
        Element61 = 61u,
        Element62 = 62u,
        Element63 = 63u,
        Element64 = 64u,
        Element65 = 65u,
        Element66 = 66u,
        Element67 = 67u,
        Element68 = 68u,
        Element69 = 69u,
        Element70 = 70u,
        Element71 = 71u,
        Element72 = 72u,
        Element73 = 73u,
        Element74 = 74u,
        Element75 = 75u,
        Element76 = 76u,
        Element77 = 77u,
        Element78 = 78u,
        Element79 = 79u,
        Element80 = 80u,
        Element81 = 81u,
        Element82 = 82u,
        Element83 = 83u,
        Element84 = 84u,
        Element85 = 85u,
        Element86 = 86u,
        Element87 = 87u,
        Element88 = 88u,
        Element89 = 89u,
        Element90 = 90u,
        Element91 = 91u,
        Element92 = 92u,
        Element93 = 93u,
        Element94 = 94u,
        Element95 = 95u,
        Element96 = 96u,
        Element97 = 97u,
        Element98 = 98u,
        Element99 = 99u,
        Element100 = 100u,
        Element101 = 101u,
        Element102 = 102u,
        Element103 = 103u,
        Element104 = 104u,
        Element105 = 105u,
        Element106 = 106u,
        Element107 = 107u,
        Element108 = 108u,
        Element109 = 109u,
        Element110 = 110u,
        Element111 = 111u,
        Element112 = 112u,
        Element113 = 113u,
        Element114 = 114u,
        Element115 = 115u,
        Element116 = 116u,
        Element117 = 117u,
        Element118 = 118u,
        Element119 = 119u,
        Element120 = 120u,
        Element121 = 121u,
        Element122 = 122u,
        Element123 = 123u,
        Element124 = 124u,
        Element125 = 125u,
        /// <summary>
        /// 4294967295 is uint.MaxValue (0xFFFFFFFF), the largest value the uint storage holds;
        /// unchecked((uint)-1) gives this same bit pattern.
        /// </summary>
        Unknown = 4294967295u,
    }

    /// <summary>
    /// Byte storage keeps each value in one byte, so any new member must stay at or below 255 or
    /// the declaration will not compile; in an unchecked context (RiByteCode)(byte)256 wraps to
    /// Byte0.
    /// </summary>
    internal enum RiByteCode : byte
    {
        Byte0 = 0,
        Byte1 = 1,
        Byte2 = 2,
        Byte3 = 3,
        Byte4 = 4,
        Byte5 = 5,
        Byte6 = 6,
        Byte7 = 7,
        Byte8 = 8,
        Byte9 = 9,
        Byte10 = 10,
        Byte11 = 11,
        Byte12 = 12,
        Byte13 = 13,
        Byte14 = 14,
        Byte15 = 15,
        Byte16 = 16,
        Byte17 = 17,
        Byte18 = 18,
        Byte19 = 19,
        Byte20 = 20,
        Byte21 = 21,
        Byte22 = 22,
        Byte23 = 23,
        Byte24 = 24,
        Byte25 = 25,
        Byte26 = 26,
        Byte27 = 27,
        Byte28 = 28,
        Byte29 = 29,
        Byte30 = 30,
        Byte31 = 31,
        Byte32 = 32,
        Byte33 = 33,
        Byte34 = 34,
        Byte35 = 35,
        Byte36 = 36,
        Byte37 = 37,
        Byte38 = 38,
        Byte39 = 39,
        Byte40 = 40,
        Byte41 = 41,
        Byte42 = 42,
        Byte43 = 43,
        Byte44 = 44,
        Byte45 = 45,
        Byte46 = 46,
        Byte47 = 47,
        Byte48 = 48,
        Byte49 = 49,
        Byte50 = 50,
        Byte51 = 51,
        Byte52 = 52,
        Byte53 = 53,
        Byte54 = 54,
        Byte55 = 55,
    }

    /// <summary>
    /// Members are powers of two, but there is no [Flags] attribute, so a combination such as
    /// Option1 | Option2 (value 3) has no name and ToString renders it as the number 3.
    /// </summary>
    internal enum RiOptions
    {
        Option1 = 1,
        Option2 = 2,
        Option16 = 16,
        Option32 = 32,
        Option64 = 64,
        Option128 = 128,
        Option256 = 256,
        Option512 = 512,
        Option1024 = 1024,
        Option2048 = 2048,
        Option4096 = 4096,
        Option8192 = 8192,
        Option16384 = 16384,
    }

    /// <summary>
    /// Ten contiguous values from 0 to 9, with Section0 as the default value.
    /// </summary>
    internal enum RiSectionKind
    {
        Section0 = 0,
        Section1 = 1,
        Section2 = 2,
        Section3 = 3,
        Section4 = 4,
        Section5 = 5,
        Section6 = 6,
        Section7 = 7,
        Section8 = 8,
        Section9 = 9,
    }

    /// <summary>
    /// Several names share a value: Mask1, Alternate1 and Secondary1 are all 1; Mask2 and
    /// Alternate2 are 2; Combined3 and Alternate3 are 3. Equal values compare equal, and the enum
    /// API documents that ToString may return any one of the names for such a value.
    /// </summary>
    internal enum RiMask
    {
        Mask0 = 0,
        Mask1 = 1,
        Mask2 = 2,
        Mask4 = 4,
        Mask8 = 8,
        Mask16 = 16,
        Mask32 = 32,
        Mask64 = 64,
        Mask128 = 128,
        Mask256 = 256,
        /// <summary>
        /// Unlike the single-bit members above, these values are not powers of two, so a test such
        /// as (x &amp; Mask247) != 0 passes as soon as any one of their bits is set in x.
        /// </summary>
        Mask247 = 247,
        Mask55 = 55,
        Mask144 = 144,
        Mask19 = 19,
        Mask242 = 242,
        /// <summary>
        /// 3 is Mask1 | Mask2 (1 | 2), so (x &amp; Combined3) == Combined3 holds only when both of
        /// those bits are set.
        /// </summary>
        Combined3 = 3,
        Alternate1 = 1,
        Alternate2 = 2,
        Alternate3 = 3,
        Secondary1 = 1,
        /// <summary>
        /// 48 is Mask16 | Mask32 (16 + 32).
        /// </summary>
        Mask48 = 48,
    }

    /// <summary>
    /// Eight contiguous values from 0 to 7.
    /// </summary>
    internal enum RiLevel
    {
        Level0 = 0,
        Level1 = 1,
        Level2 = 2,
        Level3 = 3,
        Level4 = 4,
        Level5 = 5,
        Level6 = 6,
        Level7 = 7,
    }

    /// <summary>
    /// Numbering starts at 1, so default(RiStage) is 0, which has no name; a field that has never
    /// been assigned holds an undefined stage.
    /// </summary>
    internal enum RiStage
    {
        Stage1 = 1,
        Stage2 = 2,
        Stage3 = 3,
        Stage4 = 4,
        Stage5 = 5,
    }

    /// <summary>
    /// Channel3 equals Channel1 | Channel2 (1 | 2), even though it is declared last; declaration
    /// order has no effect on values. Without [Flags], other combinations have no name, and
    /// numbering from 1 leaves the default value 0 unnamed.
    /// </summary>
    internal enum RiChannel
    {
        Channel1 = 1,
        Channel2 = 2,
        Channel4 = 4,
        Channel8 = 8,
        Channel16 = 16,
        Channel3 = 3,
    }

    /// <summary>
    /// Four contiguous values from 0 to 3.
    /// </summary>
    internal enum RiMode
    {
        Mode0 = 0,
        Mode1 = 1,
        Mode2 = 2,
        Mode3 = 3,
    }

    /// <summary>
    /// Three contiguous values from 0 to 2, with State0 as the default value.
    /// </summary>
    internal enum RiState
    {
        State0 = 0,
        State1 = 1,
        State2 = 2,
    }

    internal enum RiAlignment
    {
        Alignment0 = 0,
        Alignment1 = 1,
        Alignment2 = 2,
    }

    internal enum RiOrientation
    {
        Orientation0 = 0,
        Orientation1 = 1,
        Orientation2 = 2,
    }

    /// <summary>
    /// Six contiguous values from 0 to 5.
    /// </summary>
    internal enum RiFormatKind
    {
        Format0 = 0,
        Format1 = 1,
        Format2 = 2,
        Format3 = 3,
        Format4 = 4,
        Format5 = 5,
    }

    /// <summary>
    /// Besides the single bits 1, 2, 4, 8 and 16, Style3 is 1 | 2, Style5 is 1 | 4 and Style7 is 1
    /// | 2 | 4, while Style8Alternate is an alias of Style8; a switch may contain only one case
    /// label for the value 8.
    /// </summary>
    internal enum RiStyle
    {
        Style0 = 0,
        Style1 = 1,
        Style2 = 2,
        Style4 = 4,
        Style8 = 8,
        Style16 = 16,
        Style7 = 7,
        Style5 = 5,
        Style3 = 3,
        Style8Alternate = 8,
    }

    /// <summary>
    /// Border1Alternate is an alias of Border1, Border3 equals 1 | 2 and Border7 equals 1 | 2 | 4;
    /// value 0 is the default.
    /// </summary>
    internal enum RiBorder
    {
        Border0 = 0,
        Border1 = 1,
        Border2 = 2,
        Border4 = 4,
        Border7 = 7,
        Border1Alternate = 1,
        Border3 = 3,
    }

    /// <summary>
    /// Single-bit values 0, 1, 2, 4 and 8 with no [Flags] attribute, so combined values print as
    /// numbers.
    /// </summary>
    internal enum RiFeature
    {
        Feature0 = 0,
        Feature1 = 1,
        Feature2 = 2,
        Feature4 = 4,
        Feature8 = 8,
    }

    internal enum RiScope
    {
        Scope0 = 0,
        Scope1 = 1,
        Scope2 = 2,
    }

    /// <summary>
    /// Fourteen contiguous values from 0 to 13.
    /// </summary>
    internal enum RiCategory
    {
        Category0 = 0,
        Category1 = 1,
        Category2 = 2,
        Category3 = 3,
        Category4 = 4,
        Category5 = 5,
        Category6 = 6,
        Category7 = 7,
        Category8 = 8,
        Category9 = 9,
        Category10 = 10,
        Category11 = 11,
        Category12 = 12,
        Category13 = 13,
    }

    /// <summary>
    /// Seven contiguous values from 0 to 6.
    /// </summary>
    internal enum RiUnit
    {
        Unit0 = 0,
        Unit1 = 1,
        Unit2 = 2,
        Unit3 = 3,
        Unit4 = 4,
        Unit5 = 5,
        Unit6 = 6,
    }

    /// <summary>
    /// Values run from 0 to 81, and four extra names alias existing values (37, 38, 45 and 50).
    /// That gives 86 names for 82 distinct values, and Enum.GetNames and Enum.GetValues both return
    /// an entry for each name, including the repeats.
    /// </summary>
    internal enum RiFunction
    {
        Function0 = 0,
        Function1 = 1,
        Function2 = 2,
        Function3 = 3,
        Function4 = 4,
        Function5 = 5,
        Function6 = 6,
        Function7 = 7,
        Function8 = 8,
        Function9 = 9,
        Function10 = 10,
        Function11 = 11,
        Function12 = 12,
        Function13 = 13,
        Function14 = 14,
        Function15 = 15,
        Function16 = 16,
        Function17 = 17,
        Function18 = 18,
        Function19 = 19,
        Function20 = 20,
        Function21 = 21,
        Function22 = 22,
        Function23 = 23,
        Function24 = 24,
        Function25 = 25,
        Function26 = 26,
        Function27 = 27,
        Function28 = 28,
        Function29 = 29,
        Function30 = 30,
        Function31 = 31,
        Function32 = 32,
        Function33 = 33,
        Function34 = 34,
        Function35 = 35,
        Function36 = 36,
        Function37 = 37,
        Function38 = 38,
        Function38Alternate = 38,
        Function39 = 39,
        Function40 = 40,
        Function41 = 41,
        Function42 = 42,
        Function43 = 43,
        Function44 = 44,
        Function45 = 45,
        Function45Alternate = 45,
        Function46 = 46,
        Function47 = 47,
        Function48 = 48,
        Function49 = 49,
        Function50 = 50,
        Function50Alternate = 50,
        Function51 = 51,
        Function52 = 52,
        Function53 = 53,
        Function54 = 54,
        Function55 = 55,
        Function56 = 56,
        Function57 = 57,
        Function58 = 58,
        Function59 = 59,
        Function60 = 60,
        Function61 = 61,
        Function62 = 62,
        Function63 = 63,
        Function64 = 64,
        Function65 = 65,
        Function66 = 66,
        Function67 = 67,
        Function68 = 68,
        Function69 = 69,
        Function70 = 70,
        Function71 = 71,
        Function72 = 72,
        Function73 = 73,
        Function74 = 74,
        Function75 = 75,
        Function76 = 76,
        Function77 = 77,
        Function78 = 78,
        Function79 = 79,
        Function80 = 80,
        Function81 = 81,
        /// <summary>
        /// Declared last but equal to Function37; a member's position in the list does not change
        /// its value.
        /// </summary>
        Function37Alternate = 37,
    }

    /// <summary>
    /// A [Flags] bit set in which most bits carry several alias names, for example eleven names for
    /// bit 2; only Bit1 and the bits from 2048 upward have a single name. Testing any alias with
    /// HasFlag gives the same answer as testing its siblings.
    /// </summary>
    [Flags]
    internal enum RiAttributes
    {
        Bit1 = 1,
        Bit2A = 2,
        Bit2B = 2,
        Bit2C = 2,
        Bit2D = 2,
        Bit2E = 2,
        Bit2F = 2,
        Bit2G = 2,
        Bit2H = 2,
        Bit2I = 2,
        Bit2J = 2,
        Bit2K = 2,
        Bit4A = 4,
        Bit4B = 4,
        Bit4C = 4,
        Bit4D = 4,
        Bit4E = 4,
        Bit4F = 4,
        Bit4G = 4,
        Bit8A = 8,
        Bit8B = 8,
        Bit8C = 8,
        Bit8D = 8,
        Bit8E = 8,
        Bit16A = 16,
        Bit16B = 16,
        Bit16C = 16,
        Bit16D = 16,
        Bit16E = 16,
        Bit16F = 16,
        Bit16G = 16,
        Bit32A = 32,
        Bit32B = 32,
        Bit32C = 32,
        Bit32D = 32,
        Bit64A = 64,
        Bit64B = 64,
        Bit64C = 64,
        Bit64D = 64,
        Bit128A = 128,
        Bit128B = 128,
        Bit128C = 128,
        Bit256A = 256,
        Bit256B = 256,
        Bit512A = 512,
        Bit512B = 512,
        Bit1024A = 1024,
        Bit1024B = 1024,
        Bit2048 = 2048,
        Bit4096 = 4096,
        Bit8192 = 8192,
        Bit16384 = 16384,
        Bit32768 = 32768,
        Bit65536 = 65536,
        Bit131072 = 131072,
        Bit262144 = 262144,
        Bit1048576 = 1048576,
        Bit2097152 = 2097152,
        Bit4194304 = 4194304,
        Bit8388608 = 8388608,
        /// <summary>
        /// 16250880 is 0xF7F800, the OR of every named bit from Bit2048 through Bit8388608: 2048 +
        /// 4096 + … + 262144 = 522240, plus 1048576 + 2097152 + 4194304 + 8388608. Bit 524288 has
        /// no member and is not part of this mask.
        /// </summary>
        Mask16250880 = 16250880,
        /// <summary>
        /// 254 = 2 + 4 + 8 + 16 + 32 + 64 + 128, so x &amp; Mask254 keeps the bits from 2 through
        /// 128 and clears Bit1 as well as every bit from 256 upward.
        /// </summary>
        Mask254 = 254,
    }

    /// <summary>
    /// Values 0 to 15, with alias names at 6, 8 and 10, giving 19 names for 16 distinct values.
    /// </summary>
    internal enum RiCellKind
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
        Kind6Alternate = 6,
        Kind7 = 7,
        Kind8 = 8,
        Kind8Alternate = 8,
        Kind9 = 9,
        Kind10 = 10,
        Kind10Alternate = 10,
        Kind11 = 11,
        Kind12 = 12,
        Kind13 = 13,
        Kind14 = 14,
        Kind15 = 15,
    }

    /// <summary>
    /// The storage type is uint because Read is 0x80000000, the top bit, which does not fit in a
    /// positive int.
    /// </summary>
    internal enum RiAccessRights : uint
    {
        None = 0u,
        Right2 = 2u,
        Right16 = 16u,
        Right8 = 8u,
        Right4 = 4u,
        Right256 = 256u,
        Right64 = 64u,
        Execute = 536870912u,
        Write = 1073741824u,
        Read = 2147483648u,
        /// <summary>
        /// 3758096734 is 0xE000015E: Read + Write + Execute make 0xE0000000, and 2 + 4 + 8 + 16 +
        /// 64 + 256 = 350 = 0x15E, so All is the OR of every other member.
        /// </summary>
        All = 3758096734u,
    }

    /// <summary>
    /// Twenty-two contiguous values from 0 to 21.
    /// </summary>
    internal enum RiColumnKind
    {
        Column0 = 0,
        Column1 = 1,
        Column2 = 2,
        Column3 = 3,
        Column4 = 4,
        Column5 = 5,
        Column6 = 6,
        Column7 = 7,
        Column8 = 8,
        Column9 = 9,
        Column10 = 10,
        Column11 = 11,
        Column12 = 12,
        Column13 = 13,
        Column14 = 14,
        Column15 = 15,
        Column16 = 16,
        Column17 = 17,
        Column18 = 18,
        Column19 = 19,
        Column20 = 20,
        Column21 = 21,
    }

    /// <summary>
    /// Nine contiguous values from 0 to 8.
    /// </summary>
    internal enum RiSeverity
    {
        Severity0 = 0,
        Severity1 = 1,
        Severity2 = 2,
        Severity3 = 3,
        Severity4 = 4,
        Severity5 = 5,
        Severity6 = 6,
        Severity7 = 7,
        Severity8 = 8,
    }

    /// <summary>
    /// Values run contiguously from 0 to 109, making 110 members, with Record0 as the default
    /// value.
    /// </summary>
    internal enum RiRecordType
    {
        Record0 = 0,
        Record1 = 1,
        Record2 = 2,
        Record3 = 3,
        Record4 = 4,
        Record5 = 5,
        Record6 = 6,
        Record7 = 7,
        Record8 = 8,
        Record9 = 9,
        Record10 = 10,
        Record11 = 11,
        Record12 = 12,
        Record13 = 13,
        Record14 = 14,
        Record15 = 15,
        Record16 = 16,
        Record17 = 17,
        Record18 = 18,
        Record19 = 19,
        Record20 = 20,
        Record21 = 21,
        Record22 = 22,
        Record23 = 23,
        Record24 = 24,
        Record25 = 25,
        Record26 = 26,
        Record27 = 27,
        Record28 = 28,
        Record29 = 29,
        Record30 = 30,
        Record31 = 31,
        Record32 = 32,
        Record33 = 33,
        Record34 = 34,
        Record35 = 35,
        Record36 = 36,
        Record37 = 37,
        Record38 = 38,
        Record39 = 39,
        Record40 = 40,
        Record41 = 41,
        Record42 = 42,
        Record43 = 43,
        Record44 = 44,
        Record45 = 45,
        Record46 = 46,
        Record47 = 47,
        Record48 = 48,
        Record49 = 49,
        Record50 = 50,
        Record51 = 51,
        Record52 = 52,
        Record53 = 53,
        Record54 = 54,
        Record55 = 55,
        Record56 = 56,
        Record57 = 57,
        Record58 = 58,
        Record59 = 59,
        Record60 = 60,
        Record61 = 61,
        Record62 = 62,
        Record63 = 63,
        Record64 = 64,
        Record65 = 65,
        Record66 = 66,
        Record67 = 67,
        Record68 = 68,
        Record69 = 69,
        Record70 = 70,
        Record71 = 71,
        Record72 = 72,
        Record73 = 73,
        Record74 = 74,
        Record75 = 75,
        Record76 = 76,
        Record77 = 77,
        Record78 = 78,
        Record79 = 79,
        Record80 = 80,
        Record81 = 81,
        Record82 = 82,
        Record83 = 83,
        Record84 = 84,
        Record85 = 85,
        Record86 = 86,
        Record87 = 87,
        Record88 = 88,
        Record89 = 89,
        Record90 = 90,
        Record91 = 91,
        Record92 = 92,
        Record93 = 93,
        Record94 = 94,
        Record95 = 95,
        Record96 = 96,
        Record97 = 97,
        Record98 = 98,
        Record99 = 99,
        Record100 = 100,
        Record101 = 101,
        Record102 = 102,
        Record103 = 103,
        Record104 = 104,
        Record105 = 105,
        Record106 = 106,
        Record107 = 107,
        Record108 = 108,
        Record109 = 109,
    }

    internal enum RiPrecision
    {
        Precision0 = 0,
        Precision1 = 1,
        Precision2 = 2,
        Precision3 = 3,
    }

    /// <summary>
    /// Only two values, 0 and 1; any other int still casts to this type without an error.
    /// </summary>
    internal enum RiVersion
    {
        Version0 = 0,
        Version1 = 1,
    }

    internal enum RiPosition
    {
        Position0 = 0,
        Position1 = 1,
        Position2 = 2,
    }

    /// <summary>
    /// Values 126 to 130 only, so default(RiExtendedCode), which is 0, has no name, and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    internal enum RiExtendedCode
    {
        Code126 = 126,
        Code127 = 127,
        Code128 = 128,
        Code129 = 129,
        Code130 = 130,
    }

    internal enum RiEncoding
    {
        Encoding0 = 0,
        Encoding1 = 1,
        Encoding2 = 2,
    }

    /// <summary>
    /// Side3 is Side1 | Side2 and Side12 is Side4 | Side8, so HasFlag(Side3) is true only when both
    /// low bits are set; for example, Side1 alone gives false.
    /// </summary>
    [Flags]
    internal enum RiSides
    {
        None = 0,
        Side1 = 1,
        Side2 = 2,
        Side3 = 3,
        Side4 = 4,
        Side8 = 8,
        Side12 = 12,
        Side16 = 16,
    }

    /// <summary>
    /// Invalid (-1) is the only negative member, and Extended is 0x10000000 (268435456), bit 28
    /// alone. The default value 0 maps to Result0, not to Invalid.
    /// </summary>
    internal enum RiResult
    {
        Invalid = -1,
        Result0 = 0,
        Result1 = 1,
        Result2 = 2,
        Result3 = 3,
        Extended = 0x10000000,
    }

    internal enum RiPriority
    {
        Priority0 = 0,
        Priority1 = 1,
        Priority2 = 2,
        Priority3 = 3,
        Priority4 = 4,
        Priority5 = 5,
    }

    /// <summary>
    /// Seven contiguous values from 0 to 6.
    /// </summary>
    internal enum RiDirection
    {
        Direction0 = 0,
        Direction1 = 1,
        Direction2 = 2,
        Direction3 = 3,
        Direction4 = 4,
        Direction5 = 5,
        Direction6 = 6,
    }

    /// <summary>
    /// Values 0, 1, 2 and 4; the value 3 has no name.
    /// </summary>
    internal enum RiLayout
    {
        Layout0 = 0,
        Layout1 = 1,
        Layout2 = 2,
        Layout4 = 4,
    }

    /// <summary>
    /// Twenty-five contiguous values from 0 to 24.
    /// </summary>
    internal enum RiSymbol
    {
        Symbol0 = 0,
        Symbol1 = 1,
        Symbol2 = 2,
        Symbol3 = 3,
        Symbol4 = 4,
        Symbol5 = 5,
        Symbol6 = 6,
        Symbol7 = 7,
        Symbol8 = 8,
        Symbol9 = 9,
        Symbol10 = 10,
        Symbol11 = 11,
        Symbol12 = 12,
        Symbol13 = 13,
        Symbol14 = 14,
        Symbol15 = 15,
        Symbol16 = 16,
        Symbol17 = 17,
        Symbol18 = 18,
        Symbol19 = 19,
        Symbol20 = 20,
        Symbol21 = 21,
        Symbol22 = 22,
        Symbol23 = 23,
        Symbol24 = 24,
    }

    /// <summary>
    /// A [Flags] set in 64-bit long storage. The member values go up to 262144, but the storage
    /// leaves room for many more bits.
    /// </summary>
    [Flags]
    internal enum RiCapabilities : long
    {
        Capability1 = 1L,
        Capability2 = 2L,
        Capability4 = 4L,
        Capability8 = 8L,
        Capability16 = 16L,
        Capability32 = 32L,
        Capability64 = 64L,
        Capability128 = 128L,
        Capability256 = 256L,
        Capability512 = 512L,
        Capability1024 = 1024L,
        Capability2048 = 2048L,
        Capability16384 = 16384L,
        Capability32768 = 32768L,
        Capability65536 = 65536L,
        Capability131072 = 131072L,
        Capability262144 = 262144L,
        /// <summary>
        /// -1L has all 64 bits set, so x &amp; All == x for any x, and HasFlag(All) is true only
        /// when x itself equals All.
        /// </summary>
        All = -1L,
        /// <summary>
        /// 964 = 512 + 256 + 128 + 64 + 4, the OR of Capability512, Capability256, Capability128,
        /// Capability64 and Capability4.
        /// </summary>
        Combined964 = 964L,
    }

    /// <summary>
    /// Extends IRiOwned, so an implementer exposes both a settable Owner and a settable Root, both
    /// of type yexoew, and a factory method that returns a yexogy.
    /// </summary>
    internal interface IRiOwnedNode : IRiOwned
    {
        yexoew Root
        { get;
          set;
        }
        yexogy CreateNode();
    }

    /// <summary>
    /// Declared after the interface that extends it; in C#, declaration order within a namespace
    /// does not matter.
    /// </summary>
    internal interface IRiOwned
    {
        yexoew Owner
        { get;
          set;
        }
    }

    /// <summary>
    /// Values 0, 1, 2 and 4; the value 3 has no name.
    /// </summary>
    internal enum RiVisibility
    {
        Visibility0 = 0,
        Visibility1 = 1,
        Visibility2 = 2,
        Visibility4 = 4,
    }

    /// <summary>
    /// Fifteen contiguous values from 0 to 14.
    /// </summary>
    internal enum RiPattern
    {
        Pattern0 = 0,
        Pattern1 = 1,
        Pattern2 = 2,
        Pattern3 = 3,
        Pattern4 = 4,
        Pattern5 = 5,
        Pattern6 = 6,
        Pattern7 = 7,
        Pattern8 = 8,
        Pattern9 = 9,
        Pattern10 = 10,
        Pattern11 = 11,
        Pattern12 = 12,
        Pattern13 = 13,
        Pattern14 = 14,
    }

    /// <summary>
    /// Values are written in hex, and the numeral in each name is the decimal equivalent; for
    /// example, Error19 = 0x13 = 16 + 3 and Error5002 = 0x138A = 4096 + 768 + 128 + 10. The values
    /// are sparse and start above zero, so default(RiErrorCode), and any gap such as 24, is
    /// undefined.
    /// </summary>
    internal enum RiErrorCode
    {
        Error19 = 0x13,
        Error20 = 0x14,
        Error21 = 0x15,
        Error22 = 0x16,
        Error23 = 0x17,
        Error29 = 0x1d,
        Error30 = 0x1e,
        Error31 = 0x1f,
        Error34 = 0x22,
        Error35 = 0x23,
        Error37 = 0x25,
        Error38 = 0x26,
        Error117 = 0x75,
        Error120 = 0x78,
        Error121 = 0x79,
        Error122 = 0x7a,
        Error123 = 0x7b,
        Error131 = 0x83,
        Error143 = 0x8f,
        Error148 = 0x94,
        Error154 = 0x9a,
        Error176 = 0xb0,
        Error191 = 0xbf,
        Error192 = 0xc0,
        Error198 = 0xc6,
        Error199 = 0xc7,
        Error200 = 0xc8,
        Error205 = 0xcd,
        Error206 = 0xce,
        Error208 = 0xd0,
        Error213 = 0xd5,
        Error214 = 0xd6,
        Error217 = 0xd9,
        Error218 = 0xda,
        Error220 = 0xdc,
        Error221 = 0xdd,
        Error229 = 0xe5,
        Error233 = 0xe9,
        Error236 = 0xec,
        Error245 = 0xf5,
        Error250 = 0xfa,
        Error254 = 0xfe,
        Error266 = 0x10a,
        Error271 = 0x10f,
        Error272 = 0x110,
        Error305 = 0x131,
        Error306 = 0x132,
        Error307 = 0x133,
        Error308 = 0x134,
        Error310 = 0x136,
        Error311 = 0x137,
        Error312 = 0x138,
        Error313 = 0x139,
        Error314 = 0x13a,
        Error315 = 0x13b,
        Error403 = 0x193,
        Error407 = 0x197,
        Error411 = 0x19b,
        Error428 = 0x1ac,
        Error452 = 0x1c4,
        Error453 = 0x1c5,
        Error454 = 0x1c6,
        Error455 = 0x1c7,
        Error456 = 0x1c8,
        Error457 = 0x1c9,
        Error518 = 0x206,
        Error520 = 0x208,
        Error570 = 0x23a,
        Error571 = 0x23b,
        Error648 = 0x288,
        Error656 = 0x290,
        Error664 = 0x298,
        Error695 = 0x2b7,
        Error716 = 0x2cc,
        Error718 = 0x2ce,
        Error762 = 0x2fa,
        Error1059 = 0x423,
        Error1061 = 0x425,
        Error1113 = 0x459,
        Error1501 = 0x5dd,
        Error1502 = 0x5de,
        Error1503 = 0x5df,
        Error1510 = 0x5e6,
        Error1540 = 0x604,
        Error1545 = 0x609,
        Error1546 = 0x60a,
        Error1593 = 0x639,
        Error1594 = 0x63a,
        Error1604 = 0x644,
        Error1605 = 0x645,
        Error1612 = 0x64c,
        Error1615 = 0x64f,
        Error1620 = 0x654,
        Error1648 = 0x670,
        Error1649 = 0x671,
        Error1650 = 0x672,
        Error1651 = 0x673,
        Error1656 = 0x678,
        Error1657 = 0x679,
        Error1673 = 0x689,
        Error1728 = 0x6c0,
        Error1729 = 0x6c1,
        Error1928 = 0x788,
        Error1929 = 0x789,
        Error1950 = 0x79e,
        Error1954 = 0x7a2,
        Error1955 = 0x7a3,
        Error5002 = 0x138a,
        Error5003 = 0x138b,
        Error5004 = 0x138c,
        Error5005 = 0x138d,
        Error5006 = 0x138e,
    }

    /// <summary>
    /// Fifteen contiguous values from 0 to 14.
    /// </summary>
    internal enum RiShape
    {
        Shape0 = 0,
        Shape1 = 1,
        Shape2 = 2,
        Shape3 = 3,
        Shape4 = 4,
        Shape5 = 5,
        Shape6 = 6,
        Shape7 = 7,
        Shape8 = 8,
        Shape9 = 9,
        Shape10 = 10,
        Shape11 = 11,
        Shape12 = 12,
        Shape13 = 13,
        Shape14 = 14,
    }

    /// <summary>
    /// Selection3 equals Selection1 | Selection2, so HasFlag(Selection3) requires both bits to be
    /// set.
    /// </summary>
    [Flags]
    internal enum RiSelection
    {
        None = 0,
        Selection1 = 1,
        Selection2 = 2,
        Selection3 = 3,
        Selection4 = 4,
        Selection8 = 8,
    }

    /// <summary>
    /// A single-method contract that receives a yexohj argument named kind and returns nothing.
    /// </summary>
    internal interface IRiHandler
    {
        void Handle(yexohj kind);
    }

    /// <summary>
    /// String-keyed read/write access: the indexer gets and sets a value by key, GetSection and
    /// GetChildren return sections that are themselves IConfiguration, so the structure can be
    /// walked to any depth, and GetReloadToken returns a yexolr.
    /// </summary>
    internal interface IConfiguration
    {
        string this[string key]
        { get;
          set;
        }
        IConfigurationSection GetSection(string key);
        IEnumerable<IConfigurationSection> GetChildren();
        yexolr GetReloadToken();
    }

    /// <summary>
    /// Properties holds values of type object keyed by string, and Sources is the ordered list that
    /// Add appends to. Because Add returns the builder type, calls can be chained, as in
    /// builder.Add(a).Add(b).Build().
    /// </summary>
    internal interface IConfigurationBuilder
    {
        IDictionary<string, object> Properties
        { get; }
        IList<IConfigurationSource> Sources
        { get; }
        IConfigurationBuilder Add(IConfigurationSource source);
        IConfigurationRoot Build();
    }

    /// <summary>
    /// The out parameter of TryGet means every implementation must assign value before it returns,
    /// even when it returns false.
    /// </summary>
    internal interface IConfigurationProvider
    {
        bool TryGet(string key, out string value);
        void Set(string key, string value);
        yexolr GetReloadToken();
        void Load();
        /// <summary>
        /// Takes a sequence of keys and returns a sequence of keys, so a caller can pass one
        /// provider's result in as the next provider's earlierKeys and let each provider add its
        /// own child keys under parentPath.
        /// </summary>
        IEnumerable<string> GetChildKeys(IEnumerable<string> earlierKeys, string parentPath);
    }

    /// <summary>
    /// Adds Reload and the Providers sequence to the IConfiguration members; a root is what
    /// IConfigurationBuilder.Build returns.
    /// </summary>
    internal interface IConfigurationRoot : IConfiguration
    {
        void Reload();
        IEnumerable<IConfigurationProvider> Providers
        { get; }
    }

    /// <summary>
    /// Because a section is also an IConfiguration, it carries the indexer, GetSection and
    /// GetChildren as well as its own Key, Path and settable Value.
    /// </summary>
    internal interface IConfigurationSection : IConfiguration
    {
        string Key
        { get; }
        string Path
        { get; }
        string Value
        { get;
          set;
        }
    }

    /// <summary>
    /// Build receives the builder itself, so the source can read the builder's Properties and
    /// Sources while it creates its provider.
    /// </summary>
    internal interface IConfigurationSource
    {
        IConfigurationProvider Build(IConfigurationBuilder builder);
    }
}
