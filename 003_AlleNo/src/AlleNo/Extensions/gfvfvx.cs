/*
 * Implements gfvfvs for the 384-bit key size. Its constructor decodes the key bytes, looks up
 * named curve parameters through gfvghr.tlresl, and keeps that curve together with a gfvgdd built
 * from them and an identifier; the properties return these stored values.
 */
using System.Security.Cryptography;
namespace AlleNo.Extensions
{
  internal sealed class gfvfvx : gfvfvs
  {
    private byte[] keyBytes;
    private gfvfzs curve;
    private gfvgdd domainParameters;
    private string identifier;

    public Babel.Licensing.ECDsaKeySize qwiege
    {
      get
      {
        return Babel.Licensing.ECDsaKeySize.KeySize384bit;
      }
    }

    public byte[] qwiegf
    {
      get
      {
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

    public gfvfvx()
    {
      // Unlike the 192- and 256-bit classes, this builds the key value with the two-argument
      // gfvfzq constructor, passing gfviii.cnjjhw(36) as the second argument, as the 112-bit class
      // does.
      this.keyBytes = gfvgaq.qrttml(new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("", 58241), gfviii.cnjjhw(319)), gfviii.cnjjhw(36)));
      gfvghb curveParameters = gfvghr.tlresl(gfvgif.fmuscf(gfviil.cnjjig("", 63460), gfviii.cnjjhw(320)));
      this.curve = curveParameters.yertad;
      this.domainParameters = new gfvgdd(curveParameters.yertad, curveParameters.yertae, curveParameters.yertaf, curveParameters.yertag);
      this.identifier = gfvgif.fmuscf(gfviil.cnjjig("", 61486), gfviii.cnjjhw(321));
    }
  }
}
