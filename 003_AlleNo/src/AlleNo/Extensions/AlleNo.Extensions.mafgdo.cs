/*
 * Unpacks interleaved pixel samples from a byte buffer into a packed int raster, with one routine
 * per sample layout. Each routine keeps one read offset per channel and one raster offset, and
 * moves them all forward together for each pixel. At the end of each row it adds bufferShift and
 * rasterShift to skip padding. Some variants first reinterpret the buffer as short samples, some
 * scale color by alpha before packing, and one passes each triple to the converter's txcsmt
 * tables.
 */
namespace AlleNo.Extensions
{
	internal sealed partial class mafgdo
	{
		/// <summary>
		/// Channels are read at independent offsets, so the caller picks the channel order through
		/// the offsets. Each color is multiplied by alpha and divided with a rounding term added,
		/// so a zero alpha yields zero color; the scaled colors and the unscaled alpha are packed
		/// by ylttvw.
		/// </summary>
		private static void ylttxw(mafgdo converter, int[] raster, int rasterOffset, int rasterShift, int x, int y, int width, int height, byte[] buffer, int redOffset, int greenOffset, int blueOffset, int alphaOffset, int bufferShift)
		{
			// The caller's x and y are not read as positions: x is overwritten as the column
			// counter, and rows counts down from height.
			for (int rows = height; rows > maflmq.lhgaqa(1); rows -= maflmq.lhgaqa(0))
			{
				for (x = width; x > maflmq.lhgaqa(1); x -= maflmq.lhgaqa(0))
				{
					int alpha = buffer[alphaOffset];
					int red = (buffer[redOffset] * alpha + maflmq.lhgaqa(355)) / maflmq.lhgaqa(873);
					int green = (buffer[greenOffset] * alpha + maflmq.lhgaqa(355)) / maflmq.lhgaqa(873);
					int blue = (buffer[blueOffset] * alpha + maflmq.lhgaqa(355)) / maflmq.lhgaqa(873);
					raster[rasterOffset] = ylttvw(red, green, blue, alpha);
					redOffset += maflmq.lhgaqa(0);
					greenOffset += maflmq.lhgaqa(0);
					blueOffset += maflmq.lhgaqa(0);
					alphaOffset += maflmq.lhgaqa(0);
					rasterOffset += maflmq.lhgaqa(0);
				}
				// The offsets have already moved one step per pixel, so the shifts only need to
				// span the gap between the end of one row and the start of the next.
				redOffset += bufferShift;
				greenOffset += bufferShift;
				blueOffset += bufferShift;
				alphaOffset += bufferShift;
				rasterOffset += rasterShift;
			}
		}

		private static void ylttxx(mafgdo converter, int[] raster, int rasterOffset, int rasterShift, int x, int y, int width, int height, byte[] buffer, int redOffset, int greenOffset, int blueOffset, int unusedOffset, int bufferShift)
		{
			// The whole buffer becomes a short array through mafgcu.wuyxkr before the loop, so the
			// channel offsets must index samples rather than bytes.
			short[] samples = mafgcu.wuyxkr(buffer, maflmq.lhgaqa(1), buffer.Length);
			// Only the channel offsets are divided. bufferShift is added unchanged at each row
			// end, so the caller must already give it in sample units.
			redOffset /= maflmq.lhgaqa(5);
			greenOffset /= maflmq.lhgaqa(5);
			blueOffset /= maflmq.lhgaqa(5);
			for (int rows = height; rows > maflmq.lhgaqa(1); rows -= maflmq.lhgaqa(0))
			{
				for (x = maflmq.lhgaqa(1); x < width; x += maflmq.lhgaqa(0))
				{
					// Packs the three samples with ylttvz and reads no alpha channel.
					raster[rasterOffset] = ylttvz(samples[redOffset], samples[greenOffset], samples[blueOffset]);
					redOffset += maflmq.lhgaqa(0);
					greenOffset += maflmq.lhgaqa(0);
					blueOffset += maflmq.lhgaqa(0);
					rasterOffset += maflmq.lhgaqa(0);
				}
				redOffset += bufferShift;
				greenOffset += bufferShift;
				blueOffset += bufferShift;
				rasterOffset += rasterShift;
			}
		}

		private static void ylttxy(mafgdo converter, int[] raster, int rasterOffset, int rasterShift, int x, int y, int width, int height, byte[] buffer, int redOffset, int greenOffset, int blueOffset, int alphaOffset, int bufferShift)
		{
			short[] samples = mafgcu.wuyxkr(buffer, maflmq.lhgaqa(1), buffer.Length);
			redOffset /= maflmq.lhgaqa(5);
			greenOffset /= maflmq.lhgaqa(5);
			blueOffset /= maflmq.lhgaqa(5);
			alphaOffset /= maflmq.lhgaqa(5);
			for (int rows = height; rows > maflmq.lhgaqa(1); rows -= maflmq.lhgaqa(0))
			{
				for (x = maflmq.lhgaqa(1); x < width; x += maflmq.lhgaqa(0))
				{
					// A fourth sample goes straight to ylttwa without any alpha scaling.
					raster[rasterOffset] = ylttwa(samples[redOffset], samples[greenOffset], samples[blueOffset], samples[alphaOffset]);
					redOffset += maflmq.lhgaqa(0);
					greenOffset += maflmq.lhgaqa(0);
					blueOffset += maflmq.lhgaqa(0);
					alphaOffset += maflmq.lhgaqa(0);
					rasterOffset += maflmq.lhgaqa(0);
				}
				redOffset += bufferShift;
				greenOffset += bufferShift;
				blueOffset += bufferShift;
				alphaOffset += bufferShift;
				rasterOffset += rasterShift;
			}
		}

		private static void ylttxz(mafgdo converter, int[] raster, int rasterOffset, int rasterShift, int x, int y, int width, int height, byte[] buffer, int redOffset, int greenOffset, int blueOffset, int alphaOffset, int bufferShift)
		{
			short[] samples = mafgcu.wuyxkr(buffer, maflmq.lhgaqa(1), buffer.Length);
			redOffset /= maflmq.lhgaqa(5);
			greenOffset /= maflmq.lhgaqa(5);
			blueOffset /= maflmq.lhgaqa(5);
			alphaOffset /= maflmq.lhgaqa(5);
			for (int rows = height; rows > maflmq.lhgaqa(1); rows -= maflmq.lhgaqa(0))
			{
				for (x = width; x > maflmq.lhgaqa(1); x -= maflmq.lhgaqa(0))
				{
					// Each sample, alpha included, goes through ylttvy first, and the colors are
					// then scaled by the converted alpha in the same way as in ylttxw.
					int alpha = ylttvy(samples[alphaOffset]);
					int red = (ylttvy(samples[redOffset]) * alpha + maflmq.lhgaqa(355)) / maflmq.lhgaqa(873);
					int green = (ylttvy(samples[greenOffset]) * alpha + maflmq.lhgaqa(355)) / maflmq.lhgaqa(873);
					int blue = (ylttvy(samples[blueOffset]) * alpha + maflmq.lhgaqa(355)) / maflmq.lhgaqa(873);
					raster[rasterOffset] = ylttvw(red, green, blue, alpha);
					redOffset += maflmq.lhgaqa(0);
					greenOffset += maflmq.lhgaqa(0);
					blueOffset += maflmq.lhgaqa(0);
					alphaOffset += maflmq.lhgaqa(0);
					rasterOffset += maflmq.lhgaqa(0);
				}
				redOffset += bufferShift;
				greenOffset += bufferShift;
				blueOffset += bufferShift;
				alphaOffset += bufferShift;
				rasterOffset += rasterShift;
			}
		}

		private static void ylttya(mafgdo converter, int[] raster, int rasterOffset, int rasterShift, int x, int y, int width, int height, byte[] buffer, int lumaOffset, int blueChromaOffset, int redChromaOffset, int unusedOffset, int bufferShift)
		{
			for (int rows = height; rows > maflmq.lhgaqa(1); rows -= maflmq.lhgaqa(0))
			{
				// The do-while runs the pixel body before it tests x and stops only when x reaches
				// exactly zero, so each row converts at least one pixel.
				x = width;
				do
				{
					int red, green, blue;
					// Relies on the converter's txcsmt tables already being built by devtjb; the
					// three resulting components are packed by ylttvv with no alpha.
					converter.txcsmt.devtjc(buffer[lumaOffset], buffer[blueChromaOffset], buffer[redChromaOffset], out red, out green, out blue);
					raster[rasterOffset] = ylttvv(red, green, blue);
					rasterOffset += maflmq.lhgaqa(0);
					lumaOffset += maflmq.lhgaqa(0);
					blueChromaOffset += maflmq.lhgaqa(0);
					redChromaOffset += maflmq.lhgaqa(0);
				}
				while ((x -= maflmq.lhgaqa(0)) != 0);
				lumaOffset += bufferShift;
				blueChromaOffset += bufferShift;
				redChromaOffset += bufferShift;
				rasterOffset += rasterShift;
			}
		}

		public delegate void gbnbyc(mafgdo converter, int[] raster, int rasterOffset, int rasterShift, int x, int y, int width, int height, byte[] buffer, int bufferOffset, int bufferShift);

		/// <summary>
		/// Has the same parameter list as the four-offset routines above, so any of them can be
		/// bound to this delegate.
		/// </summary>
		public delegate void gbnbyd(mafgdo converter, int[] raster, int rasterOffset, int rasterShift, int x, int y, int width, int height, byte[] buffer, int offset0, int offset1, int offset2, int offset3, int bufferShift);

		public delegate bool gbnbye(mafgdo converter, int[] raster, int rasterOffset, int width, int height);
	}
}
