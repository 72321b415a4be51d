/*
 * Value type pairing a zero-based page index with float bounds. The page is stored shifted by one,
 * so a default instance reads as invalid.
 */
using System;
using System.Drawing;

namespace ObmerenPdf.Pdfium;

internal struct PdfRectangle : IEquatable<PdfRectangle>
{
    public static readonly PdfRectangle Empty;

    private readonly int _page;

    public PdfRectangle(int page, RectangleF bounds)
    {
        // Storing page + 1 makes default(PdfRectangle), including Empty, hold 0 and report IsValid
        // false, while a real page 0 is stored as 1.
        _page = page + 1;
        Bounds = bounds;
    }

    public RectangleF Bounds { get; }

    public bool IsValid => _page != 0;

    public int Page => _page - 1;

    public static bool operator !=(PdfRectangle left, PdfRectangle right) => !left.Equals(right);

    public static bool operator ==(PdfRectangle left, PdfRectangle right) => left.Equals(right);

    public bool Equals(PdfRectangle other)
    {
        // Compares through Page, so the stored offset cancels out.
        return Page == other.Page && Bounds == other.Bounds;
    }

    public override bool Equals(object? obj)
    {
        return obj is PdfRectangle occurrence && Equals(occurrence);
    }

    public override int GetHashCode() => Page * 3709 ^ Bounds.GetHashCode();
}
