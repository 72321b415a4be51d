/*
 * Node with a left and a right operand, built with a fixed kind from pymsha.mckicj and a position.
 */
namespace AlleNo.Extensions
{
    internal sealed class pymppz : pympqp
  {
   private pympql left, right;
   public pymppz(pymprt position, pympql leftOperand, pympql rightOperand) : base((pympog)pymsha.mckicj(3), position)
   {
    kutxov = leftOperand;
    // The constructor sets hiwtoz between the two operands; the properties only store and return
    // the fields.
    hiwtoz = (pympok)pymsha.mckicj(3977);
    kutxow = rightOperand;
   }
   public pympql kutxov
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
   public pympql kutxow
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
  }
}
