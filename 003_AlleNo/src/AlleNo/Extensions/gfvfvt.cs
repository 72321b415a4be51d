/*
 * Picks one of five implementations of gfvfvs, either from a Babel.Licensing.ECDsaKeySize value or
 * from the length of a key byte array. pshtde switches on the enum. pshtdf and pshtdg each test a
 * different set of length ranges in a fixed order and return the first match. Every call builds a
 * new instance, so that instance's constructor runs again each time. Input that matches no case
 * throws ArgumentException, with a message decoded through gfvgif.fmuscf and gfviil.cnjjig.
 */
using System;
using System.Security.Cryptography;
namespace AlleNo.Extensions
{
  internal static class gfvfvt
  {
    /// <summary>
    /// Maps each of the five defined key sizes to its class: 112-bit to gfvfvu, 192 to gfvfvv, 256
    /// to gfvfvw, 384 to gfvfvx and 521 to gfvfvy.
    /// </summary>
    public static gfvfvs pshtde(Babel.Licensing.ECDsaKeySize keySize)
    {
      switch (keySize)
      {
        case Babel.Licensing.ECDsaKeySize.KeySize112bit:
          return new gfvfvu();
        case Babel.Licensing.ECDsaKeySize.KeySize192bit:
          return new gfvfvv();
        case Babel.Licensing.ECDsaKeySize.KeySize256bit:
          return new gfvfvw();
        case Babel.Licensing.ECDsaKeySize.KeySize384bit:
          return new gfvfvx();
        case Babel.Licensing.ECDsaKeySize.KeySize521bit:
          return new gfvfvy();
        // This case is reached only by a value outside the five named members, such as an integer
        // cast to the enum.
        default:
          throw new ArgumentException(gfvgif.fmuscf(gfviil.cnjjig(new byte[154]
          {
            (byte) 240,
            (byte) 234,
            (byte) 8,
            (byte) 110,
            (byte) 130,
            (byte) 149,
            (byte) 51,
            (byte) 132,
            (byte) 98,
            (byte) 41,
            (byte) 202,
            (byte) 247,
            (byte) 181,
            (byte) 126,
            (byte) 174,
            (byte) 235,
            (byte) 225,
            (byte) 27,
            (byte) 129,
            (byte) 23,
            (byte) 232,
            (byte) 221,
            (byte) 126,
            (byte) 131,
            (byte) 227,
            (byte) 85,
            (byte) 128,
            (byte) 149,
            (byte) 152,
            (byte) 232,
            (byte) 197,
            (byte) 33,
            (byte) 17,
            (byte) 158,
            (byte) 130,
            (byte) 185,
            (byte) 44,
            (byte) 183,
            (byte) 213,
            (byte) 141,
            (byte) 226,
            (byte) 113,
            (byte) 50,
            (byte) 174,
            (byte) 156,
            (byte) 215,
            (byte) 232,
            (byte) 129,
            (byte) 24,
            (byte) 143,
            (byte) 146,
            (byte) 141,
            (byte) 185,
            (byte) 135,
            (byte) 235,
            (byte) 202,
            (byte) 170,
            (byte) 174,
            (byte) 219,
            (byte) 218,
            (byte) 171,
            (byte) 138,
            (byte) 137,
            (byte) 128,
            (byte) 154,
            (byte) 160,
            (byte) 131,
            (byte) 190,
            (byte) 141,
            (byte) 221,
            (byte) 251,
            (byte) 182,
            (byte) 228,
            (byte) 153,
            (byte) 222,
            (byte) 19,
            (byte) 191,
            (byte) 194,
            (byte) 142,
            (byte) 161,
            (byte) 226,
            (byte) 200,
            (byte) 149,
            (byte) 137,
            (byte) 147,
            (byte) 147,
            (byte) 43,
            (byte) 168,
            (byte) 180,
            (byte) 136,
            (byte) 136,
            (byte) 169,
            (byte) 128,
            (byte) 143,
            (byte) 226,
            (byte) 184,
            (byte) 133,
            (byte) 31,
            (byte) 228,
            (byte) 255,
            (byte) 129,
            (byte) 235,
            (byte) 242,
            (byte) 136,
            (byte) 130,
            (byte) 138,
            (byte) 148,
            (byte) 157,
            (byte) 133,
            (byte) 8,
            (byte) 26,
            (byte) 196,
            (byte) 225,
            (byte) 1,
            (byte) 7,
            (byte) 130,
            (byte) 227,
            (byte) 78,
            (byte) 130,
            (byte) 99,
            (byte) 15,
            (byte) 138,
            (byte) 139,
            (byte) 28,
            (byte) 21,
            (byte) 213,
            (byte) 242,
            (byte) 203,
            (byte) 213,
            (byte) 240,
            (byte) 212,
            (byte) 162,
            (byte) 130,
            (byte) 133,
            (byte) 224,
            (byte) 223,
            (byte) 31,
            (byte) 116,
            (byte) 104,
            (byte) 164,
            (byte) 191,
            (byte) 207,
            (byte) 156,
            (byte) 194,
            (byte) 231,
            (byte) 210,
            (byte) 162,
            (byte) 117,
            (byte) 102,
            (byte) 222,
            (byte) 2,
            (byte) 148,
            (byte) 131,
            (byte) 149
          }, 61059), gfviii.cnjjhw(300)));
      }
    }

    /// <summary>
    /// Chooses an implementation from keyData.Length alone, testing ranges top to bottom so that
    /// the earliest matching range wins; the bytes themselves are never read.
    /// </summary>
    public static gfvfvs pshtdf(byte[] keyData)
    {
      // A null keyData throws NullReferenceException here, before any range is tested.
      int length = keyData.Length;
      if (length >= 66 && length <= 78)
        return new gfvfvu();
      if (length >= 34 && length <= 47)
        return new gfvfvv();
      // Lengths 34 to 47 are already claimed by the previous test, so this branch returns gfvfvw
      // only for lengths 25 to 33 and 48 to 49; for example, 40 gives gfvfvv and 30 gives gfvfvw.
      if (length >= 25 && length <= 49)
        return new gfvfvw();
      if (length >= 171 && length <= 204)
        return new gfvfvx();
      if (length >= 222 && length <= 247)
        return new gfvfvy();
      // The formatted message includes the rejected length, such as 50 or 100, which fall between
      // the ranges above.
      throw new ArgumentException(string.Format(gfvgif.fmuscf(gfviil.cnjjig(new byte[15]
      {
        (byte) 173,
        (byte) 139,
        (byte) 35,
        (byte) 19,
        (byte) 206,
        (byte) 128,
        (byte) 128,
        (byte) 232,
        (byte) 142,
        (byte) 141,
        (byte) 186,
        (byte) 255,
        (byte) 246,
        (byte) 190,
        (byte) 233
      }, 59561), gfviii.cnjjhw(301)), (object) length));
    }

    /// <summary>
    /// Uses a different set of length ranges from pshtdf and tests them in a different order, so
    /// the same array length can map to a different class here; for example, length 40 gives gfvfvv
    /// in pshtdf but gfvfvw here.
    /// </summary>
    public static gfvfvs pshtdg(byte[] keyData)
    {
      int length = keyData.Length;
      if (length >= 73 && length <= 80)
        return new gfvfvv();
      if (length >= 13 && length <= 35)
        return new gfvfvu();
      // Lengths 31 to 35 are already taken by gfvfvu and 73 to 80 by gfvfvv, so this returns
      // gfvfvw for 36 to 72 and for 81 to 92.
      if (length >= 31 && length <= 92)
        return new gfvfvw();
      if (length >= 34 && length <= 47)
        return new gfvfvx();
      // Because the 31 to 92 test runs first, this returns gfvfvy only for lengths 93 to 302; for
      // example, 50 gives gfvfvw while 100 gives gfvfvy.
      if (length >= 49 && length <= 302)
        return new gfvfvy();
      // Lengths below 13 or above 302 reach this throw, and the rejected length is formatted into
      // the message.
      throw new ArgumentException(string.Format(gfvgif.fmuscf(gfviil.cnjjig(new byte[18]
      {
        (byte) 176,
        (byte) 230,
        (byte) 119,
        (byte) 141,
        (byte) 243,
        (byte) 216,
        (byte) 244,
        (byte) 219,
        (byte) 175,
        (byte) 254,
        (byte) 208,
        (byte) 196,
        (byte) 185,
        (byte) 218,
        (byte) 136,
        (byte) 248,
        (byte) 245,
        (byte) 174
      }, 59375), gfviii.cnjjhw(303)), (object) length));
    }
  }
}
