/*
 * Holds the per-display parameters that CieLabToRgbConverter reads: a three-row matrix applied to
 * XYZ values, plus each channel's luminance bounds, maximum output code and gamma. The
 * constructors only store values. The matrix rows are kept as the given array references, so later
 * changes to those arrays change conversions.
 */
namespace AlleNo.Extensions
{
    internal sealed class DisplayCharacteristics
    {
        /// <summary>
        /// Leaves every field at its default, including a null matrix.
        /// </summary>
        public DisplayCharacteristics()
        {
        }

        public DisplayCharacteristics(float[] matrixRow0, float[] matrixRow1, float[] matrixRow2, float yMaxRed, float yMaxGreen, float yMaxBlue, int maxRedValue, int maxGreenValue, int maxBlueValue, float yMinRed, float yMinGreen, float yMinBlue, float gammaRed, float gammaGreen, float gammaBlue)
        {
            DisplayCharacteristics displayCharacteristics = this;
            // Row order matters: XyzToRgb computes red from the row stored from matrixRow0, green
            // from matrixRow1 and blue from matrixRow2.
            float[][] array = new float[qqytdz.bvtfwh(6)][];
            array[qqytdz.bvtfwh(1)] = matrixRow0;
            array[qqytdz.bvtfwh(0)] = matrixRow1;
            array[qqytdz.bvtfwh(5)] = matrixRow2;
            displayCharacteristics.matrix = array;
            this.yMaxRed = yMaxRed;
            this.yMaxGreen = yMaxGreen;
            this.yMaxBlue = yMaxBlue;
            this.maxRedValue = maxRedValue;
            this.maxGreenValue = maxGreenValue;
            this.maxBlueValue = maxBlueValue;
            this.yMinRed = yMinRed;
            this.yMinGreen = yMinGreen;
            this.yMinBlue = yMinBlue;
            this.gammaRed = gammaRed;
            this.gammaGreen = gammaGreen;
            this.gammaBlue = gammaBlue;
        }

        internal float[][] matrix;

        internal float yMaxRed;

        internal float yMaxGreen;

        internal float yMaxBlue;

        internal int maxRedValue;

        internal int maxGreenValue;

        internal int maxBlueValue;

        internal float yMinRed;

        internal float yMinGreen;

        internal float yMinBlue;

        internal float gammaRed;

        internal float gammaGreen;

        internal float gammaBlue;
    }
}
