/*
 * Prints a queue of rendered images through System.Drawing printing, either one image per sheet or
 * several per sheet in a grid. OnBeginPrint sets the start index from FromPage. Each OnPrintPage
 * call raises PrintingPage, draws one sheet, advances currentJobIndex and sets HasMorePages from
 * ToPage and the queue size. Whether a grid is used depends only on whether the page settings
 * carry a Layout, and OnQueryPageSettings applies the same test when it picks the orientation.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace IronXL.Extensions
{
    internal sealed class PrintDocumentEx : PrintDocument
    {
        private enum PrintingOrientation
        {
            Portrait = 0,
            Landscape = 1
        }

        /// <summary>
        /// Zero-based position of the next thing to print: a job index in standard mode, but a
        /// sheet index in grid mode.
        /// </summary>
        private int currentJobIndex;
        private readonly PrintJobQueue printJobQueue;
        private readonly PrintDocumentPageSettings pageSettings;

        public PrintDocumentEx(PrintJobQueue printJobQueue, PrintDocumentPageSettings pageSettings)
        {
            if (printJobQueue is null)
            {
                throw new ArgumentNullException(nameof(printJobQueue));
            }

            this.printJobQueue = printJobQueue;
            this.pageSettings = pageSettings;
        }

        public event PrintPageEventHandler PrintingPage;

        public event QueryPageSettingsEventHandler QueryingPageSettings;

        /// <summary>
        /// Only a strictly taller size counts as portrait, so a square counts as landscape.
        /// </summary>
        private PrintingOrientation GetOrientation(SizeF size)
        {
            if (size.Height > size.Width)
            {
                return PrintingOrientation.Portrait;
            }
            return PrintingOrientation.Landscape;
        }

        private void SetContinuousPageLayout(PrintPageEventArgs e)
        {
            PageSettings layout = pageSettings.Layout;
            // Cells per sheet and sheet count use ceiling division; for example, 2 columns by 3
            // rows give 6 cells, and 13 jobs give (13 - 1) / 6 + 1 = 3 sheets.
            int num = layout.ColumnsPerPage * layout.RowsPerPage;
            int num2 = (printJobQueue.TotalJobCount - 1) / num + 1;

            if (currentJobIndex < num2)
            {
                Rectangle pageBounds = e.PageBounds;
                // Cell size is the page less both hard margins, shared among the cells after the
                // gaps are removed; for example, width 850 with hard margin 25 gives 800, and 2
                // columns with gap 10 give (800 - 10) / 2 = 395.
                int num3 = (int)(pageBounds.Width - e.PageSettings.HardMarginX * 2f);
                pageBounds = e.PageBounds;
                int num4 = (int)(pageBounds.Height - e.PageSettings.HardMarginY * 2f);
                int num5 = (int)(((float)num3 - ((float)layout.ColumnsPerPage - 1f) * layout.MarginBetweenItems) / (float)layout.ColumnsPerPage);
                int num6 = (int)(((float)num4 - ((float)layout.RowsPerPage - 1f) * layout.MarginBetweenItems) / (float)layout.RowsPerPage);

                for (int i = 0; i < layout.ColumnsPerPage; i++)
                {
                    for (int j = 0; j < layout.RowsPerPage; j++)
                    {
                        // A cell's job is the sheet's first job plus its slot; on sheet 1 of a 2
                        // by 3 grid, column 1 row 0 gives 6 + 1 = 7 across then down, otherwise 6
                        // + 3 = 9.
                        int num7 = currentJobIndex * num;
                        if (layout.Layout == PageSettingsLayout.AcrossThenDown)
                        {
                            num7 += j * layout.ColumnsPerPage + i;
                        }
                        else
                        {
                            num7 += i * layout.RowsPerPage + j;
                        }

                        // Cells past the last job on the final sheet stay blank.
                        if (num7 >= printJobQueue.TotalJobCount)
                        {
                            continue;
                        }

                        int x = (int)(((float)num5 + layout.MarginBetweenItems) * i);
                        int y = (int)(((float)num6 + layout.MarginBetweenItems) * j);
                        DrawPage(e, num7, x, y, num5, num6);
                    }
                }

                currentJobIndex++;
            }

            // A nonzero ToPage caps the sheet count; zero prints every sheet.
            if (PrinterSettings.ToPage > 0)
            {
                num2 = Math.Min(PrinterSettings.ToPage, num2);
            }
            e.HasMorePages = currentJobIndex < num2;
        }

        private void SetStandardPageLayout(PrintPageEventArgs e)
        {
            int jobCount = printJobQueue.TotalJobCount;
            int num;

            if (currentJobIndex < jobCount)
            {
                PrintingOrientation printingOrientation = GetOrientation(printJobQueue.Sizes[currentJobIndex]);
                e.PageSettings.Landscape = printingOrientation == PrintingOrientation.Landscape;
                Rectangle pageBounds = e.PageBounds;
                PrintingOrientation pageOrientation = GetOrientation(pageBounds.Size);

                int num2;
                int num3;
                int num4;
                int num5;
                // PrintableArea fits the image inside the hard margins from the origin; otherwise
                // it is shifted back by the hard margins and given the full page size.
                if (pageSettings.MarginMode == PrintMarginMode.PrintableArea)
                {
                    num4 = 0;
                    num5 = 0;
                    pageBounds = e.PageBounds;
                    num2 = (int)(pageBounds.Width - e.PageSettings.HardMarginX * 2f);
                    pageBounds = e.PageBounds;
                    num3 = (int)(pageBounds.Height - e.PageSettings.HardMarginY * 2f);
                }
                else
                {
                    num4 = (int)-e.PageSettings.HardMarginX;
                    num5 = (int)-e.PageSettings.HardMarginY;
                    pageBounds = e.PageBounds;
                    num2 = pageBounds.Width;
                    pageBounds = e.PageBounds;
                    num3 = pageBounds.Height;
                }

                // When the page shape differs from the job's, width and height, and the x and y
                // offsets, are swapped to match.
                if (printingOrientation != pageOrientation)
                {
                    var width = num2;
                    num2 = num3;
                    num3 = width;
                    var x = num4;
                    num4 = num5;
                    num5 = x;
                }

                // The index is taken before the increment, so HasMorePages already refers to the
                // next job.
                int jobIndex = currentJobIndex++;
                DrawPage(e, jobIndex, num4, num5, num2, num3);
            }

            // For example, 5 jobs with ToPage 3 stop after the third job.
            num = PrinterSettings.ToPage == 0 ? jobCount : Math.Min(PrinterSettings.ToPage, jobCount);
            e.HasMorePages = currentJobIndex < num;
        }

        /// <summary>
        /// Requests an image of the cell's size at the device DPI in print mode, draws it into the
        /// rectangle and disposes of it afterwards.
        /// </summary>
        private void DrawPage(PrintPageEventArgs e, int jobIndex, int adjustedX, int adjustedY, int adjustedWidth, int adjustedHeight)
        {
            float dpiX = e.Graphics.DpiX;
            float dpiY = e.Graphics.DpiY;
            using (Image image = printJobQueue.GetImage(jobIndex, adjustedWidth, adjustedHeight, dpiX, dpiY, ImageRenderMode.Print))
            {
                Rectangle destRect = new Rectangle(adjustedX, adjustedY, adjustedWidth, adjustedHeight);
                e.Graphics.DrawImage(image, destRect);
            }
        }

        /// <summary>
        /// Copying the delegate first means an unsubscribe cannot null it between the check and the
        /// call.
        /// </summary>
        protected void OnPrintingPage(PrintPageEventArgs e)
        {
            var eventDelegate = PrintingPage;
            eventDelegate?.Invoke(this, e);
        }

        protected void OnQueryingPageSettings(QueryPageSettingsEventArgs e)
        {
            var eventDelegate = QueryingPageSettings;
            eventDelegate?.Invoke(this, e);
        }

        /// <summary>
        /// FromPage is one-based, so 3 starts at index 2; in grid mode this counts sheets.
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            currentJobIndex = ((PrinterSettings.FromPage == 0) ? 0 : (PrinterSettings.FromPage - 1));
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            // Subscribers see the event arguments before this class draws.
            OnPrintingPage(e);
            if (pageSettings.Layout != null)
            {
                SetContinuousPageLayout(e);
            }
            else
            {
                SetStandardPageLayout(e);
            }

            base.OnPrintPage(e);
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            OnQueryingPageSettings(e);
            bool landscape;
            Rectangle bounds;
            // Takes the opposite of the next job's orientation, then flips it when the bounds'
            // wideness equals the Landscape flag; for example, a portrait job gives true, and
            // bounds of 850 by 1100 with Landscape false match, so the sheet stays portrait.
            if (pageSettings.Layout == null && currentJobIndex < printJobQueue.TotalJobCount)
            {
                landscape = (GetOrientation(printJobQueue.Sizes[currentJobIndex]) == PrintingOrientation.Portrait);
                bounds = e.PageSettings.Bounds;
                int width = bounds.Width;
                bounds = e.PageSettings.Bounds;
                if (width > bounds.Height == e.PageSettings.Landscape)
                {
                    landscape = !landscape;
                }
            }
            else
            {
                // In grid mode, or past the last job, the flag just follows the bounds' shape.
                bounds = e.PageSettings.Bounds;
                landscape = (bounds.Width > bounds.Height);
            }

            e.PageSettings.Landscape = landscape;
            base.OnQueryPageSettings(e);
        }
    }
}
