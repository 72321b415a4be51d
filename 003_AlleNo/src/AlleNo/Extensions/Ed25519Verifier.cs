using System;
using System.Numerics;
using System.Security.Cryptography;

namespace AlleNo.Extensions;

/// <summary>
/// Minimal ed25519 (RFC 8032) verifier for the license system, built on BigInteger math.
/// </summary>
internal static class Ed25519Verifier
{
    /// <summary>
    /// A signature is R (32-byte point encoding) followed by S (32-byte little-endian scalar);
    /// VerifyCore rejects any other length.
    /// </summary>
    public const int SignatureLength = 64;
    public const int PublicKeyLength = 32;

    /// <summary>
    /// Field arithmetic is mod p = 2^255 - 19; group scalars are reduced mod GroupOrder.
    /// </summary>
    private static readonly BigInteger FieldPrime = BigInteger.Pow(2, 255) - 19;
    private static readonly BigInteger GroupOrder = BigInteger.Pow(2, 252) + BigInteger.Parse("27742317777372353535851937790883648493");
    private static readonly BigInteger CurveD = Mod(-121665 * Inverse(121666));
    /// <summary>
    /// Valid because p ≡ 5 (mod 8), so 2^((p-1)/4) squares to -1 mod p.
    /// </summary>
    private static readonly BigInteger SqrtMinusOne = BigInteger.ModPow(2, (FieldPrime - 1) / 4, FieldPrime);

    private static readonly EdwardsPoint BasePoint = CreateBasePoint();
    private static readonly EdwardsPoint Identity = new(0, 1, 1, 0);

    /// <summary>
    /// Verifies an ed25519 signature. All three args are raw bytes (64-byte
    /// signature R + S, arbitrary message, 32-byte public key A).
    /// Returns false instead of throwing on malformed inputs.
    /// </summary>
    public static bool Verify(byte[] signature, byte[] message, byte[] publicKey)
    {
        // Any exception, including one from the type initializer or malformed data, becomes false
        // plus a log line, so callers never see a throw.
        try
        {
            return VerifyCore(signature, message, publicKey);
        }
        catch (Exception ex)
        {
            IronSoftware.Logger.Log($"[TortaNor Edition] supplied license is not valid. " +
                $"Verification failed: {ex.Message}", ConsoleColor.Red);
            return false;
        }
    }

    private static bool VerifyCore(byte[] signature, byte[] message, byte[] publicKey)
    {
        if (signature is null || message is null || publicKey is null) return false;
        if (signature.Length != SignatureLength || publicKey.Length != PublicKeyLength) return false;

        byte[] rebytes = new byte[32];
        Array.Copy(signature, 0, rebytes, 0, 32);
        byte[] svbytes = new byte[32];
        Array.Copy(signature, 32, svbytes, 0, 32);

        var sv = FromLittleEndian(svbytes);
        // Rejecting S >= L blocks a second valid encoding of the same signature (S + L).
        if (sv >= GroupOrder) return false; // non-canonical S

        // Decode A
        if (!TryDecodePoint(publicKey, out var pA)) return false;

        // k = H(R || A || M) mod L
        var kHash = HashToInteger(rebytes, publicKey, message);
        // The 512-bit SHA-512 digest is reduced mod L before use as a scalar.
        var kModL = ModReduce(kHash, GroupOrder);

        // [S]B + [k](-A) must encode to R
        var check = Add(Multiply(sv, BasePoint), Multiply(kModL, Negate(pA)));

        // Comparing encodings rather than decoding R means a non-canonical R can never match,
        // since Encode always yields canonical bytes.
        return FixedTimeEquals(Encode(check), rebytes);
    }

    private static BigInteger HashToInteger(byte[] first, byte[] second, byte[] third)
    {
        // Hashed order is R, then A, then the message; swapping arguments changes k and every
        // signature fails.
        byte[] buf = new byte[first.Length + second.Length + third.Length];
        Array.Copy(first, 0, buf, 0, first.Length);
        Array.Copy(second, 0, buf, first.Length, second.Length);
        Array.Copy(third, 0, buf, first.Length + second.Length, third.Length);
        using var sha = SHA512.Create();
        return FromLittleEndian(sha.ComputeHash(buf));
    }

    private static BigInteger Mod(BigInteger value) => ModReduce(value, FieldPrime);
    private static BigInteger ModReduce(BigInteger value, BigInteger modulus)
    {
        var r = value % modulus;
        // BigInteger % keeps the dividend's sign, so negatives are shifted up; e.g. -3 mod 7 gives
        // -3, then 4.
        return r.Sign >= 0 ? r : r + modulus;
    }
    /// <summary>
    /// Fermat inverse: value^(p-2) mod p. A zero input yields zero rather than an error.
    /// </summary>
    private static BigInteger Inverse(BigInteger value) => BigInteger.ModPow(Mod(value), FieldPrime - 2, FieldPrime);

    private static BigInteger FromLittleEndian(byte[] bytes)
    {
        // Append a 0x00 byte so the top bit of the last byte can't make
        // the BigInteger interpret it as negative.
        byte[] padded = new byte[bytes.Length + 1];
        Array.Copy(bytes, padded, bytes.Length);
        // padded[length] stays 0x00 by default
        return new BigInteger(padded);
    }

    private static byte[] ToLittleEndian(BigInteger value, int length)
    {
        byte[] raw = value.ToByteArray();
        byte[] result = new byte[length];
        // Values from Mod are below 2^255 and fit in 32 bytes; shorter arrays are zero-padded at
        // the top.
        Array.Copy(raw, result, Math.Min(raw.Length, length));
        // ToByteArray is already LE; exactly what we need.
        return result;
    }

    private static EdwardsPoint CreateBasePoint()
    {
        var By = Mod(4 * Inverse(5));
        var Bx = RecoverX(By, false).Value;

        return new EdwardsPoint(Bx, By, BigInteger.One, Mod(Bx * By));
    }

    private static EdwardsPoint Add(EdwardsPoint p, EdwardsPoint q)
    {
        var a = Mod((p.Y - p.X) * (q.Y - q.X));
        var b = Mod((p.Y + p.X) * (q.Y + q.X));
        var c = Mod(p.T * 2 * CurveD * q.T);
        var d = Mod(p.Z * 2 * q.Z);
        // Differences and sums here stay unreduced; only products are passed through Mod.
        var e = b - a;
        var f = d - c;
        var g = d + c;
        var h = b + a;
        return new EdwardsPoint(Mod(e * f), Mod(g * h), Mod(f * g), Mod(e * h));
    }

    private static EdwardsPoint Double(EdwardsPoint p)
    {
        var a = Mod(p.X * p.X);
        var b = Mod(p.Y * p.Y);
        var c = Mod(2 * p.Z * p.Z);
        var d = Mod(-a);
        var e = Mod((p.X + p.Y) * (p.X + p.Y) - a - b);
        var f = d + b;
        var g = f - c;
        var h = d - b;
        return new EdwardsPoint(Mod(e * g), Mod(f * h), Mod(g * f), Mod(e * h));
    }

    private static EdwardsPoint Negate(EdwardsPoint p) =>
        new(Mod(-p.X), p.Y, p.Z, Mod(-p.T));

    private static EdwardsPoint Multiply(BigInteger scalar, EdwardsPoint point)
    {
        // Double-and-add from the low bit; time depends on the scalar, which here is public data
        // only.
        var n1 = Identity;
        var n2 = point;
        while (scalar.Sign > 0)
        {
            if (!scalar.IsEven) n1 = Add(n1, n2);
            n2 = Double(n2);
            scalar >>= 1;
        }
        return n1;
    }

    private static byte[] Encode(EdwardsPoint p)
    {
        var iz = Inverse(p.Z);
        var ActualX = Mod(p.X * iz);
        var Ay = Mod(p.Y * iz);

        byte[] r = ToLittleEndian(Ay, 32);
        // The top bit of byte 31 carries the parity of x, which is free because y < 2^255.
        if (!ActualX.IsEven)
            r[31] |= 0x80;
        return r;
    }

    private static bool TryDecodePoint(byte[] encoded, out EdwardsPoint point)
    {
        point = Identity;
        byte[] y = (byte[])encoded.Clone();
        bool fxSign = (y[31] & 0x80) != 0;
        // Clearing the sign bit on the clone leaves the caller's key bytes unchanged.
        y[31] &= 0x7F;
        var yBig = FromLittleEndian(y);
        // A y at or above p is a non-canonical encoding and is refused.
        if (yBig >= FieldPrime) return false;
        var maybeX = RecoverX(yBig, fxSign);
        if (maybeX is null) return false;
        point = new EdwardsPoint(maybeX.Value, yBig, BigInteger.One, Mod(maybeX.Value * yBig));
        return true;
    }

    private static BigInteger? RecoverX(BigInteger y, bool sign)
    {
        var yy = Mod(y * y);
        var u = Mod(yy - 1);
        var v = Mod(CurveD * yy + 1);
        var v3 = Mod(v * v * v);
        var v7 = Mod(v3 * v3 * v);
        // Candidate root x = u·v^3·(u·v^7)^((p-5)/8), one exponentiation for both the square root
        // and the division by v.
        var x = Mod(u * v3 * BigInteger.ModPow(Mod(u * v7), (FieldPrime - 5) / 8, FieldPrime));
        var vx2 = Mod(v * x * x);
        if (vx2 != Mod(u))
        {
            if (vx2 != Mod(-u))
                return null;
            // If v·x^2 = -u, multiplying by sqrt(-1) gives the true root; otherwise no point has
            // this y.
            x = Mod(x * SqrtMinusOne);
        }
        // x = 0 has no negative form, so a set sign bit is invalid.
        if (x.IsZero && sign)
            return null;
        if (!x.IsEven != sign)
            x = Mod(-x);
        return x;
    }

    private static bool FixedTimeEquals(byte[] left, byte[] right)
    {
        if (left.Length != right.Length) return false;
        int r = 0;
        // Every byte is examined with no early exit, so running time does not reveal where a
        // mismatch occurs.
        for (int i = 0; i < left.Length; i++)
            r |= left[i] ^ right[i];
        return r == 0;
    }

    private readonly struct EdwardsPoint
    {
        /// <summary>
        /// Extended coordinates: x = X/Z, y = Y/Z, and T = XY/Z.
        /// </summary>
        public readonly BigInteger X, Y, Z, T;
        public EdwardsPoint(BigInteger x, BigInteger y, BigInteger z, BigInteger t)
        { X = x; Y = y; Z = z; T = t; }
    }
}
