/*
 * Implements gfvfvs for the 192-bit key size. Its constructor decodes the key bytes, looks up a
 * set of curve parameters by a decoded name through gfvghr.tlresl, and stores a gfvgdd built from
 * them together with an identifier; the properties return these stored values.
 */
using System.Security.Cryptography;
namespace AlleNo.Extensions
{
  internal sealed class gfvfvv : gfvfvs
  {
    private byte[] keyBytes;
    private gfvfzs curve;
    private gfvgdd domainParameters;
    private string identifier;

    public Babel.Licensing.ECDsaKeySize qwiege
    {
      get
      {
        return Babel.Licensing.ECDsaKeySize.KeySize192bit;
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

    public gfvfvv()
    {
      this.keyBytes = gfvgaq.qrttml(new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("", 63604), gfviii.cnjjhw(313))));
      // All four values passed to gfvgdd come from this single lookup result, with yertad also
      // kept as the curve.
      gfvghb curveParameters = gfvghr.tlresl(gfvgif.fmuscf(gfviil.cnjjig("", 61908), gfviii.cnjjhw(314)));
      this.curve = curveParameters.yertad;
      this.domainParameters = new gfvgdd(curveParameters.yertad, curveParameters.yertae, curveParameters.yertaf, curveParameters.yertag);
      this.identifier = gfvgif.fmuscf(gfviil.cnjjig("", 62475), gfviii.cnjjhw(315));
    }
  }
}
