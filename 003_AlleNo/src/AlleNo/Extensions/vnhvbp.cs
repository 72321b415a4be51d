/*
 * Verifies Ed25519 signatures using BigInteger arithmetic modulo 2^255-19, with points kept in
 * extended twisted Edwards coordinates. The public entry point splits the 64-byte signature into R
 * and S and decodes the public key. It hashes R, the key and the message with SHA-512 into a
 * scalar h, then checks that [S]B - [h]A encodes to exactly the bytes of R. The static constructor
 * must build the curve constants before the base point, because building the base point uses them.
 */
using System;
using System.Numerics;
using System.Security.Cryptography;

namespace AlleNo.Extensions;

internal static class vnhvbp
{
    /// <summary>
    /// Signature length in bytes: R followed by S.
    /// </summary>
    public const int xyualz = 64;
    /// <summary>
    /// Length of a public key and of each signature half.
    /// </summary>
    public const int xyuama = 32;
    private static readonly BigInteger FieldPrime;
    private static readonly BigInteger GroupOrder;
    private static readonly BigInteger CurveD;
    private static readonly BigInteger SqrtMinusOne;
    private static readonly Point BasePoint;
    private static readonly Point Identity;

    /// <summary>
    /// Returns false instead of throwing; any exception during verification is logged in red and
    /// treated as a rejection.
    /// </summary>
    public static bool sbwinr(byte[] signature, byte[] message, byte[] publicKey)
    {

        try
        {
            return VerifyCore(signature, message, publicKey);
        }

        catch (Exception ex)
        {
            IronSoftware.Logger.Log(vnhvdu.yspvfh(17766) + ex.Message + vnhvdu.yspvfh(17735), ConsoleColor.Red);
            return false;
        }
    }

    private static bool VerifyCore(byte[] signature, byte[] message, byte[] publicKey)
    {
        // Wrong lengths or null inputs reject the signature before any arithmetic runs.
        if (signature is null || message is null || publicKey is null || signature.Length != xyualz || publicKey.Length != xyuama)
        {
            return false;
        }

        var encodedR = new byte[xyuama];
        var encodedS = new byte[xyuama];
        Array.Copy(signature, 0, encodedR, 0, xyuama);
        Array.Copy(signature, xyuama, encodedS, 0, xyuama);

        var s = FromBytes(encodedS);
        // Rejecting S at or above the group order keeps each valid signature from having a second
        // encoding S + L.
        if (s >= GroupOrder)
        {
            return false;
        }

        if (!TryDecode(publicKey, out var a))
        {
            return false;
        }

        // The 64-byte hash is read as an unsigned little-endian integer and then reduced into the
        // scalar range.
        var h = Mod(HashToScalar(encodedR, publicKey, message), GroupOrder);
        var check = Add(Multiply(s, BasePoint), Multiply(h, Negate(a)));
        // R is never decoded; it is compared as raw bytes with the re-encoded result.
        return FixedTimeEquals(Encode(check), encodedR);
    }

    private static BigInteger HashToScalar(byte[] first, byte[] second, byte[] third)
    {
        var data = new byte[first.Length + second.Length + third.Length];
        Array.Copy(first, 0, data, 0, first.Length);
        Array.Copy(second, 0, data, first.Length, second.Length);
        Array.Copy(third, 0, data, first.Length + second.Length, third.Length);

        using var ctx = SHA512.Create();
        return FromBytes(ctx.ComputeHash(data));
    }

    private static BigInteger ModP(BigInteger value)
    {
        return Mod(value, FieldPrime);
    }

    private static BigInteger Mod(BigInteger value, BigInteger modulus)
    {
        var remainder = value % modulus;
        // C#'s % keeps the dividend's sign, so -3 % 7 gives -3, which this corrects to 4.
        return remainder.Sign >= 0
            ? remainder
            : remainder + modulus;
    }

    private static BigInteger Inverse(BigInteger value)
    {
        // Uses Fermat's little theorem, which holds because the modulus is prime; an input of zero
        // yields zero.
        return BigInteger.ModPow(ModP(value), FieldPrime - 2, FieldPrime);
    }

    private static BigInteger FromBytes(byte[] bytes)
    {
        // The extra zero byte at the end keeps BigInteger from reading a set top bit as a sign:
        // {0xFF} becomes 255, not -1.
        var tmp = new byte[bytes.Length + 1];
        Array.Copy(bytes, tmp, bytes.Length);
        return new(tmp);
    }

    private static byte[] ToBytes(BigInteger value, int length)
    {
        var array = new byte[length];
        var tmp = value.ToByteArray();
        // Copies at most length little-endian bytes and zero-pads the rest; a sign byte from
        // ToByteArray is dropped for values below 2^255.
        Array.Copy(tmp, array, Math.Min(tmp.Length, length));
        return array;
    }

    private static Point CreateBasePoint()
    {
        // The standard base point has y = 4/5 and an even x.
        var y = ModP(4 * Inverse(5));
        var x = RecoverX(y, false);
        var xValue = x.Value;
        return new(xValue, y, BigInteger.One, ModP(xValue * y));
    }

    private static Point Add(Point first, Point second)
    {
        // Addition formula for a = -1 with k = 2d; e, f, g and h stay unreduced until the final
        // products reduce them.
        var a = ModP((first.Y - first.X) * (second.Y - second.X));
        var b = ModP((first.Y + first.X) * (second.Y + second.X));
        var c = ModP(first.T * 2 * CurveD * second.T);
        var d = ModP(first.Z * 2 * second.Z);
        var e = b - a;
        var f = d - c;
        var g = d + c;
        var h = b + a;
        return new(ModP(e * f), ModP(g * h), ModP(f * g), ModP(e * h));
    }

    private static Point Double(Point point)
    {
        // Doubling for a = -1: d = -X², and e is 2XY obtained as (X+Y)² - X² - Y².
        var a = ModP(point.X * point.X);
        var b = ModP(point.Y * point.Y);
        var c = ModP(2 * point.Z * point.Z);
        var d = ModP(-a);
        var e = ModP((point.X + point.Y) * (point.X + point.Y) - a - b);
        var g = d + b;
        var f = g - c;
        var h = d - b;
        return new(ModP(e * f), ModP(g * h), ModP(f * g), ModP(e * h));
    }

    private static Point Negate(Point point)
    {
        return new(ModP(-point.X), point.Y, point.Z, ModP(-point.T));
    }

    private static Point Multiply(BigInteger scalar, Point point)
    {
        // Right-to-left double-and-add; for scalar 5 (binary 101) it adds P, skips, then adds 4P,
        // giving 5P. A scalar of zero or below returns Identity.
        var result = Identity;
        var addend = point;
        for (; scalar.Sign > 0; scalar >>= 1)
        {
            if (!scalar.IsEven)
            {
                result = Add(result, addend);
            }

            addend = Double(addend);
        }

        return result;
    }

    private static byte[] Encode(Point point)
    {
        // Converts back to affine x and y; y < p < 2^255 leaves bit 255 free to carry the parity
        // of x.
        var zInverse = Inverse(point.Z);
        var x = ModP(point.X * zInverse);
        var y = ModP(point.Y * zInverse);
        var array = ToBytes(y, 32);
        if (!x.IsEven)
        {
            array[31] = (byte)(array[31] | 128);
        }

        return array;
    }

    private static bool TryDecode(byte[] encoded, out Point point)
    {
        point = Identity;
        // Works on a copy so that clearing the sign bit leaves the caller's key bytes unchanged.
        var array = (byte[])encoded.Clone();
        var sign = (array[31] & 128) > 0;
        array[31] = (byte)(array[31] & 127);
        var y = FromBytes(array);
        if (y >= FieldPrime)
        {
            return false;
        }

        var x = RecoverX(y, sign);
        if (!x.HasValue)
        {
            return false;
        }

        point = new(x.Value, y, BigInteger.One, ModP(x.Value * y));
        return true;
    }

    private static BigInteger? RecoverX(BigInteger y, bool sign)
    {
        var ySquared = ModP(y * y);
        var u = ModP(ySquared - 1);
        var v = ModP(CurveD * ySquared + 1);
        var v3 = ModP(v * v * v);
        var v7 = ModP(v3 * v3 * v);
        // Candidate square root of u/v, computed with a single exponentiation.
        var x = ModP(u * v3 * BigInteger.ModPow(ModP(u * v7), (FieldPrime - 5) / 8, FieldPrime));
        var check = ModP(v * x * x);

        if (check != ModP(u))
        {
            // If v·x² is neither u nor -u, u/v has no square root and the bytes are not a curve
            // point.
            if (check != ModP(-u))
            {
                return default;
            }

            x = ModP(x * SqrtMinusOne);
        }

        // Zero has no negative, so an encoding that asks for odd zero is rejected.
        if (x.IsZero & sign)
        {
            return default;
        }

        if (!x.IsEven != sign)
        {
            x = ModP(-x);
        }

        return x;
    }

    private static bool FixedTimeEquals(byte[] first, byte[] second)
    {
        if (first.Length != second.Length)
        {
            return false;
        }

        // ORs every byte difference with no early exit, so the running time does not depend on
        // where a mismatch lies.
        var num = 0;
        for (var i = 0; i < first.Length; i = 1 + i)
        {
            num |= first[i] ^ second[i];
        }

        return num == 0;
    }

    /// <summary>
    /// Assignment order matters: ModP needs FieldPrime, and CreateBasePoint needs CurveD and
    /// SqrtMinusOne (2^((p-1)/4), whose square is -1 mod p).
    /// </summary>
    static vnhvbp()
    {
        FieldPrime = BigInteger.Pow(2, 255) - 19;
        GroupOrder = BigInteger.Pow(2, 252) + BigInteger.Parse(vnhvdu.yspvfh(17751));
        Identity = new(BigInteger.Zero, BigInteger.One, BigInteger.One, BigInteger.Zero);
        CurveD = ModP(-121665 * Inverse(121666));
        SqrtMinusOne = BigInteger.ModPow(2, (FieldPrime - 1) / 4, FieldPrime);
        BasePoint = CreateBasePoint();
    }

    /// <summary>
    /// Extended coordinates: affine x = X/Z and y = Y/Z, with T = XY/Z kept for the addition
    /// formula.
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
