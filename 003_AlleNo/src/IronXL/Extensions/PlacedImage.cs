/*
 * Holds a floating-point rectangle, an optional page number and a content string. All three are
 * fixed at construction because every setter is private.
 */
using System.Drawing;

namespace IronXL.Extensions
{
    internal sealed class PlacedImage
    {
        private RectangleF bounds;
        /// <summary>
        /// A null page number means no page was given, as opposed to page zero.
        /// </summary>
        private int? pageNumber;
        private string content;
        /// <summary>
        /// Arguments are stored unchecked. Content may be null, and the rectangle may have zero or
        /// negative size.
        /// </summary>
        public PlacedImage(RectangleF bounds, int? pageNumber, string content)
        {
            Bounds = bounds;
            Content = content;
            PageNumber = pageNumber;
        }
        /// <summary>
        /// RectangleF is a struct, so callers get a copy and cannot change the stored bounds
        /// through it.
        /// </summary>
        public RectangleF Bounds
        {
            get
            {
                return bounds;
            }
            private set
            {
                bounds = value;
            }
        }
        public int? PageNumber
        {
            get
            {
                return pageNumber;
            }
            private set
            {
                pageNumber = value;
            }
        }
        public string Content
        {
            get
            {
                return content;
            }
            private set
            {
                content = value;
            }
        }
    }
}
