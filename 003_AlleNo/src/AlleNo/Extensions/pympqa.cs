/*
 * Node with left and right operands, an index array and a count, built with a fixed kind from
 * pymsha.mckicj and a position.
 */
namespace AlleNo.Extensions
{
    internal sealed class pympqa : pympqp
  {
   private pympql left, right;
   private readonly int[] indices;
   private int count;
   private bool flag;
   public pympqa(pymprt position, pympql leftOperand, pympql rightOperand, int[] indexList, int indexCount) : base((pympog)pymsha.mckicj(36), position)
   {
    xyymcn = leftOperand;
    xyymco = rightOperand;
    // The array passed in is stored as given and returned by xyymcp; the field is readonly, so the
    // array itself cannot be replaced later.
    indices = indexList;
    xyymcq = indexCount;
   }
   public pympql xyymcn
   {
    get
    {
     return left;
    }
    set
    {
     left = value;
    }
   }
   public pympql xyymco
   {
    get
    {
     return right;
    }
    set
    {
     right = value;
    }
   }
   public int[] xyymcp
   {
    get
    {
     return indices;
    }
   }
   /// <summary>
   /// The count can only be written here; no getter is shown.
   /// </summary>
   public int xyymcq
   {
    set
    {
     count = value;
    }
   }
   /// <summary>
   /// The constructor does not set this flag, so it starts false until it is assigned.
   /// </summary>
   public bool xyymcr
   {
    get
    {
     return flag;
    }
    set
    {
     flag = value;
    }
   }
  }
}
