/*
 * Verifies an EdDSA-style signature over a twisted Edwards curve in extended coordinates, using
 * SHA-512 and BigInteger arithmetic modulo FieldPrime. fdncwc is the entry point: it wraps
 * VerifyCore, which splits the signature into R and S, decodes the public key into a Point, hashes
 * R, the key and the message into a scalar, and checks that S·BasePoint − h·PublicKey encodes back
 * to R. The static constructor must run first, since every point operation reads FieldPrime,
 * CurveD, SqrtMinusOne, Identity or BasePoint.
 */
using System;
using System.Numerics;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    internal static class aetynn
    {
        public const int skuspi = 64;
        public const int skuspj = 32;
        private static readonly BigInteger FieldPrime;
        private static readonly BigInteger GroupOrder;
        private static readonly BigInteger CurveD;
        private static readonly BigInteger SqrtMinusOne;
        private static readonly Point BasePoint;
        private static readonly Point Identity;

        /// <summary>
        /// Any exception from decoding or arithmetic is logged and turned into false, so callers
        /// only ever see a bool.
        /// </summary>
        public static bool fdncwc(byte[] signature, byte[] message, byte[] publicKey)
        {
            try
            {
                return VerifyCore(signature, message, publicKey);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(aetyps.alufbm(3495) + ex.Message + aetyps.alufbm(3526), (ConsoleColor)aetypt.alufbp(4));
                return false;
            }
        }

        private static bool VerifyCore(byte[] signature, byte[] message, byte[] publicKey)
        {
            // Only a signature and key of the expected fixed lengths get past this check; the
            // first half of the signature is R and the second half is S.
            if (signature == null || message == null || publicKey == null || signature.Length != aetypt.alufbp(16) || publicKey.Length != aetypt.alufbp(30))
            {
                return false;
            }
            byte[] encodedR = new byte[aetypt.alufbp(30)];
            byte[] encodedS = new byte[aetypt.alufbp(30)];
            Array.Copy(signature, 0, encodedR, 0, aetypt.alufbp(30));
            Array.Copy(signature, aetypt.alufbp(30), encodedS, 0, aetypt.alufbp(30));
            BigInteger s = FromLittleEndian(encodedS);
            // An S at or above the group order is rejected, so each valid signature has only one S
            // encoding.
            if (s >= GroupOrder)
            {
                return false;
            }
            if (!TryDecodePoint(publicKey, out Point publicPoint))
            {
                return false;
            }
            BigInteger h = Mod(HashToScalar(encodedR, publicKey, message), GroupOrder);
            // s·B + h·(−A) equals R exactly when the signature was made with A's secret, which is
            // why the re-encoded point is compared with the original R bytes.
            Point check = AddPoints(ScalarMultiply(s, BasePoint), ScalarMultiply(h, NegatePoint(publicPoint)));
            return FixedTimeEquals(EncodePoint(check), encodedR);
        }

        private static BigInteger HashToScalar(byte[] first, byte[] second, byte[] third)
        {
            byte[] data = new byte[first.Length + second.Length + third.Length];
            Array.Copy(first, 0, data, 0, first.Length);
            Array.Copy(second, 0, data, first.Length, second.Length);
            Array.Copy(third, 0, data, first.Length + second.Length, third.Length);
            using (SHA512 sha = SHA512.Create())
            {
                return FromLittleEndian(sha.ComputeHash(data));
            }
        }

        private static BigInteger ModP(BigInteger value)
        {
            return Mod(value, FieldPrime);
        }

        private static BigInteger Mod(BigInteger value, BigInteger modulus)
        {
            // C# % keeps the dividend's sign: −3 % 7 gives −3, and adding 7 yields 4, so the
            // result always lies in [0, modulus).
            BigInteger result = value % modulus;
            if (result.Sign >= 0)
            {
                return result;
            }
            return result + modulus;
        }

        private static BigInteger Invert(BigInteger value)
        {
            // Modular exponentiation of the reduced value; EncodePoint and the constructor use it
            // wherever the code divides in the field.
            return BigInteger.ModPow(ModP(value), FieldPrime - aetypt.alufbp(5), FieldPrime);
        }

        private static BigInteger FromLittleEndian(byte[] bytes)
        {
            // The extra trailing zero byte keeps the value non-negative: {0xFF} alone would read
            // as −1, with the pad it reads as 255.
            byte[] array = new byte[bytes.Length + 1];
            Array.Copy(bytes, array, bytes.Length);
            return new BigInteger(array);
        }

        private static byte[] ToLittleEndian(BigInteger value, int length)
        {
            byte[] array = new byte[length];
            // ToByteArray is little-endian and may add a sign byte (255 gives {0xFF,0x00});
            // copying at most length bytes drops it and zero-pads short values.
            byte[] bytes = value.ToByteArray();
            Array.Copy(bytes, array, Math.Min(bytes.Length, length));
            return array;
        }

        private static Point CreateBasePoint()
        {
            BigInteger y = ModP(aetypt.alufbp(7) * Invert(aetypt.alufbp(8)));
            // The even-x root is chosen; if no root existed, .Value would throw inside the static
            // constructor.
            BigInteger? recovered = RecoverX(y, false);
            BigInteger x = recovered.Value;
            return new Point(x, y, BigInteger.One, ModP(x * y));
        }

        private static Point AddPoints(Point p, Point q)
        {
            // Extended-coordinate addition; Identity (0,1,1,0) acts as the neutral element, which
            // ScalarMultiply relies on when it starts from it.
            BigInteger a = ModP((p.Y - p.X) * (q.Y - q.X));
            BigInteger b = ModP((p.Y + p.X) * (q.Y + q.X));
            BigInteger c = ModP(p.T * aetypt.alufbp(5) * CurveD * q.T);
            BigInteger d = ModP(p.Z * aetypt.alufbp(5) * q.Z);
            BigInteger e = b - a;
            BigInteger f = d - c;
            BigInteger g = d + c;
            BigInteger h = b + a;
            return new Point(ModP(e * f), ModP(g * h), ModP(f * g), ModP(e * h));
        }

        private static Point DoublePoint(Point p)
        {
            BigInteger a = ModP(p.X * p.X);
            BigInteger b = ModP(p.Y * p.Y);
            BigInteger c = ModP(aetypt.alufbp(5) * p.Z * p.Z);
            BigInteger d = ModP(-a);
            BigInteger e = ModP((p.X + p.Y) * (p.X + p.Y) - a - b);
            BigInteger g = d + b;
            BigInteger f = g - c;
            BigInteger h = d - b;
            return new Point(ModP(e * f), ModP(g * h), ModP(f * g), ModP(e * h));
        }

        private static Point NegatePoint(Point p)
        {
            return new Point(ModP(-p.X), p.Y, p.Z, ModP(-p.T));
        }

        /// <summary>
        /// Right-to-left double-and-add: for 5 (binary 101), bit 1 adds P (a=P, b=2P), bit 0 only
        /// doubles (b=4P), bit 1 adds 4P (a=5P). A zero scalar returns Identity.
        /// </summary>
        private static Point ScalarMultiply(BigInteger scalar, Point point)
        {
            Point a = Identity;
            Point b = point;
            while (scalar.Sign > 0)
            {
                if (!scalar.IsEven)
                {
                    a = AddPoints(a, b);
                }
                b = DoublePoint(b);
                scalar >>= 1;
            }
            return a;
        }

        private static byte[] EncodePoint(Point p)
        {
            // Dividing by Z converts to affine x and y before encoding, since many (X,Y,Z,T)
            // tuples denote the same point.
            BigInteger zInverse = Invert(p.Z);
            BigInteger y = ModP(p.Y * zInverse);
            BigInteger x = ModP(p.X * zInverse);
            byte[] array = ToLittleEndian(y, aetypt.alufbp(30));
            if (!x.IsEven)
            {
                // Only y is stored; x's parity goes into a flag bit so TryDecodePoint can pick the
                // matching square root.
                array[aetypt.alufbp(658)] = (byte)(array[aetypt.alufbp(658)] | aetypt.alufbp(1061));
            }
            return array;
        }

        private static bool TryDecodePoint(byte[] encoded, out Point point)
        {
            point = Identity;
            // Cloned so clearing the flag bit does not alter the caller's public key array.
            byte[] value = (byte[])encoded.Clone();
            bool xIsOdd = (value[aetypt.alufbp(658)] & aetypt.alufbp(1061)) != 0;
            value[aetypt.alufbp(658)] = (byte)(value[aetypt.alufbp(658)] & aetypt.alufbp(1017));
            BigInteger y = FromLittleEndian(value);
            if (y >= FieldPrime)
            {
                return false;
            }
            BigInteger? x = RecoverX(y, xIsOdd);
            if (!x.HasValue)
            {
                return false;
            }
            point = new Point(x.Value, y, BigInteger.One, ModP(x.Value * y));
            return true;
        }

        private static BigInteger? RecoverX(BigInteger y, bool xIsOdd)
        {
            BigInteger ySquared = ModP(y * y);
            BigInteger u = ModP(ySquared - 1);
            BigInteger v = ModP(CurveD * ySquared + 1);
            BigInteger vCubed = ModP(v * v * v);
            BigInteger vSeventh = ModP(vCubed * vCubed * v);
            // Candidate root of x² = u/v with u = y²−1 and v = d·y²+1, computed with one
            // exponentiation instead of a division.
            BigInteger x = ModP(u * vCubed * BigInteger.ModPow(ModP(u * vSeventh), (FieldPrime - aetypt.alufbp(8)) / aetypt.alufbp(skuspj), FieldPrime));
            BigInteger check = ModP(v * x * x);
            if (check != ModP(u))
            {
                if (check != ModP(-u))
                {
                    return null;
                }
                // If v·x² came out as −u, multiplying by the square root of −1 fixes the sign; if
                // it matched neither, y has no point and null is returned.
                x = ModP(x * SqrtMinusOne);
            }
            // Zero has no odd negation, so a zero x with the odd flag set cannot be encoded.
            if (x.IsZero & xIsOdd)
            {
                return null;
            }
            // Negating x picks the root whose low bit matches the stored flag.
            if (!x.IsEven != xIsOdd)
            {
                x = ModP(-x);
            }
            return x;
        }

        private static bool FixedTimeEquals(byte[] left, byte[] right)
        {
            if (left.Length != right.Length)
            {
                return false;
            }
            int num = 0;
            for (int i = 0; i < left.Length; i++)
            {
                // Differences are ORed over every byte with no early exit, so timing does not
                // depend on where a mismatch occurs.
                num |= left[i] ^ right[i];
            }
            return num == 0;
        }

        static aetynn()
        {
            // Order matters: FieldPrime must be set before ModP is called, and CurveD and
            // SqrtMinusOne before CreateBasePoint, which goes through RecoverX.
            FieldPrime = BigInteger.Pow(aetypt.alufbp(5), aetypt.alufbp(678)) - aetypt.alufbp(62);
            GroupOrder = BigInteger.Pow(aetypt.alufbp(5), aetypt.alufbp(1065)) + BigInteger.Parse(aetyps.alufbm(3522));
            CurveD = ModP(aetypt.alufbp(1066) * Invert(aetypt.alufbp(1067)));
            SqrtMinusOne = BigInteger.ModPow(aetypt.alufbp(5), (FieldPrime - 1) / aetypt.alufbp(7), FieldPrime);
            Identity = new Point(BigInteger.Zero, BigInteger.One, BigInteger.One, BigInteger.Zero);
            BasePoint = CreateBasePoint();
        }

        /// <summary>
        /// Affine x = X/Z and y = Y/Z, with T = XY/Z; points built from affine values use Z = 1 and
        /// T = x·y.
        /// </summary>
        private readonly struct Point
        {
            public readonly BigInteger X;
            public readonly BigInteger Y;
            public readonly BigInteger Z;
            public readonly BigInteger T;

            public Point(BigInteger x, BigInteger y, BigInteger z, BigInteger t)
            {
                X = x;
                Y = y;
                Z = z;
                T = t;
            }
        }
    }
}
