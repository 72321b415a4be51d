/*
 * Precomputes integer lookup tables for converting YCbCr samples to RGB: a byte clamp table, Cr
 * and Cb contributions to red, blue and green, and a luminance table. The constructor allocates
 * the arrays and Init fills them from three luma coefficients and the reference black/white pairs.
 * Every table slot corresponds to one input code, so a conversion step can replace its per-pixel
 * multiplications with array lookups.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class YCbCrTables
    {
        public YCbCrTables()
        {
            this.clampTable = new byte[qqytdz.bvtfwh(1013)];
            this.crToRed = new int[qqytdz.bvtfwh(1157)];
            this.cbToBlue = new int[qqytdz.bvtfwh(1157)];
            this.crToGreen = new int[qqytdz.bvtfwh(1157)];
            this.cbToGreen = new int[qqytdz.bvtfwh(1157)];
            this.yTable = new int[qqytdz.bvtfwh(1157)];
        }

        public void Init(float[] luma, float[] referenceBlackWhite)
        {
            // First part of the clamp table: a leading region is cleared, then a run starting at a
            // fixed offset maps each position to its distance from that offset, and a later run is
            // filled with one constant byte.
            Array.Clear(this.clampTable, qqytdz.bvtfwh(1), qqytdz.bvtfwh(1157));
            for (int i = qqytdz.bvtfwh(1); i < qqytdz.bvtfwh(1157); i += qqytdz.bvtfwh(0))
            {
                this.clampTable[qqytdz.bvtfwh(1157) + i] = (byte)i;
            }
            int saturatedStart = qqytdz.bvtfwh(1871);
            int saturatedEnd = saturatedStart + qqytdz.bvtfwh(1871);
            for (int i = saturatedStart; i < saturatedEnd; i += qqytdz.bvtfwh(0))
            {
                this.clampTable[i] = (byte)qqytdz.bvtfwh(343);
            }
            float lumaRed = luma[qqytdz.bvtfwh(1)];
            float lumaGreen = luma[qqytdz.bvtfwh(0)];
            float lumaBlue = luma[qqytdz.bvtfwh(5)];
            // The red and blue factors are a constant minus that constant times their luma. The
            // green factors divide by lumaGreen, so lumaGreen must be nonzero.
            float crToRedFactor = qqytdz.bvtfwj(27) - qqytdz.bvtfwj(27) * lumaRed;
            float cbToBlueFactor = qqytdz.bvtfwj(27) - qqytdz.bvtfwj(27) * lumaBlue;
            // Fix scales a coefficient to fixed point and adds an offset before truncating.
            int crToRedFixed = YCbCrTables.Fix(crToRedFactor);
            int cbToBlueFixed = YCbCrTables.Fix(cbToBlueFactor);
            int crToGreenFixed = -YCbCrTables.Fix(lumaRed * crToRedFactor / lumaGreen);
            int cbToGreenFixed = -YCbCrTables.Fix(lumaBlue * cbToBlueFactor / lumaGreen);
            // code is the input sample value for slot i; it starts at a fixed value and advances
            // by one step per slot.
            int code = qqytdz.bvtfwh(891);
            for (int i = qqytdz.bvtfwh(1); i < qqytdz.bvtfwh(1157); i += qqytdz.bvtfwh(0))
            {
                // Cr and Cb read different reference pairs, each shifted by a constant before
                // scaling, so referenceBlackWhite needs enough entries for every index read here.
                int cr = YCbCrTables.CodeToValue(code, referenceBlackWhite[qqytdz.bvtfwh(7)] - qqytdz.bvtfwj(13), referenceBlackWhite[qqytdz.bvtfwh(4)] - qqytdz.bvtfwj(13), qqytdz.bvtfwj(28));
                int cb = YCbCrTables.CodeToValue(code, referenceBlackWhite[qqytdz.bvtfwh(5)] - qqytdz.bvtfwj(13), referenceBlackWhite[qqytdz.bvtfwh(6)] - qqytdz.bvtfwj(13), qqytdz.bvtfwj(28));
                // Red and blue contributions are rounded and shifted back to plain integers now.
                // The two green tables stay in fixed-point scale, and only cbToGreen carries the
                // rounding term, so a sum of one entry from each holds exactly one rounding
                // offset.
                this.crToRed[i] = crToRedFixed * cr + qqytdz.bvtfwh(2221) >> qqytdz.bvtfwh(30);
                this.cbToBlue[i] = cbToBlueFixed * cb + qqytdz.bvtfwh(2221) >> qqytdz.bvtfwh(30);
                this.crToGreen[i] = crToGreenFixed * cr;
                this.cbToGreen[i] = cbToGreenFixed * cb + qqytdz.bvtfwh(2221);
                // The luminance table uses the first reference pair, a code shifted by a constant,
                // and its own output range.
                this.yTable[i] = YCbCrTables.CodeToValue(code + qqytdz.bvtfwh(347), referenceBlackWhite[qqytdz.bvtfwh(1)], referenceBlackWhite[qqytdz.bvtfwh(0)], qqytdz.bvtfwj(12));
                code += qqytdz.bvtfwh(0);
            }
        }

        private static int Fix(float value)
        {
            return (int)(value * qqytdz.bvtfwj(29) + qqytdz.bvtfwk(11));
        }

        private static int CodeToValue(int code, float referenceBlack, float referenceWhite, float codeRange)
        {
            // Maps code linearly: (code - black) * codeRange / (white - black). For example, black
            // 0, white 255 and codeRange 255 map code 128 to 128. When the span truncates to zero,
            // a constant divisor replaces it, which avoids dividing by zero.
            return (int)((float)(code - (int)referenceBlack) * codeRange / (((int)(referenceWhite - referenceBlack) != 0) ? (referenceWhite - referenceBlack) : qqytdz.bvtfwj(15)));
        }

        private static int Clamp(int value, int min, int max)
        {
            // Returns min for values below min, max for values above max, and the value otherwise.
            int num = value;
            int num2 = min;
            if (num < num2)
            {
                return min;
            }
            if (value <= max)
            {
                return value;
            }
            return max;
        }

        private static int Smaller(int first, int second)
        {
            // Returns the lesser argument, or first when they are equal.
            if (first <= second)
            {
                return first;
            }
            return second;
        }

        private const int TableSize = 256;

        private const int Shift = 16;

        private const int OneHalf = 32768;

        private byte[] clampTable;

        private int[] crToRed;

        private int[] cbToBlue;

        private int[] crToGreen;

        private int[] cbToGreen;

        private int[] yTable;
    }
}
