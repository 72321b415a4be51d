/*
 * Node with left and right operands and a write-only flag. Both constructors start hiwtoz from
 * mckicj(0) and store the operands. The second one also passes an extra operand and settings on to
 * the base constructor.
 */
namespace AlleNo.Extensions
{
    internal sealed class pympqc : pympqn
  {
   private pympql left, right;
   private bool flag;
   public pympqc(pympog kind, pymprt position, pympql leftOperand, pympql rightOperand) : base(kind, position)
   {
    hiwtoz = (pympok)pymsha.mckicj(0);
    dwdnhl = leftOperand;
    dwdnhm = rightOperand;
   }
   public pympqc(pympog kind, pymprt position, pympql leftOperand, pympql rightOperand, pympql operand, pympsg settings) : base(kind, position, operand, settings)
   {
    hiwtoz = (pympok)pymsha.mckicj(0);
    dwdnhl = leftOperand;
    dwdnhm = rightOperand;
   }
   public pympql dwdnhl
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
   public pympql dwdnhm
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
   /// <summary>
   /// Write-only; no getter is shown.
   /// </summary>
   public bool dwdnhn
   {
    set
    {
     flag = value;
    }
   }
   public void psunfy()
   {
    // ORs a bit pattern into hiwtoz, so bits already set stay set and repeated calls change
    // nothing more.
    hiwtoz = (pympok)((int)hiwtoz | pymsha.mckicj(1129));
   }
  }
}
