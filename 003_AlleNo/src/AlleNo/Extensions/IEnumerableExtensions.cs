/*
 * Twelve static Check methods form a chain in which each one reduces a ulong by a modulus from
 * IntegerPool and then runs two switch-driven loops. In each loop the next case comes from XOR-ing
 * a stored state with a pool mask, or from reseeding it through a StateShuffle source. In the
 * first loop a step may pass the reduced number, with key and context unchanged, to the next
 * step's Check, or leave the loop, possibly setting a flag that XORs the number with another pool
 * value. The second loop can format result, hash the remainder, forward to the next step, or
 * return a bool taken from IntegerPool.Resolve(0). When a step forwards, the next step's return
 * value and out result become its own.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link: its outcome is either its own return from the second loop or whatever
    /// KeyCheckStep2.Check returns, together with that call's result.
    /// </summary>
    internal static class KeyCheckStep1
    {
        internal static bool Check(ulong number, string key, KeyContext context, out string result)
        {
            // hash starts at 0, so if the length test in case -103 ran before case -106 assigned
            // it, the tested text would begin with "0".
            int hash = 0;
            // result is an out parameter and must be set before any return; it stays null unless
            // case -105 formats it or a forwarded call overwrites it.
            result = null;
            // Reducing keeps number below the pool modulus (for example 1000 % 7 leaves 6); a zero
            // entry would throw DivideByZeroException, and a negative int cast to ulong becomes a
            // very large modulus.
            number %= (ulong)IntegerPool.Resolve(618);
            bool flip = false;
            bool leave = false;
            // Seed and default case both use StateShuffleA.Next(87), so any value that does not
            // XOR onto one of the four labels restarts from that source.
            int branch = StateShuffleA.Next(87);
            while (!leave)
            {
                // The switch sees the stored value XORed with the mask, not the stored value
                // itself; for instance 5 XOR 3 would select 6, so assignments such as -31 below
                // are inputs to the next XOR rather than case labels.
                branch ^= IntegerPool.Resolve(475);
                switch (branch)
                {
                    case -110:
                        // A reduced number at or above this threshold skips everything else here;
                        // the reduced value, not the caller's original, goes to the next step.
                        if (number >= (ulong)IntegerPool.Resolve(619))
                        {
                            return KeyCheckStep2.Check(number, key, context, out result);
                        }
                        branch = -31;
                        break;
                    case -109:
                        branch = -26;
                        break;
                    case -108:
                        // Meeting the threshold sets leave; the break only exits the switch, and
                        // the while condition then ends the loop with flip still false.
                        if (number % (ulong)IntegerPool.Resolve(620) >= (ulong)IntegerPool.Resolve(28))
                        {
                            leave = true;
                            break;
                        }
                        branch = StateShuffleB.Next(56);
                        break;
                    case -107:
                        // The only place flip is set, and it also ends the loop, so the XOR below
                        // happens at most once per call.
                        flip = true;
                        leave = true;
                        break;
                    default:
                        branch = StateShuffleA.Next(87);
                        break;
                }
            }
            // The XOR runs before the remainder is taken, so a forward from the second loop passes
            // the flipped number while a forward from the first loop passes the unflipped one.
            if (flip)
            {
                number ^= (ulong)IntegerPool.Resolve(621);
            }
            // remainder is read only by the hash case.
            ulong remainder = number % (ulong)IntegerPool.Resolve(305);
            int state = StateShuffleB.Next(56);
            while (true)
            {
                // This loop has no exit flag; it ends only through the forwarding return or the
                // final return.
                state ^= IntegerPool.Resolve(640);
                switch (state)
                {
                    case -107:
                        result.Substring(IntegerPool.Resolve(0), result.Length - IntegerPool.Resolve(1));
                        state = -20;
                        break;
                    case -106:
                        // The remainder is formatted with a pool format string and hashed with
                        // string.GetHashCode, which may differ between processes, so the digit
                        // count tested later is not fixed by number alone.
                        hash = remainder.ToString(StringPool.Resolve(20760)).GetHashCode();
                        // The next stored state comes from LoadingOptions.ShuffleState, a source
                        // outside the StateShuffle classes.
                        state = IronXL.Options.LoadingOptions.ShuffleState(116);
                        break;
                    case -105:
                        // number here is the reduced and possibly flipped value; a later forward
                        // replaces this text.
                        result = string.Format(StringPool.Resolve(20838), number);
                        state = -29;
                        break;
                    case -104:
                        state = -18;
                        break;
                    case -103:
                        // The count is the length of hash's decimal text plus the pool suffix; an
                        // int renders as 1 to 11 characters, for example -12345 gives 6 before the
                        // suffix is added.
                        if (string.Concat(hash.ToString(), StringPool.Resolve(20851)).ToArray().Count() >= IntegerPool.Resolve(6))
                        {
                            return KeyCheckStep2.Check(number, key, context, out result);
                        }
                        state = -31;
                        break;
                    case -102:
                        // Returns true only when pool entry 0 is nonzero; result holds the
                        // formatted text if case -105 ran, otherwise null.
                        return IntegerPool.Resolve(0) != 0;
                    default:
                        state = StateShuffleB.Next(56);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Same two-loop shape as KeyCheckStep1, but both loops are seeded from IntegerPool rather than
    /// shuffle calls, so the path through the cases is set entirely by pool values.
    /// </summary>
    internal static class KeyCheckStep2
    {
        internal static bool Check(ulong number, string key, KeyContext context, out string result)
        {
            int hash = 0;
            result = null;
            number %= (ulong)IntegerPool.Resolve(622);
            bool flip = false;
            bool leave = false;
            // The seed and the default case use the same entry, so any XOR result outside labels
            // 107 to 110 resets the loop to its starting point.
            int branch = IntegerPool.Resolve(4);
            while (!leave)
            {
                branch ^= IntegerPool.Resolve(1097);
                switch (branch)
                {
                    case 107:
                        branch = 1;
                        break;
                    case 108:
                        // Forwarding here passes the number reduced by entry 622, so KeyCheckStep3
                        // receives a value below that modulus.
                        if (number >= (ulong)IntegerPool.Resolve(623))
                        {
                            return KeyCheckStep3.Check(number, key, context, out result);
                        }
                        branch = 7;
                        break;
                    case 109:
                        // The exit test works on a further remainder of the already reduced
                        // number; leaving here keeps number unflipped.
                        if (number % (ulong)IntegerPool.Resolve(561) >= (ulong)IntegerPool.Resolve(5))
                        {
                            leave = true;
                            break;
                        }
                        branch = 4;
                        break;
                    case 110:
                        flip = true;
                        leave = true;
                        break;
                    default:
                        branch = IntegerPool.Resolve(4);
                        break;
                }
            }
            if (flip)
            {
                // Applied only when case 110 set flip; the XOR can raise number above the modulus
                // used at entry.
                number ^= (ulong)IntegerPool.Resolve(624);
            }
            ulong remainder = number % (ulong)IntegerPool.Resolve(340);
            // The second loop starts from entry 0 and is masked with entry 1103, selecting among
            // labels 112 to 117.
            int state = IntegerPool.Resolve(0);
            while (true)
            {
                state ^= IntegerPool.Resolve(1103);
                switch (state)
                {
                    case 112:
                        state = 4;
                        break;
                    case 113:
                        // hash is still 0 unless case 116 ran earlier, in which case its digits
                        // plus the pool suffix are counted against entry 6.
                        if (string.Concat(hash.ToString(), StringPool.Resolve(20644)).ToArray().Count() >= IntegerPool.Resolve(6))
                        {
                            return KeyCheckStep3.Check(number, key, context, out result);
                        }
                        state = 7;
                        break;
                    case 114:
                        result.Substring(IntegerPool.Resolve(0), result.Length - IntegerPool.Resolve(1));
                        state = 1;
                        break;
                    case 115:
                        // Overwritten by any later forward; kept only if the loop then reaches
                        // case 117.
                        result = string.Format(StringPool.Resolve(20653), number);
                        state = 6;
                        break;
                    case 116:
                        hash = remainder.ToString(StringPool.Resolve(20668)).GetHashCode();
                        // The next stored state is read from the pool rather than written as a
                        // literal.
                        state = IntegerPool.Resolve(8);
                        break;
                    case 117:
                        // The same pool-derived bool closes every step shown, so a chain that
                        // never forwards further returns that value.
                        return IntegerPool.Resolve(0) != 0;
                    default:
                        state = IntegerPool.Resolve(0);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Third link; uses StateShuffleA.Next(76) for its first loop and a fixed pool seed for its
    /// second, and forwards to KeyCheckStep4.
    /// </summary>
    internal static class KeyCheckStep3
    {
        internal static bool Check(ulong number, string key, KeyContext context, out string result)
        {
            int hash = 0;
            result = null;
            number %= (ulong)IntegerPool.Resolve(625);
            bool flip = false;
            bool leave = false;
            int branch = StateShuffleA.Next(76);
            while (!leave)
            {
                // Mask entry 640 is the same one KeyCheckStep1 uses in its second loop; here it
                // selects among labels -109 to -106.
                branch ^= IntegerPool.Resolve(640);
                switch (branch)
                {
                    case -109:
                        // Checked before or after the exit test depending on the order the XOR
                        // results visit the labels, so either outcome can be reached first.
                        if (number >= (ulong)IntegerPool.Resolve(626))
                        {
                            return KeyCheckStep4.Check(number, key, context, out result);
                        }
                        branch = -30;
                        break;
                    case -108:
                        // Uses modulus entry 572 and threshold entry 23 for the exit decision.
                        if (number % (ulong)IntegerPool.Resolve(572) >= (ulong)IntegerPool.Resolve(23))
                        {
                            leave = true;
                            break;
                        }
                        branch = -32;
                        break;
                    case -107:
                        branch = -29;
                        break;
                    case -106:
                        flip = true;
                        leave = true;
                        break;
                    default:
                        branch = StateShuffleA.Next(76);
                        break;
                }
            }
            if (flip)
            {
                // Only reached with flip set by case -106.
                number ^= (ulong)IntegerPool.Resolve(627);
            }
            ulong remainder = number % (ulong)IntegerPool.Resolve(628);
            // The second loop is seeded from entry 111 and masked with 475; case 111 does nothing
            // but move to another stored value.
            int state = IntegerPool.Resolve(111);
            while (true)
            {
                state ^= IntegerPool.Resolve(475);
                switch (state)
                {
                    case 108:
                        // A successful length test forwards the possibly flipped number, unlike
                        // the first-loop forward.
                        if (string.Concat(hash.ToString(), StringPool.Resolve(20630)).ToArray().Count() >= IntegerPool.Resolve(6))
                        {
                            return KeyCheckStep4.Check(number, key, context, out result);
                        }
                        state = 5;
                        break;
                    case 109:
                        // The hash is taken from the remainder by entry 628, not from number
                        // directly.
                        hash = remainder.ToString(StringPool.Resolve(20639)).GetHashCode();
                        state = 25;
                        break;
                    case 110:
                        result.Substring(IntegerPool.Resolve(0), result.Length - IntegerPool.Resolve(1));
                        state = 4;
                        break;
                    case 111:
                        state = 26;
                        break;
                    case 112:
                        result = string.Format(StringPool.Resolve(20637), number);
                        // The state following the format case comes from pool entry 1003.
                        state = IntegerPool.Resolve(1003);
                        break;
                    case 113:
                        return IntegerPool.Resolve(0) != 0;
                    default:
                        state = IntegerPool.Resolve(111);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fourth link; both loops reseed through shuffle calls, and it forwards to KeyCheckStep5.
    /// </summary>
    internal static class KeyCheckStep4
    {
        internal static bool Check(ulong number, string key, KeyContext context, out string result)
        {
            int hash = 0;
            result = null;
            number %= (ulong)IntegerPool.Resolve(629);
            bool flip = false;
            bool leave = false;
            int branch = StateShuffleA.Next(84);
            while (!leave)
            {
                // Labels -106 to -103 are matched after XOR with entry 640.
                branch ^= IntegerPool.Resolve(640);
                switch (branch)
                {
                    case -106:
                        // Exit test comes first in label order here, but the order of execution
                        // still depends on the XOR sequence, not the order written.
                        if (number % (ulong)IntegerPool.Resolve(407) >= (ulong)IntegerPool.Resolve(5))
                        {
                            leave = true;
                            break;
                        }
                        branch = -17;
                        break;
                    case -105:
                        // Case -105 reseeds from StateShuffleB.Next(51), a different call from the
                        // StateShuffleA default, so the two fallbacks can lead into different
                        // cases.
                        branch = StateShuffleB.Next(51);
                        break;
                    case -104:
                        // Forwarding threshold is entry 630, applied to the number already reduced
                        // by entry 629.
                        if (number >= (ulong)IntegerPool.Resolve(630))
                        {
                            return KeyCheckStep5.Check(number, key, context, out result);
                        }
                        branch = -32;
                        break;
                    case -103:
                        flip = true;
                        leave = true;
                        break;
                    default:
                        branch = StateShuffleA.Next(84);
                        break;
                }
            }
            if (flip)
            {
                // Flip mask is entry 631.
                number ^= (ulong)IntegerPool.Resolve(631);
            }
            ulong remainder = number % (ulong)IntegerPool.Resolve(632);
            // The second loop is seeded from StateShuffleB.Next(46) and masked with entry 475,
            // with labels -120 to -115.
            int state = StateShuffleB.Next(46);
            while (true)
            {
                state ^= IntegerPool.Resolve(475);
                switch (state)
                {
                    case -120:
                        // A state of -7 is stored after hashing, so the case visited next is -7
                        // XOR the mask.
                        hash = remainder.ToString(StringPool.Resolve(20729)).GetHashCode();
                        state = -7;
                        break;
                    case -119:
                        state = -4;
                        break;
                    case -118:
                        // After formatting, the state is reseeded by StateShuffleB.Next(60) rather
                        // than a literal.
                        result = string.Format(StringPool.Resolve(20679), number);
                        state = StateShuffleB.Next(60);
                        break;
                    case -117:
                        result.Substring(IntegerPool.Resolve(0), result.Length - IntegerPool.Resolve(1));
                        state = -8;
                        break;
                    case -116:
                        // Counts hash text plus pool suffix 20692 against entry 6.
                        if (string.Concat(hash.ToString(), StringPool.Resolve(20692)).ToArray().Count() >= IntegerPool.Resolve(6))
                        {
                            return KeyCheckStep5.Check(number, key, context, out result);
                        }
                        state = -1;
                        break;
                    case -115:
                        // Same pool-derived bool as the other steps; result keeps its formatted
                        // text only if case -118 ran.
                        return IntegerPool.Resolve(0) != 0;
                    default:
                        state = StateShuffleB.Next(46);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fifth link; its second loop draws states from StateShuffleD.Inner and StateShuffleC, and it
    /// forwards to KeyCheckStep6.
    /// </summary>
    internal static class KeyCheckStep5
    {
        internal static bool Check(ulong number, string key, KeyContext context, out string result)
        {
            int hash = 0;
            result = null;
            number %= (ulong)IntegerPool.Resolve(633);
            bool flip = false;
            bool leave = false;
            // The seed, and the default reseed, both come from entry 748; the mask is entry 990,
            // selecting labels 109 to 112.
            int branch = IntegerPool.Resolve(748);
            while (!leave)
            {
                branch ^= IntegerPool.Resolve(990);
                switch (branch)
                {
                    case 109:
                        // Leaving here requires the remainder by entry 635 to reach entry 8.
                        if (number % (ulong)IntegerPool.Resolve(635) >= (ulong)IntegerPool.Resolve(8))
                        {
                            leave = true;
                            break;
                        }
                        // A failed exit test stores pool entry 1 as the next value.
                        branch = IntegerPool.Resolve(1);
                        break;
                    case 110:
                        branch = 31;
                        break;
                    case 111:
                        // At or above entry 634 the reduced number goes straight to KeyCheckStep6.
                        if (number >= (ulong)IntegerPool.Resolve(634))
                        {
                            return KeyCheckStep6.Check(number, key, context, out result);
                        }
                        branch = 28;
                        break;
                    case 112:
                        flip = true;
                        leave = true;
                        break;
                    default:
                        branch = IntegerPool.Resolve(748);
                        break;
                }
            }
            if (flip)
            {
                // Flip mask is entry 636.
                number ^= (ulong)IntegerPool.Resolve(636);
            }
            ulong remainder = number % (ulong)IntegerPool.Resolve(637);
            // StateShuffleD.Inner.Next(109) seeds the loop and the mask is entry 544.
            int state = StateShuffleD.Inner.Next(109);
            while (true)
            {
                state ^= IntegerPool.Resolve(544);
                switch (state)
                {
                    case -118:
                        result.Substring(IntegerPool.Resolve(0), result.Length - IntegerPool.Resolve(1));
                        // This is the only use of StateShuffleC in the chain shown.
                        state = StateShuffleC.Next(78);
                        break;
                    case -117:
                        // Formats the number with pool format 20482.
                        result = string.Format(StringPool.Resolve(20482), number);
                        state = -14;
                        break;
                    case -116:
                        state = -12;
                        break;
                    case -115:
                        // Hashes the remainder by entry 637 as formatted with pool string 20497.
                        hash = remainder.ToString(StringPool.Resolve(20497)).GetHashCode();
                        state = -10;
                        break;
                    case -114:
                        // On success the step forwards; on failure the state -13 is stored and the
                        // loop continues.
                        if (string.Concat(hash.ToString(), StringPool.Resolve(20511)).ToArray().Count() >= IntegerPool.Resolve(6))
                        {
                            return KeyCheckStep6.Check(number, key, context, out result);
                        }
                        state = -13;
                        break;
                    case -113:
                        // Returns the pool-derived bool.
                        return IntegerPool.Resolve(0) != 0;
                    default:
                        state = StateShuffleD.Inner.Next(109);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Sixth link; it forwards to KeyCheckStep7.
    /// </summary>
    internal static class KeyCheckStep6
    {
        internal static bool Check(ulong number, string key, KeyContext context, out string result)
        {
            int hash = 0;
            result = null;
            // Reduces by entry 638; the first loop is seeded from StateShuffleB.Next(70) and
            // masked with entry 990.
            number %= (ulong)IntegerPool.Resolve(638);
            bool flip = false;
            bool leave = false;
            int branch = StateShuffleB.Next(70);
            while (!leave)
            {
                branch ^= IntegerPool.Resolve(990);
                switch (branch)
                {
                    case -117:
                        // Pool entry 640 serves here as a modulus, while the same entry is the XOR
                        // mask of this step's second loop.
                        if (number % (ulong)IntegerPool.Resolve(640) >= (ulong)IntegerPool.Resolve(5))
                        {
                            leave = true;
                            break;
                        }
                        branch = -1;
                        break;
                    case -116:
                        branch = -3;
                        break;
                    case -115:
                        // A failed threshold test reseeds from StateShuffleB.Next(57) instead of
                        // storing a literal.
                        if (number >= (ulong)IntegerPool.Resolve(639))
                        {
                            return KeyCheckStep7.Check(number, key, context, out result);
                        }
                        branch = StateShuffleB.Next(57);
                        break;
                    case -114:
                        flip = true;
                        leave = true;
                        break;
                    default:
                        branch = StateShuffleB.Next(70);
                        break;
                }
            }
            if (flip)
            {
                // Flip mask is entry 641.
                number ^= (ulong)IntegerPool.Resolve(641);
            }
            // The remainder uses entry 577, a lower-numbered entry than the other moduli in this
            // step.
            ulong remainder = number % (ulong)IntegerPool.Resolve(577);
            // The second loop is seeded from StateShuffleA.Next(76) and masked with entry 640.
            int state = StateShuffleA.Next(76);
            while (true)
            {
                state ^= IntegerPool.Resolve(640);
                switch (state)
                {
                    case -110:
                        result.Substring(IntegerPool.Resolve(0), result.Length - IntegerPool.Resolve(1));
                        state = -31;
                        break;
                    case -109:
                        hash = remainder.ToString(StringPool.Resolve(20594)).GetHashCode();
                        // After hashing, the next state is reseeded by StateShuffleB.Next(56).
                        state = StateShuffleB.Next(56);
                        break;
                    case -108:
                        result = string.Format(StringPool.Resolve(20601), number);
                        state = -28;
                        break;
                    case -107:
                        state = -29;
                        break;
                    case -106:
                        // Counts hash text plus suffix 20552 against entry 6.
                        if (string.Concat(hash.ToString(), StringPool.Resolve(20552)).ToArray().Count() >= IntegerPool.Resolve(6))
                        {
                            return KeyCheckStep7.Check(number, key, context, out result);
                        }
                        state = -30;
                        break;
                    case -105:
                        // Returns the pool-derived bool.
                        return IntegerPool.Resolve(0) != 0;
                    default:
                        state = StateShuffleA.Next(76);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Seventh link; both loops use fixed pool seeds, and it forwards to KeyCheckStep8.
    /// </summary>
    internal static class KeyCheckStep7
    {
        internal static bool Check(ulong number, string key, KeyContext context, out string result)
        {
            int hash = 0;
            result = null;
            number %= (ulong)IntegerPool.Resolve(642);
            bool flip = false;
            bool leave = false;
            // Seeded and reset from entry 74 with mask 1100, selecting labels 114 to 117.
            int branch = IntegerPool.Resolve(74);
            while (!leave)
            {
                branch ^= IntegerPool.Resolve(1100);
                switch (branch)
                {
                    case 114:
                        // Case 114 stores pool entry 524 as the next value.
                        branch = IntegerPool.Resolve(524);
                        break;
                    case 115:
                        // The exit test uses modulus entry 644 and threshold entry 7.
                        if (number % (ulong)IntegerPool.Resolve(644) >= (ulong)IntegerPool.Resolve(7))
                        {
                            leave = true;
                            break;
                        }
                        branch = 30;
                        break;
                    case 116:
                        // Forwarding threshold is entry 643.
                        if (number >= (ulong)IntegerPool.Resolve(643))
                        {
                            return KeyCheckStep8.Check(number, key, context, out result);
                        }
                        branch = 24;
                        break;
                    case 117:
                        flip = true;
                        leave = true;
                        break;
                    default:
                        branch = IntegerPool.Resolve(74);
                        break;
                }
            }
            if (flip)
            {
                // Flip mask is entry 645.
                number ^= (ulong)IntegerPool.Resolve(645);
            }
            ulong remainder = number % (ulong)IntegerPool.Resolve(646);
            // The second loop is seeded from entry 1082 and masked with 1026; labels run from 107
            // to 112.
            int state = IntegerPool.Resolve(1082);
            while (true)
            {
                state ^= IntegerPool.Resolve(1026);
                switch (state)
                {
                    case 107:
                        state = 27;
                        break;
                    case 108:
                        if (string.Concat(hash.ToString(), StringPool.Resolve(20561)).ToArray().Count() >= IntegerPool.Resolve(6))
                        {
                            return KeyCheckStep8.Check(number, key, context, out result);
                        }
                        // A failed length test stores entry 74, the same entry that seeds the
                        // first loop, but here it is XORed with a different mask.
                        state = IntegerPool.Resolve(74);
                        break;
                    case 109:
                        hash = remainder.ToString(StringPool.Resolve(20570)).GetHashCode();
                        state = 28;
                        break;
                    case 110:
                        result.Substring(IntegerPool.Resolve(0), result.Length - IntegerPool.Resolve(1));
                        state = 0;
                        break;
                    case 111:
                        // Uses pool format 21409.
                        result = string.Format(StringPool.Resolve(21409), number);
                        state = 30;
                        break;
                    case 112:
                        // Returns the pool-derived bool.
                        return IntegerPool.Resolve(0) != 0;
                    default:
                        state = IntegerPool.Resolve(1082);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eighth link; it forwards to KeyCheckStep9.
    /// </summary>
    internal static class KeyCheckStep8
    {
        internal static bool Check(ulong number, string key, KeyContext context, out string result)
        {
            int hash = 0;
            result = null;
            number %= (ulong)IntegerPool.Resolve(647);
            bool flip = false;
            bool leave = false;
            // Seeded by the same StateShuffleA.Next(87) call as KeyCheckStep1 but masked with
            // entry 508, so equal seeds can select different labels in the two steps.
            int branch = StateShuffleA.Next(87);
            while (!leave)
            {
                branch ^= IntegerPool.Resolve(508);
                switch (branch)
                {
                    case -110:
                        branch = -31;
                        break;
                    case -109:
                        // Exit needs the remainder by entry 455 to reach entry 25.
                        if (number % (ulong)IntegerPool.Resolve(455) >= (ulong)IntegerPool.Resolve(25))
                        {
                            leave = true;
                            break;
                        }
                        branch = -26;
                        break;
                    case -108:
                        // Forwarding threshold is entry 648.
                        if (number >= (ulong)IntegerPool.Resolve(648))
                        {
                            return KeyCheckStep9.Check(number, key, context, out result);
                        }
                        branch = -32;
                        break;
                    case -107:
                        flip = true;
                        leave = true;
                        break;
                    default:
                        branch = StateShuffleA.Next(87);
                        break;
                }
            }
            if (flip)
            {
                // Flip mask is entry 649.
                number ^= (ulong)IntegerPool.Resolve(649);
            }
            ulong remainder = number % (ulong)IntegerPool.Resolve(650);
            // The second loop uses StateShuffleA.Next(76) with mask 1097.
            int state = StateShuffleA.Next(76);
            while (true)
            {
                state ^= IntegerPool.Resolve(1097);
                switch (state)
                {
                    case -113:
                        // Hashes the remainder by entry 650.
                        hash = remainder.ToString(StringPool.Resolve(21390)).GetHashCode();
                        state = -7;
                        break;
                    case -112:
                        state = -6;
                        break;
                    case -111:
                        result = string.Format(StringPool.Resolve(21388), number);
                        state = -8;
                        break;
                    case -110:
                        result.Substring(IntegerPool.Resolve(0), result.Length - IntegerPool.Resolve(1));
                        state = -2;
                        break;
                    case -109:
                        // Counts hash text plus suffix 21401 against entry 6.
                        if (string.Concat(hash.ToString(), StringPool.Resolve(21401)).ToArray().Count() >= IntegerPool.Resolve(6))
                        {
                            return KeyCheckStep9.Check(number, key, context, out result);
                        }
                        state = -5;
                        break;
                    case -108:
                        // Returns the pool-derived bool.
                        return IntegerPool.Resolve(0) != 0;
                    default:
                        state = StateShuffleA.Next(76);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Ninth link; it forwards to KeyCheckStep10.
    /// </summary>
    internal static class KeyCheckStep9
    {
        internal static bool Check(ulong number, string key, KeyContext context, out string result)
        {
            int hash = 0;
            result = null;
            number %= (ulong)IntegerPool.Resolve(651);
            bool flip = false;
            bool leave = false;
            // Seeded from StateShuffleB.Next(53) with mask 1100; labels -110 to -107.
            int branch = StateShuffleB.Next(53);
            while (!leave)
            {
                branch ^= IntegerPool.Resolve(1100);
                switch (branch)
                {
                    case -110:
                        branch = -7;
                        break;
                    case -109:
                        // Exit test uses modulus entry 653 and threshold entry 4.
                        if (number % (ulong)IntegerPool.Resolve(653) >= (ulong)IntegerPool.Resolve(4))
                        {
                            leave = true;
                            break;
                        }
                        branch = -2;
                        break;
                    case -108:
                        if (number >= (ulong)IntegerPool.Resolve(652))
                        {
                            return KeyCheckStep10.Check(number, key, context, out result);
                        }
                        // A failed threshold test reseeds from StateShuffleB.Next(52), differing
                        // from the default's Next(53).
                        branch = StateShuffleB.Next(52);
                        break;
                    case -107:
                        flip = true;
                        leave = true;
                        break;
                    default:
                        branch = StateShuffleB.Next(53);
                        break;
                }
            }
            if (flip)
            {
                // Flip mask is entry 654.
                number ^= (ulong)IntegerPool.Resolve(654);
            }
            ulong remainder = number % (ulong)IntegerPool.Resolve(655);
            // The second loop starts from entry 4 with mask 990, labels 115 to 120.
            int state = IntegerPool.Resolve(4);
            while (true)
            {
                state ^= IntegerPool.Resolve(990);
                switch (state)
                {
                    case 115:
                        result.Substring(IntegerPool.Resolve(0), result.Length - IntegerPool.Resolve(1));
                        state = 9;
                        break;
                    case 116:
                        // Counts hash text plus suffix 21498 against entry 6.
                        if (string.Concat(hash.ToString(), StringPool.Resolve(21498)).ToArray().Count() >= IntegerPool.Resolve(6))
                        {
                            return KeyCheckStep10.Check(number, key, context, out result);
                        }
                        state = 7;
                        break;
                    case 117:
                        state = 4;
                        break;
                    case 118:
                        result = string.Format(StringPool.Resolve(21458), number);
                        state = 2;
                        break;
                    case 119:
                        // Hashes the remainder by entry 655 formatted with pool string 21288.
                        hash = remainder.ToString(StringPool.Resolve(21288)).GetHashCode();
                        state = 5;
                        break;
                    case 120:
                        // Returns the pool-derived bool.
                        return IntegerPool.Resolve(0) != 0;
                    default:
                        state = IntegerPool.Resolve(4);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Tenth link; both loops are seeded by StateShuffleB.Next(47), and it forwards to
    /// KeyCheckStep11.
    /// </summary>
    internal static class KeyCheckStep10
    {
        internal static bool Check(ulong number, string key, KeyContext context, out string result)
        {
            int hash = 0;
            result = null;
            number %= (ulong)IntegerPool.Resolve(656);
            bool flip = false;
            bool leave = false;
            int branch = StateShuffleB.Next(47);
            while (!leave)
            {
                // Mask entry 1103 selects labels -108 to -105.
                branch ^= IntegerPool.Resolve(1103);
                switch (branch)
                {
                    case -108:
                        // Exit test uses modulus entry 658 against entry 4.
                        if (number % (ulong)IntegerPool.Resolve(658) >= (ulong)IntegerPool.Resolve(4))
                        {
                            leave = true;
                            break;
                        }
                        branch = -29;
                        break;
                    case -107:
                        branch = StateShuffleB.Next(51);
                        break;
                    case -106:
                        // Forwarding threshold is entry 657.
                        if (number >= (ulong)IntegerPool.Resolve(657))
                        {
                            return KeyCheckStep11.Check(number, key, context, out result);
                        }
                        branch = -32;
                        break;
                    case -105:
                        flip = true;
                        leave = true;
                        break;
                    default:
                        branch = StateShuffleB.Next(47);
                        break;
                }
            }
            if (flip)
            {
                // Flip mask is entry 659.
                number ^= (ulong)IntegerPool.Resolve(659);
            }
            ulong remainder = number % (ulong)IntegerPool.Resolve(660);
            int state = StateShuffleB.Next(47);
            while (true)
            {
                // The same seed call as the first loop, but a different mask (entry 640), so the
                // two loops need not start on matching labels.
                state ^= IntegerPool.Resolve(640);
                switch (state)
                {
                    case -110:
                        result = string.Format(StringPool.Resolve(21251), number);
                        state = -27;
                        break;
                    case -109:
                        result.Substring(IntegerPool.Resolve(0), result.Length - IntegerPool.Resolve(1));
                        state = -31;
                        break;
                    case -108:
                        // Hashes the remainder by entry 660.
                        hash = remainder.ToString(StringPool.Resolve(21276)).GetHashCode();
                        state = -29;
                        break;
                    case -107:
                        // Counts hash text plus suffix 21274 against entry 6.
                        if (string.Concat(hash.ToString(), StringPool.Resolve(21274)).ToArray().Count() >= IntegerPool.Resolve(6))
                        {
                            return KeyCheckStep11.Check(number, key, context, out result);
                        }
                        state = -28;
                        break;
                    case -106:
                        state = -32;
                        break;
                    case -105:
                        // Returns the pool-derived bool.
                        return IntegerPool.Resolve(0) != 0;
                    default:
                        state = StateShuffleB.Next(47);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eleventh link; it forwards to KeyCheckStep12.
    /// </summary>
    internal static class KeyCheckStep11
    {
        internal static bool Check(ulong number, string key, KeyContext context, out string result)
        {
            int hash = 0;
            result = null;
            number %= (ulong)IntegerPool.Resolve(661);
            bool flip = false;
            bool leave = false;
            // Seeded and reset from entry 6 with mask 1102; labels 109 to 112.
            int branch = IntegerPool.Resolve(6);
            while (!leave)
            {
                branch ^= IntegerPool.Resolve(1102);
                switch (branch)
                {
                    case 109:
                        branch = 1;
                        break;
                    case 110:
                        // Exit test uses modulus entry 663 against entry 5.
                        if (number % (ulong)IntegerPool.Resolve(663) >= (ulong)IntegerPool.Resolve(5))
                        {
                            leave = true;
                            break;
                        }
                        branch = 28;
                        break;
                    case 111:
                        if (number >= (ulong)IntegerPool.Resolve(662))
                        {
                            return KeyCheckStep12.Check(number, key, context, out result);
                        }
                        // A failed threshold test stores entry 5 as the next value.
                        branch = IntegerPool.Resolve(5);
                        break;
                    case 112:
                        flip = true;
                        leave = true;
                        break;
                    default:
                        branch = IntegerPool.Resolve(6);
                        break;
                }
            }
            if (flip)
            {
                // Flip mask is entry 664.
                number ^= (ulong)IntegerPool.Resolve(664);
            }
            ulong remainder = number % (ulong)IntegerPool.Resolve(665);
            // The second loop uses StateShuffleA.Next(80) with mask 964.
            int state = StateShuffleA.Next(80);
            while (true)
            {
                state ^= IntegerPool.Resolve(964);
                switch (state)
                {
                    case -108:
                        result.Substring(IntegerPool.Resolve(0), result.Length - IntegerPool.Resolve(1));
                        state = -9;
                        break;
                    case -107:
                        result = string.Format(StringPool.Resolve(21361), number);
                        state = -6;
                        break;
                    case -106:
                        // Counts hash text plus suffix 21320 against entry 6.
                        if (string.Concat(hash.ToString(), StringPool.Resolve(21320)).ToArray().Count() >= IntegerPool.Resolve(6))
                        {
                            return KeyCheckStep12.Check(number, key, context, out result);
                        }
                        state = -5;
                        break;
                    case -105:
                        state = -7;
                        break;
                    case -104:
                        hash = remainder.ToString(StringPool.Resolve(21329)).GetHashCode();
                        // After hashing, the next state is reseeded by StateShuffleB.Next(52).
                        state = StateShuffleB.Next(52);
                        break;
                    case -103:
                        // Returns the pool-derived bool.
                        return IntegerPool.Resolve(0) != 0;
                    default:
                        state = StateShuffleA.Next(80);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Twelfth link; every forward from here goes to KeyCheckStep13.Check with the reduced number.
    /// </summary>
    internal static class KeyCheckStep12
    {
        internal static bool Check(ulong number, string key, KeyContext context, out string result)
        {
            int hash = 0;
            result = null;
            number %= (ulong)IntegerPool.Resolve(543);
            bool flip = false;
            bool leave = false;
            // Seeded from StateShuffleA.Next(88) with mask 1097; labels -120 to -117.
            int branch = StateShuffleA.Next(88);
            while (!leave)
            {
                branch ^= IntegerPool.Resolve(1097);
                switch (branch)
                {
                    case -120:
                        branch = -30;
                        break;
                    case -119:
                        // Forwarding threshold is entry 666, applied after reduction by entry 543.
                        if (number >= (ulong)IntegerPool.Resolve(666))
                        {
                            return KeyCheckStep13.Check(number, key, context, out result);
                        }
                        branch = StateShuffleB.Next(56);
                        break;
                    case -118:
                        // Exit test uses modulus entry 202 against entry 8.
                        if (number % (ulong)IntegerPool.Resolve(202) >= (ulong)IntegerPool.Resolve(8))
                        {
                            leave = true;
                            break;
                        }
                        branch = -31;
                        break;
                    case -117:
                        flip = true;
                        leave = true;
                        break;
                    default:
                        branch = StateShuffleA.Next(88);
                        break;
                }
            }
            if (flip)
            {
                // Flip mask is entry 667.
                number ^= (ulong)IntegerPool.Resolve(667);
            }
            ulong remainder = number % (ulong)IntegerPool.Resolve(668);
            // The second loop starts from entry 5 with mask 508, labels 111 to 116.
            int state = IntegerPool.Resolve(5);
            while (true)
            {
                state ^= IntegerPool.Resolve(508);
                switch (state)
                {
                    case 111:
                        // Counts hash text plus suffix 21174 against entry 6; hash is 0 unless
                        // case 113 ran first.
                        if (string.Concat(hash.ToString(), StringPool.Resolve(21174)).ToArray().Count() >= IntegerPool.Resolve(6))
                        {
                            return KeyCheckStep13.Check(number, key, context, out result);
                        }
                        state = 0;
                        break;
                    case 112:
                        state = 3;
                        break;
                    case 113:
                        hash = remainder.ToString(StringPool.Resolve(21183)).GetHashCode();
                        state = 28;
                        break;
                    case 114:
                        result.Substring(IntegerPool.Resolve(0), result.Length - IntegerPool.Resolve(1));
                        // After the discarded substring, the next state is pool entry 23.
                        state = IntegerPool.Resolve(23);
                        break;
                    case 115:
                        result = string.Format(StringPool.Resolve(21181), number);
                        state = 1;
                        break;
                    case 116:
                        // Returns the pool-derived bool, with result formatted only if case 115
                        // ran.
                        return IntegerPool.Resolve(0) != 0;
                    default:
                        state = IntegerPool.Resolve(5);
                        break;
                }
            }
        }
    }
}
