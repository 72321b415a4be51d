/*
 * Binds a call's arguments to a resolved method's parameters. vxnxwr resolves the method through
 * vxnxwu and vxnxwv, checks the argument count, and validates named arguments with vxnxwz. vxnxws
 * then puts positional, named and spread arguments into parameter order and fills gaps with vxnxwt
 * defaults. vxnxwx is a separate path that only appends defaults for trailing parameters when too
 * few arguments are supplied. Both write into the argument holder xcayxk (entries qcbjxp, count
 * qcbjxn, type list qcbjxo) and set xcayyd on success.
 */
#region Namespace Declarations
using System.Collections.Generic;
#endregion
namespace AlleNo.Extensions {
  internal partial struct fkglpv {
    internal sealed partial class ykjhdr {
      /// <summary>
      /// When the flag bit in context.wujjdn is set, context.otxemn is returned directly; otherwise
      /// the result is the wujjdq of the receiver otxemk, or null without a receiver.
      /// </summary>
      private static fkglug vxnxwn(fkglth context) {
        if (((int)context.wujjdn & fkgozg.fmodpn(5)) != 0) {
          return context.otxemn;
        }
        fkglsy receiver = context.otxemk;
        if (receiver != null) {
          return receiver.wujjdq;
        }
        return null;
      }

      /// <summary>
      /// Refills target's existing list in source order rather than making target share source's
      /// list object.
      /// </summary>
      private static void vxnxwp(fkglqi source, fkglqi target) {
        target.qcbjxn = source.qcbjxn;
        target.qcbjxo = source.qcbjxo;
        target.qcbjxp.Clear();
        for (int index = 0; index < source.qcbjxp.Count; index++) {
          target.qcbjxp.Add(source.qcbjxp[index]);
        }
      }

      /// <summary>
      /// The checks run in order: an unresolved method, zero parameter types, or more supplied
      /// arguments than parameter types (3 supplied against 2 types) each return false before any
      /// name checking and leave xcayyd unchanged.
      /// </summary>
      private bool vxnxwr() {
        fkglru method = vxnxwu(xcayxo, xcayxj.otxemk);
        if (method == null) {
          return false;
        }
        int count = xcayxq.dnsxxu;
        if (count == 0) {
          return false;
        }
        if (count < xcayxk.qcbjxn) {
          return false;
        }
        if (!vxnxwz(method)) {
          return false;
        }
        // The outcome also lands in xcayyd, so a failed bind overwrites an earlier true.
        xcayyd = vxnxws(method, xcayxq, xcayxn, xcayxj, xcayxk);
        return xcayyd;
      }

      /// <summary>
      /// Walks the parameter names in order and picks one argument per position. Example: for
      /// parameters (a, b, c), where c satisfies ykjyam, the call (1, b: 2) binds 1 positionally,
      /// finds b by name, and fills c from vxnxwt, giving three entries.
      /// </summary>
      internal static bool vxnxws(fkglru method, fkgluh types, fkgltw receiverType, fkglth context, fkglqi arguments) {
        int count = types.dnsxxu;
        fkglsy[] bound = new fkglsy[count];
        int position = 0;
        fkglsy paramsArgument = null;
        fkgluh parameterTypes = fkgluj.kkjsbq(types, receiverType, context.otxemi);
        foreach (fkglpm name in method.jgjwih) {
          if (position >= types.dnsxxu) {
            break;
          }
          // A spread entry (fkglsn with rxdhpm) is remembered unless the method has nbgwkd, so it
          // can later fill the last parameter.
          if (!method.nbgwkd && position < arguments.qcbjxn) {
            fkglsn spread = arguments.qcbjxp[position] as fkglsn;
            if (spread != null && spread.rxdhpm) {
              paramsArgument = arguments.qcbjxp[position];
            }
          }
          // An unnamed, non-spread entry binds to the current position. A named entry or a spread
          // entry falls through to the lookup by name.
          if (position < arguments.qcbjxn && !(arguments.qcbjxp[position] is fkgltj)) {
            fkglsn spread = arguments.qcbjxp[position] as fkglsn;
            if (spread == null || !spread.rxdhpm) {
              bound[position] = arguments.qcbjxp[position];
              position++;
              continue;
            }
          }
          fkglsy argument = vxnxwy(arguments, name);
          if (argument == null) {
            if (method.ykjyam(position)) {
              argument = vxnxwt(method, parameterTypes[position], position);
            } else if (paramsArgument != null && position == method.jgjwii.dnsxxu - 1) {
              argument = paramsArgument;
            } else {
              // Failing here returns before any write-back, so the arguments stay as supplied.
              return false;
            }
          }
          bound[position] = argument;
          position++;
        }
        // Bound entries overwrite the list in place and are appended when the list is shorter. The
        // count and type list are then rebuilt to match.
        fkglug[] boundTypes = new fkglug[types.dnsxxu];
        for (int index = 0; index < count; index++) {
          if (index < arguments.qcbjxp.Count) {
            arguments.qcbjxp[index] = bound[index];
          } else {
            arguments.qcbjxp.Add(bound[index]);
          }
          boundTypes[index] = arguments.qcbjxp[index].wujjdq;
        }
        arguments.qcbjxn = types.dnsxxu;
        arguments.qcbjxo = fkgluh.dwdtvw(boundTypes);
        return true;
      }

      /// <summary>
      /// Builds the expression used for an omitted argument and marks it with wujjdo so it can be
      /// told apart from supplied ones.
      /// </summary>
      private static fkglsy vxnxwt(fkglru method, fkglug argumentType, int index) {
        fkglsy result;
        fkglug type = argumentType;
        fkglug underlying = argumentType.kdklbo();
        if (method.ykjyap(index)) {
          fkglug parameterType = method.ykjyas(index);
          fkglqa defaultValue = method.ykjyar(index);
          // In this case, the stored default is read as a 64-bit value through DateTime.FromBinary
          // and wrapped with the type from spntlh.
          if (parameterType.ugcyfq((fkglpq)fkgozg.fmodpn(687))
              && (underlying.ugcyfq((fkglpq)fkgozg.fmodpn(687))
                || underlying.ugcyfq((fkglpq)fkgozg.fmodpn(30))
                || underlying.ugcyfq((fkglpq)fkgozg.fmodpn(38)))) {
            fkgltw dateType = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(687));
            result = fkglqw.pcqepp(dateType, fkglqa.jnqaat((object)System.DateTime.FromBinary(defaultValue.twgkpu)));
          } else if (parameterType.wuacry) {
            // The default is typed as the underlying type only when that type's wuacse is the same
            // object as the parameter type; otherwise it takes the parameter type.
            if (underlying.wuacsb && (object)parameterType == (object)underlying.wuacse) {
              result = fkglqw.pcqepp(underlying, defaultValue);
            } else {
              result = fkglqw.pcqepp(parameterType, defaultValue);
            }
          } else if ((type.wuacrp || type is fkglua) && defaultValue.twgkqb) {
            result = fkglqw.pcqeqe();
          } else {
            result = fkglqw.pcqepo(type);
          }
        } else if (!type.ugcyfq((fkglpq)fkgozg.fmodpn(30))) {
          result = fkglqw.pcqepo(type);
        } else if (method.ykjyaw(index)) {
          result = fkglqw.pcqeqe();
        } else {
          // This builds a reference to a member found through spntli on the looked-up type, then
          // wraps it for argumentType.
          fkglrp typeName = fkglsg.spntlg((fkglpq)fkgozg.fmodpn(43));
          fkglpm memberName = fkglpl.jgjdrg((fkglpp)fkgozg.fmodpn(582));
          fkglrr member = fkglsg.spntli(memberName, typeName, (fkglsh)fkgozg.fmodpn(9)) as fkglrr;
          fkglus reference = new fkglus(member, typeName.yiawpf());
          fkgltd value = fkglqw.pcqeou(typeName.yiawpf(), null, reference);
          result = fkglqw.pcqepa(argumentType, value);
        }
        result.wujjdo = true;
        return result;
      }

      private static fkglru vxnxwu(fkglru method, fkglsy receiver) {
        return vxnxwv(method, receiver != null ? receiver.wujjdq : null);
      }

      /// <summary>
      /// Reduces method to a group: a pair yields sxdnpy, or else sxdnpz. Then, for a group with
      /// nbgwkv and a fkgltw receiver, it searches that receiver's scopes for a candidate whose
      /// owner's fjcsix is the group.
      /// </summary>
      public static fkglru vxnxwv(fkglru method, fkglug receiverType) {
        bool unwrap = false;
        fkglrv group = method as fkglrv;
        if (group == null) {
          // Anything that is neither fkglrv nor fkglrz makes this cast throw.
          fkglrz pair = (fkglrz)(object)method;
          group = pair.sxdnpy;
          if (group == null) {
            group = pair.sxdnpz;
          }
          if (group == null) {
            return null;
          }
          unwrap = pair is fkglrs;
        }
        if (!group.nbgwkv || receiverType == null) {
          return group;
        }
        fkglun owner = group.nbgwkm;
        fkglrv definition = owner == null ? null : owner.bsqlfq();
        if (definition != null) {
          group = definition;
        }
        fkgltw type = receiverType as fkgltw;
        if (type == null) {
          return group;
        }
        // The loop stops at a scope whose yiawpe() is null, so the outermost scope is never
        // searched.
        for (fkglrp scope = type.wuacrh; scope != null && scope.yiawpe() != null; scope = scope.yiawpe()) {
          for (fkglru candidate = fkglsg.spntli(group.nbgwlh, scope, (fkglsh)fkgozg.fmodpn(298)) as fkglru; candidate != null; candidate = candidate.mbqppu((fkglsh)fkgozg.fmodpn(298)) as fkglru) {
            if (candidate.nbgwjs && candidate.nbgwkm.fjcsix != null && (object)candidate.nbgwkm.fjcsix == (object)group) {
              // When the input was an fkglrs pair, the match is returned through rpdgnf().
              if (unwrap) {
                return ((fkglrv)candidate).rpdgnf();
              }
              return candidate;
            }
          }
        }
        return group;
      }

      private bool vxnxww() {
        fkglru method = vxnxwu(xcayxo, xcayxj.otxemk);
        if (method != null) {
          return method.ykjyao();
        }
        return false;
      }

      /// <summary>
      /// Appends defaults for trailing parameters. Example: with 4 parameter types and 2 supplied,
      /// positions 2 and 3 must satisfy ykjyam; afterwards there are 4 entries and qcbjxn is 4.
      /// </summary>
      private bool vxnxwx() {
        int count = xcayxq.dnsxxu;
        int supplied = xcayxk.qcbjxn;
        // Enough arguments means success with no change and without setting xcayyd.
        if (count <= supplied) {
          return true;
        }
        fkglru method = vxnxwu(xcayxo, xcayxj.otxemk);
        if (method == null) {
          return false;
        }
        int position = xcayxk.qcbjxn;
        fkgluh parameterTypes = fkgluj.kkjsbq(xcayxq, xcayxn, xcayxj.otxemi);
        int added = 0;
        // Defaults are collected first, so a non-defaultable position returns false before xcayxk
        // is modified.
        fkglsy[] defaults = new fkglsy[xcayxq.dnsxxu - position];
        while (position < parameterTypes.dnsxxu) {
          if (!method.ykjyam(position)) {
            return false;
          }
          defaults[added] = vxnxwt(method, parameterTypes[position], position);
          position++;
          added++;
        }
        for (int index = 0; index < added; index++) {
          xcayxk.qcbjxp.Add(defaults[index]);
        }
        fkglug[] boundTypes = new fkglug[parameterTypes.dnsxxu];
        for (int index = 0; index < parameterTypes.dnsxxu; index++) {
          boundTypes[index] = xcayxk.qcbjxp[index].wujjdq;
        }
        xcayxk.qcbjxo = fkgluh.dwdtvw(boundTypes);
        xcayxk.qcbjxn = parameterTypes.dnsxxu;
        xcayyd = true;
        return true;
      }

      /// <summary>
      /// Only the first qcbjxn entries are scanned. Names are compared by reference, so a match
      /// needs the same name instance, and the first match wins.
      /// </summary>
      private static fkglsy vxnxwy(fkglqi arguments, fkglpm name) {
        List<fkglsy> list = arguments.qcbjxp;
        for (int index = 0; index < arguments.qcbjxn; index++) {
          fkglsy argument = list[index];
          fkgltj named = argument as fkgltj;
          if (named != null && (object)named.Name == (object)name) {
            return argument;
          }
        }
        return null;
      }

      /// <summary>
      /// Named arguments are checked with default equality, unlike the reference comparison in
      /// vxnxwy. Each positional entry passes remaining through ocxfkb unless ocxfjz holds.
      /// </summary>
      private bool vxnxwz(fkglru method) {
        List<fkglpm> remaining = method.jgjwih;
        int index = 0;
        HashSet<fkglpm> seen = new HashSet<fkglpm>();
        while (index < xcayxk.qcbjxn) {
          fkgltj named = xcayxk.qcbjxp[index] as fkgltj;
          if (named == null) {
            if (!fkglqe.ocxfjz<fkglpm>(remaining)) {
              remaining = fkglqe.ocxfkb<fkglpm>(remaining);
            }
            index++;
            continue;
          }
          fkglpm name = named.Name;
          // Only the first offending name of each kind is kept in xcayxz (unknown), xcayya (not in
          // remaining) or xcayyb (repeated), and any one of them ends the check with false.
          if (!method.jgjwih.Contains(name)) {
            if (xcayxz == null) {
              xcayxz = name;
            }
            return false;
          }
          if (!remaining.Contains(name)) {
            if (xcayya == null) {
              xcayya = name;
            }
            return false;
          }
          if (!seen.Add(name)) {
            if (xcayyb == null) {
              xcayyb = name;
            }
            return false;
          }
          index++;
        }
        return true;
      }
    }
  }
}
