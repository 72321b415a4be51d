/*
 * Presents an NPOI sheet print setup through the IronXL print setup interface. Most settings pass
 * straight through, but orientation and paper size need format-specific handling. The XML XSSF
 * setup stores orientation as one enum value, while the binary HSSF setup splits it into a
 * no-orientation flag and a landscape flag. Paper sizes sit one apart between IronXL and the
 * numbers NPOI reports. Each member checks the concrete setup type at call time, so the adapter
 * holds only the wrapped object.
 */
using IronXL;
using IronXL.Printing;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NSSPrint = NPOI.SS.UserModel;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Provides access to the sheet's print setup
    /// </summary>
    /// <inheritdoc/>
    internal class PrintSetupAdapter : IronXL.Printing.IPrintSetup
    {
        private readonly NSSPrint.IPrintSetup printSetup;

        internal PrintSetupAdapter(NSSPrint.IPrintSetup pSetup)
        {
            printSetup = pSetup;
        }
        internal NSSPrint.IPrintSetup NpoiPrintSetup { get
            {
                return printSetup;
            }}

        /// <summary>
        ///     The orientation of the printed page, based on PrintOrientation.
        /// </summary>
        public PrintOrientation PrintOrientation
        {
            get
            {
                var setup = NpoiPrintSetup as XSSFPrintSetup;
                if (setup != null)
                {
                    // The numeric value of NPOI's orientation is cast straight to the IronXL enum,
                    // so both enums must use the same numbers.
                    return (PrintOrientation)setup.Orientation.Value;
                }

                var setupOld = NpoiPrintSetup as HSSFPrintSetup;
                if (setupOld != null)
                {
                    // The NoOrientation flag wins over Landscape; only when it is clear does
                    // Landscape choose between portrait and landscape.
                    if (setupOld.NoOrientation) return PrintOrientation.NoOrientation;
                    if (setupOld.Landscape == false) return PrintOrientation.Portrait;
                    else return PrintOrientation.Landscape;
                }
                else
                {//Not supported type
                    // Any setup that is neither XSSF nor HSSF reports no orientation, and the
                    // setter below leaves such a setup untouched.
                    return PrintOrientation.NoOrientation;
                }
            }
            set
            {
                var setup = NpoiPrintSetup as XSSFPrintSetup;
                if (setup != null)
                {
                    // The IronXL value's number is looked up with PrintOrientation.ValueOf, and
                    // the method returns at once, skipping the HSSF scale handling.
                    setup.Orientation = NSSPrint.PrintOrientation.ValueOf((int)value);
                    return;
                }

                var setupOld = NpoiPrintSetup as HSSFPrintSetup;
                if (setupOld != null)
                {
                    // A value outside these three cases changes neither flag, but the scale
                    // fallback and ValidSettings below still run.
                    switch (value)
                    {
                        case PrintOrientation.NoOrientation:
                            setupOld.NoOrientation = true;
                            break;
                        case PrintOrientation.Portrait:
                            setupOld.NoOrientation = false;
                            setupOld.Landscape = false;
                            break;
                        case PrintOrientation.Landscape:
                            setupOld.NoOrientation = false;
                            setupOld.Landscape = true;
                            break;
                    }

                    // Writing an orientation on the binary format falls back to a scale of 100
                    // percent only when no Scale has been set, keeping any earlier Scale.
                    if (setupOld.Scale == 0) setupOld.Scale = 100;
                    // Cleared after every HSSF orientation write, whichever branch of the switch
                    // ran.
                    setupOld.ValidSettings = false;
                }
            }
        }

        /// <summary>
        ///     The size of the paper, based on IronXL.Printing.PaperSize.
        /// </summary>
        public PaperSize PaperSize
        {
            get
            {
                // Applies to both formats: NPOI's number minus one, so an HSSF PaperSize of 9
                // reads as IronXL value 8.
                return (PaperSize)(NpoiPrintSetup.PaperSize - 1);
            }

            set
            {
                var setup = NpoiPrintSetup as XSSFPrintSetup;
                if (setup != null)
                {
                    // For XSSF the value is cast to NPOI's PaperSize enum and handed to
                    // SetPaperSize without the offset, leaving any conversion to NPOI.
                    setup.SetPaperSize((NSSPrint.PaperSize)value);
                    return;
                }

                var setupOld = NpoiPrintSetup as HSSFPrintSetup;
                if (setupOld != null)
                {
                    // HSSF stores the raw number, so the offset is added here: IronXL value 8 is
                    // written as 9, which the getter turns back into 8.
                    setupOld.PaperSize = (short)((short)value + 1);
                }
            }
        }

        /// <inheritdoc/>
        public short Scale { get
            {
                // From Scale to Copies, every setting passes straight through to the NPOI setup
                // for either format, with no range check here.
                return NpoiPrintSetup.Scale;
            } set
            {
                NpoiPrintSetup.Scale = value;
            } }

        /// <inheritdoc/>
        public short PageStart { get
            {
                return NpoiPrintSetup.PageStart;
            } set
            {
                NpoiPrintSetup.PageStart = value;
            } }

        /// <inheritdoc/>
        public short FitWidth { get
            {
                return NpoiPrintSetup.FitWidth;
            } set
            {
                NpoiPrintSetup.FitWidth = value;
            } }

        /// <inheritdoc/>
        public short FitHeight { get
            {
                return NpoiPrintSetup.FitHeight;
            } set
            {
                NpoiPrintSetup.FitHeight = value;
            } }

        /// <inheritdoc/>
        public bool LeftToRight { get
            {
                return NpoiPrintSetup.LeftToRight;
            } set
            {
                NpoiPrintSetup.LeftToRight = value;
            } }

        /// <inheritdoc/>
        public bool NoColor { get
            {
                return NpoiPrintSetup.NoColor;
            } set
            {
                NpoiPrintSetup.NoColor = value;
            } }

        /// <inheritdoc/>
        public bool Draft { get
            {
                return NpoiPrintSetup.Draft;
            } set
            {
                NpoiPrintSetup.Draft = value;
            } }

        /// <inheritdoc/>
        public bool Notes { get
            {
                return NpoiPrintSetup.Notes;
            } set
            {
                NpoiPrintSetup.Notes = value;
            } }

        /// <inheritdoc/>
        public bool UsePage { get
            {
                return NpoiPrintSetup.UsePage;
            } set
            {
                NpoiPrintSetup.UsePage = value;
            } }

        /// <inheritdoc/>
        public short HResolution { get
            {
                return NpoiPrintSetup.HResolution;
            } set
            {
                NpoiPrintSetup.HResolution = value;
            } }

        /// <inheritdoc/>
        public short VResolution { get
            {
                return NpoiPrintSetup.VResolution;
            } set
            {
                NpoiPrintSetup.VResolution = value;
            } }

        /// <inheritdoc/>
        public double HeaderMargin { get
            {
                return NpoiPrintSetup.HeaderMargin;
            } set
            {
                NpoiPrintSetup.HeaderMargin = value;
            } }

        /// <inheritdoc/>
        public double FooterMargin { get
            {
                return NpoiPrintSetup.FooterMargin;
            } set
            {
                NpoiPrintSetup.FooterMargin = value;
            } }

        /// <inheritdoc/>
        public short Copies { get
            {
                return NpoiPrintSetup.Copies;
            } set
            {
                NpoiPrintSetup.Copies = value;
            } }

        /// <summary>
        /// Goes through the PaperSize setter, so the same format checks and HSSF offset apply.
        /// </summary>
        public void SetPaperSize(PaperSize paperSize)
        {
            PaperSize = paperSize;
        }
    }
}
