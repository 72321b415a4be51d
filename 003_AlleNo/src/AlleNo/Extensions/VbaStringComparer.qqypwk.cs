/*
 * Maps each listed qqypwl value to a string fetched from qqytdy.bvtfwe by a fixed number per case.
 */
#nullable enable
namespace AlleNo.Extensions
{
  #nullable disable
  internal static class KindText
  {
    /// <summary>
    /// Each listed value has its own case and no case falls through. The result is whatever
    /// qqytdy.bvtfwe returns for that case's number, and it is looked up again on every call, with
    /// no caching in this method.
    /// </summary>
    internal static string GetText(qqypwl kind)
    {
      switch (kind)
      {
        // The case numbers do not follow the enum order, so a new kind needs its own case with its
        // own number rather than an extended range.
        case qqypwl.hvmmqy:
          return qqytdy.bvtfwe(596728);
        case qqypwl.hvmmqz:
          return qqytdy.bvtfwe(596722);
        case qqypwl.hvmmra:
          return qqytdy.bvtfwe(596684);
        case qqypwl.hvmmrb:
          return qqytdy.bvtfwe(596678);
        case qqypwl.hvmmrc:
          return qqytdy.bvtfwe(596689);
        case qqypwl.hvmmrd:
          return qqytdy.bvtfwe(596692);
        case qqypwl.hvmmre:
          return qqytdy.bvtfwe(596777);
        case qqypwl.hvmmrf:
          return qqytdy.bvtfwe(596769);
        case qqypwl.hvmmrg:
          return qqytdy.bvtfwe(596794);
        case qqypwl.hvmmrh:
          return qqytdy.bvtfwe(596784);
        case qqypwl.hvmmri:
          return qqytdy.bvtfwe(596745);
        case qqypwl.hvmmrj:
          return qqytdy.bvtfwe(596748);
        case qqypwl.hvmmrk:
          return qqytdy.bvtfwe(596737);
        case qqypwl.hvmmrl:
          return qqytdy.bvtfwe(596742);
        case qqypwl.hvmmrm:
          return qqytdy.bvtfwe(596763);
        case qqypwl.hvmmrn:
          return qqytdy.bvtfwe(596754);
        case qqypwl.hvmmro:
          return qqytdy.bvtfwe(596844);
        case qqypwl.hvmmrp:
          return qqytdy.bvtfwe(596833);
        case qqypwl.hvmmrq:
          return qqytdy.bvtfwe(596835);
        case qqypwl.hvmmrr:
          return qqytdy.bvtfwe(596838);
        case qqypwl.hvmmrs:
          return qqytdy.bvtfwe(596857);
        case qqypwl.hvmmrt:
          return qqytdy.bvtfwe(596860);
        case qqypwl.hvmmru:
          return qqytdy.bvtfwe(596863);
        case qqypwl.hvmmrv:
          return qqytdy.bvtfwe(596850);
        case qqypwl.hvmmrw:
          return qqytdy.bvtfwe(596853);
        case qqypwl.hvmmrx:
          return qqytdy.bvtfwe(596808);
        case qqypwl.hvmmry:
          return qqytdy.bvtfwe(596811);
        case qqypwl.hvmmrz:
          return qqytdy.bvtfwe(596815);
        case qqypwl.hvmmsa:
          return qqytdy.bvtfwe(596803);
        case qqypwl.hvmmsb:
          return qqytdy.bvtfwe(596805);
        case qqypwl.hvmmsc:
          return qqytdy.bvtfwe(596807);
        case qqypwl.hvmmsd:
          return qqytdy.bvtfwe(596826);
        case qqypwl.hvmmse:
          return qqytdy.bvtfwe(596829);
        case qqypwl.hvmmsf:
          return qqytdy.bvtfwe(596816);
        case qqypwl.hvmmsg:
          return qqytdy.bvtfwe(596818);
        case qqypwl.hvmmsh:
          return qqytdy.bvtfwe(596820);
        case qqypwl.hvmmsi:
          return qqytdy.bvtfwe(596822);
        case qqypwl.hvmmsj:
          return qqytdy.bvtfwe(596905);
        case qqypwl.hvmmsk:
          return qqytdy.bvtfwe(596908);
        case qqypwl.hvmmsl:
          return qqytdy.bvtfwe(596910);
        case qqypwl.hvmmsm:
          return qqytdy.bvtfwe(596897);
        case qqypwl.hvmmsn:
          return qqytdy.bvtfwe(596899);
        case qqypwl.hvmmso:
          return qqytdy.bvtfwe(596902);
        case qqypwl.hvmmsp:
          return qqytdy.bvtfwe(596921);
        case qqypwl.hvmmsq:
          return qqytdy.bvtfwe(596924);
        case qqypwl.hvmmsr:
          return qqytdy.bvtfwe(596926);
        case qqypwl.hvmmss:
          return qqytdy.bvtfwe(596912);
        case qqypwl.hvmmst:
          return qqytdy.bvtfwe(596914);
        case qqypwl.hvmmsu:
          return qqytdy.bvtfwe(596916);
        case qqypwl.hvmmsv:
          return qqytdy.bvtfwe(596918);
        case qqypwl.hvmmsw:
          return qqytdy.bvtfwe(596872);
        case qqypwl.hvmmsx:
          return qqytdy.bvtfwe(596874);
        case qqypwl.hvmmsy:
          return qqytdy.bvtfwe(596877);
        case qqypwl.hvmmsz:
          return qqytdy.bvtfwe(596864);
        // This is the last listed case. A qqypwl member added later needs a case above default, or
        // GetText throws for it.
        case qqypwl.hvmmta:
          return qqytdy.bvtfwe(596866);
        default:
          // Any qqypwl value without a case, including an arbitrary integer cast to the enum,
          // throws the exception qqypvx.oiqgvz builds instead of returning null.
          throw qqypvx.oiqgvz();
      }
    }
  }
}
