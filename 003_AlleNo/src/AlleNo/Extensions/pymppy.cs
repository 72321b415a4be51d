/*
 * Abstract node base that gives derived types a protected pymprt field.
 */
namespace AlleNo.Extensions
{
    internal abstract class pymppy : pymppr
  {
   protected pymprt qfpfvs;
  }
}
