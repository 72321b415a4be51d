/*
 * Adapts an NPOI sheet print setup to the IronXL IPrintSetup interface, writing every change
 * straight into the wrapped object. Most settings pass through unchanged. Orientation and paper
 * size check whether the wrapped object is the Open XML or the legacy binary form and convert
 * differently for each.
 */
using NPOI;

namespace IronXL.Printing
{
    internal class PrintSetup : IPrintSetup
    {
        internal PrintSetup(NPOI.SS.UserModel.IPrintSetup printSetup)
        {
            _printSetupInternal = printSetup;
        }
        #region Fields

        internal NPOI.SS.UserModel.IPrintSetup _printSetupInternal { get; }

        #endregion
        /// <summary>
        /// For Open XML the NPOI orientation number is cast straight to the IronXL enum. For binary
        /// sheets, NoOrientation is checked before Landscape, and Portrait is used when neither
        /// flag is set. Any other setup type reports Default.
        /// </summary>
        public PrintOrientation PrintOrientation
        {
            get
            {
                if (_printSetupInternal is NPOI.XSSF.UserModel.XSSFPrintSetup)
                {
                    var x = _printSetupInternal as NPOI.XSSF.UserModel.XSSFPrintSetup;
                    return (PrintOrientation)x.Orientation.Value;
                }
                if (_printSetupInternal is NPOI.HSSF.UserModel.HSSFPrintSetup)
                {
                    var x = _printSetupInternal as NPOI.HSSF.UserModel.HSSFPrintSetup;
                    if (x != null)
                    {
                        if (x.NoOrientation) return PrintOrientation.Default;
                        if (x.Landscape) return PrintOrientation.Landscape;
                    }
                    return PrintOrientation.Portrait;
                }
                return PrintOrientation.Default;
            }
            // A setup of another type silently ignores the assignment.
            set
            {
                if (_printSetupInternal is NPOI.XSSF.UserModel.XSSFPrintSetup)
                {
                    var x = _printSetupInternal as NPOI.XSSF.UserModel.XSSFPrintSetup;
                    x.Orientation = NPOI.SS.UserModel.PrintOrientation.ValueOf((short)value);
                }
                if (_printSetupInternal is NPOI.HSSF.UserModel.HSSFPrintSetup)
                {
                    var x = _printSetupInternal as NPOI.HSSF.UserModel.HSSFPrintSetup;
                    if (x != null)
                    {
                        switch (value)
                        {
                            // Default only sets NoOrientation, so the Landscape flag keeps its old
                            // value and shows again once NoOrientation is cleared.
                            case PrintOrientation.Default:
                                x.NoOrientation = true;
                                break;
                            case PrintOrientation.Portrait:
                                x.NoOrientation = false;
                                x.Landscape = false;
                                break;
                            case PrintOrientation.Landscape:
                                x.NoOrientation = false;
                                x.Landscape = true;
                                break;
                        }
                        // After any orientation change on a binary sheet, a scale of 0 is replaced
                        // by 25 and ValidSettings is cleared.
                        if (x.Scale == 0) x.Scale = 25;
                        x.ValidSettings = false;
                    }
                }
            }
        }

        /// <summary>
        /// The getter subtracts one from NPOI's number for both formats. For example, a stored size
        /// of 9 reads as IronXL value 8.
        /// </summary>
        public PaperSize PaperSize
        {
            get { return (PaperSize)(short)(_printSetupInternal.PaperSize - 1);}
            set
            {
                // The Open XML branch casts the IronXL value to NPOI's PaperSize by number and
                // hands it to SetPaperSize, with no +1 applied here.
                if (_printSetupInternal is NPOI.XSSF.UserModel.XSSFPrintSetup)
                {
                    var x = _printSetupInternal as NPOI.XSSF.UserModel.XSSFPrintSetup;
                    x.SetPaperSize((NPOI.SS.UserModel.PaperSize)value);
                }
                if (_printSetupInternal is NPOI.HSSF.UserModel.HSSFPrintSetup)
                {
                    var x = _printSetupInternal as NPOI.HSSF.UserModel.HSSFPrintSetup;
                    // The binary branch adds one, the reverse of the getter, so setting IronXL
                    // value 8 stores 9.
                    if (x != null) x.PaperSize = (short)((short) value + 1);
                }
            }
        }


        /// <summary>
        /// This and the properties below pass values to NPOI unchanged, with no conversion or range
        /// checks here.
        /// </summary>
        public short Scale {
            get { return _printSetupInternal.Scale; }
            set { _printSetupInternal.Scale = value; }
        }

        public short PageStart
        {
            get { return _printSetupInternal.PageStart; }
            set {_printSetupInternal.PageStart = value; }
        }

        public short FitWidth
        {
            get { return _printSetupInternal.FitWidth; }
            set { _printSetupInternal.FitWidth=value; }
        }

        public short FitHeight
        {
            get { return _printSetupInternal.FitHeight; }
            set { _printSetupInternal.FitHeight = value; }
        }

        public bool LeftToRight
        {
            get { return _printSetupInternal.LeftToRight; }
            set { _printSetupInternal.LeftToRight=value; }
        }

        public bool NoColor
        {
            get { return _printSetupInternal.NoColor; }
            set { _printSetupInternal.NoColor = value; }
        }

        public bool Draft
        {
            get { return _printSetupInternal.Draft; }
            set { _printSetupInternal.Draft= value; }
        }

        public bool Notes
        {
            get { return _printSetupInternal.Notes; }
            set { _printSetupInternal.Notes= value; }
        }

        public bool UsePage
        {
            get { return _printSetupInternal.UsePage; }
            set { _printSetupInternal.UsePage = value; }
        }

        public short HResolution
        {
            get { return _printSetupInternal.HResolution; }
            set { _printSetupInternal.HResolution= value; }
        }

        public short VResolution
        {
            get { return _printSetupInternal.VResolution; }
            set { _printSetupInternal.VResolution= value; }
        }

        public double HeaderMargin
        {
            get { return _printSetupInternal.HeaderMargin;  }
            set { _printSetupInternal.HeaderMargin = value; }
        }
    
        public double FooterMargin
        {
            get { return _printSetupInternal.FooterMargin; }
            set { _printSetupInternal.FooterMargin = value; }
        }

        public short Copies
        {
            get { return _printSetupInternal.Copies; }
           set { _printSetupInternal.Copies = value; }
        }


        /// <summary>
        /// Goes through the PaperSize setter, so the same per-format conversion applies.
        /// </summary>
        public void SetPaperSize(PaperSize size)
        {
            PaperSize = size;
        }
    }
}
