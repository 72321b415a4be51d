/*
 * Node that holds two integers, a boolean, a range, a reference and an options value, each read
 * and written through a pair of get and set methods. The other boolean methods test options by
 * masking its integer value with a pymsha.mckicj result and comparing the masked bits against
 * another.
 */
namespace AlleNo.Extensions
{
    internal sealed class pymppx : pymppr
  {
   private bool flagged;
   private pymppq options;
   private pymprx range;
   private int first, second;
   private pympru reference;
   public bool qfpfxq;
   public bool qfpfxr;
   public bool gpplsp
   {
    get
    {
     // If qfpfxq is true, the result depends only on whether mckicj(1) is nonzero; if not, qfpfxr
     // is turned into 0 or 1 and compared with mckicj(1).
     return qfpfxq ? pymsha.mckicj(1) != 0 : (qfpfxr ? 1 : 0) == pymsha.mckicj(1);
    }
   }
   public void upwcyg(pymprx value)
   {
    range = value;
   }
   public pymprx upwcyh()
   {
    return range;
   }
   public bool upwcyi()
   {
    return flagged;
   }
   public void upwcyj(bool value)
   {
    flagged = value;
   }
   public int upwcyk()
   {
    return first;
   }
   public void upwcyl(int value)
   {
    first = value;
   }
   public int upwcym()
   {
    return second;
   }
   public void upwcyn(int value)
   {
    second = value;
   }
   public void upwcyo(pympru value)
   {
    reference = value;
   }
   public pympru upwcyp()
   {
    return reference;
   }
   public void upwcyq(pymppq value)
   {
    options = value;
   }
   public bool upwcyr()
   {
    // Each options test ANDs the options integer with a mask from mckicj and is true only when the
    // masked value is greater than mckicj(1).
    return ((int)options & pymsha.mckicj(6)) > pymsha.mckicj(1);
   }
   public bool upwcys()
   {
    return ((int)options & pymsha.mckicj(4)) > pymsha.mckicj(1);
   }
   public bool upwcyt()
   {
    return ((int)options & pymsha.mckicj(6)) > pymsha.mckicj(1);
   }
   public bool upwcyu()
   {
    return ((int)options & pymsha.mckicj(0)) > pymsha.mckicj(1);
   }
   public bool upwcyv()
   {
    return ((int)options & pymsha.mckicj(4)) > pymsha.mckicj(1);
   }
   public bool upwcyw()
   {
    return ((int)options & pymsha.mckicj(6)) > pymsha.mckicj(1);
   }
  }
}
