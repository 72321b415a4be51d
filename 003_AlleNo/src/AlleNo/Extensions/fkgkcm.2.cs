/*
 * Each converter walks a block of decoded samples row by row and writes one packed int per pixel
 * into a raster array. The image object supplies the sample count per pixel, and some formats also
 * use its colour or YCbCr helpers. Both cursors move forward pixel by pixel, then jump past the
 * row's tail: rasterShift in the raster, a skew in the source. The converters differ in how many
 * samples make up a pixel and how those samples become the packed value. The YCbCr variants read
 * chroma-subsampled blocks that cover two pixels or a 2x2 square, not one pixel at a time.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// Pixel converters that write decoded samples into a packed raster.
    /// </summary>
    internal sealed partial class fkgkcm
    {
        // 16 bit RGB, contiguous samples
        private static void PutRgbContig16Bit(fkgkcm image, int[] raster, int rasterOffset, int rasterShift,
            int x, int y, int width, int height, byte[] source, int sourceOffset, int sourceSkew)
        {
            int samplesPerPixel = image.txgujc;
            // The sample array starts at sourceOffset, so index counts from 0 here rather than
            // from sourceOffset.
            short[] samples = fkgkbs.auwpzp(source, sourceOffset, source.Length);
            // The skew arrives in pixels and becomes a sample count, e.g. a skew of 2 with 4
            // samples per pixel skips 8 samples.
            sourceSkew *= samplesPerPixel;
            int index = 0;
            while (height-- > 0)
            {
                x = width;
                while (x-- > 0)
                {
                    raster[rasterOffset] = swednx(samples[index], samples[index + 1], samples[index + 2]);
                    rasterOffset++;
                    // Only three samples are read, but the step is the full samples-per-pixel, so
                    // any extra channels are passed over. With 4 samples per pixel, pixels start
                    // at index 0, 4, 8.
                    index += samplesPerPixel;
                }
                // After each row the raster cursor jumps rasterShift entries, so the written block
                // can sit inside a wider raster.
                rasterOffset += rasterShift;
                index += sourceSkew;
            }
        }

        // 16 bit RGBA with associated alpha, contiguous samples
        private static void PutRgbaAssocContig16Bit(fkgkcm image, int[] raster, int rasterOffset, int rasterShift,
            int x, int y, int width, int height, byte[] source, int sourceOffset, int sourceSkew)
        {
            int samplesPerPixel = image.txgujc;
            short[] samples = fkgkbs.auwpzp(source, sourceOffset, source.Length);
            sourceSkew *= samplesPerPixel;
            int index = 0;
            while (height-- > 0)
            {
                x = width;
                while (x-- > 0)
                {
                    // The fourth sample is passed straight through as alpha, with no rescaling of
                    // the colour channels.
                    raster[rasterOffset] = swedny(samples[index], samples[index + 1], samples[index + 2], samples[index + 3]);
                    rasterOffset++;
                    index += samplesPerPixel;
                }
                rasterOffset += rasterShift;
                index += sourceSkew;
            }
        }

        // 16 bit RGBA with unassociated alpha, contiguous samples
        private static void PutRgbaUnassocContig16Bit(fkgkcm image, int[] raster, int rasterOffset, int rasterShift,
            int x, int y, int width, int height, byte[] source, int sourceOffset, int sourceSkew)
        {
            int samplesPerPixel = image.txgujc;
            short[] samples = fkgkbs.auwpzp(source, sourceOffset, source.Length);
            sourceSkew *= samplesPerPixel;
            int index = 0;
            while (height-- > 0)
            {
                x = width;
                while (x-- > 0)
                {
                    int alpha = swednw(samples[index + 3]);
                    // Each colour is multiplied by alpha and divided by 255, and the +127 rounds
                    // to nearest. Example: colour 200, alpha 128 gives (25600 + 127) / 255 = 100.
                    int red = (swednw(samples[index]) * alpha + 127) / 255;
                    int green = (swednw(samples[index + 1]) * alpha + 127) / 255;
                    int blue = (swednw(samples[index + 2]) * alpha + 127) / 255;
                    raster[rasterOffset] = swednu(red, green, blue, alpha);
                    rasterOffset++;
                    index += samplesPerPixel;
                }
                rasterOffset += rasterShift;
                index += sourceSkew;
            }
        }

        // 8 bit CMYK with alpha, contiguous samples
        private static void PutCmykAlphaContig8Bit(fkgkcm image, int[] raster, int rasterOffset, int rasterShift,
            int x, int y, int width, int height, byte[] source, int sourceOffset, int sourceSkew)
        {
            int samplesPerPixel = image.txgujc;
            sourceSkew *= samplesPerPixel;
            while (height-- > 0)
            {
                x = width;
                while (x-- > 0)
                {
                    // The fourth byte is K, and black holds its inverse, so K = 0 gives full
                    // intensity 255.
                    short black = (short)(255 - source[sourceOffset + 3]);
                    // Each channel is the inverted ink scaled by black. With C = 55 and K = 55,
                    // black = 200 and red = 200 * 200 / 255 = 156 after integer division.
                    short red = (short)(black * (255 - source[sourceOffset]) / 255);
                    short green = (short)(black * (255 - source[sourceOffset + 1]) / 255);
                    short blue = (short)(black * (255 - source[sourceOffset + 2]) / 255);
                    // The fifth byte is copied unchanged as alpha, which is why samples-per-pixel
                    // must be at least 5 for this layout.
                    short alpha = source[sourceOffset + 4];
                    raster[rasterOffset] = swednu(red, green, blue, alpha);
                    rasterOffset++;
                    sourceOffset += samplesPerPixel;
                }
                rasterOffset += rasterShift;
                sourceOffset += sourceSkew;
            }
        }

        // 8 bit CMYK, contiguous samples
        private static void PutCmykContig8Bit(fkgkcm image, int[] raster, int rasterOffset, int rasterShift,
            int x, int y, int width, int height, byte[] source, int sourceOffset, int sourceSkew)
        {
            int samplesPerPixel = image.txgujc;
            sourceSkew *= samplesPerPixel;
            while (height-- > 0)
            {
                x = width;
                while (x-- > 0)
                {
                    short black = (short)(255 - source[sourceOffset + 3]);
                    short red = (short)(black * (255 - source[sourceOffset]) / 255);
                    short green = (short)(black * (255 - source[sourceOffset + 1]) / 255);
                    short blue = (short)(black * (255 - source[sourceOffset + 2]) / 255);
                    raster[rasterOffset] = swednt(red, green, blue);
                    rasterOffset++;
                    sourceOffset += samplesPerPixel;
                }
                rasterOffset += rasterShift;
                sourceOffset += sourceSkew;
            }
        }

        // 8 bit CIE L*a*b*, contiguous samples
        private static void PutCieLabContig8Bit(fkgkcm image, int[] raster, int rasterOffset, int rasterShift,
            int x, int y, int width, int height, byte[] source, int sourceOffset, int sourceSkew)
        {
            // Three samples per pixel are assumed here rather than read from the image, so both
            // the skew and the per-pixel step use 3.
            sourceSkew *= 3;
            while (height-- > 0)
            {
                x = width;
                while (x-- > 0)
                {
                    float cieX, cieY, cieZ;
                    // L is read as an unsigned byte while a and b are reinterpreted as signed
                    // bytes, so 0xFF becomes -1. The three floats returned are then converted to
                    // integer RGB on the next call.
                    image.txgujq.gdilbm(source[sourceOffset], (sbyte)source[sourceOffset + 1], (sbyte)source[sourceOffset + 2],
                        out cieX, out cieY, out cieZ);
                    int red, green, blue;
                    image.txgujq.gdilbn(cieX, cieY, cieZ, out red, out green, out blue);
                    raster[rasterOffset] = swednt(red, green, blue);
                    rasterOffset++;
                    sourceOffset += 3;
                }
                rasterOffset += rasterShift;
                sourceOffset += sourceSkew;
            }
        }

        // 8 bit YCbCr, 2x2 subsampling
        private static void PutYCbCr22Contig8Bit(fkgkcm image, int[] raster, int rasterOffset, int rasterShift,
            int x, int y, int width, int height, byte[] source, int sourceOffset, int sourceSkew)
        {
            // The skew is converted from pixels to bytes by counting 2-pixel units of 6 bytes
            // each, with integer division. A skew of 4 becomes 12 and a skew of 3 becomes 6.
            sourceSkew = sourceSkew / 2 * 6;
            // Points at the same column one raster row down, because each source block fills a 2x2
            // square.
            int nextRowOffset = rasterOffset + width + rasterShift;
            for (; height >= 2; height -= 2)
            {
                for (x = width; x >= 2; x -= 2)
                {
                    // Each 6-byte block holds four luma bytes (top-left, top-right, bottom-left,
                    // bottom-right) followed by one Cb and one Cr shared by all four pixels.
                    int cb = source[sourceOffset + 4];
                    int cr = source[sourceOffset + 5];
                    image.swedor(out raster[rasterOffset], source[sourceOffset], cb, cr);
                    image.swedor(out raster[rasterOffset + 1], source[sourceOffset + 1], cb, cr);
                    image.swedor(out raster[nextRowOffset], source[sourceOffset + 2], cb, cr);
                    image.swedor(out raster[nextRowOffset + 1], source[sourceOffset + 3], cb, cr);
                    rasterOffset += 2;
                    nextRowOffset += 2;
                    sourceOffset += 6;
                }
                // With an odd width the last block still takes 6 bytes, but only its left luma
                // pair (bytes 0 and 2) is used.
                if (x == 1)
                {
                    int cb = source[sourceOffset + 4];
                    int cr = source[sourceOffset + 5];
                    image.swedor(out raster[rasterOffset], source[sourceOffset], cb, cr);
                    image.swedor(out raster[nextRowOffset], source[sourceOffset + 2], cb, cr);
                    rasterOffset++;
                    nextRowOffset++;
                    sourceOffset += 6;
                }
                // rasterOffset has already moved width entries along the top row. This adds the
                // row's shift, the whole bottom row and that row's shift, landing at the next row
                // pair. nextRowOffset moves the same distance.
                rasterOffset += rasterShift * 2 + width;
                nextRowOffset += rasterShift * 2 + width;
                sourceOffset += sourceSkew;
            }

            // Heights are consumed two at a time, e.g. 5 becomes 3, then 1. Only a leftover single
            // row continues below, and a zero height returns without writing.
            if (height != 1)
                return;

            // For the last odd row only the top luma bytes 0 and 1 of each block are written, but
            // each block still advances 6 bytes.
            for (x = width; x >= 2; x -= 2)
            {
                int cb = source[sourceOffset + 4];
                int cr = source[sourceOffset + 5];
                image.swedor(out raster[rasterOffset], source[sourceOffset], cb, cr);
                image.swedor(out raster[rasterOffset + 1], source[sourceOffset + 1], cb, cr);
                rasterOffset += 2;
                sourceOffset += 6;
            }
            if (x == 1)
            {
                int cb = source[sourceOffset + 4];
                int cr = source[sourceOffset + 5];
                image.swedor(out raster[rasterOffset], source[sourceOffset], cb, cr);
            }
        }

        // 8 bit YCbCr, 2x1 subsampling
        private static void PutYCbCr21Contig8Bit(fkgkcm image, int[] raster, int rasterOffset, int rasterShift,
            int x, int y, int width, int height, byte[] source, int sourceOffset, int sourceSkew)
        {
            // Each 2-pixel unit takes 4 bytes, so the skew in pixels becomes skew * 4 / 2 bytes. A
            // skew of 3 becomes 6.
            sourceSkew = sourceSkew * 4 / 2;
            do
            {
                // Each 4-byte block holds two luma bytes followed by one shared Cb and Cr,
                // covering two horizontally adjacent pixels.
                for (x = width >> 1; x > 0; x--)
                {
                    int cb = source[sourceOffset + 2];
                    int cr = source[sourceOffset + 3];
                    image.swedor(out raster[rasterOffset], source[sourceOffset], cb, cr);
                    image.swedor(out raster[rasterOffset + 1], source[sourceOffset + 1], cb, cr);
                    rasterOffset += 2;
                    sourceOffset += 4;
                }
                // With an odd width a final block is still read in full (4 bytes), and only its
                // first luma byte is written.
                if ((width & 1) != 0)
                {
                    int cb = source[sourceOffset + 2];
                    int cr = source[sourceOffset + 3];
                    image.swedor(out raster[rasterOffset], source[sourceOffset], cb, cr);
                    rasterOffset++;
                    sourceOffset += 4;
                }
                rasterOffset += rasterShift;
                sourceOffset += sourceSkew;
            } while (--height != 0);
        }
    }
}
