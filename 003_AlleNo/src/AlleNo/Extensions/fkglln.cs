/*
 * Runs a cosine-weighted transform over an array, then rescales the result in place according to
 * bit flags in an fkgllo value. ssmrcc and ssmrcd share the transform in ssmrcg and differ only in
 * the scaling pass that follows, ssmrce or ssmrcf.
 */
using System;

#nullable disable

namespace AlleNo.Extensions
{
    internal static class fkglln
    {
        public static double[] ssmrcc(double[] values, fkgllo scaling)
        {
            // ssmrcg allocates its own output array, so the scaling step changes only that array
            // and never the caller's input.
            double[] result = ssmrcg(values);
            ssmrce(scaling, result);
            return result;
        }

        public static double[] ssmrcd(double[] values, fkgllo scaling)
        {
            double[] result = ssmrcg(values);
            ssmrcf(scaling, result);
            return result;
        }

        private static void ssmrce(fkgllo scaling,
            double[] data)
        {
            // Scaling is skipped when every bit of the fkgozg.fmodpn(7) mask is set in the flags.
            int masked = (int)scaling & fkgozg.fmodpn(7), noScaling =
                fkgozg.fmodpn(7);
            if (masked == noScaling)
            {
                return;
            }
            if (((int)scaling & fkgozg.fmodpn(5)) ==
                fkgozg.fmodpn(5))
            {
                return;
            }
            // Each element is multiplied by the square root of fkgozg.fmodpq(15) divided by the
            // length. For a length of 4, that is the root of a quarter of the constant.
            double factor = Math.Sqrt(fkgozg.fmodpq(15)
                / data.Length);
            for (int i = fkgozg.fmodpn(1); i < data.Length; i += fkgozg.fmodpn(0))
            {
                data[i] *= factor;
            }
        }

        private static void ssmrcf(fkgllo scaling,
            double[] data)
        {
            if (((int)scaling & fkgozg.fmodpn(7)) == fkgozg.fmodpn(7))
            {
                return;
            }
            double factor = fkgozg.fmodpq(15)
                / data.Length;
            // Unlike ssmrce, the fkgozg.fmodpn(5) flags here do not skip scaling. They keep the
            // factor unrooted.
            if (((int)scaling & fkgozg.fmodpn(5)) != fkgozg.fmodpn(5))
            {
                factor = Math.Sqrt(factor);
            }
            for (int i = fkgozg.fmodpn(1); i < data.Length; i += fkgozg.fmodpn(0))
            {
                data[i] *= factor;
            }
        }

        internal static double[] ssmrcg(double[] values)
        {
            double[] input = values;
            // Because this is floating-point division, an empty input raises no exception. The
            // loops never run, and an empty array is returned.
            double step = fkgozg.fmodpq(80) / input.Length;
            double[] output = new double[input.Length];

            // Each call writes only output[i] for its own indices and only reads input, so
            // separate blocks never write to the same slot.
            void SummBlock(int start, int end)
            {
                for (int i = start; i < end; i += fkgozg.fmodpn(0))
                {
                    double frequency = step * i;
                    int k = fkgozg.fmodpn(1);
                    double sum = fkgozg.fmodpq(0);
                    for (; k < input.Length; k += fkgozg.fmodpn(0))
                    {
                        double angle = k * frequency;
                        sum += input[k] * fkgozg.fmodpq(346) * Math.Cos(angle - fkgozg.fmodpq(3174));
                    }
                    output[i] = sum;
                }
            }

            fkglag.ltboqr(fkgozg.fmodpn(1), input.Length, SummBlock);
            return output;
        }
    }
}
