/*
 * Wraps an NPOI border formatting object so border styles and colors can be read and written with
 * IronXL types. The constructor picks a color getter and setter from the kind of the underlying
 * workbook: an HSSF workbook resolves colors through the XLS palette, and an XSSF workbook through
 * the XLSX palette. Style properties cast enum values straight across to NPOI. Each color property
 * turns a hex string into a palette index through the chosen setter, and reads colors back through
 * the getter.
 */
using System;
using IronXL.Extensions;
using IronXL.Styles;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using BorderFormatting = IronXL.Formatting.BorderFormatting;

namespace IronXL.Formatting
{
    internal class BorderFormatting : IBorderFormatting
    {
        /// <summary>
        /// Both color delegates capture the workbook passed here, so later property calls resolve
        /// colors against that same workbook's palette.
        /// </summary>
        internal BorderFormatting(NPOI.SS.UserModel.IBorderFormatting formatting, WorkBook workbook)
        {
            IWorkbook nPOIworkbook = workbook._workbookInternal;
            if (nPOIworkbook as HSSFWorkbook != null)
            {
                var hssfWorkbook = nPOIworkbook as HSSFWorkbook;
                _colorGetter = index => hssfWorkbook.GetColorByIndex(index);
                // The setter converts the hex string to bytes and registers it with the workbook
                // palette. The returned short index is the value the color properties write into
                // NPOI.
                _colorSetter = color => workbook.AddColorToXlsPalette(color.StringToByteArray());
            }
            else
            {
                var xssfWorkbook = nPOIworkbook as XSSFWorkbook;
                if (xssfWorkbook != null)
                {
                    _colorGetter = index => xssfWorkbook.GetColorByIndex(index);
                    _colorSetter = color => workbook.AddColorToXlsxPalette(color.StringToByteArray());
                }
            }
            _borderFormattingInternal = formatting;
        }

        #region Properties

        internal NPOI.SS.UserModel.IBorderFormatting _borderFormattingInternal { get; }

        /// <summary>
        /// The accessors cast directly, so the IronXL BorderType values must match the NPOI
        /// BorderStyle values number for number.
        /// </summary>
        public BorderType BottomBorderType
        {
            get => (BorderType)_borderFormattingInternal.BorderBottom;
            set => _borderFormattingInternal.BorderBottom = (NPOI.SS.UserModel.BorderStyle) value;
        }

        public BorderType DiagonalBorderType
        {
            get => (BorderType)_borderFormattingInternal.BorderDiagonal;
            set => _borderFormattingInternal.BorderDiagonal = (NPOI.SS.UserModel.BorderStyle)value;
        }

        public BorderType LeftBorderType
        {
            get => (BorderType) _borderFormattingInternal.BorderLeft;
            set => _borderFormattingInternal.BorderLeft = (NPOI.SS.UserModel.BorderStyle) value;
        }

        public BorderType RightBorderType
        {
            get => (BorderType) _borderFormattingInternal.BorderRight;
            set => _borderFormattingInternal.BorderRight = (NPOI.SS.UserModel.BorderStyle) value;
        }

        public BorderType TopBorderType
        {
            get => (BorderType) _borderFormattingInternal.BorderTop;
            set => _borderFormattingInternal.BorderTop = (NPOI.SS.UserModel.BorderStyle) value;
        }

        public string BottomBorderColor
        {
            get => _colorGetter(_borderFormattingInternal.BottomBorderColor);
            set
            {
                // A returned index of 0 leaves the current bottom color in place. Any nonzero
                // index, for example 10, is stored as it is.
                var index = _colorSetter(value);
                if (index != 0)
                {
                    _borderFormattingInternal.BottomBorderColor = index;
                }
            }
        }

        public string DiagonalBorderColor
        {
            get => _colorGetter(_borderFormattingInternal.DiagonalBorderColor);
            set
            {
                // The rule is the same as for the bottom color: an index of 0 leaves the current
                // diagonal color unchanged.
                var index = _colorSetter(value);
                if (index != 0)
                {
                    _borderFormattingInternal.DiagonalBorderColor = index;
                }
            }
        }

        public string LeftBorderColor
        {
            get => _colorGetter(_borderFormattingInternal.LeftBorderColor);
            set
            {
                // The left color keeps its current value when the palette returns index 0.
                var index = _colorSetter(value);
                if (index != 0)
                {
                    _borderFormattingInternal.LeftBorderColor = index;
                }
            }
        }

        public string RightBorderColor
        {
            get => _colorGetter(_borderFormattingInternal.RightBorderColor);
            set
            {
                // The right color keeps its current value when the palette returns index 0.
                var index = _colorSetter(value);
                if (index != 0)
                {
                    _borderFormattingInternal.RightBorderColor = index;
                }
            }
        }

        public string TopBorderColor
        {
            get => _colorGetter(_borderFormattingInternal.TopBorderColor);
            set
            {
                // The top color keeps its current value when the palette returns index 0.
                var index = _colorSetter(value);
                if (index != 0)
                {
                    _borderFormattingInternal.TopBorderColor = index;
                }
            }
        }

        /// <summary>
        /// Maps a stored palette index to its hex string. It is assigned once, in the constructor,
        /// according to the workbook kind.
        /// </summary>
        private readonly Func<short, string> _colorGetter;

        /// <summary>
        /// Turns a hex color string into a palette index by registering the color with the
        /// workbook.
        /// </summary>
        private readonly Func<string, short> _colorSetter;

        #endregion
    }
}
