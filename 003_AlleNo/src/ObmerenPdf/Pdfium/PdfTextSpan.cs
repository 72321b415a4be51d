/*
 * Immutable marker for a run of text on one page, given by offset and length, with equality and
 * hashing over all three values.
 */
using System;

namespace ObmerenPdf.Pdfium;

internal struct PdfTextSpan : IEquatable<PdfTextSpan>
{
    public PdfTextSpan(int page, int offset, int length)
    {
        Page = page;
        Offset = offset;
        Length = length;
    }

    public int Length { get; }

    public int Offset { get; }

    public int Page { get; }

    public static bool operator !=(PdfTextSpan left, PdfTextSpan right) => !left.Equals(right);

    public static bool operator ==(PdfTextSpan left, PdfTextSpan right) => left.Equals(right);

    public bool Equals(PdfTextSpan other)
    {
        return Page == other.Page && Offset == other.Offset && Length == other.Length;
    }

    public override bool Equals(object? obj)
    {
        return obj is PdfTextSpan span && Equals(span);
    }

    /// <summary>
    /// Each field is folded in by multiplying by 3709 and XORing. For page 1, offset 2 and length
    /// 3, 3709^2 gives 3711, times 3709 gives 13764099, and ^3 gives 13764096.
    /// </summary>
    public override int GetHashCode() => (Page * 3709 ^ Offset) * 3709 ^ Length;
}
