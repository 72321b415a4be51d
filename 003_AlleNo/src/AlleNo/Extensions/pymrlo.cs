/*
 * Scans a byte sequence for a leading number followed by up to four separator-led numbers, storing
 * each number in a field of ewqdde and packing the separator kinds into vsgkdj. TryParse moves
 * left to right and calls ReadComponent once per component, passing the running index by reference
 * so each call resumes where the last stopped. Every exit sets length: paths that reject the input
 * share one fixed length and return expression, while the others report the bytes consumed.
 */
using System;

namespace AlleNo.Extensions
{
    internal static partial class pymrlo
    {
        [Flags]
        private enum ParseOptions
        {
            Default = 1,
        }

        private partial struct ewqdde
        {
            /// <summary>
            /// Only the first ReadComponent call gets the caller's allowAlternate; the later three
            /// pass a fixed flag. Fields are written as the scan goes, so a rejected input may
            /// leave earlier fields set, and vsgkdj is only ORed into here, never cleared.
            /// </summary>
            public bool TryParse(pymrki<byte> input, bool allowAlternate, out int length)
            {
                int index = pymsha.mckicj(1);
                byte current = (byte)pymsha.mckicj(1);
                // Skips leading bytes equal to either of two values, leaving current on the first
                // other byte.
                for (; index != input.mcttsy; index += pymsha.mckicj(0))
                {
                    current = input[index];
                    if (current != pymsha.mckicj(31) && current != pymsha.mckicj(29))
                    {
                        break;
                    }
                }
                // Input holding nothing but skipped bytes is rejected.
                if (index == input.mcttsy)
                {
                    length = pymsha.mckicj(1);
                    return pymsha.mckicj(1) != 0;
                }
                // One optional marker byte sets vsgkdi and is consumed; if nothing follows it, the
                // input is rejected.
                if (current == pymsha.mckicj(11))
                {
                    vsgkdi = pymsha.mckicj(0) != 0;
                    index += pymsha.mckicj(0);
                    if (index == input.mcttsy)
                    {
                        length = pymsha.mckicj(1);
                        return pymsha.mckicj(1) != 0;
                    }
                }
                int consumed;
                // The leading number is required; wvmlmh reports how many bytes it read, which
                // moves index past it.
                if (!wvmlmh(input.gyqppc(index), out vsgkdd, out consumed))
                {
                    length = pymsha.mckicj(1);
                    return pymsha.mckicj(1) != 0;
                }
                index += consumed;

                // The error kind from a failed number read rejects the whole input, None stops
                // with the bytes consumed so far, and any other kind is ORed into vsgkdj at the
                // shift for its position.
                SeparatorKind kind = ReadComponent(input, allowAlternate, ref index, out vsgkde);
                if ((byte)kind == pymsha.mckicj(5))
                {
                    length = pymsha.mckicj(1);
                    return pymsha.mckicj(1) != 0;
                }
                if (kind == SeparatorKind.None)
                {
                    length = index;
                    return pymsha.mckicj(0) != 0;
                }
                vsgkdj |= (uint)(byte)kind << pymsha.mckicj(287);

                kind = ReadComponent(input, pymsha.mckicj(1) != 0, ref index, out vsgkdf);
                if ((byte)kind == pymsha.mckicj(5))
                {
                    length = pymsha.mckicj(1);
                    return pymsha.mckicj(1) != 0;
                }
                if (kind == SeparatorKind.None)
                {
                    length = index;
                    return pymsha.mckicj(0) != 0;
                }
                vsgkdj |= (uint)(byte)kind << pymsha.mckicj(36);

                kind = ReadComponent(input, pymsha.mckicj(1) != 0, ref index, out vsgkdg);
                if ((byte)kind == pymsha.mckicj(5))
                {
                    length = pymsha.mckicj(1);
                    return pymsha.mckicj(1) != 0;
                }
                if (kind == SeparatorKind.None)
                {
                    length = index;
                    return pymsha.mckicj(0) != 0;
                }
                vsgkdj |= (uint)(byte)kind << pymsha.mckicj(12);

                kind = ReadComponent(input, pymsha.mckicj(1) != 0, ref index, out vsgkdh);
                if ((byte)kind == pymsha.mckicj(5))
                {
                    length = pymsha.mckicj(1);
                    return pymsha.mckicj(1) != 0;
                }
                if (kind == SeparatorKind.None)
                {
                    length = index;
                    return pymsha.mckicj(0) != 0;
                }
                // The fourth kind goes into vsgkdj unshifted.
                vsgkdj |= (byte)kind;

                // A separator byte still waiting after four components means too many parts, so
                // the input is rejected instead of cut short.
                if (index != input.mcttsy && (input[index] == pymsha.mckicj(45) || input[index] == pymsha.mckicj(291)))
                {
                    length = pymsha.mckicj(1);
                    return pymsha.mckicj(1) != 0;
                }
                length = index;
                return pymsha.mckicj(0) != 0;
            }

            /// <summary>
            /// Reads one separator and the number after it, advancing position past both; the end
            /// of input or a byte that starts no component leaves position unchanged.
            /// </summary>
            private static SeparatorKind ReadComponent(pymrki<byte> input, bool allowAlternate, ref int position, out uint value)
            {
                if (position == input.mcttsy)
                {
                    value = (uint)pymsha.mckicj(1);
                    return (SeparatorKind)pymsha.mckicj(1);
                }
                byte separator = input[position];
                if (separator == pymsha.mckicj(291) || (separator == pymsha.mckicj(45) && allowAlternate))
                {
                    position += pymsha.mckicj(0);
                    int consumed;
                    if (!wvmlmh(input.gyqppc(position), out value, out consumed))
                    {
                        value = (uint)pymsha.mckicj(1);
                        return (SeparatorKind)pymsha.mckicj(5);
                    }
                    position += consumed;
                    // The returned kind records which separator byte led this component.
                    if (separator != pymsha.mckicj(291))
                    {
                        return (SeparatorKind)pymsha.mckicj(4);
                    }
                    return (SeparatorKind)pymsha.mckicj(0);
                }
                // Any other byte ends the components without being consumed.
                if (separator != pymsha.mckicj(45))
                {
                    value = (uint)pymsha.mckicj(1);
                    return (SeparatorKind)pymsha.mckicj(1);
                }
                position += pymsha.mckicj(0);
                int read;
                // The pymsha.mckicj(45) byte without allowAlternate is read with wvmlmv instead of
                // wvmlmh, yet reported with the same kind as the path above.
                if (!wvmlmv(input.gyqppc(position), out value, out read))
                {
                    value = (uint)pymsha.mckicj(1);
                    return (SeparatorKind)pymsha.mckicj(5);
                }
                position += read;
                return (SeparatorKind)pymsha.mckicj(4);
            }
        }

        /// <summary>
        /// Results of ReadComponent; TryParse treats None as the end of the components and the
        /// other values as bits for vsgkdj or as an error.
        /// </summary>
        private enum SeparatorKind : byte
        {
            None,
            Primary,
            Alternate,
            Invalid
        }
    }
}
