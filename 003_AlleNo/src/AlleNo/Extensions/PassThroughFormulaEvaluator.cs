using NPOI.SS.UserModel;

namespace AlleNo.Extensions;

/// <summary>
/// Provides a basic implementation of <see cref="IFormulaEvaluator"/> interface.
/// </summary>
/// <remarks>
/// This evaluator performs no formula calculation: cells are returned unchanged
/// and their current type, or cached result type for formula cells, is reported as-is.
/// </remarks>
internal sealed class PassThroughFormulaEvaluator : IFormulaEvaluator
{
    /// <summary>
    /// Gets or sets whether to ignore missing workbooks during formula evaluation.
    /// </summary>
    /// <remarks>
    /// Always returns false; setting it has no effect.
    /// </remarks>
    public bool IgnoreMissingWorkbooks
    {
        // The getter ignores any earlier set, so callers cannot switch this evaluator into
        // tolerant mode.
        get
        {
            return false;
        }
        // The setter discards the value so assignments made through the interface do not throw.
        set
        {
        }
    }
    /// <summary>
    /// Gets or sets whether to output debug information for the next formula evaluation.
    /// </summary>
    /// <remarks>
    /// Always returns false; setting it has no effect.
    /// </remarks>
    public bool DebugEvaluationOutputForNextEval
    {
        get
        {
            // Debug output is never produced because no evaluation ever runs.
            return false;
        }
        set
        {
        }
    }

    /// <summary>
    /// Clears all cached formula values in the evaluator.
    /// </summary>
    public void ClearAllCachedResultValues()
    {
    }

    /// <summary>
    /// Notifies the evaluator that a formula has been set in a cell.
    /// </summary>
    /// <param name="cell">The cell whose formula was set</param>
    public void NotifySetFormula(ICell cell)
    {
    }

    /// <summary>
    /// Notifies the evaluator that a cell is about to be deleted.
    /// </summary>
    public void NotifyDeleteCell(ICell cell)
    {
    }

    /// <summary>
    /// Notifies the evaluator that a cell has been updated.
    /// </summary>
    public void NotifyUpdateCell(ICell cell)
    {
    }

    /// <summary>
    /// Evaluates all formulas in the workbook.
    /// </summary>
    public void EvaluateAll()
    {
    }

    /// <summary>
    /// Sets up a registry of external workbooks for formula evaluation.
    /// </summary>
    /// <param name="workbooks">Dictionary mapping workbook names to evaluator instances</param>
    public void SetupReferencedWorkbooks(Dictionary<string, IFormulaEvaluator> workbooks)
    {
    }

    /// <summary>
    /// Evaluates a cell and returns its value without modifying the cell.
    /// </summary>
    /// <param name="cell">The cell to evaluate</param>
    /// <returns>Always null</returns>
    public CellValue? Evaluate(ICell cell)
    {
        // Null tells callers there is no computed value; any cached result must be read from the
        // cell itself.
        return null;
    }

    /// <summary>
    /// Evaluates a cell in place, updating its value based on the formula.
    /// </summary>
    /// <param name="cell">The cell to evaluate and update</param>
    /// <returns>The input cell unchanged</returns>
    public ICell? EvaluateInCell(ICell cell)
    {
        // The same instance comes back untouched, so a formula cell stays a formula cell rather
        // than being replaced by its result.
        return cell;
    }

    /// <summary>
    /// Evaluates a formula cell and determines its resulting type.
    /// </summary>
    /// <param name="cell">The formula cell to evaluate</param>
    /// <returns>The cached result type for a formula cell, otherwise the cell's current type, or Unknown if the cell is null</returns>
    public CellType EvaluateFormulaCell(ICell cell) =>
        cell == null ? CellType.Unknown
        : cell.CellType == CellType.Formula ? cell.CachedFormulaResultType
        : cell.CellType;
}
