/*
 * Holds eight hknzbr values and converts them to and from a fixed-layout hknzit sequence. The
 * sequence constructor reads each value from the bkmsig of an hknzhq stored at a slot index given
 * by hkocwy.eudxrm. xtqpcd writes the same values back into those same slots. The two index lists
 * must therefore be kept matching. The value-by-value constructor skips the check that the
 * sequence constructor makes.
 */
using System;
using IronXL.Extensions;

namespace IronXL.Extensions
{
  internal sealed class hknzjw : hknzgb
  {
    /// <summary>
    /// All eight fields are readonly and set once by either constructor, and each property below
    /// returns one of them unchanged.
    /// </summary>
    private readonly hknzbr element1;
    private readonly hknzbr element2;
    private readonly hknzbr element3;
    private readonly hknzbr element4;
    private readonly hknzbr element5;
    private readonly hknzbr element6;
    private readonly hknzbr element7;
    private readonly hknzbr element8;

    public hknzjw(
      hknzbr value1,
      hknzbr value2,
      hknzbr value3,
      hknzbr value4,
      hknzbr value5,
      hknzbr value6,
      hknzbr value7,
      hknzbr value8)
    {
      this.element1 = value1;
      this.element2 = value2;
      this.element3 = value3;
      this.element4 = value4;
      this.element5 = value5;
      this.element6 = value6;
      this.element7 = value7;
      this.element8 = value8;
    }

    public hknzjw(hknzgl sequence)
    {
      // The slot at eudxrm(1) acts as a marker. The ternary yields eudxrm(1) when its
      // bkmsig.onrmwm is nonzero and eudxrm(0) otherwise, and the sequence is rejected with an
      // ArgumentException when that result is zero.
      if ((((hknzhq) sequence[hkocwy.eudxrm(1)]).bkmsig.onrmwm != 0 ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
        throw new ArgumentException(hknzkg.nwhvvs(hkocxb.eudxrw((string) null, (uint) 63008), hkocwy.eudxrm(1461)));
      // Slots are not read in field order: element5 comes from slot eudxrm(2), element6 from
      // eudxrm(8), element7 from eudxrm(22), and xtqpcd relies on this same mapping.
      this.element1 = ((hknzhq) sequence[hkocwy.eudxrm(0)]).bkmsig;
      this.element2 = ((hknzhq) sequence[hkocwy.eudxrm(3)]).bkmsig;
      this.element3 = ((hknzhq) sequence[hkocwy.eudxrm(4)]).bkmsig;
      this.element4 = ((hknzhq) sequence[hkocwy.eudxrm(5)]).bkmsig;
      this.element5 = ((hknzhq) sequence[hkocwy.eudxrm(2)]).bkmsig;
      this.element6 = ((hknzhq) sequence[hkocwy.eudxrm(8)]).bkmsig;
      this.element7 = ((hknzhq) sequence[hkocwy.eudxrm(22)]).bkmsig;
      this.element8 = ((hknzhq) sequence[hkocwy.eudxrm(11)]).bkmsig;
    }

    public hknzbr mfdjdi
    {
      get
      {
        return this.element1;
      }
    }

    public hknzbr mfdjdj
    {
      get
      {
        return this.element2;
      }
    }

    public hknzbr mfdjdk
    {
      get
      {
        return this.element3;
      }
    }

    public hknzbr mfdjdl
    {
      get
      {
        return this.element4;
      }
    }

    public hknzbr mfdjdm
    {
      get
      {
        return this.element5;
      }
    }

    public hknzbr mfdjdn
    {
      get
      {
        return this.element6;
      }
    }

    public hknzbr mfdjdo
    {
      get
      {
        return this.element7;
      }
    }

    public hknzbr mfdjdp
    {
      get
      {
        return this.element8;
      }
    }

    public override hknzgg xtqpcd()
    {
      // The array is sized by eudxrm(29), and any slot not assigned below keeps the default null.
      hknzgb[] elements = new hknzgb[hkocwy.eudxrm(29)];
      // The marker goes into the same slot the sequence constructor inspects before reading
      // values.
      elements[hkocwy.eudxrm(1)] = new hknzhq(hkocwy.eudxrm(1));
      elements[hkocwy.eudxrm(0)] = new hknzhq(this.mfdjdi);
      elements[hkocwy.eudxrm(3)] = new hknzhq(this.mfdjdj);
      elements[hkocwy.eudxrm(4)] = new hknzhq(this.mfdjdk);
      elements[hkocwy.eudxrm(5)] = new hknzhq(this.mfdjdl);
      elements[hkocwy.eudxrm(2)] = new hknzhq(this.mfdjdm);
      elements[hkocwy.eudxrm(8)] = new hknzhq(this.mfdjdn);
      elements[hkocwy.eudxrm(22)] = new hknzhq(this.mfdjdo);
      elements[hkocwy.eudxrm(11)] = new hknzhq(this.mfdjdp);
      return new hknzit(elements);
    }
  }
}
