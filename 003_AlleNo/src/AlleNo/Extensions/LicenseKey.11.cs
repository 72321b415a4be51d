/*
 * Runs two chained license checks. LicenseKeyVerifier.Verify starts from a constant seed and
 * passes it through LicenseGate1 to LicenseGate3 and on to LicenseGate4. A second chain carries
 * the seed from LicenseCheckStep1 through LicenseCheckStep10 to LicenseCheckFinal. Each stage
 * reduces the seed modulo a constant from IntConstants and steps an XOR-driven state machine. Then
 * it either returns early or calls the next stage with the updated seed, so the stages only run in
 * their fixed order. The only shared state is LicenseCheckFinal.IsConfirmed; while it is false,
 * the step chain ends in LicenseValidator.Validate with the original key and logger.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Outcome of each step's first state machine. Pending keeps the loop running, and Next skips
    /// straight to the following step with the seed as reduced. Mix XORs the seed with a constant
    /// before the reduction stage. Reduce enters the reduction stage with the seed unchanged.
    /// </summary>
    internal enum CheckRoute
    {
        Pending,
        Next,
        Mix,
        Reduce
    }

    /// <summary>
    /// First link of the step chain; like every later step it forwards the key and logger untouched
    /// and passes on only its own version of the seed.
    /// </summary>
    internal static class LicenseCheckStep1
    {
        /// <summary>
        /// Reduces the seed and picks a route. Unless the route is Next, it runs a hash-length loop
        /// that either lets control go on to LicenseCheckStep2 or returns, which ends the whole
        /// chain before LicenseCheckFinal is reached.
        /// </summary>
        internal static void Run(ulong seed, string licenseKey, LicenseLogger logger)
        {
            // Starts at zero and is replaced only in the hashing case, so a length test that runs
            // before it measures "0" plus the suffix.
            int hash = 0;
            // Keeps the seed below this modulus from here on. Casting a negative int to ulong
            // wraps to a huge value, and a zero modulus would throw DivideByZeroException.
            seed %= (ulong)IntConstants.Get(417);
            CheckRoute route = CheckRoute.Pending;
            // The loop XORs state before each switch, so the first case matched is the start value
            // XOR IntConstants.Get(1105), not the start value itself.
            int state = IntConstants.Get(23);
            // Runs until a case sets a route; the default branch restores the start value, so a
            // state that matches no case restarts the sequence instead of leaving the loop.
            while (route == CheckRoute.Pending)
            {
                state ^= IntConstants.Get(1105);
                switch (state)
                {
                    case 153:
                        // A seed at or above this threshold skips the hash stage and goes straight
                        // to the next step.
                        if (seed >= (ulong)IntConstants.Get(418))
                            route = CheckRoute.Next;
                        else
                            state = 4;
                        break;
                    case 154:
                        // Tests the remainder rather than the seed, so, for example, a divisor of
                        // 10 would test a seed of 37 as 7.
                        if (seed % (ulong)IntConstants.Get(419) >= (ulong)IntConstants.Get(7))
                            route = CheckRoute.Reduce;
                        else
                            state = 2;
                        break;
                    case 155:
                        state = IntConstants.Get(8);
                        break;
                    case 156:
                        route = CheckRoute.Mix;
                        break;
                    default:
                        state = IntConstants.Get(23);
                        break;
                }
            }
            // Next bypasses this block, so LicenseCheckStep2 then receives the seed exactly as
            // reduced above.
            if (route != CheckRoute.Next)
            {
                if (route == CheckRoute.Mix)
                    seed ^= (ulong)IntConstants.Get(420);
                // reduced exists only inside this block and is never passed on; it only feeds the
                // formatted hash below.
                ulong reduced = seed % (ulong)IntConstants.Get(421);
                int phase = IntConstants.Get(5);
                bool passed = false;
                // Leaves the loop only when the length test passes; the return case exits Run
                // itself instead.
                while (!passed)
                {
                    phase ^= IntConstants.Get(1104);
                    switch (phase)
                    {
                        case 158:
                            // Counting the array's chars gives the string's length, so a hash of
                            // -12345 contributes six characters before the suffix is added.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + StringConstants.Get(27728))) >= IntConstants.Get(6))
                                passed = true;
                            else
                                phase = 60;
                            break;
                        case 159:
                            // Formats reduced with a format string from StringConstants and hashes
                            // the text; a format the runtime rejects throws FormatException out of
                            // Run.
                            hash = reduced.ToString(StringConstants.Get(27721)).GetHashCode();
                            phase = 3;
                            break;
                        case 160:
                            phase = IntConstants.Get(1054);
                            break;
                        case 161:
                            // Ends Run without calling LicenseCheckStep2, so no later step and no
                            // LicenseCheckFinal run for this call.
                            return;
                        default:
                            phase = IntConstants.Get(5);
                            break;
                    }
                }
            }
            // Reached on the Next route or after a passed length test, always with the seed as
            // this step left it.
            LicenseCheckStep2.Run(seed, licenseKey, logger);
        }
    }

    /// <summary>
    /// Same shape as LicenseCheckStep1 but with its own moduli, thresholds and XOR keys, and its
    /// cases in a different order, so a seed need not take the same route here.
    /// </summary>
    internal static class LicenseCheckStep2
    {
        internal static void Run(ulong seed, string licenseKey, LicenseLogger logger)
        {
            int hash = 0;
            // Each step reduces again, so within the steps the seed only shrinks or stays the same
            // unless a Mix XOR raises it.
            seed %= (ulong)IntConstants.Get(422);
            CheckRoute route = CheckRoute.Pending;
            int state = IntConstants.Get(4);
            while (route == CheckRoute.Pending)
            {
                state ^= IntConstants.Get(548);
                switch (state)
                {
                    case 152:
                        state = 4;
                        break;
                    case 153:
                        // Goes to Reduce when the remainder reaches the bound; otherwise the
                        // literal 7 is XORed again on the next pass before it is matched.
                        if (seed % (ulong)IntConstants.Get(424) >= (ulong)IntConstants.Get(28))
                            route = CheckRoute.Reduce;
                        else
                            state = 7;
                        break;
                    case 154:
                        // The Next threshold is checked in a different case than in
                        // LicenseCheckStep1, so which check runs first depends on this step's own
                        // XOR key.
                        if (seed >= (ulong)IntConstants.Get(423))
                            route = CheckRoute.Next;
                        else
                            state = IntConstants.Get(8);
                        break;
                    case 155:
                        route = CheckRoute.Mix;
                        break;
                    default:
                        state = IntConstants.Get(4);
                        break;
                }
            }
            if (route != CheckRoute.Next)
            {
                if (route == CheckRoute.Mix)
                    seed ^= (ulong)IntConstants.Get(425);
                ulong reduced = seed % (ulong)IntConstants.Get(426);
                // The phase machine takes its start from ConstantSourceC here, and the default
                // branch reloads the same value, so every reset returns to that start.
                int phase = ConstantSourceC.Get(136);
                bool passed = false;
                while (!passed)
                {
                    phase ^= IntConstants.Get(580);
                    switch (phase)
                    {
                        case -150:
                            // Replaces the initial zero, so any later length test in this loop
                            // measures this hash's digits.
                            hash = reduced.ToString(StringConstants.Get(27714)).GetHashCode();
                            phase = -15;
                            break;
                        case -149:
                            // For a zero hash the text is "0" plus the suffix, so the test then
                            // rests on the suffix length alone.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + StringConstants.Get(27716))) >= IntConstants.Get(6))
                                passed = true;
                            else
                                phase = -9;
                            break;
                        case -148:
                            phase = -10;
                            break;
                        case -147:
                            // Returns without calling LicenseCheckStep3, stopping the rest of the
                            // chain.
                            return;
                        default:
                            phase = ConstantSourceC.Get(136);
                            break;
                    }
                }
            }
            LicenseCheckStep3.Run(seed, licenseKey, logger);
        }
    }

    /// <summary>
    /// Third step; both of its machines run on negative case values, seeded from ConstantSourceA
    /// and ConstantSourceB.Shared rather than IntConstants.
    /// </summary>
    internal static class LicenseCheckStep3
    {
        internal static void Run(ulong seed, string licenseKey, LicenseLogger logger)
        {
            int hash = 0;
            seed %= (ulong)IntConstants.Get(427);
            CheckRoute route = CheckRoute.Pending;
            // The default case restores this same ConstantSourceA value, so any unmatched state
            // restarts from here.
            int state = ConstantSourceA.Get(96);
            while (route == CheckRoute.Pending)
            {
                state ^= IntConstants.Get(1100);
                switch (state)
                {
                    case -157:
                        // The Reduce bound here is IntConstants.Get(6), the same constant the
                        // length tests compare against.
                        if (seed % (ulong)IntConstants.Get(429) >= (ulong)IntConstants.Get(6))
                            route = CheckRoute.Reduce;
                        else
                            state = ConstantSourceA.Get(87);
                        break;
                    case -156:
                        state = -60;
                        break;
                    case -155:
                        // A seed at or above IntConstants.Get(428) keeps its reduced value and
                        // goes straight on to LicenseCheckStep4.
                        if (seed >= (ulong)IntConstants.Get(428))
                            route = CheckRoute.Next;
                        else
                            state = -61;
                        break;
                    case -154:
                        route = CheckRoute.Mix;
                        break;
                    default:
                        state = ConstantSourceA.Get(96);
                        break;
                }
            }
            if (route != CheckRoute.Next)
            {
                if (route == CheckRoute.Mix)
                    seed ^= (ulong)IntConstants.Get(430);
                ulong reduced = seed % (ulong)IntConstants.Get(431);
                // The phase starts from ConstantSourceB.Shared. A failed length test reloads phase
                // from IronXL.Cell.GetConstant instead of a literal.
                int phase = ConstantSourceB.Shared.Get(90);
                bool passed = false;
                while (!passed)
                {
                    phase ^= IntConstants.Get(548);
                    switch (phase)
                    {
                        case -160:
                            // Compares the length of the hash text plus suffix with
                            // IntConstants.Get(6); passing leaves the loop and continues the
                            // chain.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + StringConstants.Get(27700))) >= IntConstants.Get(6))
                                passed = true;
                            else
                                phase = IronXL.Cell.GetConstant(112);
                            break;
                        case -159:
                            phase = -3;
                            break;
                        case -158:
                            hash = reduced.ToString(StringConstants.Get(27693)).GetHashCode();
                            phase = -4;
                            break;
                        case -157:
                            // Ends the chain here without reaching LicenseCheckStep4.
                            return;
                        default:
                            phase = ConstantSourceB.Shared.Get(90);
                            break;
                    }
                }
            }
            LicenseCheckStep4.Run(seed, licenseKey, logger);
        }
    }

    internal static class LicenseCheckStep4
    {
        internal static void Run(ulong seed, string licenseKey, LicenseLogger logger)
        {
            int hash = 0;
            // The reduction happens before routing, so both the Next threshold and the remainder
            // test see a value below IntConstants.Get(432).
            seed %= (ulong)IntConstants.Get(432);
            CheckRoute route = CheckRoute.Pending;
            int state = IntConstants.Get(11);
            while (route == CheckRoute.Pending)
            {
                state ^= IntConstants.Get(580);
                switch (state)
                {
                    case 146:
                        // Falling short of the threshold sets the literal 9, which the next XOR
                        // turns into another case or the default reset.
                        if (seed >= (ulong)IntConstants.Get(433))
                            route = CheckRoute.Next;
                        else
                            state = 9;
                        break;
                    case 147:
                        if (seed % (ulong)IntConstants.Get(434) >= (ulong)IntConstants.Get(23))
                            route = CheckRoute.Reduce;
                        else
                            state = IntConstants.Get(33);
                        break;
                    case 148:
                        state = 14;
                        break;
                    case 149:
                        route = CheckRoute.Mix;
                        break;
                    default:
                        state = IntConstants.Get(11);
                        break;
                }
            }
            if (route != CheckRoute.Next)
            {
                if (route == CheckRoute.Mix)
                    seed ^= (ulong)IntConstants.Get(435);
                // The modulus here is IntConstants.Get(161) rather than one next to this step's
                // other constants; zero would throw DivideByZeroException.
                ulong reduced = seed % (ulong)IntConstants.Get(161);
                int phase = IntConstants.Get(5);
                bool passed = false;
                while (!passed)
                {
                    phase ^= IntConstants.Get(1101);
                    switch (phase)
                    {
                        case 163:
                            // Hashes reduced as formatted with StringConstants.Get(27673); until
                            // this case runs, hash stays zero.
                            hash = reduced.ToString(StringConstants.Get(27673)).GetHashCode();
                            phase = 4;
                            break;
                        case 164:
                            phase = 5;
                            break;
                        case 165:
                            // A failed test sets phase to 7, which is XORed with
                            // IntConstants.Get(1101) before the next match.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + StringConstants.Get(27675))) >= IntConstants.Get(6))
                                passed = true;
                            else
                                phase = 7;
                            break;
                        case 166:
                            // Returns early, so LicenseCheckStep5 and LicenseValidator.Validate
                            // are not reached from this call.
                            return;
                        default:
                            phase = IntConstants.Get(5);
                            break;
                    }
                }
            }
            LicenseCheckStep5.Run(seed, licenseKey, logger);
        }
    }

    internal static class LicenseCheckStep5
    {
        internal static void Run(ulong seed, string licenseKey, LicenseLogger logger)
        {
            int hash = 0;
            // Reduces the incoming seed again before this step's route machine reads it.
            seed %= (ulong)IntConstants.Get(436);
            CheckRoute route = CheckRoute.Pending;
            // The start value is ConstantSourceB.Shared.Get(90), the same value LicenseCheckStep3
            // uses to start its phase machine.
            int state = ConstantSourceB.Shared.Get(90);
            while (route == CheckRoute.Pending)
            {
                state ^= IntConstants.Get(1096);
                switch (state)
                {
                    case -154:
                        // Uses IntConstants.Get(28) as the remainder bound, like
                        // LicenseCheckStep2.
                        if (seed % (ulong)IntConstants.Get(438) >= (ulong)IntConstants.Get(28))
                            route = CheckRoute.Reduce;
                        else
                            state = -16;
                        break;
                    case -153:
                        // Seeds at or above IntConstants.Get(437) skip the hash stage of this
                        // step.
                        if (seed >= (ulong)IntConstants.Get(437))
                            route = CheckRoute.Next;
                        else
                            state = -1;
                        break;
                    case -152:
                        state = -15;
                        break;
                    case -151:
                        route = CheckRoute.Mix;
                        break;
                    default:
                        state = ConstantSourceB.Shared.Get(90);
                        break;
                }
            }
            if (route != CheckRoute.Next)
            {
                if (route == CheckRoute.Mix)
                    seed ^= (ulong)IntConstants.Get(439);
                ulong reduced = seed % (ulong)IntConstants.Get(440);
                // The phase starts from IntConstants.Get(25), and the default case restores it.
                int phase = IntConstants.Get(25);
                bool passed = false;
                while (!passed)
                {
                    phase ^= IntConstants.Get(1097);
                    switch (phase)
                    {
                        case 158:
                            phase = 11;
                            break;
                        case 159:
                            // Hashes the formatted reduced value; the hash only affects how many
                            // digits the length test sees.
                            hash = reduced.ToString(StringConstants.Get(27658)).GetHashCode();
                            phase = 53;
                            break;
                        case 160:
                            // A failed test reloads phase from IntConstants.Get(800) instead of a
                            // literal.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + StringConstants.Get(27660))) >= IntConstants.Get(6))
                                passed = true;
                            else
                                phase = IntConstants.Get(800);
                            break;
                        case 161:
                            // Stops the chain without reaching LicenseCheckStep6.
                            return;
                        default:
                            phase = IntConstants.Get(25);
                            break;
                    }
                }
            }
            // Passes the seed, possibly XORed on the Mix route, to LicenseCheckStep6.
            LicenseCheckStep6.Run(seed, licenseKey, logger);
        }
    }

    internal static class LicenseCheckStep6
    {
        internal static void Run(ulong seed, string licenseKey, LicenseLogger logger)
        {
            int hash = 0;
            // The modulus is IntConstants.Get(441); the seed is reduced before any route is
            // chosen.
            seed %= (ulong)IntConstants.Get(441);
            CheckRoute route = CheckRoute.Pending;
            // Starts from IntConstants.Get(549), XORed with IntConstants.Get(536) before every
            // match.
            int state = IntConstants.Get(549);
            while (route == CheckRoute.Pending)
            {
                state ^= IntConstants.Get(536);
                switch (state)
                {
                    case 160:
                        state = 63;
                        break;
                    case 161:
                        // A seed at or above the threshold takes the Next route; otherwise state
                        // is loaded from IntConstants.Get(1054).
                        if (seed >= (ulong)IntConstants.Get(442))
                            route = CheckRoute.Next;
                        else
                            state = IntConstants.Get(1054);
                        break;
                    case 162:
                        // Remainder tests use their own divisor, IntConstants.Get(443), separate
                        // from the reduction modulus.
                        if (seed % (ulong)IntConstants.Get(443) >= (ulong)IntConstants.Get(7))
                            route = CheckRoute.Reduce;
                        else
                            state = 60;
                        break;
                    case 163:
                        route = CheckRoute.Mix;
                        break;
                    default:
                        state = IntConstants.Get(549);
                        break;
                }
            }
            if (route != CheckRoute.Next)
            {
                if (route == CheckRoute.Mix)
                    seed ^= (ulong)IntConstants.Get(444);
                // reduced is taken after any Mix XOR, so it reflects the altered seed.
                ulong reduced = seed % (ulong)IntConstants.Get(445);
                int phase = IntConstants.Get(11);
                bool passed = false;
                while (!passed)
                {
                    phase ^= IntConstants.Get(853);
                    switch (phase)
                    {
                        case 152:
                            phase = 10;
                            break;
                        case 153:
                            // Passing the length test continues to LicenseCheckStep7; failing it
                            // sets phase from IntConstants.Get(29).
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + StringConstants.Get(28157))) >= IntConstants.Get(6))
                                passed = true;
                            else
                                phase = IntConstants.Get(29);
                            break;
                        case 154:
                            hash = reduced.ToString(StringConstants.Get(28146)).GetHashCode();
                            phase = 11;
                            break;
                        case 155:
                            // Returns without calling LicenseCheckStep7.
                            return;
                        default:
                            phase = IntConstants.Get(11);
                            break;
                    }
                }
            }
            LicenseCheckStep7.Run(seed, licenseKey, logger);
        }
    }

    internal static class LicenseCheckStep7
    {
        internal static void Run(ulong seed, string licenseKey, LicenseLogger logger)
        {
            int hash = 0;
            // Reduces the seed again; this step's route machine starts from
            // IronXL.Cell.GetConstant(120).
            seed %= (ulong)IntConstants.Get(446);
            CheckRoute route = CheckRoute.Pending;
            int state = IronXL.Cell.GetConstant(120);
            while (route == CheckRoute.Pending)
            {
                state ^= IntConstants.Get(994);
                switch (state)
                {
                    case -162:
                        if (seed % (ulong)IntConstants.Get(448) >= (ulong)IntConstants.Get(29))
                            route = CheckRoute.Reduce;
                        else
                            state = -11;
                        break;
                    case -161:
                        // Loads state from ConstantSourceD.Shared, the only use of that source in
                        // these steps.
                        state = ConstantSourceD.Shared.Get(159);
                        break;
                    case -160:
                        // A seed at or above IntConstants.Get(447) goes on unchanged to
                        // LicenseCheckStep8.
                        if (seed >= (ulong)IntConstants.Get(447))
                            route = CheckRoute.Next;
                        else
                            state = -54;
                        break;
                    case -159:
                        route = CheckRoute.Mix;
                        break;
                    default:
                        state = IronXL.Cell.GetConstant(120);
                        break;
                }
            }
            if (route != CheckRoute.Next)
            {
                if (route == CheckRoute.Mix)
                    seed ^= (ulong)IntConstants.Get(449);
                ulong reduced = seed % (ulong)IntConstants.Get(450);
                // The phase starts from IntConstants.Get(1047), and each pass XORs it with
                // IntConstants.Get(277).
                int phase = IntConstants.Get(1047);
                bool passed = false;
                while (!passed)
                {
                    phase ^= IntConstants.Get(277);
                    switch (phase)
                    {
                        case 155:
                            // The length test behaves as in the other steps: characters of the
                            // hash digits plus the suffix, compared with IntConstants.Get(6).
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + StringConstants.Get(28129))) >= IntConstants.Get(6))
                                passed = true;
                            else
                                phase = 58;
                            break;
                        case 156:
                            phase = IntConstants.Get(1071);
                            break;
                        case 157:
                            // Sets hash from the formatted reduced value, then moves phase to the
                            // literal 63.
                            hash = reduced.ToString(StringConstants.Get(28120)).GetHashCode();
                            phase = 63;
                            break;
                        case 158:
                            // Ends the chain early, skipping LicenseCheckStep8.
                            return;
                        default:
                            phase = IntConstants.Get(1047);
                            break;
                    }
                }
            }
            LicenseCheckStep8.Run(seed, licenseKey, logger);
        }
    }

    internal static class LicenseCheckStep8
    {
        internal static void Run(ulong seed, string licenseKey, LicenseLogger logger)
        {
            int hash = 0;
            // The modulus is IntConstants.Get(451); any earlier XOR from the Mix route is reduced
            // away here if it exceeds that modulus.
            seed %= (ulong)IntConstants.Get(451);
            CheckRoute route = CheckRoute.Pending;
            int state = IntConstants.Get(6);
            while (route == CheckRoute.Pending)
            {
                state ^= IntConstants.Get(1102);
                switch (state)
                {
                    case 151:
                        state = 12;
                        break;
                    case 152:
                        // Seeds at or above IntConstants.Get(452) skip the hash stage.
                        if (seed >= (ulong)IntConstants.Get(452))
                            route = CheckRoute.Next;
                        else
                            state = 2;
                        break;
                    case 153:
                        if (seed % (ulong)IntConstants.Get(453) >= (ulong)IntConstants.Get(7))
                            route = CheckRoute.Reduce;
                        else
                            state = 1;
                        break;
                    case 154:
                        route = CheckRoute.Mix;
                        break;
                    default:
                        state = IntConstants.Get(6);
                        break;
                }
            }
            if (route != CheckRoute.Next)
            {
                if (route == CheckRoute.Mix)
                    seed ^= (ulong)IntConstants.Get(454);
                ulong reduced = seed % (ulong)IntConstants.Get(455);
                // The phase starts from ConstantSourceB.Shared.Get(113) and uses negative case
                // values.
                int phase = ConstantSourceB.Shared.Get(113);
                bool passed = false;
                while (!passed)
                {
                    phase ^= IntConstants.Get(580);
                    switch (phase)
                    {
                        case -146:
                            // Reloads phase from IronXL.Cell.GetConstant(120), the same value
                            // LicenseCheckStep7 uses to start its route machine.
                            phase = IronXL.Cell.GetConstant(120);
                            break;
                        case -145:
                            hash = reduced.ToString(StringConstants.Get(28122)).GetHashCode();
                            phase = -22;
                            break;
                        case -144:
                            // Passing the length test goes on to LicenseCheckStep9; failing it
                            // sets phase to -21.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + StringConstants.Get(28124))) >= IntConstants.Get(6))
                                passed = true;
                            else
                                phase = -21;
                            break;
                        case -143:
                            // Returns without running the remaining steps.
                            return;
                        default:
                            phase = ConstantSourceB.Shared.Get(113);
                            break;
                    }
                }
            }
            LicenseCheckStep9.Run(seed, licenseKey, logger);
        }
    }

    internal static class LicenseCheckStep9
    {
        internal static void Run(ulong seed, string licenseKey, LicenseLogger logger)
        {
            int hash = 0;
            // Reduced by IntConstants.Get(456) before routing.
            seed %= (ulong)IntConstants.Get(456);
            CheckRoute route = CheckRoute.Pending;
            // The start value comes from ConstantSourceA.Get(97), which LicenseGate3 also uses.
            int state = ConstantSourceA.Get(97);
            while (route == CheckRoute.Pending)
            {
                state ^= IntConstants.Get(548);
                switch (state)
                {
                    case -150:
                        state = -10;
                        break;
                    case -149:
                        // Next when the seed reaches IntConstants.Get(457); otherwise state
                        // becomes -16 and is XORed again.
                        if (seed >= (ulong)IntConstants.Get(457))
                            route = CheckRoute.Next;
                        else
                            state = -16;
                        break;
                    case -148:
                        // A failed remainder test loads state from IronXL.Cell.GetConstant(130).
                        if (seed % (ulong)IntConstants.Get(458) >= (ulong)IntConstants.Get(6))
                            route = CheckRoute.Reduce;
                        else
                            state = IronXL.Cell.GetConstant(130);
                        break;
                    case -147:
                        route = CheckRoute.Mix;
                        break;
                    default:
                        state = ConstantSourceA.Get(97);
                        break;
                }
            }
            if (route != CheckRoute.Next)
            {
                if (route == CheckRoute.Mix)
                    seed ^= (ulong)IntConstants.Get(459);
                // The modulus here is IntConstants.Get(379); a zero value would throw
                // DivideByZeroException.
                ulong reduced = seed % (ulong)IntConstants.Get(379);
                int phase = IntConstants.Get(6);
                bool passed = false;
                while (!passed)
                {
                    phase ^= IntConstants.Get(759);
                    switch (phase)
                    {
                        case 154:
                            phase = IntConstants.Get(5);
                            break;
                        case 155:
                            // Formats reduced with StringConstants.Get(27667); the result is
                            // culture-aware formatting of the number, so its length can vary with
                            // the format string.
                            hash = reduced.ToString(StringConstants.Get(27667)).GetHashCode();
                            phase = 4;
                            break;
                        case 156:
                            // Compares the length of the hash digits plus the suffix with
                            // IntConstants.Get(6).
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + StringConstants.Get(27669))) >= IntConstants.Get(6))
                                passed = true;
                            else
                                phase = 5;
                            break;
                        case 157:
                            // Ends Run before LicenseCheckStep10.
                            return;
                        default:
                            phase = IntConstants.Get(6);
                            break;
                    }
                }
            }
            LicenseCheckStep10.Run(seed, licenseKey, logger);
        }
    }

    internal static class LicenseCheckStep10
    {
        internal static void Run(ulong seed, string licenseKey, LicenseLogger logger)
        {
            int hash = 0;
            // Last reduction of the step chain; the seed then reaches LicenseCheckFinal either
            // unchanged or XORed with IntConstants.Get(463).
            seed %= (ulong)IntConstants.Get(460);
            CheckRoute route = CheckRoute.Pending;
            // Starts from ConstantSourceA.Get(88), and the default case restores it.
            int state = ConstantSourceA.Get(88);
            while (route == CheckRoute.Pending)
            {
                state ^= IntConstants.Get(1100);
                switch (state)
                {
                    case -159:
                        // Next when the seed is at least IntConstants.Get(461), skipping the hash
                        // stage.
                        if (seed >= (ulong)IntConstants.Get(461))
                            route = CheckRoute.Next;
                        else
                            state = -62;
                        break;
                    case -158:
                        if (seed % (ulong)IntConstants.Get(462) >= (ulong)IntConstants.Get(28))
                            route = CheckRoute.Reduce;
                        else
                            state = -60;
                        break;
                    case -157:
                        state = -61;
                        break;
                    case -156:
                        route = CheckRoute.Mix;
                        break;
                    default:
                        state = ConstantSourceA.Get(88);
                        break;
                }
            }
            if (route != CheckRoute.Next)
            {
                if (route == CheckRoute.Mix)
                    seed ^= (ulong)IntConstants.Get(463);
                // reduced uses IntConstants.Get(464) and feeds only the hash below.
                ulong reduced = seed % (ulong)IntConstants.Get(464);
                int phase = ConstantSourceB.Shared.Get(109);
                bool passed = false;
                while (!passed)
                {
                    phase ^= IntConstants.Get(277);
                    switch (phase)
                    {
                        case -164:
                            // A failed test reloads phase from ConstantSourceB.Shared.Get(100).
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + StringConstants.Get(27653))) >= IntConstants.Get(6))
                                passed = true;
                            else
                                phase = ConstantSourceB.Shared.Get(100);
                            break;
                        case -163:
                            phase = -7;
                            break;
                        case -162:
                            hash = reduced.ToString(StringConstants.Get(28155)).GetHashCode();
                            phase = -8;
                            break;
                        case -161:
                            // Returning here means LicenseCheckFinal never runs, so IsConfirmed is
                            // not examined and LicenseValidator.Validate is not called.
                            return;
                        default:
                            phase = ConstantSourceB.Shared.Get(109);
                            break;
                    }
                }
            }
            // Hands over the seed as this step left it; LicenseCheckFinal is the only stage that
            // does more than reduce and hash.
            LicenseCheckFinal.Run(seed, licenseKey, logger);
        }
    }

    /// <summary>
    /// End of the step chain; IsConfirmed decides whether LicenseValidator.Validate runs.
    /// </summary>
    internal static class LicenseCheckFinal
    {
        /// <summary>
        /// A process-wide flag. The shown code sets it only while it is false and never clears it,
        /// so once it is true every later call returns before validating.
        /// </summary>
        internal static bool IsConfirmed;

        internal static void Run(ulong seed, string licenseKey, LicenseLogger logger)
        {
            // DateTime.Now.Millisecond is 0 to 999, so at 12:00:00.250 a seed of 500 becomes 750.
            // Unsigned addition wraps past ulong.MaxValue in the default unchecked context.
            seed += (ulong)DateTime.Now.Millisecond;
            // Joins the seed's digits, a separator, the key and a suffix; a null key adds nothing,
            // because string concatenation treats null as empty.
            string text = seed.ToString() + StringConstants.Get(28148) + licenseKey + StringConstants.Get(28150);
            // Evaluated only while the flag is false, so a later mismatch cannot reset it.
            if (!IsConfirmed)
                IsConfirmed = text == seed.ToString(StringConstants.Get(28134));
            if (IsConfirmed)
                return;
            // Runs the actual validation with the original key and logger whenever the flag is
            // still false.
            LicenseValidator.Validate(licenseKey, logger);
        }
    }

    /// <summary>
    /// Entry point for the gate chain; returns the gates' boolean verdict.
    /// </summary>
    internal static class LicenseKeyVerifier
    {
        public static bool Verify(string licenseKey, LicenseLogger logger)
        {
            try
            {
                // Every call starts from the same constant seed, so the path through the gates
                // does not depend on the key.
                ulong seed = (ulong)IntConstants.Get(465);
                return LicenseGate1.Check(seed, licenseKey, logger);
            }
            catch (Exception ex)
            {
                // Any exception from the gates, such as DivideByZeroException or FormatException,
                // becomes a LicensingException carrying the logger and the trimmed message; a null
                // message becomes an empty string.
                throw new LicensingException(logger, (ex.Message ?? "").Trim());
            }
        }
    }

    /// <summary>
    /// First gate. It returns either LicenseGate2's result or whether IntConstants.Get(0) is
    /// nonzero.
    /// </summary>
    internal static class LicenseGate1
    {
        /// <summary>
        /// The inner loop has no break, so it ends only through one of its return statements or an
        /// exception.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, LicenseLogger logger)
        {
            // Stays null until the formatting case runs; string.Concat treats null as empty, so an
            // earlier length test measures the suffix alone.
            string text = null;
            seed %= (ulong)IntConstants.Get(466);
            // Compared as decimal, so a negative threshold makes this block unreachable and the
            // seed goes straight to LicenseGate2.
            if ((decimal)seed < IntConstants.Get(467))
            {
                // XORs only when the remainder falls below the bound. With divisor 10 and bound 3,
                // a seed of 42 (remainder 2) is changed and 47 is not.
                if (seed % (ulong)IntConstants.Get(468) < (ulong)IntConstants.Get(469))
                    seed ^= (ulong)IntConstants.Get(470);
                ulong reduced = seed % (ulong)IntConstants.Get(471);
                int phase = ConstantSourceA.Get(92);
                // state drives the outer switch and is XORed on every pass; phase drives the inner
                // switch and is XORed only after an inner case ends with break.
                int state = -6;
                while (true)
                {
                    state ^= IntConstants.Get(580);
                    switch (state)
                    {
                        // Resets both machines to their start values.
                        case -163:
                            phase = ConstantSourceA.Get(92);
                            state = -6;
                            continue;
                        case -162:
                            state = -60;
                            continue;
                        case -161:
                            // Inner cases ending in break fall through to the phase XOR and state
                            // reload below; the default branch uses continue and skips that XOR.
                            switch (phase)
                            {
                                case -164:
                                    text = reduced.ToString(StringConstants.Get(28117));
                                    phase = -4;
                                    break;
                                case -163:
                                    // Passing the length test hands the seed, possibly XORed, to
                                    // LicenseGate2, whose result becomes this method's result.
                                    if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, StringConstants.Get(28119)))) >= IntConstants.Get(6))
                                        return LicenseGate2.Check(seed, licenseKey, logger);
                                    phase = -2;
                                    break;
                                case -162:
                                    phase = IronXL.Cell.GetConstant(112);
                                    break;
                                case -161:
                                    // The gate chain's only non-forwarding result here, taken from
                                    // IntConstants.Get(0).
                                    return IntConstants.Get(0) != 0;
                                default:
                                    state = ConstantSourceA.Get(99);
                                    continue;
                            }
                            // Advances phase for the next inner match and sends state back toward
                            // the dispatch case.
                            phase ^= IntConstants.Get(1101);
                            state = ConstantSourceA.Get(96);
                            continue;
                        case -160:
                            // Applies the phase XOR without running an inner case.
                            phase ^= IntConstants.Get(1101);
                            state = ConstantSourceA.Get(96);
                            continue;
                        default:
                            state = ConstantSourceA.Get(96);
                            continue;
                    }
                }
            }
            // Reached when the threshold check fails; the reduced seed then passes on unchanged.
            return LicenseGate2.Check(seed, licenseKey, logger);
        }
    }

    /// <summary>
    /// Second gate; it has the same structure as LicenseGate1, with different constants, a
    /// positive-valued phase and LicenseGate3 as its successor.
    /// </summary>
    internal static class LicenseGate2
    {
        internal static bool Check(ulong seed, string licenseKey, LicenseLogger logger)
        {
            string text = null;
            seed %= (ulong)IntConstants.Get(472);
            // A seed at or above IntConstants.Get(473) skips the loop and goes straight to
            // LicenseGate3.
            if ((decimal)seed < IntConstants.Get(473))
            {
                // The XOR condition depends on the remainder modulo IntConstants.Get(474), not on
                // the seed's size.
                if (seed % (ulong)IntConstants.Get(474) < (ulong)IntConstants.Get(475))
                    seed ^= (ulong)IntConstants.Get(476);
                ulong reduced = seed % (ulong)IntConstants.Get(477);
                int phase = IntConstants.Get(800);
                int state = -62;
                while (true)
                {
                    // Each pass XORs state with IntConstants.Get(1101) before dispatch; the cases
                    // are negative while the phase cases are positive.
                    state ^= IntConstants.Get(1101);
                    switch (state)
                    {
                        case -160:
                            phase = IntConstants.Get(800);
                            state = -62;
                            continue;
                        case -159:
                            state = -64;
                            continue;
                        case -158:
                            // Cases that break reach the phase XOR with IntConstants.Get(994); the
                            // default case instead sets state to -63 and continues.
                            switch (phase)
                            {
                                case 160:
                                    // Sets text to the formatted reduced value; until then text is
                                    // null and counts as empty in the length test.
                                    text = reduced.ToString(StringConstants.Get(28079));
                                    phase = 54;
                                    break;
                                case 161:
                                    phase = 53;
                                    break;
                                case 162:
                                    // On success, the result is LicenseGate3's verdict for the
                                    // possibly XORed seed.
                                    if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, StringConstants.Get(28065)))) >= IntConstants.Get(6))
                                        return LicenseGate3.Check(seed, licenseKey, logger);
                                    phase = IntConstants.Get(307);
                                    break;
                                case 163:
                                    // Returns whether IntConstants.Get(0) is nonzero, without
                                    // consulting later gates.
                                    return IntConstants.Get(0) != 0;
                                default:
                                    state = -63;
                                    continue;
                            }
                            // Moves phase on and reloads state from ConstantSourceA.Get(89) for
                            // the next dispatch.
                            phase ^= IntConstants.Get(994);
                            state = ConstantSourceA.Get(89);
                            continue;
                        case -157:
                            phase ^= IntConstants.Get(994);
                            state = ConstantSourceA.Get(89);
                            continue;
                        default:
                            state = ConstantSourceA.Get(89);
                            continue;
                    }
                }
            }
            // Taken when the threshold check fails.
            return LicenseGate3.Check(seed, licenseKey, logger);
        }
    }

    /// <summary>
    /// Third gate; it forwards to LicenseGate4 under the same rules, with its state started from
    /// IronXL.Cell.GetConstant(130).
    /// </summary>
    internal static class LicenseGate3
    {
        internal static bool Check(ulong seed, string licenseKey, LicenseLogger logger)
        {
            string text = null;
            seed %= (ulong)IntConstants.Get(478);
            // As in the other gates, a threshold at or below zero makes this block unreachable,
            // because an unsigned seed is never negative.
            if ((decimal)seed < IntConstants.Get(479))
            {
                // Uses IntConstants.Get(10) as the divisor for the XOR test; a zero divisor would
                // throw DivideByZeroException.
                if (seed % (ulong)IntConstants.Get(10) < (ulong)IntConstants.Get(480))
                    seed ^= (ulong)IntConstants.Get(481);
                ulong reduced = seed % (ulong)IntConstants.Get(482);
                int phase = IntConstants.Get(4);
                // The start value for state; case -157 restores it along with phase.
                int state = IronXL.Cell.GetConstant(130);
                while (true)
                {
                    // XORed with IntConstants.Get(1097) before each outer match.
                    state ^= IntConstants.Get(1097);
                    switch (state)
                    {
                        case -159:
                            state = -12;
                            continue;
                        case -158:
                            // The length test, formatting, pass-through and return cases appear in
                            // a different order than in the earlier gates, but they play the same
                            // roles.
                            switch (phase)
                            {
                                case 160:
                                    // A null text here counts as empty, so only the suffix length
                                    // is compared with IntConstants.Get(6).
                                    if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, StringConstants.Get(28025)))) >= IntConstants.Get(6))
                                        return LicenseGate4.Check(seed, licenseKey, logger);
                                    phase = 7;
                                    break;
                                case 161:
                                    phase = 5;
                                    break;
                                case 162:
                                    // The formatted reduced value that later length tests measure.
                                    text = reduced.ToString(StringConstants.Get(28010));
                                    phase = IntConstants.Get(7);
                                    break;
                                case 163:
                                    // Ends the gate chain with whether IntConstants.Get(0) is
                                    // nonzero.
                                    return IntConstants.Get(0) != 0;
                                default:
                                    state = -10;
                                    continue;
                            }
                            phase ^= IntConstants.Get(277);
                            state = ConstantSourceA.Get(97);
                            continue;
                        case -157:
                            // Full reset of both machines, the same start values used before the
                            // loop.
                            phase = IntConstants.Get(4);
                            state = IronXL.Cell.GetConstant(130);
                            continue;
                        case -156:
                            // XORs phase with IntConstants.Get(277), the same key used after an
                            // inner break, without running an inner case.
                            phase ^= IntConstants.Get(277);
                            state = ConstantSourceA.Get(97);
                            continue;
                        default:
                            state = ConstantSourceA.Get(97);
                            continue;
                    }
                }
            }
            // A seed at or above the threshold continues to LicenseGate4 unchanged after
            // reduction.
            return LicenseGate4.Check(seed, licenseKey, logger);
        }
    }
}
