/*
 * Node that keeps a read-only operand and the pymppn container passed as owner, built with a fixed
 * kind and a pymprj position.
 */
namespace AlleNo.Extensions
{
    internal sealed class pympqd : pympqp
  {
   private readonly pympql operand;
   private readonly pymppn container;
   public pympqd(pymprj position, pymppn owner, pympql value) : base((pympog)pymsha.mckicj(870), position)
   {
    container = owner;
    operand = value;
   }
   public pympql utupur
   {
    get
    {
     return operand;
    }
   }
   public pymprj utupus
   {
    get
    {
     // The as cast returns null when the base hiwtpc value is not a pymprj.
     return hiwtpc as pymprj;
    }
   }
   public pymppn utuput
   {
    get
    {
     return container;
    }
   }
  }
}
