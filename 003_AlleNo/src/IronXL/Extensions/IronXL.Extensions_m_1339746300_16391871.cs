/*
 * Builds a fixed set of shared identifier values and several node types that convert their fields
 * into child lists. Every identifier in yexnko is a yexnii created once, in the static
 * constructor, from text decoded by yexnkv.crgplb. yexnkp looks up a yexnft by such an identifier.
 * Each yexngq subclass overrides yiifds to place its fields in an array of children, at slots
 * chosen by yexryu.qobowp, and wraps that array in a yexnji. yexnkt requires its first two
 * identifiers and adds its third only when one is given.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace IronXL.Extensions
{
    /// <summary>
    /// Holds identifiers that are set up once, before first use of the class, and shared by
    /// reference from then on; the protected constructor is empty, so subclasses add no state here.
    /// </summary>
    internal abstract class yexnko {
  public static readonly yexnii uvbmnl;

  public static readonly yexnii uvbmnm;

  public static readonly yexnii uvbmnn;

  public static readonly yexnii uvbmno;

  public static readonly yexnii uvbmnp;

  public static readonly yexnii uvbmnq;

  public static readonly yexnii uvbmnr;

  public static readonly yexnii uvbmns;

  public static readonly yexnii uvbmnt;

  public static readonly yexnii uvbmnu;

  public static readonly yexnii uvbmnv;

  public static readonly yexnii uvbmnw;

  public static readonly yexnii uvbmnx;

  public static readonly yexnii uvbmny;

  public static readonly yexnii uvbmnz;

  public static readonly yexnii uvbmoa;

  public static readonly yexnii uvbmob;

  public static readonly yexnii uvbmoc;

  public static readonly yexnii uvbmod;

  public static readonly yexnii uvbmoe;

  public static readonly yexnii uvbmof;

  protected yexnko() {
  }

  /// <summary>
  /// Each field gets a new yexnii built from decoded text; the first argument of crgplb picks the
  /// encoded text and the second is the decode seed.
  /// </summary>
  static yexnko() {
    uvbmnl =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217872), yexryu.qobowp(2842)));
    uvbmno =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217800), yexryu.qobowp(1621)));
    uvbmnr =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217853), yexryu.qobowp(1699)));
    uvbmnp =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217772), yexryu.qobowp(2843)));
    // uvbmoc and uvbmoe are built from the same text and seed, so they receive equal text but are
    // two separate yexnii instances.
    uvbmoc =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217668), yexryu.qobowp(2844)));
    uvbmnu =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217719), yexryu.qobowp(2814)));
    uvbmnx =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217638), yexryu.qobowp(2845)));
    uvbmnw =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217553), yexryu.qobowp(2846)));
    uvbmnz =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217472), yexryu.qobowp(2113)));
    // uvbmof and uvbmod also share text and seed; which one a caller uses decides which instance
    // it holds.
    uvbmof =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217523), yexryu.qobowp(2847)));
    uvbmns =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217442), yexryu.qobowp(2848)));
    uvbmoe =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217668), yexryu.qobowp(2844)));
    uvbmny =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217389), yexryu.qobowp(951)));
    uvbmoa =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217308), yexryu.qobowp(1025)));
    uvbmnq =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217231), yexryu.qobowp(2849)));
    uvbmnv =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217255), yexryu.qobowp(2850)));
    uvbmnm =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217174), yexryu.qobowp(2851)));
    uvbmnn =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217099), yexryu.qobowp(620)));
    uvbmob =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217148), yexryu.qobowp(2780)));
    uvbmnt =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(219119), yexryu.qobowp(2852)));
    uvbmod =
    new yexnii(yexnkv.crgplb(yexryt.qobowp(217523), yexryu.qobowp(2847)));
  }
}
    internal sealed class yexnkp {
  internal static readonly IDictionary birmar;

  internal static readonly IDictionary birmas;

  internal static readonly IDictionary birmat;

  private yexnkp() {
  }

  /// <summary>
  /// Indexes birmas by the identifier and casts the stored object to yexnft; a stored value of
  /// another type makes the cast throw InvalidCastException.
  /// </summary>
  public static yexnft nkahek(yexnii identifier) {
    return (yexnft)birmas[identifier];
  }
}
    internal sealed class yexnkq: yexngq {
  internal readonly yexnif kiqxfn;

  internal readonly yexnif kiqxfp;

  internal readonly yexnif kiqxgy;

  internal readonly yexnif kiqxgz;

  internal readonly yexnif kiqxha;

  internal readonly yexnif kiqxfs;
  public override yexngv yiifds() {
    // The array length and each slot index come from yexryu.qobowp, so a field's position is set
    // by those lookups and not by the order of these lines; any slot that is not assigned stays
    // null.
    yexngq[] items = new yexngq[yexryu.qobowp(9)];
    items[yexryu.qobowp(1)] = kiqxgy;
    items[yexryu.qobowp(0)] = kiqxgz;
    items[yexryu.qobowp(3)] = kiqxfn;
    items[yexryu.qobowp(4)] = kiqxfp;
    items[yexryu.qobowp(5)] = kiqxha;
    items[yexryu.qobowp(2)] = kiqxfs;
    return new yexnji(items);
  }
}
    internal sealed class yexnkr: yexngq {
  private readonly yexngw value;

  private readonly yexnii identifier;
  public override yexngv yiifds() {
    // Puts the value and the identifier into two slots of an array sized by the same lookup.
    yexngq[] items = new yexngq[yexryu.qobowp(3)];
    items[yexryu.qobowp(1)] = value;
    items[yexryu.qobowp(0)] = identifier;
    return new yexnji(items);
  }
}
    internal sealed class yexnks: yexngq {
  private readonly int number;

  private readonly yexnif firstValue;

  private readonly yexnif secondValue;

  private readonly yexnif thirdValue;
  public override yexngv yiifds() {
    yexngq[] items = new yexngq[yexryu.qobowp(5)];
    // The integer field is wrapped in a new yexnif so that it can sit in the yexngq array next to
    // the other three values.
    items[yexryu.qobowp(1)] = new yexnif(number);
    items[yexryu.qobowp(0)] = firstValue;
    items[yexryu.qobowp(3)] = secondValue;
    items[yexryu.qobowp(4)] = thirdValue;
    return new yexnji(items);
  }
}
    internal sealed class yexnkt: yexngq {
  private yexnii firstIdentifier;

  private yexnii secondIdentifier;

  private yexnii thirdIdentifier;

  /// <summary>
  /// Two-argument form; it passes a null third identifier, which yiifds then leaves out.
  /// </summary>
  public yexnkt(yexnii first, yexnii second): this(first, second, (yexnii)null) {
  }

  /// <summary>
  /// The first and second identifiers are checked for null before any field is assigned, so no
  /// half-built object remains; the exception message is decoded text.
  /// </summary>
  public yexnkt(yexnii first, yexnii second, yexnii third) {
    if (first == null) {
      throw new ArgumentNullException(
        yexnkv.crgplb(yexryt.qobowp(213541), yexryu.qobowp(2866)));
    }
    if (second == null) {
      throw new ArgumentNullException(
        yexnkv.crgplb(yexryt.qobowp(213457), yexryu.qobowp(666)));
    }
    firstIdentifier = first;
    secondIdentifier = second;
    thirdIdentifier = third;
  }

  public override yexngv yiifds() {
    yexngq[] items = new yexngq[yexryu.qobowp(3)];
    items[yexryu.qobowp(1)] = firstIdentifier;
    items[yexryu.qobowp(0)] = secondIdentifier;
    yexngr vector = new yexngr(items);
    // The third identifier is added to the vector only when one was supplied, so the list has two
    // entries or, with guucnh, more.
    if (thirdIdentifier != null) {
      yexngq[] extra = new yexngq[yexryu.qobowp(0)];
      extra[yexryu.qobowp(1)] = thirdIdentifier;
      vector.guucnh(extra);
    }
    return new yexnji(vector);
  }
}
}
