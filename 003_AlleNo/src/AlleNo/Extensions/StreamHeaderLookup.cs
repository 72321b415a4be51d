using IronXL;

namespace AlleNo.Extensions;

/// <summary>
/// Resolves header-row cell positions for the streaming reader. Header
/// names are trimmed and resolved exactly (case-insensitive); the first
/// column carrying a name wins.
/// </summary>
internal sealed class StreamHeaderLookup
{
    private readonly IReadOnlyList<string> headerNames;
    private readonly Dictionary<string, int> columnByName
        = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Builds the lookup from a sparse row of header cells.
    /// </summary>
    public StreamHeaderLookup(IReadOnlyList<StreamCell> cells)
    {
        // Starting at -1 means an empty header row gives a zero-length names array.
        var maxColumn = -1;
        for (var i = 0; i < cells.Count; i++)
            if (cells[i].ColumnIndex > maxColumn)
                maxColumn = cells[i].ColumnIndex;

        // The array is sized to the highest column seen, so gaps between sparse cells stay null.
        // For cells at columns 0 and 3 the array holds 4 slots, and slots 1 and 2 stay null.
        var names = new string[maxColumn + 1];
        for (var i = 0; i < cells.Count; i++)
        {
            var cell = cells[i];
            var name = (cell.Text ?? string.Empty).Trim();
            // Blank or whitespace-only headers are left out, so they can never be looked up by
            // name.
            if (name.Length == 0) continue;
            
            names[cell.ColumnIndex] = name;
            // Only the first column with a given name is kept; a later duplicate still shows up in
            // Headers but cannot be resolved by name.
            if (!columnByName.ContainsKey(name))
                columnByName[name] = cell.ColumnIndex;
        }

        headerNames = names;
    }

    /// <summary>
    /// Header name per column index (null = blank header column).
    /// </summary>
    public IReadOnlyList<string> Headers => headerNames;

    /// <summary>
    /// Resolves a header name exactly (case-insensitive) to its column
    /// index, or returns false when no header carries that name.
    /// </summary>
    public bool TryGetColumnIndex(string? name, out int columnIndex)
    {
        if (name is null)
        {
            columnIndex = -1;
            return false;
        }

        // The query is trimmed the same way as the stored names, so " Id " finds a header stored
        // as "Id".
        return columnByName.TryGetValue(name.Trim(), out columnIndex);
    }
}
