// ReSharper disable once CheckNamespace
namespace AlleNo.Extensions
{
    /// <summary>
    /// Groups a jagged pixel byte array with its width and height.
    /// </summary>
    internal sealed class BitmapPixels
    {
        public BitmapPixels(byte[][] pix, int width, int height)
        {
            // Keeps the caller's array itself, unchecked against width or height.
            Pix = pix;
            Width = width;
            Height = height;
        }

        public byte[][] Pix { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
