/*
 * Two-operand node whose hiwtpc value follows its left operand.
 */
namespace AlleNo.Extensions
{
    internal sealed class pympqb : pympql
  {
   private pympql left, right;
   public pympqb(pympql leftOperand, pympql rightOperand) : base((pympog)pymsha.mckicj(5))
   {
    iowlnf = leftOperand;
    iowlng = rightOperand;
    hiwtoz = (pympok)pymsha.mckicj(1129);
   }
   public pympql iowlnf
   {
    get
    {
     return left;
    }
    set
    {
     // Setting the left operand also copies that operand's hiwtpc onto this node, so a null value
     // throws NullReferenceException. The constructor uses this setter, so hiwtpc is set as soon
     // as the node is built.
     hiwtpc = (left = value).hiwtpc;
    }
   }
   public pympql iowlng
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
