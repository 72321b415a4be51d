/*
 * Builds tree nodes by kind through one private factory that every public method calls. The
 * factory maps each supported kind to its concrete node type, sets the owner, passes the kind to
 * the node, and links the node to a parent when one is given. Each public method fixes the kind
 * and may set a few more values on the new node before returning it. An unknown kind makes the
 * factory throw the exception returned by pympmr.vtibvf.
 */
namespace AlleNo.Extensions
{
    internal static class pymppw
  {
   /// <summary>
   /// Ten kind values each map to one concrete node type; any other value falls to the default
   /// branch and throws.
   /// </summary>
   private static pymppr pgxosb(pympps kind, pympmz owner, pymppl parent)
   {
    pymppr node;
    switch (kind)
    {
     case pympps.usfdoy:
      node = new pymppk();
      break;
     case pympps.usfdoz:
      node = new pymppc();
      break;
     case pympps.usfdpa:
      node = new pymppx();
      break;
     case pympps.usfdpb:
      node = new pymppe();
      break;
     case pympps.usfdpc:
      node = new pymppg();
      break;
     case pympps.usfdpd:
      node = new pymppi();
      break;
     case pympps.usfdpe:
      node = new pymppm();
      break;
     case pympps.usfdpf:
      node = new pymppd();
      break;
     case pympps.usfdpg:
      node = new pymppn();
      break;
     case pympps.usfdph:
      node = new pymppf();
      break;
     default:
      throw pympmr.vtibvf();
    }
    // The owner and the kind are set before the parent sees the node, so both calls on the parent
    // get a node that already has them.
    node.qfpfxg = owner;
    node.vdwuvy(kind);
    // With a null parent the node is returned unlinked; pgxosl passes null for both owner and
    // parent.
    if (parent != null)
    {
     // ykqwdt on the parent runs first, then pymppv.ferpit gets the same parent and node pair.
     parent.ykqwdt(node);
     pymppv.ferpit(parent, node);
    }
    return node;
   }
   public static pymppk pgxosc(pympmz owner, pymppk parent)
   {
    pymppk node = pgxosb(pympps.usfdoy, owner, parent) as pymppk;
    node.vdwuvw((pymppo)pymsha.mckicj(9));
    return node;
   }
   public static pymppe pgxose(pympmz owner, pymppc parent)
   {
    return pgxosb(pympps.usfdpb, owner, parent) as pymppe;
   }
   public static pymppg pgxosf(pympmz owner, pymppn parent, pymprt position)
   {
    pymppg node = pgxosb(pympps.usfdpc, owner, parent) as pymppg;
    // qfpfvz is cleared before the position is applied and the pymppo value is set.
    node.qfpfvz = null;
    node.vttxkw(position);
    node.vdwuvw((pymppo)pymsha.mckicj(1));
    return node;
   }
   public static pymppi pgxosg(pympmz owner, pymppc parent)
   {
    return pgxosb(pympps.usfdpd, owner, parent) as pymppi;
   }
   public static pymppm pgxosh(pympmz owner, pymppc parent)
   {
    return pgxosb(pympps.usfdpe, owner, parent) as pymppm;
   }
   public static pymppd pgxosi(pympmz owner, pymppc parent)
   {
    return pgxosb(pympps.usfdpf, owner, parent) as pymppd;
   }
   public static pymppx pgxosj(pympmz owner, pymppi parent, int first, int second)
   {
    // Unlike pgxosk, this takes a pymppi parent, calls upwcyj with true and sets pymppo.Column.
    pymppx node = pgxosb(pympps.usfdpa, owner, parent) as pymppx;
    node.upwcyl(first);
    node.upwcyj(true);
    node.upwcyn(second);
    node.vdwuvw(pymppo.Column);
    return node;
   }
   public static pymppx pgxosk(pympmz owner, pymppc parent, int first, int second)
   {
    // Unlike pgxosj, this takes a pymppc parent, calls upwcyj with false and sets pymppo.Total.
    pymppx node = pgxosb(pympps.usfdpa, owner, parent) as pymppx;
    node.upwcyj(false);
    node.upwcyl(first);
    node.upwcyn(second);
    node.vdwuvw(pymppo.Total);
    return node;
   }
   public static pymppn pgxosl()
   {
    return pgxosb(pympps.usfdpg, null, null) as pymppn;
   }
   public static pymppf pgxosm(pympmz owner, pymppl parent)
   {
    pymppf node = pgxosb(pympps.usfdph, owner, parent) as pymppf;
    node.qfpfwb = false;
    // pgxosb has already passed usfdph to vdwuvy; this second call passes usfdpb after that one.
    node.vdwuvy(pympps.usfdpb);
    return node;
   }
  }
}
