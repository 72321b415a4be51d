/*
 * Converts integer Lab-style triples to device RGB codes in two stages: LabToXyz turns the inputs
 * into tristimulus values scaled by a stored white point, and XyzToRgb multiplies them by the
 * display matrix, clamps each channel to its luminance bounds and looks up a per-channel table for
 * the output code. Init must run before either conversion, because it fills the three tables, the
 * step sizes and the white point that they read. The DisplayCharacteristics passed to Init is kept
 * by reference and read again on every XyzToRgb call.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class CieLabToRgbConverter
    {
        /// <summary>
        /// Each table entry i holds the channel's maximum code times (i / range) raised to the
        /// reciprocal of that channel's gamma. The step is the channel's luminance span divided by
        /// range, so XyzToRgb can divide by it to turn a luminance into an index. The tables are
        /// allocated by field initializers, not here, so range must stay below their length or the
        /// inclusive loop writes past the end.
        /// </summary>
        public void Init(DisplayCharacteristics display, float[] whitePoint)
        {
            this.range = qqytdz.bvtfwh(3401);
            this.display = display;

            double gamma = qqytdz.bvtfwk(15) / (double)this.display.gammaRed;
            this.redStep = (this.display.yMaxRed - this.display.yMinRed) / (float)this.range;
            for (int i = qqytdz.bvtfwh(1); i <= this.range; i += qqytdz.bvtfwh(0))
            {
                this.redTable[i] = this.display.maxRedValue * (float)Math.Pow((double)i / (double)this.range, gamma);
            }

            gamma = qqytdz.bvtfwk(15) / (double)this.display.gammaGreen;
            this.greenStep = (this.display.yMaxGreen - this.display.yMinGreen) / (float)this.range;
            for (int i = qqytdz.bvtfwh(1); i <= this.range; i += qqytdz.bvtfwh(0))
            {
                this.greenTable[i] = this.display.maxGreenValue * (float)Math.Pow((double)i / (double)this.range, gamma);
            }

            gamma = qqytdz.bvtfwk(15) / (double)this.display.gammaBlue;
            this.blueStep = (this.display.yMaxBlue - this.display.yMinBlue) / (float)this.range;
            for (int i = qqytdz.bvtfwh(1); i <= this.range; i += qqytdz.bvtfwh(0))
            {
                this.blueTable[i] = this.display.maxBlueValue * (float)Math.Pow((double)i / (double)this.range, gamma);
            }

            // The white point is read as X, Y, Z, so whitePoint needs at least three entries.
            this.whiteX = whitePoint[qqytdz.bvtfwh(1)];
            this.whiteY = whitePoint[qqytdz.bvtfwh(0)];
            this.whiteZ = whitePoint[qqytdz.bvtfwh(5)];
        }

        /// <summary>
        /// Lightness is l scaled by a fixed ratio. Below a threshold y is linear in lightness, and
        /// fy is then rebuilt from y / whiteY; above it, fy comes straight from lightness and y is
        /// whiteY times fy cubed. Either way fy feeds the a and b steps, which use the same
        /// cube-or-linear split against the white point.
        /// </summary>
        public void LabToXyz(int l, int a, int b, out float x, out float y, out float z)
        {
            float lightness = (float)l * qqytdz.bvtfwj(25) / qqytdz.bvtfwj(12);
            float fy;
            if (lightness < qqytdz.bvtfwj(30))
            {
                y = lightness * this.whiteY / qqytdz.bvtfwj(31);
                fy = qqytdz.bvtfwj(32) * (y / this.whiteY) + qqytdz.bvtfwj(33);
            }
            else
            {
                fy = (lightness + qqytdz.bvtfwj(34)) / qqytdz.bvtfwj(35);
                y = this.whiteY * fy * fy * fy;
            }

            // The a term is added to fy to give the X factor.
            float tmp = (float)a / qqytdz.bvtfwj(36) + fy;
            if (tmp < qqytdz.bvtfwj(37))
            {
                x = this.whiteX * (tmp - qqytdz.bvtfwj(38)) / qqytdz.bvtfwj(32);
            }
            else
            {
                x = this.whiteX * tmp * tmp * tmp;
            }

            // The b term is subtracted from fy, giving the Z factor.
            tmp = fy - (float)b / qqytdz.bvtfwj(39);
            if (tmp < qqytdz.bvtfwj(37))
            {
                z = this.whiteZ * (tmp - qqytdz.bvtfwj(38)) / qqytdz.bvtfwj(32);
            }
            else
            {
                z = this.whiteZ * tmp * tmp * tmp;
            }
        }

        /// <summary>
        /// Channel k is matrix row k dotted with (x, y, z). Clamping to the luminance bounds keeps
        /// the index between zero and range. For example, with yMin 0, yMax 100 and range 1000, the
        /// step is 0.1, and a red of 42.37 gives index 423. Math.Min guards against float rounding
        /// lifting the index past range.
        /// </summary>
        public void XyzToRgb(float x, float y, float z, out int r, out int g, out int b)
        {
            float red = this.display.matrix[qqytdz.bvtfwh(1)][qqytdz.bvtfwh(1)] * x + this.display.matrix[qqytdz.bvtfwh(1)][qqytdz.bvtfwh(0)] * y + this.display.matrix[qqytdz.bvtfwh(1)][qqytdz.bvtfwh(5)] * z;
            float green = this.display.matrix[qqytdz.bvtfwh(0)][qqytdz.bvtfwh(1)] * x + this.display.matrix[qqytdz.bvtfwh(0)][qqytdz.bvtfwh(0)] * y + this.display.matrix[qqytdz.bvtfwh(0)][qqytdz.bvtfwh(5)] * z;
            float blue = this.display.matrix[qqytdz.bvtfwh(5)][qqytdz.bvtfwh(1)] * x + this.display.matrix[qqytdz.bvtfwh(5)][qqytdz.bvtfwh(0)] * y + this.display.matrix[qqytdz.bvtfwh(5)][qqytdz.bvtfwh(5)] * z;

            red = Math.Max(red, this.display.yMinRed);
            red = Math.Min(red, this.display.yMaxRed);
            green = Math.Max(green, this.display.yMinGreen);
            green = Math.Min(green, this.display.yMaxGreen);
            blue = Math.Max(blue, this.display.yMinBlue);
            blue = Math.Min(blue, this.display.yMaxBlue);

            int index = (int)((red - this.display.yMinRed) / this.redStep);
            index = Math.Min(this.range, index);
            r = CieLabToRgbConverter.RoundToInt(this.redTable[index]);
            // Rounding a table entry can land one above the channel maximum, so the code is capped
            // again.
            r = Math.Min(r, this.display.maxRedValue);

            index = (int)((green - this.display.yMinGreen) / this.greenStep);
            index = Math.Min(this.range, index);
            g = CieLabToRgbConverter.RoundToInt(this.greenTable[index]);
            g = Math.Min(g, this.display.maxGreenValue);

            index = (int)((blue - this.display.yMinBlue) / this.blueStep);
            index = Math.Min(this.range, index);
            b = CieLabToRgbConverter.RoundToInt(this.blueTable[index]);
            b = Math.Min(b, this.display.maxBlueValue);
        }

        /// <summary>
        /// Adds a constant for positive values and subtracts it otherwise, then truncates toward
        /// zero, so both signs round symmetrically away from zero.
        /// </summary>
        private static int RoundToInt(float value)
        {
            return (int)((value > qqytdz.bvtfwj(0)) ? (value + qqytdz.bvtfwk(11)) : (value - qqytdz.bvtfwk(11)));
        }

        public const int TableRange = 1500;

        private int range;

        private float redStep;

        private float greenStep;

        private float blueStep;

        private float whiteX;

        private float whiteY;

        private float whiteZ;

        /// <summary>
        /// The table sizes are fixed here, independent of the range chosen later in Init.
        /// </summary>
        private float[] redTable = new float[qqytdz.bvtfwh(3402)];

        private float[] greenTable = new float[qqytdz.bvtfwh(3402)];

        private float[] blueTable = new float[qqytdz.bvtfwh(3402)];

        private DisplayCharacteristics display;
    }
}
