/*
 * Resolves definitions against a target type and checks argument lists for a nested helper class.
 * The instance checks tysynl and tysynm look up a definition from the fields ujlstf and
 * ujlssz.xlofnv. The static tysynk overload then resolves it by walking the target type's scope
 * chain for a matching candidate. tysynl keeps its final outcome in ujlsty, and tysyno compares
 * argument counts before handing ujlsth to ujlssw.mqivtk, which can replace it.
 */
using System;
using System.Collections.Generic;

#pragma warning disable

namespace IronXL.Extensions
{
    internal sealed partial class yexoas
    {
        internal sealed partial class opmtqe
        {
            /// <summary>
            /// The lnpaqc bits are tested in order, so the first bit returns null even when the
            /// second is also set; with neither bit, the result is xlofnv.xxdtgz, or null when
            /// xlofnv is null.
            /// </summary>
            private static yexogo tysynk(yexofh holder)
            {
                // The cast throws InvalidCastException unless holder is also a yexoew at runtime.
                int flags = Convert.ToInt32(((yexoew)holder).lnpaqc);
                if ((flags & yexryu.qobowp(24)) != 0)
                {
                    return null;
                }
                if ((flags & yexryu.qobowp(3)) != 0)
                {
                    return holder.ptmdcr;
                }
                if (holder.xlofnv != null)
                {
                    return holder.xlofnv.xxdtgz;
                }
                return null;
            }

            private bool tysynl()
            {
                yexode definition = tysynk(ujlstf, ujlssz.xlofnv);
                if (definition == null)
                {
                    return yexryu.qobowp(1) != 0;
                }
                int count = ujlsth.roapeu;
                // An empty ujlsth, or one with fewer entries than ujlsta.ibttsd, is rejected
                // before any resolution is attempted.
                if (count == 0 || count < ujlsta.ibttsd)
                {
                    return yexryu.qobowp(1) != 0;
                }
                if (!tysynk(definition))
                {
                    return yexryu.qobowp(1) != 0;
                }
                // The result is stored in ujlsty as well as returned, so the field and the return
                // value always agree.
                ujlsty = tysynk(definition, ujlsth, ujlste, ujlssz, ujlsta, ujlssw.mqivrv(), ujlssw.mqivrw(), zon());
                return ujlsty;
            }

            private yexode tysynk(yexode definition, yexoew value)
            {
                return tysynk(zon(), definition, value != null ? value.xxdtgz : null);
            }

            /// <summary>
            /// The definition is first reduced to a yexodf, and is returned unchanged unless yeyipd
            /// is set and a target type is given. Otherwise enclosing scopes are searched for a
            /// candidate whose owner's lvwtde is that same yexodf.
            /// </summary>
            public static yexode tysynk(yexodv context, yexode definition, yexogo targetType)
            {
                bool wrap = yexryu.qobowp(1) != 0;
                yexodf result;
                if (definition.wxyvtl())
                {
                    result = yexodt.wwcmch(definition);
                }
                else
                {
                    yexodm member = yexodt.zsv((yexods)definition);
                    // yeyipn is preferred over yeyipo, and null results when both are null.
                    result = member.yeyipn != null ? member.yeyipn : member.yeyipo;
                    if (result == null)
                    {
                        return null;
                    }
                    // Only this branch reads wrap from the member; the wxyvtl branch keeps the
                    // initial value.
                    wrap = member.bsxmjx();
                }
                if (!result.yeyipd)
                {
                    return result;
                }
                if (targetType == null)
                {
                    return result;
                }
                yexogy owner = result.yeyior;
                // When the owner's zvj() yields a value, it replaces the result, so the match
                // below is made against it.
                yexodf original = (object)owner == null ? null : owner.zvj();
                if (original != null)
                {
                    result = original;
                }
                if (!targetType.pgfgpc())
                {
                    return result;
                }
                yexocx scope = targetType.pgfgov().jebunz();
                // The loop stops at a scope whose ptkqbr is null, so that outermost scope is never
                // searched.
                while (scope != null && scope.ptkqbr() != null)
                {
                    yexode candidate = yexodt.zsw(context.dfytqh(result.yeyipv, scope, (yexody)yexryu.qobowp(1149)));
                    while (candidate != null)
                    {
                        // The match is by reference identity, and the yeyins flag must also be
                        // set.
                        if (candidate.yeyins && candidate.yeyior.lvwtde != null && (object)candidate.yeyior.lvwtde == (object)result)
                        {
                            if (wrap)
                            {
                                return yexodt.wwcmch(candidate).zsb();
                            }
                            return candidate;
                        }
                        // Each next lookup is chained from the previous candidate within the same
                        // scope.
                        candidate = yexodt.zsw(context.dfytqh((yexods)candidate, (yexodl)scope, (yexody)yexryu.qobowp(1149)));
                    }
                    scope = scope.ptkqbr();
                }
                // When no scope yields a match, the possibly replaced result is returned.
                return result;
            }

            private bool tysynm()
            {
                yexode definition = tysynk(ujlstf, ujlssz.xlofnv);
                if (definition != null)
                {
                    return definition.pqutmm();
                }
                return yexryu.qobowp(1) != 0;
            }

            private static yexoew tysynk(yexobj arguments, yexoaj name)
            {
                List<yexoew> items = arguments.ibttsg;
                for (int index = yexryu.qobowp(1); index < arguments.ibttsd; index += yexryu.qobowp(0))
                {
                    yexoew item = items[index];
                    yexofk named = item as yexofk;
                    // Names are compared by reference, and the first matching item is returned.
                    if (named != null && (object)named.Name == (object)name)
                    {
                        return item;
                    }
                }
                return null;
            }

            private bool tysyno()
            {
                if (ujlstf == null || ujlsta == null || ujlsth == null)
                {
                    return yexryu.qobowp(1) != 0;
                }
                // A set bit in ujlssy ends the check before any counting.
                if (((int)ujlssy & yexryu.qobowp(23)) != 0)
                {
                    return yexryu.qobowp(1) != 0;
                }
                if (!ujlstf.yeyioi)
                {
                    return yexryu.qobowp(1) != 0;
                }
                int extra = yexryu.qobowp(1);
                // Positions from ujlsta.ibttsd to the end of hktdts that satisfy pqutmm add to
                // extra.
                for (int index = ujlsta.ibttsd; index < ujlstf.hktdts.roapeu; index += yexryu.qobowp(0))
                {
                    if (ujlstf.pqutmm(index))
                    {
                        extra += yexryu.qobowp(0);
                    }
                }
                if (ujlsta.ibttsd + extra < ujlsth.roapeu - yexryu.qobowp(0))
                {
                    return yexryu.qobowp(1) != 0;
                }
                // mqivtk may overwrite ujlsth through its out parameter, and its result becomes
                // the method's result.
                return ujlssw.mqivtk(ujlstf.hktdts, ujlsta.ibttsd, out ujlsth);
            }
        }
    }
}
