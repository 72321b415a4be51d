using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Image Integral Class based on http://www.mathworks.com/help/vision/ref/integralimage.html
	/// </summary>
	internal sealed class ImageIntegral
	{
		/// <summary>
		/// Summed-area table of (height + 1) by (width + 1) entries, indexed [row, column]. Row 0
		/// and column 0 stay zero, so region lookups at the image edge need no special case.
		/// </summary>
		protected uint[,] imageAtIntegralValues;
		private int width;
		private int height;

		/// <summary>
		/// Width of the integrated image
		/// </summary>
		public int Width
		{
			get { return width; }
		}

		/// <summary>
		/// Height of the integrated image
		/// </summary>
		public int Height
		{
			get { return height; }
		}

		/// <summary>
		/// Integral values, indexed by row and column
		/// </summary>
		public uint[,] IntegralValues
		{
			get { return imageAtIntegralValues; }
		}

		/// <summary>
		/// Constructs an image integral class instance with the given dimensions
		/// </summary>
		/// <param name="imageWidth">Desired image integral width</param>
		/// <param name="imageHeight">Desired image integral height</param>
		protected ImageIntegral(int imageWidth, int imageHeight)
		{
			// Width and Height keep the pixel dimensions. The table itself is one larger in each
			// direction.
			width = imageWidth;

            // Stays all zero on creation, which is what makes the guard row and guard column valid
            // before the fill loop runs.
            imageAtIntegralValues = new uint[imageHeight + 1, imageWidth + 1];
            height = imageHeight;
            
        }
		/// <summary>
		/// Create an image integral instance out of the semi-integrated image
		/// </summary>
		/// <param name="bitmap">Image object for integral calculation</param>
		public unsafe static ImageIntegral FromBitmap(mafjen bitmap)
		{
            // This check runs before LockBits so any other format is rejected without locking the
            // bitmap.
            switch(bitmap.ofjklr)
            {
                case PixelFormat.Format24bppRgb:
                    break;
                default:
                    throw new mafgzw("Only 24bpp image is accepted.");
            }

            // The lock is read-only and always requests 24bpp. It is released again after the
            // table is built.
            var bitmapData = bitmap.mosqrw(new Rectangle(0, 0, bitmap.ofjklx, bitmap.ofjkln), mafjic.ReadOnly, PixelFormat.Format24bppRgb);

            var instance = FromBitmapData(bitmapData);

            bitmap.mosqsc(bitmapData);

            return instance;
        }

        /// <summary>
        /// Create an image integral instance out of the semi-integrated image
        /// </summary>
        /// <param name="bitmapData">Locked bitmap data for integral calculation</param>
        public static ImageIntegral FromBitmapData(mafjhg bitmapData)
        {
            var helper = new mafhaf(bitmapData);
            return FromBitmapHelper(helper);
        }

        /// <summary>
        /// Create an image integral instance out of the semi-integrated image
        /// </summary>
        /// <param name="bitmapHelper">ImageBitmapHelper object for integral calculation</param>
        public unsafe static ImageIntegral FromBitmapHelper(mafhaf bitmapHelper)
		{
            // This is the same format rule as FromBitmap, repeated for callers that pass a helper
            // directly.
            switch (bitmapHelper.vctfuk)
            {
                case PixelFormat.Format24bppRgb:
                    break;
                default:
                    throw new ArgumentException(@"Only 24bpp image is accepted.");
            }

            var bitmapWidth = bitmapHelper.vctfuh;
            var bitmapHeight = bitmapHelper.vctfui;
            // This many bytes are skipped at the end of each row, after three bytes have been
            // stepped over per column.
            var rowSkip = bitmapHelper.vctfuj - bitmapWidth * 3;
            var bitmapScan0 = (byte*)bitmapHelper.vctfug.ToPointer();

            var instance = new ImageIntegral(bitmapWidth, bitmapHeight);
            var currentIntegralRow = instance.imageAtIntegralValues;

            // Rows and columns start at 1 so that each entry can read the row above it, with row 0
            // acting as a zero guard.
            for (var currentBitmapRow = 1; currentBitmapRow <= bitmapHeight; currentBitmapRow++)
            {
                // The running sum of the current row resets per row. Each entry is this row prefix
                // plus the entry directly above. For a 2x2 input of 1,2 / 3,4 this gives 1,3 and
                // then 4,10.
                var sum = (uint)0;
                for (var currentBitmapColumn = 1; currentBitmapColumn <= bitmapWidth; currentBitmapColumn++)
                {
                    sum += *bitmapScan0;

                    // Sums are uint. A table large or bright enough to exceed uint.MaxValue wraps
                    // around silently.
                    currentIntegralRow[currentBitmapRow, currentBitmapColumn] = sum + currentIntegralRow[currentBitmapRow - 1, currentBitmapColumn];

                    bitmapScan0 += 3;
                }

                bitmapScan0 += rowSkip;
            }
            return instance;
        }
		/// <summary>
		/// Returns the defined area sum of the monochrome image from the given
		/// upper left and lower right corner positions
		/// </summary>
		/// <param name="upperLeftX">X coordinate of the upper left corner</param>
		/// <param name="upperLeftY">Y coordinate of the upper left corner</param>
		/// <param name="lowerRightX">X coordinate of the lower right corner</param>
		/// <param name="lowerRightY">Y coordinate of the lower right corner</param>
		/// <returns>Sum of all pixels between upper left and lower right corners</returns>
		public uint GetRegionSum(int upperLeftX, int upperLeftY, int lowerRightX, int lowerRightY)
		{
            // A rectangle lying fully outside the image gives 0. A rectangle that partly overlaps
            // is clipped to the image instead.
            if (lowerRightX < 0 || lowerRightY < 0 || upperLeftX >= width || upperLeftY >= height)
                return 0;

            if (upperLeftX < 0) upperLeftX = 0;
            if (upperLeftY < 0) upperLeftY = 0;

            // The corners are inclusive pixel coordinates. The lower-right corner moves by one to
            // become an exclusive table index.
            lowerRightX++;
            lowerRightY++;

            if (lowerRightX > width)
                lowerRightX = width;

            if (lowerRightY > height)
                lowerRightY = height;

            // This is the four-corner inclusion–exclusion. In the 2x2 example, the whole image is
            // 10 + 0 - 0 - 0 = 10. Intermediate uint wraparound cancels out, because the true
            // result is never negative.
            return imageAtIntegralValues[lowerRightY, lowerRightX] + imageAtIntegralValues[upperLeftY, upperLeftX] - imageAtIntegralValues[lowerRightY, upperLeftX] - imageAtIntegralValues[upperLeftY, lowerRightX];
        }
		/// <summary>
		/// Gets the summation of the integral image area between four points around
		/// the center pixel with the bias from the right
		/// 
		///  Sample region
		///    
		///   
		///   (x-bias, y-bias)         (x+bias-1, y-bias)
		///   
		///   
		///   
		///   
		///   (x-bias, y+bias-1)       (x+bias-1, y+bias-1)
		///   
		///   
		///   
		/// </summary>
		/// <param name="x">Center X position</param>
		/// <param name="y">Center Y position</param>
		/// <param name="bias">Integral bias amount around the center point for region sum</param>
		/// <returns>Area sum with bias from right</returns>
		public int GetRightBiasedSum(int x, int y, int bias)
		{
            // Each half is bias columns wide and 2*bias rows tall. The left half ends at x - 1, so
            // column x belongs only to the right half.
            var y0 = y - bias;
            var y1 = y + bias - 1;

            var rightArea = GetRegionSum(x, y0, x + bias - 1, y1);
            var leftArea = GetRegionSum(x - bias, y0, x - 1, y1);

            // The uint difference wraps when the left half is larger. The cast back to int turns
            // that wraparound into a negative value.
            return (int)(rightArea - leftArea);
        }

        /// <summary>
        /// Gets the summation of the integral image area between four points around
        /// the center pixel with bottom bias
        /// 
        ///  Sample region
        ///    
        /// 
        ///   (x-bias, y-bias)         (x+bias-1, y-bias)
        /// 
        /// 
        /// 
        /// 
        ///   (x-bias, y+bias-1)       (x+bias-1, y+bias-1)
        /// 
        /// 
        /// 
        /// </summary>
        /// <param name="x">Center X position</param>
        /// <param name="y">Center Y position</param>
        /// <param name="bias">Integral bias amount around the center point for region sum</param>
        /// <returns>Area sum with bias from bottom</returns>
        public int GetBottomBiasedSum(int x, int y, int bias)
        {
            // This is the vertical counterpart of GetRightBiasedSum. Here the difference is taken
            // in float, so it is negative without wraparound.
            var x0 = x - bias;
            var x1 = x + bias - 1;

            var bottomArea = (float)GetRegionSum(x0, y, x1, y + bias - 1);
            var topArea = (float)GetRegionSum(x0, y - bias, x1, y - 1);

            return (int)(bottomArea - topArea);
        }

        /// <summary>
        /// Gets the summation of the integral image area between four points where
        /// the four points are defined left top right bottom order
        /// </summary>
        /// <param name="upperLeftX">X coordinate of the upper left corner</param>
        /// <param name="upperLeftY">Y coordinate of the upper left corner</param>
        /// <param name="lowerRightX">X coordinate of the lower right corner</param>
        /// <param name="lowerRightY">Y coordinate of the lower right corner</param>
        /// <returns>Sum of all pixels between upper left and lower right corners</returns>
        public uint GetRegionSumUnchecked(int upperLeftX, int upperLeftY, int lowerRightX, int lowerRightY)
        {
            // There is no bounds check or clipping here. Corners outside 0..width-1 or 0..height-1
            // throw IndexOutOfRangeException, or read the wrong cells when negative values hit the
            // zero guard.
            lowerRightY++;
            lowerRightX++;

            return imageAtIntegralValues[lowerRightY, lowerRightX] + imageAtIntegralValues[upperLeftY, upperLeftX] - imageAtIntegralValues[lowerRightY, upperLeftX] - imageAtIntegralValues[upperLeftY, lowerRightX];
        }

        /// <summary>
        /// Returns the defined area sum from the given 'center' positions and
        /// bias amount around the center
        /// </summary>
        /// <param name="centerX">X coordinate of the 'center' pixel</param>
        /// <param name="centerY">Y coordinate of the 'center' pixel</param>
        /// <param name="bias">Distance from 'center' pixel to upper left or lower right corner</param>
        /// <returns>Sum of the region around the given 'center' point</returns>
        public uint GetCenteredSum(int centerX, int centerY, int bias)
        {
            // The window is inclusive, so its side is 2*bias + 1. A bias of 1 covers a 3x3 block
            // of 9 pixels. The window is clipped at the image edges.
            return GetRegionSum(centerX - bias, centerY - bias, centerX + bias, centerY + bias);
        }

        /// <summary>
        /// Returns the defined area sum from the given 'center' positions and
        /// bias amount around the center
        /// </summary>
        /// <param name="centerX">X coordinate of the 'center' pixel</param>
        /// <param name="centerY">Y coordinate of the 'center' pixel</param>
        /// <param name="bias">Distance from 'center' pixel to upper left or lower right corner</param>
        /// <returns>Sum of the region around the given 'center' point</returns>
        public uint GetCenteredSumUnchecked(int centerX, int centerY, int bias)
        {
            return GetRegionSumUnchecked(centerX - bias, centerY - bias, centerX + bias, centerY + bias);
        }
        /// <summary>
        /// Returns the summation of the given region normalized by the total region area
        /// </summary>
        /// <param name="upperLeftX">X coordinate of the upper left corner</param>
        /// <param name="upperLeftY">Y coordinate of the upper left corner</param>
        /// <param name="lowerRightX">X coordinate of the lower right corner</param>
        /// <param name="lowerRightY">Y coordinate of the lower right corner</param>
        /// <returns>Mean in the region defined by the upper left and bottom right coordinates</returns>
        public float GetRegionMean(int upperLeftX, int upperLeftY, int lowerRightX, int lowerRightY)
        {
            // Clipping matches GetRegionSum, so the divisor below counts only the pixels actually
            // inside the image.
            if (lowerRightX < 0 || lowerRightY < 0 || upperLeftX >= width || upperLeftY >= height)
                return 0;

            if (upperLeftX < 0) upperLeftX = 0;
            if (upperLeftY < 0) upperLeftY = 0;

            lowerRightX++;
            lowerRightY++;

            if (lowerRightX > width)
                lowerRightX = width;
            if (lowerRightY > height)
                lowerRightY = height;

            var sum = imageAtIntegralValues[lowerRightY, lowerRightX] + imageAtIntegralValues[upperLeftY, upperLeftX] - imageAtIntegralValues[lowerRightY, upperLeftX] - imageAtIntegralValues[upperLeftY, lowerRightX];
            // The area comes from the clipped, exclusive bounds. For a 3x3 window clipped to 2x3
            // at a corner, the sum is divided by 6, not 9.
            var mean = (float)((double)sum / ((lowerRightX - upperLeftX) * (lowerRightY - upperLeftY)));
            return mean;
        }

        /// <summary>
        /// Returns the summation of the given region normalized by the total region area
        /// </summary>
        /// <param name="upperLeftX">X coordinate of the upper left corner</param>
        /// <param name="upperLeftY">Y coordinate of the upper left corner</param>
        /// <param name="lowerRightX">X coordinate of the lower right corner</param>
        /// <param name="lowerRightY">Y coordinate of the lower right corner</param>
        /// <returns>Mean in the region defined by the upper left and bottom right coordinates</returns>
        public float GetRegionMeanUnchecked(int upperLeftX, int upperLeftY, int lowerRightX, int lowerRightY)
        {
            lowerRightX++;
            lowerRightY++;

            var sum = imageAtIntegralValues[lowerRightY, lowerRightX] + imageAtIntegralValues[upperLeftY, upperLeftX] - imageAtIntegralValues[lowerRightY, upperLeftX] - imageAtIntegralValues[upperLeftY, lowerRightX];
            // This version skips clipping, so the area is the full requested rectangle and the
            // bounds must already lie inside the image.
            var mean = (float)((double)sum / ((lowerRightX - upperLeftX) * (lowerRightY - upperLeftY)));

            return mean;
        }
        /// <summary>
		/// Returns the summation of the defined region normalized by the total region area
		/// </summary>
		/// <param name="centerX">X coordinate of the 'center' pixel</param>
		/// <param name="centerY">Y coordinate of the 'center' pixel</param>
		/// <param name="bias">Distance from 'center' pixel to upper left or lower right corner</param>
		/// <returns>Mean of the region around the given 'center' point</returns>
		public float GetCenteredMean(int centerX, int centerY, int bias)
        {
            return GetRegionMean(centerX - bias, centerY - bias, centerX + bias, centerY + bias);
        }

        /// <summary>
        /// Returns the summation of the defined region normalized by the total region area
        /// </summary>
        /// <param name="centerX">X coordinate of the 'center' pixel</param>
        /// <param name="centerY">Y coordinate of the 'center' pixel</param>
        /// <param name="bias">Distance from 'center' pixel to upper left or lower right corner</param>
        /// <returns>Mean of the region around the given 'center' point</returns>
        public float GetCenteredMeanUnchecked(int centerX, int centerY, int bias)
        {
            return GetRegionMeanUnchecked(centerX - bias, centerY - bias, centerX + bias, centerY + bias);
        }
	}
}
