/*
 * Adapts an NPOI print setup to IronXL's IPrintSetup. Orientation and paper size need
 * format-specific handling. Those two properties test whether the wrapped object is an
 * XSSFPrintSetup or an HSSFPrintSetup and translate values for each. All other properties pass
 * straight through to the NPOI interface. SetPaperSize assigns through the PaperSize property, so
 * it follows the same branches.
 */
using System.Diagnostics.CodeAnalysis;
using IronXL;
using IronXL.Printing;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using IXSSheet = NPOI.SS.UserModel.ISheet;

namespace AlleNo.Extensions
{
    internal class PrintSetup : IPrintSetup
    {
        /// <summary>
        /// The wrapped setup is stored as given, and every property reads it on each access, so
        /// changes made here land on the NPOI object.
        /// </summary>
        internal PrintSetup([NotNull] NPOI.SS.UserModel.IPrintSetup PrintSetup)
        {
            _NpoiPrintSetup = PrintSetup;
        }

        /// <summary>
        /// Gives code in this assembly the wrapped NPOI setup.
        /// </summary>
        internal NPOI.SS.UserModel.IPrintSetup NpoiPrintSetup => _NpoiPrintSetup;

        /// <inheritdoc/>
        public IronXL.Printing.PrintOrientation PrintOrientation
        {
            // The HSSF setup stores orientation as two flags, checked in order. NoOrientation true
            // gives Default whatever Landscape says. Otherwise Landscape true gives Landscape and
            // false gives Portrait. Any implementation other than the two NPOI classes reads as
            // Default.
            get =>
                this.NpoiPrintSetup switch
                {
                    XSSFPrintSetup xPrintSetup    => (IronXL.Printing.PrintOrientation)xPrintSetup.Orientation.Value,
                    HSSFPrintSetup hssfPrintSetup => hssfPrintSetup.NoOrientation switch
                    {
                        false => hssfPrintSetup.Landscape switch
                        {
                            false => IronXL.Printing.PrintOrientation.Portrait
                          , _     => IronXL.Printing.PrintOrientation.Landscape
                        }
                      , _ => IronXL.Printing.PrintOrientation.Default
                    }
                  , _ => IronXL.Printing.PrintOrientation.Default
                };
            set
            {
                // Setting on an implementation other than XSSFPrintSetup or HSSFPrintSetup matches
                // no case and changes nothing.
                switch (this.NpoiPrintSetup) {
                    case XSSFPrintSetup xPrintSetup:
                        // The IronXL value is passed to ValueOf by its number, and the getter
                        // casts that number back, so the two enums' numbering must agree for a
                        // round trip.
                        xPrintSetup.Orientation =
                            NPOI.SS.UserModel.PrintOrientation.ValueOf((short)value);
                        break;

                    case HSSFPrintSetup hssfPrintSetup:
                        // Landscape and Portrait both clear NoOrientation, since the getter
                        // ignores Landscape while NoOrientation is true.
                        switch (value)
                        {
                            case IronXL.Printing.PrintOrientation.Default:
                                hssfPrintSetup.NoOrientation = true;
                                break;
                            case IronXL.Printing.PrintOrientation.Landscape:
                                hssfPrintSetup.NoOrientation = false;
                                hssfPrintSetup.Landscape = true;
                                break;
                            case IronXL.Printing.PrintOrientation.Portrait:
                                hssfPrintSetup.NoOrientation = false;
                                hssfPrintSetup.Landscape = false;
                                break;
                        }
                        // Every HSSF orientation set clears ValidSettings and falls back to a
                        // Scale of 53 only when no Scale has been set, keeping any earlier Scale.
                        if (hssfPrintSetup.Scale == 0) hssfPrintSetup.Scale = 53;
                        hssfPrintSetup.ValidSettings = false;
                        break;
                }
            }
        }

        /// <inheritdoc/>
        public IronXL.Printing.PaperSize PaperSize
        {
            // NPOI paper size numbers read one higher than this enum: an NPOI PaperSize of 1 reads
            // as enum value 0.
            get => (IronXL.Printing.PaperSize)(NpoiPrintSetup.PaperSize - 1);
            set
            {
                switch (NpoiPrintSetup) {
                    case XSSFPrintSetup xPrintSetup:
                        xPrintSetup.SetPaperSize(
                            (NPOI.SS.UserModel.PaperSize)value);
                        break;

                    case HSSFPrintSetup hssfPrintSetup:
                        // Adds one so the getter's subtraction gives the value back: enum value 0
                        // is stored as 1 and read again as 0.
                        hssfPrintSetup.PaperSize = ((short)(value + 1));
                        break;
                }
            }
        }

        /// <inheritdoc/>
        public short Scale
        {
            // Scale and the properties below it read and write the NPOI setup directly, with no
            // range check or conversion here.
            get => NpoiPrintSetup.Scale;
            set => NpoiPrintSetup.Scale = value;
        }

        /// <inheritdoc/>
        public short PageStart
        {
            get => NpoiPrintSetup.PageStart;
            set => NpoiPrintSetup.PageStart = value;
        }

        /// <inheritdoc/>
        public short FitWidth
        {
            get => NpoiPrintSetup.FitWidth;
            set => NpoiPrintSetup.FitWidth = value;
        }

        /// <inheritdoc/>
        public short FitHeight
        {
            get => NpoiPrintSetup.FitHeight;
            set => NpoiPrintSetup.FitHeight = value;
        }

        /// <inheritdoc/>
        public bool LeftToRight
        {
            get => NpoiPrintSetup.LeftToRight;
            set => NpoiPrintSetup.LeftToRight = value;
        }

        /// <inheritdoc/>
        public bool NoColor
        {
            get => NpoiPrintSetup.NoColor;
            set => NpoiPrintSetup.NoColor = value;
        }

        /// <inheritdoc/>
        public bool Draft
        {
            get => NpoiPrintSetup.Draft;
            set => NpoiPrintSetup.Draft = value;
        }

        /// <inheritdoc/>
        public bool Notes
        {
            get => NpoiPrintSetup.Notes;
            set => NpoiPrintSetup.Notes = value;
        }

        /// <inheritdoc/>
        public bool UsePage
        {
            get => NpoiPrintSetup.UsePage;
            set => NpoiPrintSetup.UsePage = value;
        }

        /// <inheritdoc/>
        public short HResolution
        {
            get => NpoiPrintSetup.HResolution;
            set => NpoiPrintSetup.HResolution = value;
        }

        /// <inheritdoc/>
        public short VResolution
        {
            get => NpoiPrintSetup.VResolution;
            set => NpoiPrintSetup.VResolution = value;
        }

        /// <inheritdoc/>
        public double HeaderMargin
        {
            get => NpoiPrintSetup.HeaderMargin;
            set => NpoiPrintSetup.HeaderMargin = value;
        }

        /// <inheritdoc/>
        public double FooterMargin
        {
            get => NpoiPrintSetup.FooterMargin;
            set => NpoiPrintSetup.FooterMargin = value;
        }

        /// <inheritdoc/>
        public short Copies
        {
            get => NpoiPrintSetup.Copies;
            set => NpoiPrintSetup.Copies = value;
        }

        /// <summary>
        /// Assigns through the PaperSize property so the XSSF and HSSF branches apply.
        /// </summary>
        public void SetPaperSize(IronXL.Printing.PaperSize PaperSize)
        {
            this.PaperSize = PaperSize;
        }

        /// <summary>
        /// Set once in the constructor and read only through NpoiPrintSetup.
        /// </summary>
        private readonly NPOI.SS.UserModel.IPrintSetup _NpoiPrintSetup;
    }

}
