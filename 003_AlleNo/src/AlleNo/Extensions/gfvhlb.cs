/*
 * Checks the sizes of A, B and X for a system with rows × columns coefficients and columnsB
 * right-hand columns, then copies A and prepares square work arrays. The default method
 * gfvhpo.jipenr uses a rows × rows array filled by yexvmp; any other method uses a columns ×
 * columns array filled by yexvmt. Both results go to yexvnb, which writes X.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed partial class gfvhlb : gfvhks, gfvhkt<double>, gfvhkt<float>, gfvhkt<System.Numerics.Complex>, gfvhkt<MathNet.Numerics.Complex32>
    {
        public void yexvmx(double[] a, int rows, int columns, double[] b, int columnsB, double[] x, gfvhpo method = gfvhpo.jipenr)
        {
            if (a == null)
            {
                throw new ArgumentNullException("A");
            }
            if (b == null)
            {
                throw new ArgumentNullException("B");
            }
            if (x == null)
            {
                throw new ArgumentNullException("X");
            }
            // For rows=4, columns=3 and columnsB=2, A must hold 12 entries, B 8 and X 6.
            if (a.Length != rows * columns)
            {
                throw new ArgumentException("Matrix dimensions do not match the length of the matrix vector representation.", "A");
            }
            if (b.Length != rows * columnsB)
            {
                throw new ArgumentException("Matrix dimensions do not match the length of the matrix vector representation.", "B");
            }
            if (x.Length != columns * columnsB)
            {
                throw new ArgumentException("Matrix dimensions do not match the length of the matrix vector representation.", "X");
            }
            // Rows equal to columns pass this check.
            if (rows < columns)
            {
                throw new ArgumentException("Matrix must have more rows than columns");
            }
            double[] buffer = new double[rows * columns];
            double[] aCopy = new double[a.Length];
            // Only aCopy is passed on below, so a itself never reaches the later calls.
            gfvhhy.egaeix(a, aCopy);
            if (method == gfvhpo.jipenr)
            {
                double[] rowsSquare = new double[rows * rows];
                yexvmp(aCopy, rows, columns, rowsSquare, buffer);
                yexvnb(rowsSquare, aCopy, rows, columns, null, b, columnsB, x, method);
                return;
            }
            double[] columnsSquare = new double[columns * columns];
            yexvmt(aCopy, rows, columns, columnsSquare, buffer);
            // The square array is passed second here but first in the jipenr branch.
            yexvnb(aCopy, columnsSquare, rows, columns, null, b, columnsB, x, method);
        }
    }
}
