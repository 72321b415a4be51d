/*
 * Extension methods that copy one array into another for double, float and two complex types. The
 * source length sets how much is copied, so the destination needs room for it or the copy throws.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class fkgkze
    {
        public static void kfkogi(this double[] source, double[] destination)
        {
            // Buffer.BlockCopy counts bytes, so the element count is multiplied by a per-element
            // factor. It accepts only arrays of primitive elements.
            Buffer.BlockCopy(source, fkgozg.fmodpn(1), destination, fkgozg.fmodpn(1), source.Length * fkgozg.fmodpn(9));
        }

        public static void kfkogj(this float[] source, float[] destination)
        {
            Buffer.BlockCopy(source, fkgozg.fmodpn(1), destination, fkgozg.fmodpn(1), source.Length * fkgozg.fmodpn(7));
        }

        public static void kfkogk(this System.Numerics.Complex[] source, System.Numerics.Complex[] destination)
        {
            // Complex is not a primitive type, so Array.Copy with an element count is used
            // instead.
            Array.Copy(source, fkgozg.fmodpn(1), destination, fkgozg.fmodpn(1), source.Length);
        }

        public static void kfkogl(this MathNet.Numerics.Complex32[] source, MathNet.Numerics.Complex32[] destination)
        {
            Array.Copy(source, fkgozg.fmodpn(1), destination, fkgozg.fmodpn(1), source.Length);
        }
    }
}
