/*
 * Passes a ulong, a string and a kqbkdw value down a fixed chain of static methods. The chain runs
 * kqbjtp.fhxkdc, kqbjtq.meihrw, kqbjtr.ewsucs, kqbjts.pxahnn, kqbjtt.bjgdrl, kqbjtu.akddnz,
 * kqbjtv.tsnedj, kqbjtw.oeadbo, kqbjtx.bufdxt, kqbjty.idbabj, kqbjtz.gxutmj, kqbjua.wfkjav,
 * kqbjub.ysyawo and then kqbjuc.lhbgce. Each method first reduces the number modulo a table value
 * from kqbkfv.deqiby. It then runs two switch-driven loops that decide whether to hand the number,
 * possibly XOR-mixed, to the next method or to return on their own. The string and kqbkdw
 * arguments are never read, only passed along unchanged. Each loop keeps its position in one int
 * that is XORed with a table key at the top of every pass before the switch.
 */
using global::System;
using global::System.Linq;

namespace AlleNo.Extensions
{

    /// <summary>
    /// Holds fhxkdc, whose only onward call is kqbjtq.meihrw.
    /// </summary>
    internal static class kqbjtp
    {

        /// <summary>
        /// Returns either what kqbjtq.meihrw returns, with nckpqq set by that call, or the
        /// comparison in the last case of the second loop. In the second case, nckpqq holds
        /// whatever this method last assigned, or null if the formatting step never ran.
        /// </summary>
        internal static bool fhxkdc(ulong nckpqn, string nckpqo, kqbkdw nckpqp,out string nckpqq)
        {
            // An out parameter must be assigned before any return. Null is what the caller sees
            // unless the formatting step or a later method in the chain writes it.
            nckpqq = null;
            // Keeps the number below the table value; for example, with a divisor of 1000, 123456
            // becomes 456. A zero divisor throws DivideByZeroException. A negative table value
            // turns into a very large ulong through the cast, which leaves the number almost
            // unchanged.
            nckpqn %= (ulong)kqbkfv.deqiby(130);

            // ihea starts at 0, so if the length check is reached before the hashing step, it
            // tests the text "0".
            int ihea = 0;
            ulong jdfh;
            // Set only by the branch that asks for the number to be XORed with a second table
            // value before jdfh is taken.
            bool mixSeed = false;
            // Cleared by the two cases that move on to the second loop. The third way out of this
            // loop is a direct return through the next method.
            bool picking = true;
            // The starting state and the XOR key together pick the first case taken.
            int zolgi = kqbkef.logcsf(61);
            while (picking)
            {
                // Because the same key is applied on every pass, assigning v inside a case means v
                // XOR key is what gets matched next. For example, with a key of 96, assigning 5
                // leads to case 101.
                zolgi ^= kqbkfv.deqiby(432);
                switch (zolgi)
                {
                    case -107:
                        // Moves on to the second loop without mixing when the remainder of the
                        // number by one table value reaches a threshold. Otherwise it steers to
                        // whichever case -15 maps to after the XOR.
                        if (nckpqn % (ulong)kqbkfv.deqiby(31) >= (ulong)kqbkfv.deqiby(6))
                        {
                            picking = false;
                            break;
                        }
                        zolgi = -15;
                        break;
                    case -106:
                        zolgi = -1;
                        break;
                    case -105:
                        // Numbers at or above this table value skip the rest of this method and
                        // are handled entirely by kqbjtq.meihrw.
                        if (nckpqn >= (ulong)kqbkfv.deqiby(131))
                        {
                            return kqbjtq.meihrw(nckpqn, nckpqo, nckpqp, out nckpqq);
                        }
                        zolgi = -4;
                        break;
                    case -104:
                        // Ends the first loop with mixing requested, so the XOR below runs before
                        // jdfh is derived.
                        mixSeed = true;
                        picking = false;
                        break;
                    default:
                        // A state that matches no label is reset to the same expression used on
                        // entry, so the loop starts its walk over.
                        zolgi = kqbkef.logcsf(61);
                        break;
                }
            }

            if (mixSeed)
            {
                // XOR can raise or lower the number, so after mixing it may again exceed the
                // earlier bounds. This mixed value, not the reduced input, is what gets formatted
                // and forwarded.
                nckpqn ^= (ulong)kqbkfv.deqiby(132);
            }
            // jdfh feeds only the hashing step in the second loop.
            jdfh = nckpqn % (ulong)kqbkfv.deqiby(133);
            zolgi = kqbkfv.deqiby(54);
            // This loop has no exit flag. It ends only by returning, either through the next
            // method or through the constant comparison.
            while (true)
            {
                zolgi ^= kqbkfv.deqiby(432);
                switch (zolgi)
                {
                    case 100:
                        zolgi = 13;
                        break;
                    case 101:
                        // Writes the current number into the out parameter using a format string
                        // from kqbkfu.deqibv. string.Format throws FormatException if that string
                        // names a placeholder index above 0.
                        nckpqq = string.Format(kqbkfu.deqibv(6428), nckpqn);
                        zolgi = 1;
                        break;
                    case 102:
                        // Formats jdfh with a table format string and takes the string's hash
                        // code. On .NET Core, string hash codes are randomized per process, so
                        // ihea can differ between runs for the same jdfh.
                        ihea = jdfh.ToString(kqbkfu.deqibv(7808)).GetHashCode();
                        zolgi = 14;
                        break;
                    case 103:
                        // Builds the decimal text of ihea plus a table string and compares its
                        // character count with a threshold. An int prints as 1 to 11 characters,
                        // so the table string's length weighs heavily in the result. Counts below
                        // the threshold stay in this loop; any other count forwards to
                        // kqbjtq.meihrw.
                        if (new string((ihea.ToString() + kqbkfu.deqibv(7859)).ToArray()).Count() < kqbkfv.deqiby(6))
                        {
                            zolgi = 12;
                            break;
                        }
                        return kqbjtq.meihrw(nckpqn, nckpqo, nckpqp, out nckpqq);
                    case 104:
                        nckpqq.Substring(kqbkfv.deqiby(0), nckpqq.Length - kqbkfv.deqiby(1));

                        zolgi = kqbkfv.deqiby(0);
                        break;
                    case 105:
                        // Ends without forwarding. The result depends only on whether table entry
                        // 0 is nonzero.
                        return kqbkfv.deqiby(0) != 0;
                    default:
                        zolgi = kqbkfv.deqiby(54);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Second link: meihrw is called by kqbjtp.fhxkdc and its only onward call is kqbjtr.ewsucs.
    /// </summary>
    internal static class kqbjtq
    {

        internal static bool meihrw(ulong nckpqn, string nckpqo, kqbkdw nckpqp,out string nckpqq)
        {
            nckpqq = null;
            // A number forwarded from fhxkdc is reduced again here by a different table modulus
            // before any check runs.
            nckpqn %= (ulong)kqbkfv.deqiby(134);

            int ihea = 0;
            ulong jdfh;
            bool mixSeed = false;
            bool picking = true;
            // The first loop here starts from a deqiby entry and uses the same key, entry 432, as
            // fhxkdc's first loop.
            int zolgi = kqbkfv.deqiby(40);
            while (picking)
            {
                zolgi ^= kqbkfv.deqiby(432);
                switch (zolgi)
                {
                    case 100:
                        // The early-forward test uses table entry 135. Numbers at or above it go
                        // straight to kqbjtr.ewsucs without formatting.
                        if (nckpqn >= (ulong)kqbkfv.deqiby(135))
                        {
                            return kqbjtr.ewsucs(nckpqn, nckpqo, nckpqp, out nckpqq);
                        }
                        zolgi = 12;
                        break;
                    case 101:
                        // This remainder check uses entry 136 as the modulus but keeps entry 6 as
                        // the threshold, the same threshold fhxkdc uses.
                        if (nckpqn % (ulong)kqbkfv.deqiby(136) >= (ulong)kqbkfv.deqiby(6))
                        {
                            picking = false;
                            break;
                        }
                        zolgi = 14;
                        break;
                    case 102:
                        zolgi = 15;
                        break;
                    case 103:
                        mixSeed = true;
                        picking = false;
                        break;
                    default:
                        zolgi = kqbkfv.deqiby(40);
                        break;
                }
            }

            if (mixSeed)
            {
                // The mixing value comes from entry 137, so each link alters the number with its
                // own constant.
                nckpqn ^= (ulong)kqbkfv.deqiby(137);
            }
            jdfh = nckpqn % (ulong)kqbkfv.deqiby(25);
            // The second loop's key, entry 202, differs from the first loop's key. Labels in the
            // two loops therefore follow from unrelated assignments.
            zolgi = kqbkef.logcsf(67);
            while (true)
            {
                zolgi ^= kqbkfv.deqiby(202);
                switch (zolgi)
                {
                    case -104:
                        zolgi = -1;
                        break;
                    case -103:
                        // The same length test as in fhxkdc but with its own appended table
                        // string. When it fails, the method forwards with the number as it stands
                        // after mixing.
                        if (new string((ihea.ToString() + kqbkfu.deqibv(7867)).ToArray()).Count() < kqbkfv.deqiby(6))
                        {
                            zolgi = -5;
                            break;
                        }
                        return kqbjtr.ewsucs(nckpqn, nckpqo, nckpqp, out nckpqq);
                    case -102:
                        // ihea is overwritten here. Until this case runs, the length test above
                        // sees the initial 0.
                        ihea = jdfh.ToString(kqbkfu.deqibv(7868)).GetHashCode();
                        zolgi = -2;
                        break;
                    case -101:
                        nckpqq.Substring(kqbkfv.deqiby(0), nckpqq.Length - kqbkfv.deqiby(1));

                        // The next state comes from kqbkfg.yrbxel rather than a literal. It is
                        // still XORed with the loop key before matching.
                        zolgi = kqbkfg.yrbxel(81);
                        break;
                    case -100:
                        // The format string index 7874 differs from the one in fhxkdc, so each
                        // link can render nckpqq in its own way.
                        nckpqq = string.Format(kqbkfu.deqibv(7874), nckpqn);
                        zolgi = -4;
                        break;
                    case -99:
                        return kqbkfv.deqiby(0) != 0;
                    default:
                        zolgi = kqbkef.logcsf(67);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Third link; ewsucs forwards only to kqbjts.pxahnn.
    /// </summary>
    internal static class kqbjtr
    {

        internal static bool ewsucs(ulong nckpqn, string nckpqo, kqbkdw nckpqp,out string nckpqq)
        {
            nckpqq = null;
            // Reduced modulo table entry 138 before the range test against entry 139 below.
            nckpqn %= (ulong)kqbkfv.deqiby(138);

            int ihea = 0;
            ulong jdfh;
            bool mixSeed = false;
            bool picking = true;
            int zolgi = kqbkfv.deqiby(28);
            while (picking)
            {
                // Both loops in this method use keys different from fhxkdc: entry 556 here and
                // entry 830 in the second loop.
                zolgi ^= kqbkfv.deqiby(556);
                switch (zolgi)
                {
                    case 104:
                        // Unlike the first two links, this remainder test uses threshold entry 12
                        // instead of entry 6.
                        if (nckpqn % (ulong)kqbkfv.deqiby(140) >= (ulong)kqbkfv.deqiby(12))
                        {
                            picking = false;
                            break;
                        }
                        zolgi = 9;
                        break;
                    case 105:
                        zolgi = kqbkfv.deqiby(14);
                        break;
                    case 106:
                        if (nckpqn >= (ulong)kqbkfv.deqiby(139))
                        {
                            return kqbjts.pxahnn(nckpqn, nckpqo, nckpqp, out nckpqq);
                        }
                        zolgi = 10;
                        break;
                    case 107:
                        mixSeed = true;
                        picking = false;
                        break;
                    default:
                        zolgi = kqbkfv.deqiby(28);
                        break;
                }
            }

            if (mixSeed)
            {
                nckpqn ^= (ulong)kqbkfv.deqiby(141);
            }
            jdfh = nckpqn % (ulong)kqbkfv.deqiby(142);
            // The second loop's start comes from kqbjry.wcfvew(101). Its default case returns to
            // that same call, so an unmatched state restarts the walk.
            zolgi = kqbjry.wcfvew(101);
            while (true)
            {
                zolgi ^= kqbkfv.deqiby(830);
                switch (zolgi)
                {
                    case -103:
                        nckpqq = string.Format(kqbkfu.deqibv(7889), nckpqn);
                        zolgi = -1;
                        break;
                    case -102:
                        nckpqq.Substring(kqbkfv.deqiby(0), nckpqq.Length - kqbkfv.deqiby(1));

                        zolgi = -5;
                        break;
                    case -101:
                        // A count at or above the threshold forwards to kqbjts.pxahnn. The out
                        // string it passes is overwritten, because every method starts by setting
                        // it to null.
                        if (new string((ihea.ToString() + kqbkfu.deqibv(7904)).ToArray()).Count() < kqbkfv.deqiby(6))
                        {
                            zolgi = -4;
                            break;
                        }
                        return kqbjts.pxahnn(nckpqn, nckpqo, nckpqp, out nckpqq);
                    case -100:
                        // Goes through kqbjry.wcfvew(108), so the target label depends on that
                        // call and the key from entry 830.
                        zolgi = kqbjry.wcfvew(108);
                        break;
                    case -99:
                        ihea = jdfh.ToString(kqbkfu.deqibv(7913)).GetHashCode();
                        zolgi = -2;
                        break;
                    case -98:
                        return kqbkfv.deqiby(0) != 0;
                    default:
                        zolgi = kqbjry.wcfvew(101);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fourth link; pxahnn forwards only to kqbjtt.bjgdrl.
    /// </summary>
    internal static class kqbjts
    {

        internal static bool pxahnn(ulong nckpqn, string nckpqo, kqbkdw nckpqp,out string nckpqq)
        {
            nckpqq = null;
            // Table entry 143 bounds the number here; entry 144 is the early-forward threshold.
            nckpqn %= (ulong)kqbkfv.deqiby(143);

            int ihea = 0;
            ulong jdfh;
            bool mixSeed = false;
            bool picking = true;
            int zolgi = kqbkef.logcsf(67);
            while (picking)
            {
                zolgi ^= kqbkfv.deqiby(485);
                switch (zolgi)
                {
                    case -98:
                        // Numbers at or above entry 144 leave immediately for kqbjtt.bjgdrl.
                        if (nckpqn >= (ulong)kqbkfv.deqiby(144))
                        {
                            return kqbjtt.bjgdrl(nckpqn, nckpqo, nckpqp, out nckpqq);
                        }
                        zolgi = -4;
                        break;
                    case -97:
                        // The remainder by entry 145 is compared with entry 12, as in ewsucs.
                        if (nckpqn % (ulong)kqbkfv.deqiby(145) >= (ulong)kqbkfv.deqiby(12))
                        {
                            picking = false;
                            break;
                        }
                        // The next state comes from kqbkdg.fbccsp(90), so this transition depends
                        // on that call as well as the key from entry 485.
                        zolgi = kqbkdg.fbccsp(90);
                        break;
                    case -96:
                        zolgi = -61;
                        break;
                    case -95:
                        mixSeed = true;
                        picking = false;
                        break;
                    default:
                        zolgi = kqbkef.logcsf(67);
                        break;
                }
            }

            if (mixSeed)
            {
                nckpqn ^= (ulong)kqbkfv.deqiby(146);
            }
            jdfh = nckpqn % (ulong)kqbkfv.deqiby(147);
            // The second loop starts from kqbkfg.yrbxel(77) and XORs with entry 432, a different
            // key from this method's first loop.
            zolgi = kqbkfg.yrbxel(77);
            while (true)
            {
                zolgi ^= kqbkfv.deqiby(432);
                switch (zolgi)
                {
                    case -98:
                        nckpqq.Substring(kqbkfv.deqiby(0), nckpqq.Length - kqbkfv.deqiby(1));

                        zolgi = -54;
                        break;
                    case -97:
                        ihea = jdfh.ToString(kqbkfu.deqibv(7718)).GetHashCode();
                        zolgi = -55;
                        break;
                    case -96:
                        // On a short count, the next state comes from kqbjry.wcfvew(88). A count
                        // at or above the threshold forwards to bjgdrl.
                        if (new string((ihea.ToString() + kqbkfu.deqibv(7782)).ToArray()).Count() < kqbkfv.deqiby(6))
                        {
                            zolgi = kqbjry.wcfvew(88);
                            break;
                        }
                        return kqbjtt.bjgdrl(nckpqn, nckpqo, nckpqp, out nckpqq);
                    case -95:
                        zolgi = -56;
                        break;
                    case -94:
                        nckpqq = string.Format(kqbkfu.deqibv(8086), nckpqn);
                        zolgi = -9;
                        break;
                    case -93:
                        return kqbkfv.deqiby(0) != 0;
                    default:
                        zolgi = kqbkfg.yrbxel(77);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fifth link; bjgdrl forwards only to kqbjtu.akddnz.
    /// </summary>
    internal static class kqbjtt
    {

        internal static bool bjgdrl(ulong nckpqn, string nckpqo, kqbkdw nckpqp,out string nckpqq)
        {
            nckpqq = null;
            // Table entry 148 bounds the number, and entry 149 decides the early forward.
            nckpqn %= (ulong)kqbkfv.deqiby(148);

            int ihea = 0;
            ulong jdfh;
            bool mixSeed = false;
            bool picking = true;
            int zolgi = kqbkfg.yrbxel(81);
            while (picking)
            {
                zolgi ^= kqbkfv.deqiby(556);
                switch (zolgi)
                {
                    case -104:
                        if (nckpqn >= (ulong)kqbkfv.deqiby(149))
                        {
                            return kqbjtu.akddnz(nckpqn, nckpqo, nckpqp, out nckpqq);
                        }
                        zolgi = -8;
                        break;
                    case -103:
                        zolgi = -5;
                        break;
                    case -102:
                        // The threshold for leaving the first loop is entry 7 here, not 6 or 12.
                        if (nckpqn % (ulong)kqbkfv.deqiby(150) >= (ulong)kqbkfv.deqiby(7))
                        {
                            picking = false;
                            break;
                        }
                        zolgi = kqbjry.wcfvew(108);
                        break;
                    case -101:
                        mixSeed = true;
                        picking = false;
                        break;
                    default:
                        zolgi = kqbkfg.yrbxel(81);
                        break;
                }
            }

            if (mixSeed)
            {
                nckpqn ^= (ulong)kqbkfv.deqiby(151);
            }
            jdfh = nckpqn % (ulong)kqbkfv.deqiby(152);
            // The second loop starts at entry 8 with key entry 432, the same pairing of key and
            // range as fhxkdc's second loop.
            zolgi = kqbkfv.deqiby(8);
            while (true)
            {
                zolgi ^= kqbkfv.deqiby(432);
                switch (zolgi)
                {
                    case 105:
                        zolgi = 0;
                        break;
                    case 106:
                        nckpqq = string.Format(kqbkfu.deqibv(8101), nckpqn);
                        zolgi = 2;
                        break;
                    case 107:
                        nckpqq.Substring(kqbkfv.deqiby(0), nckpqq.Length - kqbkfv.deqiby(1));

                        zolgi = 7;
                        break;
                    case 108:
                        ihea = jdfh.ToString(kqbkfu.deqibv(8116)).GetHashCode();
                        zolgi = 4;
                        break;
                    case 109:
                        // The short-count branch assigns entry 6, the same entry this length check
                        // uses as its threshold.
                        if (new string((ihea.ToString() + kqbkfu.deqibv(8122)).ToArray()).Count() < kqbkfv.deqiby(6))
                        {
                            zolgi = kqbkfv.deqiby(6);
                            break;
                        }
                        return kqbjtu.akddnz(nckpqn, nckpqo, nckpqp, out nckpqq);
                    case 110:
                        // The non-forwarding exit, identical in form to those in every earlier
                        // link.
                        return kqbkfv.deqiby(0) != 0;
                    default:
                        zolgi = kqbkfv.deqiby(8);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Sixth link; akddnz forwards only to kqbjtv.tsnedj.
    /// </summary>
    internal static class kqbjtu
    {

        internal static bool akddnz(ulong nckpqn, string nckpqo, kqbkdw nckpqp,out string nckpqq)
        {
            nckpqq = null;
            nckpqn %= (ulong)kqbkfv.deqiby(153);

            int ihea = 0;
            ulong jdfh;
            bool mixSeed = false;
            bool picking = true;
            int zolgi = kqbkfg.yrbxel(85);
            while (picking)
            {
                // The first loop's key here is entry 1088.
                zolgi ^= kqbkfv.deqiby(1088);
                switch (zolgi)
                {
                    case -100:
                        zolgi = kqbkfg.yrbxel(81);
                        break;
                    case -99:
                        // The early-forward threshold is entry 56, not an entry next to this
                        // method's modulus entry 153. Keep this in mind when changing the table.
                        if (nckpqn >= (ulong)kqbkfv.deqiby(56))
                        {
                            return kqbjtv.tsnedj(nckpqn, nckpqo, nckpqp, out nckpqq);
                        }
                        zolgi = -8;
                        break;
                    case -98:
                        // The remainder by entry 154 is compared with entry 46 to decide whether
                        // mixing is skipped.
                        if (nckpqn % (ulong)kqbkfv.deqiby(154) >= (ulong)kqbkfv.deqiby(46))
                        {
                            picking = false;
                            break;
                        }
                        zolgi = -7;
                        break;
                    case -97:
                        mixSeed = true;
                        picking = false;
                        break;
                    default:
                        zolgi = kqbkfg.yrbxel(85);
                        break;
                }
            }

            if (mixSeed)
            {
                nckpqn ^= (ulong)kqbkfv.deqiby(155);
            }
            jdfh = nckpqn % (ulong)kqbkfv.deqiby(156);
            zolgi = kqbkfv.deqiby(7);
            while (true)
            {
                // The second loop uses key entry 485 and starts from entry 7.
                zolgi ^= kqbkfv.deqiby(485);
                switch (zolgi)
                {
                    case 99:
                        zolgi = kqbkfv.deqiby(0);
                        break;
                    case 100:
                        nckpqq.Substring(kqbkfv.deqiby(0), nckpqq.Length - kqbkfv.deqiby(1));

                        zolgi = 11;
                        break;
                    case 101:
                        nckpqq = string.Format(kqbkfu.deqibv(8138), nckpqn);
                        zolgi = 7;
                        break;
                    case 102:
                        // The length test appends the string at index 8153. Counts at or above the
                        // threshold forward to kqbjtv.tsnedj.
                        if (new string((ihea.ToString() + kqbkfu.deqibv(8153)).ToArray()).Count() < kqbkfv.deqiby(6))
                        {
                            zolgi = 6;
                            break;
                        }
                        return kqbjtv.tsnedj(nckpqn, nckpqo, nckpqp, out nckpqq);
                    case 103:
                        // The format string for jdfh comes from index 7946 while the neighbouring
                        // steps use the 81xx range.
                        ihea = jdfh.ToString(kqbkfu.deqibv(7946)).GetHashCode();
                        zolgi = 5;
                        break;
                    case 104:
                        return kqbkfv.deqiby(0) != 0;
                    default:
                        zolgi = kqbkfv.deqiby(7);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Seventh link; tsnedj forwards only to kqbjtw.oeadbo.
    /// </summary>
    internal static class kqbjtv
    {

        internal static bool tsnedj(ulong nckpqn, string nckpqo, kqbkdw nckpqp,out string nckpqq)
        {
            nckpqq = null;
            // Entry 157 is the modulus. The forward threshold is entry 158, and the remainder test
            // uses entries 159 and 14.
            nckpqn %= (ulong)kqbkfv.deqiby(157);

            int ihea = 0;
            ulong jdfh;
            bool mixSeed = false;
            bool picking = true;
            int zolgi = kqbkfv.deqiby(40);
            while (picking)
            {
                // This method's keys are entry 997 for the first loop and entry 573 for the
                // second.
                zolgi ^= kqbkfv.deqiby(997);
                switch (zolgi)
                {
                    case 100:
                        if (nckpqn % (ulong)kqbkfv.deqiby(159) >= (ulong)kqbkfv.deqiby(14))
                        {
                            picking = false;
                            break;
                        }
                        zolgi = 15;
                        break;
                    case 101:
                        // At or above entry 158, the method forwards at once. Otherwise the state
                        // comes from entry 20.
                        if (nckpqn >= (ulong)kqbkfv.deqiby(158))
                        {
                            return kqbjtw.oeadbo(nckpqn, nckpqo, nckpqp, out nckpqq);
                        }
                        zolgi = kqbkfv.deqiby(20);
                        break;
                    case 102:
                        zolgi = 14;
                        break;
                    case 103:
                        mixSeed = true;
                        picking = false;
                        break;
                    default:
                        zolgi = kqbkfv.deqiby(40);
                        break;
                }
            }

            if (mixSeed)
            {
                nckpqn ^= (ulong)kqbkfv.deqiby(160);
            }
            jdfh = nckpqn % (ulong)kqbkfv.deqiby(161);
            zolgi = kqbkfg.yrbxel(80);
            while (true)
            {
                zolgi ^= kqbkfv.deqiby(573);
                switch (zolgi)
                {
                    case -104:
                        nckpqq.Substring(kqbkfv.deqiby(0), nckpqq.Length - kqbkfv.deqiby(1));

                        zolgi = -10;
                        break;
                    case -103:
                        nckpqq = string.Format(kqbkfu.deqibv(7950), nckpqn);
                        zolgi = -13;
                        break;
                    case -102:
                        if (new string((ihea.ToString() + kqbkfu.deqibv(7965)).ToArray()).Count() < kqbkfv.deqiby(6))
                        {
                            // A short count moves on through kqbkfg.yrbxel(87). Anything else
                            // forwards to oeadbo with the mixed number.
                            zolgi = kqbkfg.yrbxel(87);
                            break;
                        }
                        return kqbjtw.oeadbo(nckpqn, nckpqo, nckpqp, out nckpqq);
                    case -101:
                        // jdfh here is the remainder by entry 161, taken after any mixing with
                        // entry 160.
                        ihea = jdfh.ToString(kqbkfu.deqibv(7974)).GetHashCode();
                        zolgi = -15;
                        break;
                    case -100:
                        zolgi = -9;
                        break;
                    case -99:
                        return kqbkfv.deqiby(0) != 0;
                    default:
                        zolgi = kqbkfg.yrbxel(80);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Eighth link; oeadbo forwards only to kqbjtx.bufdxt.
    /// </summary>
    internal static class kqbjtw
    {

        internal static bool oeadbo(ulong nckpqn, string nckpqo, kqbkdw nckpqp,out string nckpqq)
        {
            nckpqq = null;
            nckpqn %= (ulong)kqbkfv.deqiby(162);

            int ihea = 0;
            ulong jdfh;
            bool mixSeed = false;
            bool picking = true;
            int zolgi = kqbkfv.deqiby(46);
            while (picking)
            {
                // The first loop's key is entry 32.
                zolgi ^= kqbkfv.deqiby(32);
                switch (zolgi)
                {
                    case 99:
                        zolgi = 15;
                        break;
                    case 100:
                        // The remainder by entry 164 is tested against entry 20 to leave the loop
                        // without mixing.
                        if (nckpqn % (ulong)kqbkfv.deqiby(164) >= (ulong)kqbkfv.deqiby(20))
                        {
                            picking = false;
                            break;
                        }
                        zolgi = kqbkfv.deqiby(41);
                        break;
                    case 101:
                        // Entry 163 is the early-forward bound for this link.
                        if (nckpqn >= (ulong)kqbkfv.deqiby(163))
                        {
                            return kqbjtx.bufdxt(nckpqn, nckpqo, nckpqp, out nckpqq);
                        }
                        zolgi = 8;
                        break;
                    case 102:
                        mixSeed = true;
                        picking = false;
                        break;
                    default:
                        zolgi = kqbkfv.deqiby(46);
                        break;
                }
            }

            if (mixSeed)
            {
                nckpqn ^= (ulong)kqbkfv.deqiby(165);
            }
            jdfh = nckpqn % (ulong)kqbkfv.deqiby(166);
            zolgi = kqbkfv.deqiby(14);
            while (true)
            {
                // The second loop XORs with entry 485 and starts from entry 14.
                zolgi ^= kqbkfv.deqiby(485);
                switch (zolgi)
                {
                    case 104:
                        ihea = jdfh.ToString(kqbkfu.deqibv(7334)).GetHashCode();
                        zolgi = 10;
                        break;
                    case 105:
                        // The length test uses the string at index 7332. A count at or above the
                        // threshold forwards to bufdxt.
                        if (new string((ihea.ToString() + kqbkfu.deqibv(7332)).ToArray()).Count() < kqbkfv.deqiby(6))
                        {
                            zolgi = 15;
                            break;
                        }
                        return kqbjtx.bufdxt(nckpqn, nckpqo, nckpqp, out nckpqq);
                    case 106:
                        nckpqq.Substring(kqbkfv.deqiby(0), nckpqq.Length - kqbkfv.deqiby(1));

                        zolgi = 14;
                        break;
                    case 107:
                        zolgi = kqbkfv.deqiby(28);
                        break;
                    case 108:
                        nckpqq = string.Format(kqbkfu.deqibv(7340), nckpqn);
                        zolgi = 9;
                        break;
                    case 109:
                        return kqbkfv.deqiby(0) != 0;
                    default:
                        zolgi = kqbkfv.deqiby(14);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Ninth link; bufdxt forwards only to kqbjty.idbabj.
    /// </summary>
    internal static class kqbjtx
    {

        internal static bool bufdxt(ulong nckpqn, string nckpqo, kqbkdw nckpqp,out string nckpqq)
        {
            nckpqq = null;
            nckpqn %= (ulong)kqbkfv.deqiby(167);

            int ihea = 0;
            ulong jdfh;
            bool mixSeed = false;
            bool picking = true;
            // The first loop starts from entry 0, the same entry the final comparison reads, and
            // XORs with entry 883.
            int zolgi = kqbkfv.deqiby(0);
            while (picking)
            {
                zolgi ^= kqbkfv.deqiby(883);
                switch (zolgi)
                {
                    case 107:
                        zolgi = 6;
                        break;
                    case 108:
                        // The remainder by entry 169 is compared with entry 28. This threshold
                        // recurs in the next three links.
                        if (nckpqn % (ulong)kqbkfv.deqiby(169) >= (ulong)kqbkfv.deqiby(28))
                        {
                            picking = false;
                            break;
                        }
                        zolgi = 3;
                        break;
                    case 109:
                        // Numbers at or above entry 168 go directly to kqbjty.idbabj.
                        if (nckpqn >= (ulong)kqbkfv.deqiby(168))
                        {
                            return kqbjty.idbabj(nckpqn, nckpqo, nckpqp, out nckpqq);
                        }
                        zolgi = kqbkfv.deqiby(1);
                        break;
                    case 110:
                        mixSeed = true;
                        picking = false;
                        break;
                    default:
                        zolgi = kqbkfv.deqiby(0);
                        break;
                }
            }

            if (mixSeed)
            {
                nckpqn ^= (ulong)kqbkfv.deqiby(170);
            }
            jdfh = nckpqn % (ulong)kqbkfv.deqiby(171);
            zolgi = kqbkfv.deqiby(54);
            while (true)
            {
                zolgi ^= kqbkfv.deqiby(432);
                switch (zolgi)
                {
                    case 99:
                        zolgi = 10;
                        break;
                    case 100:
                        // A short count steers to entry 20; any other count forwards to idbabj.
                        if (new string((ihea.ToString() + kqbkfu.deqibv(7363)).ToArray()).Count() < kqbkfv.deqiby(6))
                        {
                            zolgi = kqbkfv.deqiby(20);
                            break;
                        }
                        return kqbjty.idbabj(nckpqn, nckpqo, nckpqp, out nckpqq);
                    case 101:
                        nckpqq = string.Format(kqbkfu.deqibv(7404), nckpqn);
                        zolgi = 14;
                        break;
                    case 102:
                        ihea = jdfh.ToString(kqbkfu.deqibv(7171)).GetHashCode();
                        zolgi = 13;
                        break;
                    case 103:
                        nckpqq.Substring(kqbkfv.deqiby(0), nckpqq.Length - kqbkfv.deqiby(1));

                        zolgi = 1;
                        break;
                    case 104:
                        return kqbkfv.deqiby(0) != 0;
                    default:
                        zolgi = kqbkfv.deqiby(54);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Tenth link; idbabj forwards only to kqbjtz.gxutmj.
    /// </summary>
    internal static class kqbjty
    {

        internal static bool idbabj(ulong nckpqn, string nckpqo, kqbkdw nckpqp,out string nckpqq)
        {
            nckpqq = null;
            nckpqn %= (ulong)kqbkfv.deqiby(172);

            int ihea = 0;
            ulong jdfh;
            bool mixSeed = false;
            bool picking = true;
            // The first loop starts from kqbjry.wcfvew(101), as ewsucs's second loop does, but
            // here it XORs with entry 883.
            int zolgi = kqbjry.wcfvew(101);
            while (picking)
            {
                zolgi ^= kqbkfv.deqiby(883);
                switch (zolgi)
                {
                    case -107:
                        if (nckpqn >= (ulong)kqbkfv.deqiby(173))
                        {
                            return kqbjtz.gxutmj(nckpqn, nckpqo, nckpqp, out nckpqq);
                        }
                        zolgi = kqbkfg.yrbxel(81);
                        break;
                    case -106:
                        zolgi = -5;
                        break;
                    case -105:
                        // The modulus for the remainder test is entry 114, outside the run of
                        // entries 172 to 175 this method otherwise uses.
                        if (nckpqn % (ulong)kqbkfv.deqiby(114) >= (ulong)kqbkfv.deqiby(28))
                        {
                            picking = false;
                            break;
                        }
                        zolgi = -11;
                        break;
                    case -104:
                        mixSeed = true;
                        picking = false;
                        break;
                    default:
                        zolgi = kqbjry.wcfvew(101);
                        break;
                }
            }

            if (mixSeed)
            {
                nckpqn ^= (ulong)kqbkfv.deqiby(174);
            }
            jdfh = nckpqn % (ulong)kqbkfv.deqiby(175);
            zolgi = kqbkfv.deqiby(1);
            while (true)
            {
                zolgi ^= kqbkfv.deqiby(432);
                switch (zolgi)
                {
                    case 104:
                        // jdfh is the remainder by entry 175 and is hashed with the format string
                        // at index 7209.
                        ihea = jdfh.ToString(kqbkfu.deqibv(7209)).GetHashCode();
                        zolgi = 5;
                        break;
                    case 105:
                        nckpqq.Substring(kqbkfv.deqiby(0), nckpqq.Length - kqbkfv.deqiby(1));

                        zolgi = kqbkfv.deqiby(7);
                        break;
                    case 106:
                        nckpqq = string.Format(kqbkfu.deqibv(7243), nckpqn);
                        zolgi = 0;
                        break;
                    case 107:
                        zolgi = 2;
                        break;
                    case 108:
                        // Counts at or above the threshold forward to kqbjtz.gxutmj.
                        if (new string((ihea.ToString() + kqbkfu.deqibv(7258)).ToArray()).Count() < kqbkfv.deqiby(6))
                        {
                            zolgi = 3;
                            break;
                        }
                        return kqbjtz.gxutmj(nckpqn, nckpqo, nckpqp, out nckpqq);
                    case 109:
                        return kqbkfv.deqiby(0) != 0;
                    default:
                        zolgi = kqbkfv.deqiby(1);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Eleventh link; gxutmj forwards only to kqbjua.wfkjav.
    /// </summary>
    internal static class kqbjtz
    {

        internal static bool gxutmj(ulong nckpqn, string nckpqo, kqbkdw nckpqp,out string nckpqq)
        {
            nckpqq = null;
            // Entry 176 bounds the number; entry 177 is the early-forward threshold.
            nckpqn %= (ulong)kqbkfv.deqiby(176);

            int ihea = 0;
            ulong jdfh;
            bool mixSeed = false;
            bool picking = true;
            int zolgi = kqbkfg.yrbxel(84);
            while (picking)
            {
                // Key entry 432 again drives the first loop; the second loop uses entry 32.
                zolgi ^= kqbkfv.deqiby(432);
                switch (zolgi)
                {
                    case -109:
                        // The remainder by entry 178 is tested against entry 28.
                        if (nckpqn % (ulong)kqbkfv.deqiby(178) >= (ulong)kqbkfv.deqiby(28))
                        {
                            picking = false;
                            break;
                        }
                        zolgi = -1;
                        break;
                    case -108:
                        zolgi = kqbkef.logcsf(67);
                        break;
                    case -107:
                        if (nckpqn >= (ulong)kqbkfv.deqiby(177))
                        {
                            return kqbjua.wfkjav(nckpqn, nckpqo, nckpqp, out nckpqq);
                        }
                        zolgi = -6;
                        break;
                    case -106:
                        mixSeed = true;
                        picking = false;
                        break;
                    default:
                        zolgi = kqbkfg.yrbxel(84);
                        break;
                }
            }

            if (mixSeed)
            {
                nckpqn ^= (ulong)kqbkfv.deqiby(179);
            }
            jdfh = nckpqn % (ulong)kqbkfv.deqiby(180);
            zolgi = kqbjry.wcfvew(104);
            while (true)
            {
                zolgi ^= kqbkfv.deqiby(32);
                switch (zolgi)
                {
                    case -98:
                        nckpqq = string.Format(kqbkfu.deqibv(7515), nckpqn);
                        // After formatting, the next state comes from kqbjry.wcfvew(99).
                        zolgi = kqbjry.wcfvew(99);
                        break;
                    case -97:
                        zolgi = -13;
                        break;
                    case -96:
                        ihea = jdfh.ToString(kqbkfu.deqibv(7530)).GetHashCode();
                        zolgi = -51;
                        break;
                    case -95:
                        // A short count stays in the loop through the state reached from -14. A
                        // longer one forwards to wfkjav.
                        if (new string((ihea.ToString() + kqbkfu.deqibv(7528)).ToArray()).Count() < kqbkfv.deqiby(6))
                        {
                            zolgi = -14;
                            break;
                        }
                        return kqbjua.wfkjav(nckpqn, nckpqo, nckpqp, out nckpqq);
                    case -94:
                        nckpqq.Substring(kqbkfv.deqiby(0), nckpqq.Length - kqbkfv.deqiby(1));

                        zolgi = -49;
                        break;
                    case -93:
                        return kqbkfv.deqiby(0) != 0;
                    default:
                        zolgi = kqbjry.wcfvew(104);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Twelfth link; wfkjav forwards only to kqbjub.ysyawo.
    /// </summary>
    internal static class kqbjua
    {

        internal static bool wfkjav(ulong nckpqn, string nckpqo, kqbkdw nckpqp,out string nckpqq)
        {
            nckpqq = null;
            // Entry 181 is the modulus; entry 182 is the forward bound checked below.
            nckpqn %= (ulong)kqbkfv.deqiby(181);

            int ihea = 0;
            ulong jdfh;
            bool mixSeed = false;
            bool picking = true;
            int zolgi = kqbkfv.deqiby(14);
            while (picking)
            {
                zolgi ^= kqbkfv.deqiby(556);
                switch (zolgi)
                {
                    case 103:
                        zolgi = kqbkfv.deqiby(8);
                        break;
                    case 104:
                        // The remainder by entry 183 compared with entry 28 decides the no-mixing
                        // exit.
                        if (nckpqn % (ulong)kqbkfv.deqiby(183) >= (ulong)kqbkfv.deqiby(28))
                        {
                            picking = false;
                            break;
                        }
                        zolgi = 8;
                        break;
                    case 105:
                        if (nckpqn >= (ulong)kqbkfv.deqiby(182))
                        {
                            return kqbjub.ysyawo(nckpqn, nckpqo, nckpqp, out nckpqq);
                        }
                        zolgi = 10;
                        break;
                    case 106:
                        mixSeed = true;
                        picking = false;
                        break;
                    default:
                        zolgi = kqbkfv.deqiby(14);
                        break;
                }
            }

            if (mixSeed)
            {
                nckpqn ^= (ulong)kqbkfv.deqiby(184);
            }
            // The modulus for jdfh is entry 20, an entry that other links use as a state or
            // threshold.
            jdfh = nckpqn % (ulong)kqbkfv.deqiby(20);
            zolgi = kqbkfv.deqiby(1);
            while (true)
            {
                zolgi ^= kqbkfv.deqiby(485);
                switch (zolgi)
                {
                    case 98:
                        // The format strings in this loop come from low indexes (687, 691, 706),
                        // far from the ranges the earlier links use.
                        ihea = jdfh.ToString(kqbkfu.deqibv(687)).GetHashCode();
                        zolgi = kqbkfv.deqiby(12);
                        break;
                    case 99:
                        nckpqq = string.Format(kqbkfu.deqibv(691), nckpqn);
                        zolgi = 5;
                        break;
                    case 100:
                        // A count at or above the threshold forwards to kqbjub.ysyawo; a shorter
                        // one goes to the state reached from 0.
                        if (new string((ihea.ToString() + kqbkfu.deqibv(706)).ToArray()).Count() < kqbkfv.deqiby(6))
                        {
                            zolgi = 0;
                            break;
                        }
                        return kqbjub.ysyawo(nckpqn, nckpqo, nckpqp, out nckpqq);
                    case 101:
                        zolgi = 6;
                        break;
                    case 102:
                        nckpqq.Substring(kqbkfv.deqiby(0), nckpqq.Length - kqbkfv.deqiby(1));

                        zolgi = 4;
                        break;
                    case 103:
                        return kqbkfv.deqiby(0) != 0;
                    default:
                        zolgi = kqbkfv.deqiby(1);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Thirteenth link; ysyawo forwards only to kqbjuc.lhbgce.
    /// </summary>
    internal static class kqbjub
    {

        internal static bool ysyawo(ulong nckpqn, string nckpqo, kqbkdw nckpqp,out string nckpqq)
        {
            nckpqq = null;
            // The number is bounded by entry 185 and forwarded early when at or above entry 186.
            nckpqn %= (ulong)kqbkfv.deqiby(185);

            int ihea = 0;
            ulong jdfh;
            bool mixSeed = false;
            bool picking = true;
            int zolgi = kqbkfv.deqiby(20);
            while (picking)
            {
                // The first loop's key is entry 53, and the second loop's key is entry 883.
                zolgi ^= kqbkfv.deqiby(53);
                switch (zolgi)
                {
                    case 103:
                        // The remainder by entry 187 is compared with entry 7, as in bjgdrl.
                        if (nckpqn % (ulong)kqbkfv.deqiby(187) >= (ulong)kqbkfv.deqiby(7))
                        {
                            picking = false;
                            break;
                        }
                        zolgi = 14;
                        break;
                    case 104:
                        if (nckpqn >= (ulong)kqbkfv.deqiby(186))
                        {
                            return kqbjuc.lhbgce(nckpqn, nckpqo, nckpqp, out nckpqq);
                        }
                        zolgi = 3;
                        break;
                    case 105:
                        zolgi = kqbkfv.deqiby(40);
                        break;
                    case 106:
                        mixSeed = true;
                        picking = false;
                        break;
                    default:
                        zolgi = kqbkfv.deqiby(20);
                        break;
                }
            }

            if (mixSeed)
            {
                // Mixing uses entry 188 before jdfh is taken as the remainder by entry 189.
                nckpqn ^= (ulong)kqbkfv.deqiby(188);
            }
            jdfh = nckpqn % (ulong)kqbkfv.deqiby(189);
            zolgi = kqbkfv.deqiby(4);
            while (true)
            {
                zolgi ^= kqbkfv.deqiby(883);
                switch (zolgi)
                {
                    case 106:
                        nckpqq = string.Format(kqbkfu.deqibv(539), nckpqn);
                        zolgi = 1;
                        break;
                    case 107:
                        ihea = jdfh.ToString(kqbkfu.deqibv(555)).GetHashCode();
                        zolgi = 0;
                        break;
                    case 108:
                        nckpqq.Substring(kqbkfv.deqiby(0), nckpqq.Length - kqbkfv.deqiby(1));

                        zolgi = 2;
                        break;
                    case 109:
                        // Counts at or above the threshold end this method through kqbjuc.lhbgce,
                        // which then decides nckpqq and the result.
                        if (new string((ihea.ToString() + kqbkfu.deqibv(553)).ToArray()).Count() < kqbkfv.deqiby(6))
                        {
                            zolgi = 7;
                            break;
                        }
                        return kqbjuc.lhbgce(nckpqn, nckpqo, nckpqp, out nckpqq);
                    case 110:
                        zolgi = kqbkfv.deqiby(6);
                        break;
                    case 111:
                        // Returns without calling lhbgce. nckpqq keeps the value written by the
                        // formatting case, if that case ran.
                        return kqbkfv.deqiby(0) != 0;
                    default:
                        zolgi = kqbkfv.deqiby(4);
                        break;
                }
            }
        }
    }
}
