/*
 * Builds a fixed set of shared ExcelContextMenu instances, one per named context, each created
 * once when the class is first used and held in static readonly fields. Some take a plain text
 * name, while the rest take an earlier field's ToString() result and append a suffix, forming
 * chains such as WorkSheetData, then SelectionRange, then SelectionRangeStyle. C# runs static
 * field initializers in textual order, so each parent is already set when a derived field reads
 * it, and parents must stay declared above their children. The class is abstract and has only
 * static members, so callers use the fields directly rather than creating an instance.
 */
using System;
using AlleNo.Common;

namespace AlleNo.Extensions
{
    /// <summary>
    ///     内部扩展类
    /// </summary>
    internal abstract class InternalExtensions
    {
        /// <summary>
        /// Root is built from an empty string, so its text carries no name, and no other field
        /// derives from it.
        /// </summary>
        public static readonly ExcelContextMenu Root =
            new ExcelContextMenu("");

        /// <summary>
        /// Fixed-name menus like this one depend on no other field, so they can be moved within the
        /// class without changing any result.
        /// </summary>
        public static readonly ExcelContextMenu ChartGroup =
            new ExcelContextMenu("ChartGroup");

        public static readonly ExcelContextMenu Axis =
            new ExcelContextMenu("Axis");

        public static readonly ExcelContextMenu Series =
            new ExcelContextMenu("Series");

        /// <summary>
        /// ChartPlotArea is a fixed name and is not derived from Chart, unlike WorkSheetPlotArea,
        /// which is derived from WorkSheet.
        /// </summary>
        public static readonly ExcelContextMenu ChartPlotArea =
            new ExcelContextMenu("ChartPlotArea");

        public static readonly ExcelContextMenu Chart =
            new ExcelContextMenu("Chart");

        public static readonly ExcelContextMenu ChartTitle =
            new ExcelContextMenu("ChartTitle");

        public static readonly ExcelContextMenu WorkSheet =
            new ExcelContextMenu("WorkSheet");

        /// <summary>
        /// The ?. guards against a null parent. If WorkSheet were declared below this field, it
        /// would still be null here, the expression would yield null, and concatenation would treat
        /// that as empty. The menu would then be built from "PlotArea" alone with no error raised,
        /// so WorkSheet must stay above.
        /// </summary>
        public static readonly ExcelContextMenu WorkSheetPlotArea =
            new ExcelContextMenu(WorkSheet?.ToString() + "PlotArea");

        public static readonly ExcelContextMenu WorkSheetGridLines =
            new ExcelContextMenu(WorkSheet?.ToString() + "GridLines");

        public static readonly ExcelContextMenu WorkSheetPageBreaks =
            new ExcelContextMenu(WorkSheet?.ToString() + "PageBreaks");

        public static readonly ExcelContextMenu WorkSheetPageOptions =
            new ExcelContextMenu(WorkSheet?.ToString() + "PageOptions");

        /// <summary>
        /// WorkSheetData is a root of its own, not derived from WorkSheet, and is the parent of
        /// both SelectionRange and Selection.
        /// </summary>
        public static readonly ExcelContextMenu WorkSheetData =
            new ExcelContextMenu("WorkSheetData");

        /// <summary>
        /// SelectionRange is itself derived, so every SelectionRange field below sits two steps
        /// from WorkSheetData. Moving this line above WorkSheetData would drop that prefix from the
        /// whole chain.
        /// </summary>
        public static readonly ExcelContextMenu SelectionRange =
            new ExcelContextMenu(WorkSheetData?.ToString() + "SelectionRange");

        /// <summary>
        /// For example, if ToString returns the text given to the constructor, this resolves to
        /// "WorkSheetData" + "SelectionRange" + "Style".
        /// </summary>
        public static readonly ExcelContextMenu SelectionRangeStyle =
            new ExcelContextMenu(SelectionRange?.ToString() + "Style");

        public static readonly ExcelContextMenu SelectionRangeFormat =
            new ExcelContextMenu(SelectionRange?.ToString() + "Format");

        public static readonly ExcelContextMenu SelectionRangeData =
            new ExcelContextMenu(SelectionRange?.ToString() + "Data");

        public static readonly ExcelContextMenu SelectionRangePageOptions =
            new ExcelContextMenu(SelectionRange?.ToString() + "PageOptions");

        public static readonly ExcelContextMenu SelectionRangeTextBox =
            new ExcelContextMenu(SelectionRange?.ToString() + "TextBox");

        public static readonly ExcelContextMenu SelectionRangeControl =
            new ExcelContextMenu(SelectionRange?.ToString() + "Control");

        public static readonly ExcelContextMenu SelectionRangeObject =
            new ExcelContextMenu(SelectionRange?.ToString() + "Object");

        public static readonly ExcelContextMenu SelectionRangeConditionalFormatAndValidationProperty =
            new ExcelContextMenu(SelectionRange?.ToString() + "ConditionalFormatAndValidationProperty");

        public static readonly ExcelContextMenu SelectionRangeClipart =
            new ExcelContextMenu(SelectionRange?.ToString() + "Clipart");

        public static readonly ExcelContextMenu SelectionRangeBackgroundPicture =
            new ExcelContextMenu(SelectionRange?.ToString() + "BackgroundPicture");

        public static readonly ExcelContextMenu SelectionRangeHyperlink =
            new ExcelContextMenu(SelectionRange?.ToString() + "Hyperlink");

        public static readonly ExcelContextMenu SelectionRangeComments =
            new ExcelContextMenu(SelectionRange?.ToString() + "Comments");

        public static readonly ExcelContextMenu SelectionRangeImConv =
            new ExcelContextMenu(SelectionRange?.ToString() + "ImConv");

        public static readonly ExcelContextMenu SelectionRangeGraph =
            new ExcelContextMenu(SelectionRange?.ToString() + "Graph");

        public static readonly ExcelContextMenu SelectionRangeDropDown =
            new ExcelContextMenu(SelectionRange?.ToString() + "DropDown");

        public static readonly ExcelContextMenu SelectionRangeDrawing =
            new ExcelContextMenu(SelectionRange?.ToString() + "Drawing");

        public static readonly ExcelContextMenu SelectionRangeXForm =
            new ExcelContextMenu(SelectionRange?.ToString() + "XForm");

        public static readonly ExcelContextMenu SelectionRangeAutoFilter =
            new ExcelContextMenu(SelectionRange?.ToString() + "AutoFilter");

        public static readonly ExcelContextMenu SelectionRangeGraphicObject =
            new ExcelContextMenu(SelectionRange?.ToString() + "GraphicObject");

        public static readonly ExcelContextMenu SelectionRangePolyLine =
            new ExcelContextMenu(SelectionRange?.ToString() + "PolyLine");

        /// <summary>
        /// Selection shares the WorkSheetData parent with SelectionRange, so the two chains differ
        /// only in their second segment.
        /// </summary>
        public static readonly ExcelContextMenu Selection =
            new ExcelContextMenu(WorkSheetData?.ToString() + "Selection");

        /// <summary>
        /// The Row fields that follow append "Row" plus a suffix to Selection directly instead of
        /// deriving from SelectionRow, so editing SelectionRow's text does not affect them.
        /// </summary>
        public static readonly ExcelContextMenu SelectionRow =
            new ExcelContextMenu(Selection?.ToString() + "Row");

        public static readonly ExcelContextMenu SelectionRowStyle =
            new ExcelContextMenu(Selection?.ToString() + "RowStyle");

        public static readonly ExcelContextMenu SelectionRowFormat =
            new ExcelContextMenu(Selection?.ToString() + "RowFormat");

        public static readonly ExcelContextMenu SelectionRowData =
            new ExcelContextMenu(Selection?.ToString() + "RowData");

        public static readonly ExcelContextMenu SelectionRowTextBox =
            new ExcelContextMenu(Selection?.ToString() + "RowTextBox");

        public static readonly ExcelContextMenu SelectionRowControl =
            new ExcelContextMenu(Selection?.ToString() + "RowControl");

        public static readonly ExcelContextMenu SelectionRowObject =
            new ExcelContextMenu(Selection?.ToString() + "RowObject");

        /// <summary>
        /// WorkBook, WorkSpace and Window are independent roots with fixed names.
        /// </summary>
        public static readonly ExcelContextMenu WorkBook =
            new ExcelContextMenu("WorkBook");

        public static readonly ExcelContextMenu WorkSpace =
            new ExcelContextMenu("WorkSpace");

        public static readonly ExcelContextMenu Window =
            new ExcelContextMenu("Window");

        /// <summary>
        /// Each of the three SelectionWindow fields appends a suffix that already contains
        /// "SelectionWindow" to Window's text; no intermediate field is shared between them.
        /// </summary>
        public static readonly ExcelContextMenu SelectionWindowData =
            new ExcelContextMenu(Window?.ToString() + "SelectionWindowData");

        public static readonly ExcelContextMenu SelectionWindowFormat =
            new ExcelContextMenu(Window?.ToString() + "SelectionWindowFormat");

        public static readonly ExcelContextMenu SelectionWindowUser =
            new ExcelContextMenu(Window?.ToString() + "SelectionWindowUser");

        /// <summary>
        /// The text passed is "OCX" in capitals, which does not match the field name's casing.
        /// </summary>
        public static readonly ExcelContextMenu Ocx =
            new ExcelContextMenu("OCX");

        /// <summary>
        /// Insert is the direct parent of every remaining field. Both the RowCol and Cell variants
        /// append to Insert's text, not to InsertRowCol or InsertCell.
        /// </summary>
        public static readonly ExcelContextMenu Insert =
            new ExcelContextMenu("Insert");

        public static readonly ExcelContextMenu InsertRowCol =
            new ExcelContextMenu(Insert?.ToString() + "RowCol");

        public static readonly ExcelContextMenu InsertRowColFormat =
            new ExcelContextMenu(Insert?.ToString() + "RowColFormat");

        public static readonly ExcelContextMenu InsertRowColData =
            new ExcelContextMenu(Insert?.ToString() + "RowColData");

        public static readonly ExcelContextMenu InsertRowColFromTextBox =
            new ExcelContextMenu(Insert?.ToString() + "RowColFromTextBox");

        public static readonly ExcelContextMenu InsertRowColControl =
            new ExcelContextMenu(Insert?.ToString() + "RowColControl");

        public static readonly ExcelContextMenu InsertRowColObject =
            new ExcelContextMenu(Insert?.ToString() + "RowColObject");

        public static readonly ExcelContextMenu InsertCell =
            new ExcelContextMenu(Insert?.ToString() + "Cell");

        /// <summary>
        /// As the last field, this one can read any field above it. Any new derived field must
        /// likewise be placed below its parent.
        /// </summary>
        public static readonly ExcelContextMenu InsertCellStyle =
            new ExcelContextMenu(Insert?.ToString() + "CellStyle");
    }
}
