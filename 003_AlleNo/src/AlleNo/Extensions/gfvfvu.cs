/*
 * Implements gfvfvs for the 112-bit key size by building its curve by hand from separately decoded
 * values. The constructor decodes the key bytes, builds a gfvfzu from the three values named
 * fieldPrime, coefficientA and coefficientB, and gets the generator by calling hafraw on that
 * curve. It then combines curve, generator and order into a gfvgdd. All state is set once in the
 * constructor, and the properties only read it back.
 */
using System.Security.Cryptography;
namespace AlleNo.Extensions
{
  internal sealed class gfvfvu : gfvfvs
  {
    private byte[] keyBytes;
    private gfvfzs curve;
    private gfvgdd domainParameters;
    private string identifier;

    public Babel.Licensing.ECDsaKeySize qwiege
    {
      get
      {
        return Babel.Licensing.ECDsaKeySize.KeySize112bit;
      }
    }

    public byte[] qwiegf
    {
      get
      {
        // Returns the field's own array rather than a copy, so a caller that writes into it
        // changes the bytes every later reader of this instance sees.
        return this.keyBytes;
      }
    }

    public gfvfzs qwiegg
    {
      get
      {
        return this.curve;
      }
    }

    public gfvgdd qwiegh
    {
      get
      {
        return this.domainParameters;
      }
    }

    public string qwiegi
    {
      get
      {
        return this.identifier;
      }
    }

    public gfvfvu()
    {
      gfvfzq keyValue = new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig(new byte[45]
      {
        (byte) 1,
        (byte) 250,
        (byte) 106,
        (byte) 117,
        (byte) 137,
        (byte) 75,
        (byte) 98,
        (byte) 150,
        (byte) 211,
        (byte) 160,
        (byte) 44,
        (byte) 23,
        (byte) 197,
        (byte) 37,
        (byte) 210,
        (byte) 243,
        (byte) 249,
        (byte) 211,
        (byte) 50,
        (byte) 18,
        (byte) 59,
        (byte) 129,
        (byte) 223,
        (byte) 240,
        (byte) 49,
        (byte) 12,
        (byte) 38,
        (byte) 1,
        (byte) 58,
        (byte) 223,
        (byte) 39,
        (byte) 160,
        (byte) 93,
        (byte) 73,
        (byte) 0,
        (byte) 106,
        (byte) 77,
        (byte) 215,
        (byte) 159,
        (byte) 231,
        (byte) 178,
        (byte) 97,
        (byte) 203,
        (byte) 141,
        (byte) 23
      }, 60898), gfviii.cnjjhw(304)));
      // The key value is converted to bytes once here, and qwiegf returns the stored result.
      this.keyBytes = gfvgaq.qrttml(keyValue);
      gfvfzq fieldPrime = new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("", 58065), gfviii.cnjjhw(310)), gfviii.cnjjhw(36));
      gfvfzq coefficientA = new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("", 61824), gfviii.cnjjhw(309)), gfviii.cnjjhw(36));
      gfvfzq coefficientB = new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("", 60481), gfviii.cnjjhw(311)), gfviii.cnjjhw(36));
      // The curve must be built before the next line, because the generator comes from this
      // curve's own hafraw method.
      this.curve = new gfvfzu(fieldPrime, coefficientA, coefficientB);
      gfvfzz generator = this.curve.hafraw(gfvgbf.wtaevs(gfvgif.fmuscf(gfviil.cnjjig("", 58172), gfviii.cnjjhw(312))));
      gfvfzq order = new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("", 57916), gfviii.cnjjhw(308)), gfviii.cnjjhw(36));
      // Unlike the other key-size classes, which use a four-argument gfvgdd, this one passes only
      // curve, generator and order.
      this.domainParameters = new gfvgdd(this.curve, generator, order);
      this.identifier = gfvgif.fmuscf(gfviil.cnjjig("", 58233), gfviii.cnjjhw(307));
    }
  }
}
