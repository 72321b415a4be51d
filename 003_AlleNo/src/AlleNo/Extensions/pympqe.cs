/*
 * Node that holds a target reference, an order, optional start and end operands, and a position.
 * The constructor takes the kind, operand and settings from the caller and sets the order to a
 * value cast from mckicj(1). xjnrqx returns the current target.
 */
namespace AlleNo.Extensions
{
    internal sealed class pympqe : pympqo
  {
   private pympsh reference;
   private pympor order;
   private pympql start;
   private pympql end;
   /// <summary>
   /// Set by a field initializer, so it already holds this value when the constructor body runs.
   /// </summary>
   private pympos position = (pympos)pymsha.mckicj(442);
   public pympqe(pymprt location, pympok kind, pympql operand, pympqu settings, pympsh target) : base((pympog)pymsha.mckicj(9), location)
   {
    hiwtoz = kind;
    tyicna = operand;
    tyicmz = settings;
    hklkha = (pympor)pymsha.mckicj(1);
    hklkgy = target;
   }
   public pympsh hklkgy
   {
    get
    {
     return reference;
    }
    set
    {
     reference = value;
    }
   }
   public pympos hklkgz
   {
    get
    {
     return position;
    }
    set
    {
     position = value;
    }
   }
   public pympor hklkha
   {
    get
    {
     return order;
    }
    set
    {
     order = value;
    }
   }
   /// <summary>
   /// The constructor does not set start or end; both stay null until they are assigned.
   /// </summary>
   public pympql hklkhb
   {
    get
    {
     return start;
    }
    set
    {
     start = value;
    }
   }
   public pympql hklkhc
   {
    get
    {
     return end;
    }
    set
    {
     end = value;
    }
   }
   public override pympsa xjnrqx()
   {
    // Reads the property rather than the field, so assigning hklkgy changes what this returns.
    return hklkgy;
   }
  }
}
