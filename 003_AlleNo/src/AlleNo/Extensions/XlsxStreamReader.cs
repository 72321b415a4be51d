using IronXL;
using NPOI.OpenXml4Net.OPC;
using NPOI.SS.Util;
using NPOI.XSSF.EventUserModel;

namespace AlleNo.Extensions;

/// <summary>
/// Forward-only, constant-memory streaming reader for .xlsx files.
/// </summary>
/// <remarks>
/// <para>
/// Cells are parsed directly from the worksheet XML through NPOI's XSSF
/// event model (<c>XSSFSheetXMLHandler</c> + <c>XSSFReader</c>) and each
/// row is yielded as soon as it has been parsed. Nothing is materialized
/// into a workbook object model, so memory is bounded by the largest
/// single row.
/// </para>
/// <para>
/// Shared strings, cell styles and the 1900/1904 date flag are resolved by
/// the XML reader itself. The reader is read-only; packages opened from a
/// path are reverted, never saved.
/// </para>
/// </remarks>
internal static class XlsxStreamReader
{
    /// <summary>
    /// Collects one parsed row's cells; the handler fills it row by row,
    /// flagging cells that arrive out of column order instead of throwing.
    /// </summary>
    private sealed class RowCollector : ISheetContentsHandler
    {
        public int RowIndex;
        
        public readonly List<StreamCell> Cells;

        /// <summary>
        /// This flag lets consumers tell whether they can index cells by position or must search by
        /// column.
        /// </summary>
        public bool InColumnOrder;
        
        private int lastColumnIndex;

        public RowCollector()
        {
            Cells = new();
            InColumnOrder = true;
            lastColumnIndex = -1;
        }

        public void StartRow(int rowIndex)
        {
            RowIndex = rowIndex;
            // The list is reused for every row, so each row must be copied out with ToArray before
            // the next row is parsed.
            Cells.Clear();
            InColumnOrder = true;
            lastColumnIndex = -1;
        }

        public void EndRow(int rowIndex)
        {
        }

        public void Cell(string? cellReference, string? formattedValue, object? value,
            StreamValueKind kind, bool isFormula)
        {
            var columnIndex = cellReference is null ? lastColumnIndex + 1 : GetColumnIndex(cellReference);
            // A repeated or decreasing column marks the row as out of order; the cell is still
            // added.
            if (columnIndex <= lastColumnIndex)
                InColumnOrder = false;

            lastColumnIndex = columnIndex;
            Cells.Add(new(columnIndex, ToCellType(kind), value, formattedValue,
                isFormula));
        }

        /// <summary>
        /// Converts the letter prefix of an A1 reference to a column index.
        /// </summary>
        private static int GetColumnIndex(string? cellReference)
        {
            var letters = 0;
            // Leading non-digit characters make up the column letters. For "AB12" the loop stops
            // at 2, so "AB" becomes index 27. A null reference throws here.
            for (; letters < cellReference!.Length && !char.IsDigit(cellReference[letters]); letters++) ;
            return CellReference.ConvertColStringToIndex(cellReference.Substring(0, letters));
        }

        /// <summary>
        /// Maps the XSSF event kind onto the matching stream cell type;
        /// any other kind maps to Unknown.
        /// </summary>
        private static StreamCellType ToCellType(StreamValueKind kind)
        {
            switch (kind)
            {
                case StreamValueKind.Numeric:
                    return StreamCellType.Numeric;
                case StreamValueKind.String:
                    return StreamCellType.String;
                case StreamValueKind.Formula:
                    return StreamCellType.Formula;
                case StreamValueKind.Boolean:
                    return StreamCellType.Boolean;
                case StreamValueKind.Error:
                    return StreamCellType.Error;
                default:
                    return StreamCellType.Unknown;
            }
        }
    }

    /// <summary>
    /// Yields the rows of the worksheet selected by the options. When a
    /// header row is configured it is consumed into a header lookup and
    /// never handed to the caller as a data row.
    /// </summary>
    private static IEnumerable<StreamRow> ReadSheetRows(OPCPackage package, IronXL.StreamReadOptions options)
    {
        var reader = new XSSFReader(package);
        var sheetStream = options.SheetName is null
            ? reader.GetSheetStream(options.SheetIndex)
            : reader.GetSheetStream(options.SheetName);

        var collector = new RowCollector();
        using var handler = new XSSFSheetXMLHandler(sheetStream, reader.GetStylesTable(),
            reader.GetSharedStringsTable(), collector, reader.IsDate1904);

        StreamHeaderLookup? header = null;
        var awaitingHeader = options.HasHeaderRow;
        while (handler.ParseNextRow())
        {
            if (awaitingHeader)
            {
                // Rows before the header are skipped and never yielded.
                if (collector.RowIndex < options.HeaderRowIndex) continue; // pre-header rows

                // Row indexes can jump past blank rows, so a missing header row is seen first as a
                // later row index.
                if (collector.RowIndex > options.HeaderRowIndex)
                {
                    throw new InvalidOperationException("Streaming header lookup requires the header on row "
                                                        + options.HeaderRowIndex
                                                        + "; the worksheet ended before that row.");
                }

                // The cells are copied because the collector clears its list at the next StartRow.
                header = new(collector.Cells.ToArray());
                awaitingHeader = false;
                continue;
            }

            // A fresh array is made for each row so a yielded row stays valid after the collector
            // moves on.
            yield return new(collector.RowIndex, collector.Cells.ToArray(), header,
                collector.InColumnOrder);
        }

        // This catches a sheet that ended before any row reached the header index.
        if (options.HasHeaderRow && header is null)
        {
            throw new InvalidOperationException("Streaming header lookup requires the header on row "
                                                + options.HeaderRowIndex
                                                + "; the worksheet ended before that row.");
        }
    }

    /// <summary>
    /// Opens the package at the given path read-only on first MoveNext and
    /// reverts it once the rows are consumed or the sequence is disposed.
    /// </summary>
    private static IEnumerable<StreamRow> OpenAndReadRows(string path, IronXL.StreamReadOptions options)
    {
        // The open is inside the iterator, so nothing happens until the first MoveNext, and a bad
        // path only fails then.
        var package = OPCPackage.Open(path, PackageAccess.READ);
        try
        {
            // The finally block runs only when enumeration ends or the enumerator is disposed, so
            // a caller that stops early must dispose it to release the file.
            foreach (var row in ReadSheetRows(package, options))
                yield return row;
        }
        finally
        {
            package.Revert();
        }
    }

    /// <summary>
    /// Opens a package from the stream on first MoveNext, copying it to
    /// memory first unless it may be used in place. The package is closed
    /// and the stream disposed once the rows are consumed or the sequence
    /// is disposed.
    /// </summary>
    private static IEnumerable<StreamRow> OpenAndReadRows(Stream stream, bool useInPlace,
        IronXL.StreamReadOptions options)
    {
        Stream source;
        if (useInPlace)
        {
            source = stream;
        }
        else
        {
            // Copying to memory separates the package from the caller's stream position and
            // lifetime; this uses memory equal to the stream's length.
            var snapshot = new MemoryStream();
            stream.CopyTo(snapshot);
            // The position is rewound so the package reads from the start of the copy.
            snapshot.Position = 0;
            source = snapshot;
        }

        OPCPackage package;
        try
        {
            package = OPCPackage.Open(source);
        }
        catch
        {
            // If opening fails, the source is disposed here because the later finally block is
            // never reached. With useInPlace this also disposes the caller's stream.
            source.Dispose();
            throw;
        }

        try
        {
            foreach (var row in ReadSheetRows(package, options))
                yield return row;
        }
        finally
        {
            package.Close();
            // The source is disposed after the package closes; when used in place, this is the
            // caller's own stream.
            source.Dispose();
        }
    }

    /// <summary>
    /// Opens the package at the given path, enumerates its rows, and
    /// reverts the package when the sequence is disposed.
    /// </summary>
    public static IEnumerable<StreamRow> ReadSheet(string path, int? sheetIndex,
        string? sheetName)
    {
        // The options are built eagerly, but the file is not opened until the rows are enumerated.
        return OpenAndReadRows(path, CreateOptions(sheetIndex, sheetName));
    }

    /// <summary>
    /// Opens the package at the given path with full options.
    /// </summary>
    public static IEnumerable<StreamRow> ReadSheet(string path,
        IronXL.StreamReadOptions options)
    {
        return OpenAndReadRows(path, options);
    }

    /// <summary>
    /// Opens the package at the given stream, enumerates its rows, and
    /// closes the package when the sequence is disposed. Enumeration is
    /// fully lazy: unless it may be used in place, the caller's stream is
    /// snapshotted to memory on first MoveNext, then the package is opened.
    /// </summary>
    public static IEnumerable<StreamRow> ReadSheet(Stream stream, bool useInPlace, int? sheetIndex,
        string? sheetName)
    {
        // With useInPlace, the caller gives up ownership of the stream, which will be disposed.
        return OpenAndReadRows(stream, useInPlace, CreateOptions(sheetIndex, sheetName));
    }

    /// <summary>
    /// Opens the package at the given stream with full options.
    /// </summary>
    public static IEnumerable<StreamRow> ReadSheet(Stream stream, bool useInPlace,
        IronXL.StreamReadOptions options)
    {
        return OpenAndReadRows(stream, useInPlace, options);
    }

    /// <summary>
    /// Composes a sheet selector from the index/name params;
    /// a non-null name wins.
    /// </summary>
    private static IronXL.StreamReadOptions CreateOptions(int? sheetIndex, string? sheetName)
    {
        // If both arguments are null, sheet 0 is used.
        IronXL.StreamReadOptions options = new();
        if (sheetName is not null)
            options.SheetName = sheetName;
        else
            options.SheetIndex = sheetIndex ?? 0;

        return options;
    }

    /// <summary>
    /// Lists every worksheet name straight from the workbook part of an
    /// already-open package.
    /// </summary>
    private static IReadOnlyList<string> GetSheetNames(OPCPackage package)
    {
        var reader = new XSSFReader(package);
        var names = new List<string>();
        foreach (var sheet in reader.GetSheets())
            names.Add(sheet.Name);

        return names;
    }

    /// <summary>
    /// Lists every worksheet name of a .xlsx file straight from the
    /// workbook part via NPOI's XSSFReader.GetSheets, never materializing
    /// a workbook.
    /// </summary>
    internal static IReadOnlyList<string> GetSheetNames(string path)
    {
        // Unlike ReadSheet, this runs eagerly: the file is opened, read and released before the
        // method returns.
        var package = OPCPackage.Open(path, PackageAccess.READ);
        try
        {
            // The names are fully collected into a list before the finally block reverts the
            // package, so the returned list stays valid.
            return GetSheetNames(package);
        }
        finally
        {
            package.Revert();
        }
    }

    /// <summary>
    /// Lists every worksheet name of a .xlsx stream the same way. Unless it
    /// may be used in place, the stream is copied to memory first; the
    /// stream used is disposed afterwards.
    /// </summary>
    internal static IReadOnlyList<string> GetSheetNames(Stream stream, bool useInPlace)
    {
        Stream source;
        if (useInPlace)
        {
            source = stream;
        }
        else
        {
            // The copy starts at the stream's current position, so a stream already partly read
            // yields a truncated package.
            var snapshot = new MemoryStream();
            stream.CopyTo(snapshot);
            snapshot.Position = 0;
            source = snapshot;
        }

        OPCPackage package;
        try
        {
            package = OPCPackage.Open(source);
        }
        catch
        {
            source.Dispose();
            throw;
        }

        try
        {
            return GetSheetNames(package);
        }
        finally
        {
            package.Close();
            source.Dispose();
        }
    }
}
