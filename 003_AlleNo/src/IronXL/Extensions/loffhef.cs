using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
  /// <summary>
  /// Holds a set of shared static yexnii values. Static initializers run once, in declaration
  /// order, so chqlyl is built before the fields below insert it into their strings.
  /// </summary>
  abstract class yexnki
  {

    #region Source Portion
    /// <summary>
    /// Base value of the group. Each field from chqlym to chqlzq is chqlyl's string form followed
    /// by a further piece from yexnkv.crgplb, so changing this one changes all of them.
    /// </summary>
    public static readonly yexnii chqlyl = new yexnii(yexnkv.crgplb(yexryt.qobowp(219302), yexryu.qobowp(2789)));
    public static readonly yexnii chqlym = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(219210), yexryu.qobowp(2790))}");
    public static readonly yexnii chqlyn = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(219203), yexryu.qobowp(2791))}");
    public static readonly yexnii chqlyo = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(219224), yexryu.qobowp(2792))}");
    public static readonly yexnii chqlyp = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(219217), yexryu.qobowp(2668))}");
    public static readonly yexnii chqlyq = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(219246), yexryu.qobowp(2793))}");
    public static readonly yexnii chqlyr = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(219239), yexryu.qobowp(2794))}");
    public static readonly yexnii chqlys = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(219260), yexryu.qobowp(2795))}");
    public static readonly yexnii chqlyt = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(219253), yexryu.qobowp(2796))}");
    public static readonly yexnii chqlyu = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(219250), yexryu.qobowp(2797))}");
    public static readonly yexnii chqlyv = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(219147), yexryu.qobowp(2798))}");
    public static readonly yexnii chqlyw = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(219165), yexryu.qobowp(2206))}");
    public static readonly yexnii chqlyx = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(219159), yexryu.qobowp(874))}");
    public static readonly yexnii chqlyy = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(219177), yexryu.qobowp(2799))}");
    public static readonly yexnii chqlyz = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(219171), yexryu.qobowp(2535))}");
    public static readonly yexnii chqlza = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(219189), yexryu.qobowp(2800))}");
    public static readonly yexnii chqlzb = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(221135), yexryu.qobowp(2801))}");
    public static readonly yexnii chqlzc = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(221121), yexryu.qobowp(2802))}");
    public static readonly yexnii chqlzd = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(221147), yexryu.qobowp(2618))}");
    public static readonly yexnii chqlze = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(221165), yexryu.qobowp(2803))}");
    public static readonly yexnii chqlzf = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(221159), yexryu.qobowp(2804))}");
    public static readonly yexnii chqlzg = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(221177), yexryu.qobowp(1373))}");
    public static readonly yexnii chqlzh = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(221171), yexryu.qobowp(1418))}");
    public static readonly yexnii chqlzi = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(221061), yexryu.qobowp(2805))}");
    public static readonly yexnii chqlzj = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(221087), yexryu.qobowp(2806))}");
    public static readonly yexnii chqlzk = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(221073), yexryu.qobowp(2807))}");
    public static readonly yexnii chqlzl = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(221099), yexryu.qobowp(2808))}");
    public static readonly yexnii chqlzm = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(221117), yexryu.qobowp(2809))}");
    public static readonly yexnii chqlzn = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(221111), yexryu.qobowp(1623))}");
    public static readonly yexnii chqlzo = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(221001), yexryu.qobowp(2810))}");
    public static readonly yexnii chqlzp = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(220995), yexryu.qobowp(1265))}");
    public static readonly yexnii chqlzq = new yexnii($"{chqlyl}{yexnkv.crgplb(yexryt.qobowp(221013), yexryu.qobowp(2811))}");
    /// <summary>
    /// These two are not built from chqlyl. They reuse instances already held in yexnjx.
    /// </summary>
    public static readonly yexnii chqlzr = yexnjx.mykqke;
    public static readonly yexnii chqlzs = yexnjx.mykqkk;
    #endregion Source Portion


    protected yexnki()
    {
    }
  }
  abstract class yexnkj
  {

    #region Source Portion
    public static readonly yexnii oqtrec;
    public static readonly yexnii oqtred;
    public static readonly yexnii oqtree;
    public static readonly yexnii oqtref;

    #endregion Source Portion

    protected yexnkj()
    {
    }
  }
  /// <summary>
  /// Holds an identifier, a payload and an optional yexnhc set, and converts between that form and
  /// a sequence. The private constructor reads the sequence in, and yiifds writes it back out.
  /// </summary>
  sealed class yexnkk : yexngq
  {
    private readonly yexngv payload;
    private readonly yexnjy identifier;
    /// <summary>
    /// May be null. When it is null, yiifds leaves the tagged element out.
    /// </summary>
    private readonly yexnhc optionalSet;

    /// <summary>
    /// An existing yexnkk, or null, is returned as it is, with no copy. Any other object goes to
    /// yexnha.qvrjws, and the result is parsed by the private constructor, so its exceptions reach
    /// the caller.
    /// </summary>
    public static yexnkk xajbcm(object obj)
    {
      if (obj == null || obj is yexnkk)
      {
        return (yexnkk)obj;
      }
      return new yexnkk(yexnha.qvrjws(obj));
    }

    /// <summary>
    /// Same as the three-argument form, with no optional set.
    /// </summary>
    public yexnkk(yexnjy identifier, yexngv payload) : this(identifier, payload, null)
    {
    }

    public yexnkk(yexnjy identifier, yexngv payload, yexnhc optionalSet)
    {
      this.payload = payload;
      this.identifier = identifier;
      this.optionalSet = optionalSet;
    }

    /// <summary>
    /// Reads the elements strictly in order: a version-like yexnif, then the identifier, then the
    /// octets, then an optional set. Elements left over after the fourth are not read.
    /// </summary>
    private yexnkk(yexnha sequence)
    {
      yexngw octets = default;
      System.Collections.IEnumerator items = sequence.GetEnumerator();
      items.MoveNext();
      // The first element must be a yexnif whose fkdeef.bdycdr is zero. Any other value is
      // rejected with ArgumentException before anything else is read.
      if (((yexnif)items.Current).fkdeef.bdycdr != 0)
      {
        throw new System.ArgumentException(yexnkv.crgplb(yexryt.qobowp(220682), yexryu.qobowp(2815)));
      }
      items.MoveNext();
      this.identifier = yexnjy.bvimbn(items.Current);
      // Only an IOException from decoding the octets is turned into ArgumentException. Other
      // exceptions, such as a failed cast of the element, pass through unchanged.
      try
      {
        items.MoveNext();
        octets = (yexngw)items.Current;
        // The payload is parsed again from the raw bytes that epxvhb returns, not taken over from
        // the yexngw object.
        this.payload = yexngv.ocectp(octets.epxvhb());
      }
      catch (System.IO.IOException)
      {
        throw new System.ArgumentException(yexnkv.crgplb(yexryt.qobowp(220643), yexryu.qobowp(2816)));
      }
      // A fourth element is optional. If it exists, it must be a yexnhf, which yexnhc.qckbfw turns
      // into the set.
      if (items.MoveNext())
      {
        this.optionalSet = yexnhc.qckbfw((yexnhf)items.Current, yexryu.qobowp(1) != 0);
      }
    }

    public yexnjy weowcg => this.identifier;

    public yexngv exsucw => this.payload;

    /// <summary>
    /// Builds the output in the reverse direction from the private constructor. It places a new
    /// yexnif, the identifier, and the payload wrapped in yexnij into an array, then wraps that
    /// array in a yexngr.
    /// </summary>
    public override yexngv yiifds()
    {
      yexngq[] elements = new yexngq[yexryu.qobowp(4)];
      elements[yexryu.qobowp(1)] = new yexnif(yexryu.qobowp(1));
      elements[yexryu.qobowp(0)] = this.identifier;
      elements[yexryu.qobowp(3)] = new yexnij(this.payload);
      yexngr vector = new yexngr(elements);
      // The tagged yexnis holding the set is added through guucnh only when a set exists, so
      // objects without one produce no tagged element.
      if (this.optionalSet != null)
      {
        yexngq[] tagged = new yexngq[yexryu.qobowp(0)];
        tagged[yexryu.qobowp(1)] = new yexnis(yexryu.qobowp(1) != 0, yexryu.qobowp(1), this.optionalSet);
        vector.guucnh(tagged);
      }
      // The caller gets the vector wrapped in a yexnji, not the yexngr itself.
      return new yexnji(vector);
    }
  }

}
