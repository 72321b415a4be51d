/*
 * Holds two nested helpers of yexoas. opmtpz stores a pair of yexogo values with their ids, kind,
 * area, options and style. It is either built from the values directly or copied from another
 * opmtpy, with the values looked up again through the owner. opmtqb takes a position, a current
 * value, an entry and an expected value. Its public rrrxbv first tries the owner's mqivrb, then
 * runs guards and a dispatch on the entry's kind to private helpers, and otherwise falls back to
 * mqivrf. Any yexoew those calls produce is kept in jfsjut and read back through ycoaob.
 */
namespace IronXL.Extensions
{
    internal sealed partial class yexoas
    {
        private sealed partial class opmtpz : yexoas.opmtpy
        {
            /// <summary>
            /// Takes the two yexogo values as given and sets both ids, lhrcfx and lhrcfy, to
            /// yexoan.fvuatj, so no id is recorded for either value; lhrcga and lhrcfz both get
            /// yexryu.qobowp(1).
            /// </summary>
            public opmtpz(yexogo first, yexogo second, yexoas.opmtqc kind, yexobp area, yexobq options, yexobs style)
            {
                lhrcfx = yexoan.fvuatj;
                lhrcga = yexryu.qobowp(1);
                lhrcgf = first;
                lhrcgc = area;
                lhrcgb = kind;
                lhrcge = options;
                lhrcgg = second;
                lhrcgd = style;
                lhrcfz = (yexoau) yexryu.qobowp(1);
                lhrcfy = yexoan.fvuatj;
            }

            /// <summary>
            /// Copies ids, kind, area and style from source, then re-resolves each yexogo through
            /// owner.mqivrz from the copied id. An id equal to yexoan.fvuatj gives null without a
            /// lookup. Options are not copied but reset from qobowp(1).
            /// </summary>
            public opmtpz(yexoas owner, yexoas.opmtpy source)
            {
                lhrcfx = source.lhrcfx;
                lhrcfy = source.lhrcfy;
                lhrcga = source.lhrcga;
                lhrcgd = source.lhrcgd;
                lhrcfz = source.lhrcfz;
                lhrcgb = source.lhrcgb;
                lhrcgc = source.lhrcgc;
                lhrcgf = lhrcfx != yexoan.fvuatj ? owner.mqivrz(lhrcfx) : null;
                lhrcgg = lhrcfy != yexoan.fvuatj ? owner.mqivrz(lhrcfy) : null;
                lhrcge = (yexobq) yexryu.qobowp(1);
            }

            /// <summary>
            /// num is 1 when lhrcfx equals fvuatj and 0 otherwise, and the result compares num with
            /// qobowp(1); after the first constructor lhrcfx is fvuatj, so num is 1 there.
            /// </summary>
            public bool wimcgi()
            {
                int num;
                if (lhrcfx != yexoan.fvuatj)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                return num == yexryu.qobowp(1);
            }

            /// <summary>
            /// Options equal to zero selects the qobowp(1) comparison; any nonzero options selects
            /// the qobowp(0) comparison.
            /// </summary>
            public bool wimcgj()
            {
                if ((int) lhrcge == 0)
                {
                    return yexryu.qobowp(1) != 0;
                }
                return yexryu.qobowp(0) != 0;
            }

            /// <summary>
            /// Masks options with qobowp(5) and compares the masked value against qobowp(1) as
            /// unsigned integers.
            /// </summary>
            public bool wimcgk()
            {
                return (uint) ((int) lhrcge & yexryu.qobowp(5)) > (uint) yexryu.qobowp(1);
            }

            /// <summary>
            /// Same test as wimcgk but with the mask taken from qobowp(12).
            /// </summary>
            public bool wimcgl()
            {
                return (uint) ((int) lhrcge & yexryu.qobowp(12)) > (uint) yexryu.qobowp(1);
            }

            /// <summary>
            /// After the copy constructor this is whatever owner.mqivrz returned, or null when the
            /// id was fvuatj.
            /// </summary>
            public yexogo zoi()
            {
                return lhrcgf;
            }

            public yexogo zoj()
            {
                return lhrcgg;
            }
        }

        private sealed partial class opmtqb
        {
            private readonly yexoas jfsjun;

            /// <summary>
            /// Not readonly because rrrxby can replace it with the position produced by its first
            /// mqivsh call before the final edit is made at the new place.
            /// </summary>
            private yexoew jfsjuo;

            private readonly yexogo jfsjup;

            private readonly yexogo jfsjuq;

            private readonly yexoep jfsjur;

            private readonly yexogo jfsjus;

            /// <summary>
            /// Output of whichever owner call succeeded; null until an out parameter writes it.
            /// </summary>
            private yexoew jfsjut;

            /// <summary>
            /// When false, the private helpers only test and skip their mqivsh or mqivsg edits;
            /// mqivrb, mqivrc and mqivrf still receive the flag.
            /// </summary>
            private readonly bool jfsjuu;

            private readonly yexoaz jfsjuv;

            public opmtqb(yexoas owner, yexoew position, yexogo current, yexoep entry, yexogo expected, bool apply, yexoaz options)
            {
                jfsjun = owner;
                jfsjuo = position;
                jfsjup = current;
                // entry.xxdtgz is read once here, so jfsjuq keeps the value it had at
                // construction.
                jfsjuq = entry.xxdtgz;
                jfsjur = entry;
                jfsjus = expected;
                jfsjut = null;
                jfsjuu = apply;
                jfsjuv = options;
            }

            public yexoew ycoaob
            {
                get
                {
                    return jfsjut;
                }
            }

            public bool rrrxbv()
            {
                // mqivrb is tried first with qobowp(5) ORed into the options; if it succeeds, none
                // of the checks below run.
                bool result = jfsjun.mqivrb(jfsjuo, jfsjup, jfsjur, jfsjus, jfsjuu, out jfsjut, (yexoaz) ((int) jfsjuv | yexryu.qobowp(5)));
                if (result)
                {
                    return yexryu.qobowp(0) != 0;
                }
                // A null current cannot be matched, so it gets the qobowp(1) result before any
                // member of it is used.
                if (jfsjup == null)
                {
                    return yexryu.qobowp(1) != 0;
                }
                if (jfsjuq == null || jfsjup.pgfgpi() || jfsjuq.pgfgpi() || jfsjuq.pgfgrn())
                {
                    return yexryu.qobowp(1) != 0;
                }
                if (jfsjuq.pgfgpm())
                {
                    return yexryu.qobowp(1) != 0;
                }
                // When current satisfies pgfgpm, the decision passes wholly to the parameterless
                // rrrxbw and skips the kind dispatch.
                if (jfsjup.pgfgpm())
                {
                    return rrrxbw();
                }
                if (rrrxbx())
                {
                    return yexryu.qobowp(0) != 0;
                }
                yexogr kind = jfsjuq.pgfgps();
                switch (kind)
                {
                    case yexogr.jfybqx:
                    {
                        // rrrxcd's state 0 returns the qobowp(0) result and a state equal to
                        // qobowp(3) returns the qobowp(1) result; any other state breaks out to
                        // the mqivrf fallback.
                        yexobl state = rrrxcd(jfsjuq.pgfgov());
                        if ((int) state == 0)
                        {
                            return yexryu.qobowp(0) != 0;
                        }
                        if ((int) state == yexryu.qobowp(3))
                        {
                            return yexryu.qobowp(1) != 0;
                        }
                        break;
                    }
                    case yexogr.jfybqy:
                    case yexogr.jfybqz:
                        return yexryu.qobowp(1) != 0;
                    default:
                        // Remaining kinds are read as offsets from qobowp(26): offset 0 uses
                        // rrrxbw on pgfgox, 1 uses rrrxbz, 4 uses rrrxby. Any other offset reports
                        // through mqivrq and returns the qobowp(1) result.
                        switch ((int) kind - yexryu.qobowp(26))
                        {
                            case 0:
                                if (rrrxbw(jfsjuq.pgfgox()))
                                {
                                    return yexryu.qobowp(0) != 0;
                                }
                                break;
                            case 1:
                                if (rrrxbz())
                                {
                                    return yexryu.qobowp(0) != 0;
                                }
                                break;
                            case 4:
                                if (rrrxby())
                                {
                                    return yexryu.qobowp(0) != 0;
                                }
                                break;
                            default:
                                yexoas.mqivrq(yexryt.qobowp(248786));
                                return yexryu.qobowp(1) != 0;
                        }
                        break;
                }
                // The fallback runs only when the options have none of the qobowp(0) mask bits
                // set; otherwise the qobowp(1) result is returned and jfsjut is left unwritten.
                if (((int) jfsjuv & yexryu.qobowp(0)) == 0)
                {
                    return jfsjun.mqivrf(jfsjuo, jfsjup, jfsjuq, jfsjuu, out jfsjut, yexryu.qobowp(1) != 0);
                }
                return yexryu.qobowp(1) != 0;
            }

            private bool rrrxbw()
            {
                // Needs jfsjuq.pgfgrk plus an mqivre test on current.pgfgqo against the entry and
                // expected value, with the qobowp(0) bits added to the options.
                if (jfsjuq.pgfgrk() && jfsjun.mqivre(null, jfsjup.pgfgqo(), jfsjur, jfsjus, (yexoaz) ((int) jfsjuv | yexryu.qobowp(0))))
                {
                    if (jfsjuu)
                    {
                        yexoew position = jfsjuo;
                        // Steps outward with mqivtz until the position's xxdtgz no longer
                        // satisfies pgfgpm; the loop has no other exit.
                        while (position.xxdtgz.pgfgpm())
                        {
                            position = jfsjun.mqivtz(position);
                        }
                        // A failed mqivrc is reported through mqivrq with yexryt.qobowp(248800)
                        // and returns the qobowp(1) result.
                        if (!jfsjun.mqivrc(position, position.xxdtgz, jfsjur, jfsjus, jfsjuu, out jfsjut, (yexoaz) ((int) jfsjuv | yexryu.qobowp(0))))
                        {
                            yexoas.mqivrq(yexryt.qobowp(248800));
                            return yexryu.qobowp(1) != 0;
                        }
                        yexofu moved;
                        // A yexofu result gets the original position in ilqfke, not the one
                        // reached by the loop.
                        if ((moved = jfsjut as yexofu) != null)
                        {
                            moved.ilqfke = jfsjuo;
                        }
                    }
                    return yexryu.qobowp(0) != 0;
                }
                if (((int) jfsjuv & yexryu.qobowp(0)) == 0)
                {
                    return jfsjun.mqivrf(jfsjuo, jfsjup, jfsjuq, jfsjuu, out jfsjut, yexryu.qobowp(1) != 0);
                }
                return yexryu.qobowp(1) != 0;
            }

            private bool rrrxbx()
            {
                // Applies only when current is pgfgpj with a wncevt pgfgox, and jfsjuq is pgfgqz
                // with jebuoa().roapeu equal to qobowp(0).
                if (!jfsjup.pgfgpj() || !jfsjup.pgfgox().wncevt || !jfsjuq.pgfgqz() || jfsjuq.pgfgov().jebuoa().roapeu != yexryu.qobowp(0))
                {
                    return yexryu.qobowp(1) != 0;
                }
                yexocx first = zok().ztj((yexoan) (uint) yexryu.qobowp(324));
                yexocx second = zok().ztj((yexoan) (uint) yexryu.qobowp(616));
                // The nested ifs pass when either looked-up yexocx is non-null and dfytqh accepts
                // it for pgfgqn; only both failing gives the qobowp(1) result.
                if (first == null || !zok().dfytqh(first, jfsjuq.pgfgov().pgfgqn()))
                {
                    if (second == null || !zok().dfytqh(second, jfsjuq.pgfgov().pgfgqn()))
                    {
                        return yexryu.qobowp(1) != 0;
                    }
                }
                yexogo current = jfsjup.pgfgox().crgmxe();
                yexogo expected = jfsjuq.pgfgov().jebuoa()[yexryu.qobowp(1)];
                // The item in jebuoa at index qobowp(1) must match current's crgmxe under
                // yexobc.nhgetd, with zok() passed along.
                if (!yexobc.nhgetd(zok(), current, expected))
                {
                    return yexryu.qobowp(1) != 0;
                }
                if (jfsjuu)
                {
                    jfsjun.mqivsh(jfsjuo, jfsjur, out jfsjut, (yexoby) yexryu.qobowp(12));
                }
                return yexryu.qobowp(0) != 0;
            }

            private bool rrrxby()
            {
                // A current that is not pgfgqz must pass mqivqd against jfsjuq; a pgfgqz current
                // skips that test.
                if (!jfsjup.pgfgqz() && !jfsjun.mqivqd(jfsjuq, jfsjup, (yexoaz) yexryu.qobowp(0)))
                {
                    return yexryu.qobowp(1) != 0;
                }
                if (!jfsjuu)
                {
                    return yexryu.qobowp(0) != 0;
                }
                // For a pgfgpn current, an entry from mqivrx(qobowp(34)) is inserted first, and
                // the final edit then uses the moved position.
                if (jfsjup.pgfgpn())
                {
                    yexoep entry = zol().nbnija(jfsjun.mqivrx((yexoan) (uint) yexryu.qobowp(34)));
                    yexoew moved;
                    jfsjun.mqivsh(jfsjuo, entry, out moved, (yexoby) yexryu.qobowp(31));
                    jfsjuo = moved;
                }
                if (jfsjuu)
                {
                    jfsjun.mqivsh(jfsjuo, jfsjur, out jfsjut, (yexoby) yexryu.qobowp(24));
                }
                return yexryu.qobowp(0) != 0;
            }

            private bool rrrxbv(yexogd reference)
            {
                // Follows rrrxbx with the roles swapped: reference plays the part of current's
                // pgfgox and current plays the part of jfsjuq.
                if (!reference.wncevt || !jfsjup.pgfgqz() || jfsjup.pgfgov().jebuoa().roapeu != yexryu.qobowp(0))
                {
                    return yexryu.qobowp(1) != 0;
                }
                yexocx first = zok().ztj((yexoan) (uint) yexryu.qobowp(324));
                yexocx second = zok().ztj((yexoan) (uint) yexryu.qobowp(616));
                if (first == null || !zok().dfytqh(first, jfsjup.pgfgov().pgfgqn()))
                {
                    if (second == null || !zok().dfytqh(second, jfsjup.pgfgov().pgfgqn()))
                    {
                        return yexryu.qobowp(1) != 0;
                    }
                }
                yexogo current = reference.crgmxe();
                yexogo expected = jfsjup.pgfgov().jebuoa()[yexryu.qobowp(1)];
                // ReferenceEquals accepts the identical object before the nhgetd comparison is
                // tried.
                if (!ReferenceEquals(current, expected) && !yexobc.nhgetd(zok(), current, expected))
                {
                    return yexryu.qobowp(1) != 0;
                }
                if (jfsjuu)
                {
                    jfsjun.mqivsh(jfsjuo, jfsjur, out jfsjut, (yexoby) yexryu.qobowp(12));
                }
                return yexryu.qobowp(0) != 0;
            }

            private bool rrrxbv(yexogd left, yexogd right)
            {
                // Both references must agree on tnjqcp and wncevt, and their crgmxe values must
                // match under nhgetd, before any edit.
                if (left.tnjqcp != right.tnjqcp)
                {
                    return yexryu.qobowp(1) != 0;
                }
                if (left.wncevt != right.wncevt)
                {
                    return yexryu.qobowp(1) != 0;
                }
                if (!yexobc.nhgetd(zok(), left.crgmxe(), right.crgmxe()))
                {
                    return yexryu.qobowp(1) != 0;
                }
                if (jfsjuu)
                {
                    jfsjun.mqivsh(jfsjuo, jfsjur, out jfsjut, (yexoby) yexryu.qobowp(12));
                }
                return yexryu.qobowp(0) != 0;
            }

            private bool rrrxbw(yexogd reference)
            {
                // A pgfgpj current is decided only by comparing its pgfgox with reference, so the
                // later mqivqd path is not tried for it.
                if (jfsjup.pgfgpj())
                {
                    return rrrxbv(jfsjup.pgfgox(), reference);
                }
                if (rrrxbv(reference))
                {
                    return yexryu.qobowp(0) != 0;
                }
                // Last chance: current must pass mqivqd against the entry from mqivrx(qobowp(38)).
                if (!jfsjun.mqivqd(jfsjun.mqivrx((yexoan) (uint) yexryu.qobowp(38)), jfsjup, (yexoaz) yexryu.qobowp(0)))
                {
                    return yexryu.qobowp(1) != 0;
                }
                if (jfsjuu)
                {
                    jfsjun.mqivsh(jfsjuo, jfsjur, out jfsjut, (yexoby) yexryu.qobowp(12));
                }
                return yexryu.qobowp(0) != 0;
            }

            private bool rrrxbz()
            {
                // A current that is not pgfgpk passes only if its pgfgqh count is at most
                // qobowp(12) and pgfgqv holds.
                if (!jfsjup.pgfgpk())
                {
                    yexoca count = jfsjup.pgfgqh();
                    int limit = yexryu.qobowp(12);
                    if ((int) count > limit || !jfsjup.pgfgqv())
                    {
                        return yexryu.qobowp(1) != 0;
                    }
                }
                if (jfsjuu)
                {
                    // mqivsg takes no kind argument, unlike the mqivsh edits in the other helpers.
                    jfsjun.mqivsg(jfsjuo, jfsjur, out jfsjut);
                }
                return yexryu.qobowp(0) != 0;
            }
        }
    }
}
