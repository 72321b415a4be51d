/*
 * Implements gfvfvs for the 256-bit key size. Its constructor decodes the key bytes, looks up a
 * set of curve parameters by name through gfvghr.tlresl, and keeps that curve together with a
 * gfvgdd made from the lookup's four members; the properties return the stored fields.
 */
using System.Security.Cryptography;
namespace AlleNo.Extensions
{
  internal sealed class gfvfvw : gfvfvs
  {
    private byte[] keyBytes;
    private gfvfzs curve;
    private gfvgdd domainParameters;
    private string identifier;

    public Babel.Licensing.ECDsaKeySize qwiege
    {
      get
      {
        return Babel.Licensing.ECDsaKeySize.KeySize256bit;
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

    public gfvfvw()
    {
      this.keyBytes = gfvgaq.qrttml(new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("", 62900), gfviii.cnjjhw(316))));
      gfvghb curveParameters = gfvghr.tlresl(gfvgif.fmuscf(gfviil.cnjjig("", 62000), gfviii.cnjjhw(318)));
      this.curve = curveParameters.yertad;
      // The curve field and the first gfvgdd argument are the same yertad object, so both describe
      // one curve.
      this.domainParameters = new gfvgdd(curveParameters.yertad, curveParameters.yertae, curveParameters.yertaf, curveParameters.yertag);
      this.identifier = gfvgif.fmuscf(gfviil.cnjjig("", 61263), gfviii.cnjjhw(317));
    }
  }
}
