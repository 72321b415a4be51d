namespace AlleNo.Extensions
{
    /// <summary>
    /// First stage of a chain of fourteen checks. Each stage has the same shape, with different
    /// table lookups for its modulus, threshold and XOR masks. Each stage passes the reduced seed
    /// on, so stage N+1 only ever sees a value already reduced by every earlier modulus.
    /// </summary>
    static class KeyCheckStep1
    {
        /// <summary>
        /// Returns false only when a stage's state machine reaches its rejecting branch. Otherwise
        /// the result comes from the next stage, or from the last call after stage 14.
        /// </summary>
        internal static bool Check(ulong seed, string key, jdnijy context)
        {
            // Starts as null. Only the formatting step inside the state machine gives it a value.
            // The length test concatenates it with another string, and string.Concat treats null
            // as empty, so a step order that reaches the test first still works.
            string token = default;
            // This reduction changes the seed that every later stage receives, so it must stay
            // ahead of the threshold test and of the forward call.
            seed %= (ulong)(long)jdnilx.uuqnfg(503);
            // The seed is compared as decimal, so the ulong value is never truncated or
            // sign-flipped against an int threshold. If it is not below the threshold, the state
            // machine is skipped and the key goes straight to the next stage.
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(485)))
            {
                // The seed is XORed only when its residue falls in the lower band. The forwarded
                // seed therefore depends on both the modulus and this mask.
                if (seed % (ulong)(long)jdnilx.uuqnfg(504) < (ulong)(long)jdnilx.uuqnfg(505))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(506);
                }
                // This remainder is the only value the state machine formats into the token. It is
                // computed after the optional XOR, so it reflects the masked seed.
                var remainder = seed % (ulong)(long)jdnilx.uuqnfg(507);
                // The step and state pair is the machine's position. The case below that restores
                // both values acts as a reset to this entry point.
                int step = jdnilx.uuqnfg(28);
                int state = 3;
                // Every pass XORs the state with a fixed mask before dispatch. Cases that
                // 'continue' skip the reassignment at the bottom, so a value set there is XORed on
                // the next pass. The loop leaves only through a return.
                while (true)
                {
                    // Stored state values are kept in masked form. Changing this mask without
                    // changing every stored state value breaks the dispatch.
                    state ^= jdnilx.uuqnfg(544);
                    switch (state)
                    {
                        case 70:
                            step = jdnilx.uuqnfg(28);
                            state = 3;
                            continue;
                        case 71:
                            state = jdnilx.uuqnfg(40);
                            continue;
                        case 72:
                            // The inner switch holds the real work: formatting the remainder,
                            // testing the token length, and rejecting. The step is masked with its
                            // own XOR after each inner case.
                            switch (step)
                            {
                                case 63:
                                    // Passes when the formatted remainder plus a fixed suffix
                                    // reaches a minimum length. On success the key goes to the
                                    // next stage. On failure the step moves on and can lead to the
                                    // rejecting case.
                                    if (string.Concat(token, jdnilw.uuqnfd(11028)).Length >= jdnilx.uuqnfg(6))
                                    {
                                        return KeyCheckStep2.Check(seed, key, context);
                                    }
                                    step = 11;
                                    break;
                                case 64:
                                    step = 9;
                                    break;
                                case 65:
                                    token = remainder.ToString(jdnilw.uuqnfd(11065));
                                    step = 118;
                                    break;
                                case 66:
                                    // The rejecting exit. It returns false only if the looked-up
                                    // value is zero, so that lookup must keep yielding zero for
                                    // rejection to work.
                                    return jdnilx.uuqnfg(0) != 0;
                                // An unknown step sends control back through the state mask. It
                                // does not throw, so a bad step value loops rather than failing.
                                default:
                                    state = 12;
                                    continue;
                            }
                            // Steps are stored masked, just as states are. The mask here must
                            // match the one used in the separate step-masking case.
                            step ^= jdnilx.uuqnfg(549);
                            break;
                        case 73:
                            step ^= jdnilx.uuqnfg(549);
                            break;
                    }
                    // A state assigned here is XORed at the top of the next pass. It is not
                    // dispatched directly.
                    state = jdnilx.uuqnfg(5);
                }
            }
            // This path runs when the reduced seed is at or above the threshold. The seed is
            // passed on already reduced by this stage's modulus.
            return KeyCheckStep2.Check(seed, key, context);
        }
    }
    /// <summary>
    /// Same shape as the first stage, with its own modulus, threshold, masks and format string. On
    /// any non-rejecting path it forwards to the third stage.
    /// </summary>
    static class KeyCheckStep2
    {
        internal static bool Check(ulong seed, string key, jdnijy context)
        {
            string token = default;
            // Reduces the seed that was already reduced in the first stage. The order of the
            // stages decides the final value.
            seed %= (ulong)(long)jdnilx.uuqnfg(508);
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(44)))
            {
                if (seed % (ulong)(long)jdnilx.uuqnfg(509) < (ulong)(long)jdnilx.uuqnfg(510))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(511);
                }
                var remainder = seed % (ulong)(long)jdnilx.uuqnfg(512);
                int step = jdniil.romidx(28);
                int state = 0;
                while (true)
                {
                    // Uses a different state mask from the first stage. The case labels here only
                    // make sense after this particular XOR.
                    state ^= jdnilx.uuqnfg(1082);
                    switch (state)
                    {
                        case 68:
                            switch (step)
                            {
                                case -70:
                                    if (string.Concat(token, jdnilw.uuqnfd(11060)).Length >= jdnilx.uuqnfg(6))
                                    {
                                        return KeyCheckStep3.Check(seed, key, context);
                                    }
                                    step = -7;
                                    break;
                                case -69:
                                    token = remainder.ToString(jdnilw.uuqnfd(11218));
                                    step = -2;
                                    break;
                                case -68:
                                    step = -8;
                                    break;
                                case -67:
                                    // The rejecting exit for this stage. It returns false when the
                                    // lookup yields zero.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    state = 2;
                                    continue;
                            }
                            step ^= jdnilx.uuqnfg(1081);
                            break;
                        case 69:
                            step = jdniil.romidx(28);
                            state = 0;
                            continue;
                        case 70:
                            state = 1;
                            continue;
                        case 71:
                            step ^= jdnilx.uuqnfg(1081);
                            break;
                    }
                    state = jdnilx.uuqnfg(6);
                }
            }
            return KeyCheckStep3.Check(seed, key, context);
        }
    }
    /// <summary>
    /// Third stage. Its structure and forwarding rules match the earlier stages.
    /// </summary>
    static class KeyCheckStep3
    {
        internal static bool Check(ulong seed, string key, jdnijy context)
        {
            string token = default;
            seed %= (ulong)(long)jdnilx.uuqnfg(513);
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(514)))
            {
                if (seed % (ulong)(long)jdnilx.uuqnfg(515) < (ulong)(long)jdnilx.uuqnfg(516))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(517);
                }
                var remainder = seed % (ulong)(long)jdnilx.uuqnfg(518);
                int step = jdnilx.uuqnfg(4);
                int state = 5;
                while (true)
                {
                    state ^= jdnilx.uuqnfg(549);
                    switch (state)
                    {
                        case 73:
                            switch (step)
                            {
                                case 68:
                                    step = jdnilx.uuqnfg(12);
                                    break;
                                case 69:
                                    token = remainder.ToString(jdnilw.uuqnfd(11209));
                                    step = 5;
                                    break;
                                case 70:
                                    if (string.Concat(token, jdnilw.uuqnfd(11215)).Length >= jdnilx.uuqnfg(6))
                                    {
                                        return KeyCheckStep4.Check(seed, key, context);
                                    }
                                    step = 4;
                                    break;
                                case 71:
                                    // Rejects the key. No later stage runs.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    state = 3;
                                    continue;
                            }
                            step ^= jdnilx.uuqnfg(37);
                            break;
                        case 74:
                            step = jdnilx.uuqnfg(4);
                            state = 5;
                            continue;
                        case 75:
                            state = 2;
                            continue;
                        case 76:
                            step ^= jdnilx.uuqnfg(37);
                            break;
                    }
                    state = jdnilx.uuqnfg(0);
                }
            }
            return KeyCheckStep4.Check(seed, key, context);
        }
    }
    /// <summary>
    /// Fourth stage. Its initial state is negative. The masking XOR works on the full int, so
    /// negative case labels are reachable.
    /// </summary>
    static class KeyCheckStep4
    {
        internal static bool Check(ulong seed, string key, jdnijy context)
        {
            string token = default;
            seed %= (ulong)(long)jdnilx.uuqnfg(519);
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(498)))
            {
                if (seed % (ulong)(long)jdnilx.uuqnfg(520) < (ulong)(long)jdnilx.uuqnfg(12))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(521);
                }
                var remainder = seed % (ulong)(long)jdnilx.uuqnfg(522);
                int step = jdnilx.uuqnfg(6);
                int state = -32;
                while (true)
                {
                    state ^= jdnilx.uuqnfg(577);
                    switch (state)
                    {
                        case -85:
                            switch (step)
                            {
                                case 85:
                                    if (string.Concat(token, jdnilw.uuqnfd(11242)).Length >= jdnilx.uuqnfg(6))
                                    {
                                        return KeyCheckStep5.Check(seed, key, context);
                                    }
                                    step = jdnilx.uuqnfg(40);
                                    break;
                                case 86:
                                    token = remainder.ToString(jdnilw.uuqnfd(11161));
                                    step = 0;
                                    break;
                                case 87:
                                    step = 2;
                                    break;
                                case 88:
                                    // Rejecting exit for the fourth stage.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    state = -29;
                                    continue;
                            }
                            step ^= jdnilx.uuqnfg(51);
                            break;
                        case -84:
                            state = IronSoftware.Exceptions.LicensingException.kfUBLFPaRFGw(47);
                            continue;
                        case -83:
                            step = jdnilx.uuqnfg(6);
                            state = -32;
                            continue;
                        case -82:
                            step ^= jdnilx.uuqnfg(51);
                            break;
                    }
                    state = jdniil.romidx(23);
                }
            }
            return KeyCheckStep5.Check(seed, key, context);
        }
    }
    /// <summary>
    /// Fifth stage. The initial step comes from a lookup on another type, so it has to line up with
    /// the masked step labels below.
    /// </summary>
    static class KeyCheckStep5
    {
        internal static bool Check(ulong seed, string key, jdnijy context)
        {
            string token = default;
            seed %= (ulong)(long)jdnilx.uuqnfg(523);
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(40)))
            {
                if (seed % (ulong)(long)jdnilx.uuqnfg(524) < (ulong)(long)jdnilx.uuqnfg(525))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(526);
                }
                var remainder = seed % (ulong)(long)jdnilx.uuqnfg(527);
                int step = IronXL.WorkBook.kcnbhf(33);
                int state = -8;
                while (true)
                {
                    state ^= jdnilx.uuqnfg(544);
                    switch (state)
                    {
                        case -81:
                            state = -27;
                            continue;
                        case -80:
                            switch (step)
                            {
                                case -78:
                                    step = jdniil.romidx(24);
                                    break;
                                case -77:
                                    if (string.Concat(token, jdnilw.uuqnfd(11156)).Length >= jdnilx.uuqnfg(6))
                                    {
                                        return KeyCheckStep6.Check(seed, key, context);
                                    }
                                    step = -1;
                                    break;
                                case -76:
                                    token = remainder.ToString(jdnilw.uuqnfd(11195));
                                    step = -7;
                                    break;
                                case -75:
                                    // Rejecting exit for the fifth stage.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    state = jdniil.romidx(29);
                                    continue;
                            }
                            step ^= jdnilx.uuqnfg(544);
                            break;
                        case -79:
                            step = IronXL.WorkBook.kcnbhf(33);
                            state = -8;
                            continue;
                        case -78:
                            step ^= jdnilx.uuqnfg(544);
                            break;
                    }
                    state = jdniid.rhbhtj(25);
                }
            }
            return KeyCheckStep6.Check(seed, key, context);
        }
    }
    /// <summary>
    /// Sixth stage. It follows the same pattern with its own constants.
    /// </summary>
    static class KeyCheckStep6
    {
        internal static bool Check(ulong seed, string key, jdnijy context)
        {
            string token = default;
            seed %= (ulong)(long)jdnilx.uuqnfg(528);
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(35)))
            {
                if (seed % (ulong)(long)jdnilx.uuqnfg(529) < (ulong)(long)jdnilx.uuqnfg(58))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(530);
                }
                var remainder = seed % (ulong)(long)jdnilx.uuqnfg(531);
                int step = IronSoftware.Exceptions.LicensingException.kfUBLFPaRFGw(36);
                int state = -25;
                while (true)
                {
                    state ^= jdnilx.uuqnfg(1087);
                    switch (state)
                    {
                        case -80:
                            step = IronSoftware.Exceptions.LicensingException.kfUBLFPaRFGw(36);
                            state = -25;
                            continue;
                        case -79:
                            switch (step)
                            {
                                case -74:
                                    step = -5;
                                    break;
                                case -73:
                                    if (string.Concat(token, jdnilw.uuqnfd(11170)).Length >= jdnilx.uuqnfg(6))
                                    {
                                        return KeyCheckStep7.Check(seed, key, context);
                                    }
                                    step = -12;
                                    break;
                                case -72:
                                    token = remainder.ToString(jdnilw.uuqnfd(10832));
                                    step = -6;
                                    break;
                                case -71:
                                    // Rejecting exit for the sixth stage.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    state = -28;
                                    continue;
                            }
                            step ^= jdnilx.uuqnfg(505);
                            break;
                        case -78:
                            state = -26;
                            continue;
                        case -77:
                            step ^= jdnilx.uuqnfg(505);
                            break;
                    }
                    state = jdniil.romidx(23);
                }
            }
            return KeyCheckStep7.Check(seed, key, context);
        }
    }
    /// <summary>
    /// Seventh stage. It follows the same pattern with its own constants.
    /// </summary>
    static class KeyCheckStep7
    {
        internal static bool Check(ulong seed, string key, jdnijy context)
        {
            string token = default;
            seed %= (ulong)(long)jdnilx.uuqnfg(532);
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(533)))
            {
                if (seed % (ulong)(long)jdnilx.uuqnfg(534) < (ulong)(long)jdnilx.uuqnfg(57))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(535);
                }
                var remainder = seed % (ulong)(long)jdnilx.uuqnfg(536);
                int step = jdnhxo.svgxts(44);
                int state = -25;
                while (true)
                {
                    state ^= jdnilx.uuqnfg(51);
                    switch (state)
                    {
                        case -81:
                            step = jdnhxo.svgxts(44);
                            state = -25;
                            continue;
                        case -80:
                            switch (step)
                            {
                                case -74:
                                    token = remainder.ToString(jdnilw.uuqnfd(10875));
                                    step = -26;
                                    break;
                                case -73:
                                    if (string.Concat(token, jdnilw.uuqnfd(10873)).Length >= jdnilx.uuqnfg(6))
                                    {
                                        return KeyCheckStep8.Check(seed, key, context);
                                    }
                                    step = jdnijb.qkauum(80);
                                    break;
                                case -72:
                                    step = -23;
                                    break;
                                case -71:
                                    // Rejecting exit for the seventh stage.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    state = -6;
                                    continue;
                            }
                            step ^= jdnilx.uuqnfg(959);
                            break;
                        case -79:
                            state = jdnhxo.svgxts(50);
                            continue;
                        case -78:
                            step ^= jdnilx.uuqnfg(959);
                            break;
                    }
                    state = jdniil.romidx(23);
                }
            }
            return KeyCheckStep8.Check(seed, key, context);
        }
    }
    /// <summary>
    /// Eighth stage. It follows the same pattern with its own constants.
    /// </summary>
    static class KeyCheckStep8
    {
        internal static bool Check(ulong seed, string key, jdnijy context)
        {
            string token = default;
            seed %= (ulong)(long)jdnilx.uuqnfg(537);
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(47)))
            {
                if (seed % (ulong)(long)jdnilx.uuqnfg(538) < (ulong)(long)jdnilx.uuqnfg(539))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(540);
                }
                var remainder = seed % (ulong)(long)jdnilx.uuqnfg(541);
                int step = jdnilx.uuqnfg(4);
                int state = 6;
                while (true)
                {
                    state ^= jdnilx.uuqnfg(47);
                    switch (state)
                    {
                        case 74:
                            switch (step)
                            {
                                case 74:
                                    token = remainder.ToString(jdnilw.uuqnfd(11193));
                                    step = 7;
                                    break;
                                case 75:
                                    if (string.Concat(token, jdnilw.uuqnfd(11199)).Length >= jdnilx.uuqnfg(6))
                                    {
                                        return KeyCheckStep9.Check(seed, key, context);
                                    }
                                    step = jdnilx.uuqnfg(1);
                                    break;
                                case 76:
                                    step = 0;
                                    break;
                                case 77:
                                    // Rejecting exit for the eighth stage.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    state = jdnilx.uuqnfg(0);
                                    continue;
                            }
                            step ^= jdnilx.uuqnfg(1026);
                            break;
                        case 75:
                            step = jdnilx.uuqnfg(4);
                            state = 6;
                            continue;
                        case 76:
                            state = 7;
                            continue;
                        case 77:
                            step ^= jdnilx.uuqnfg(1026);
                            break;
                    }
                    state = jdnilx.uuqnfg(1);
                }
            }
            return KeyCheckStep9.Check(seed, key, context);
        }
    }
    /// <summary>
    /// Ninth stage. The initial state also comes from a lookup, so both the step and the state
    /// depend on that table.
    /// </summary>
    static class KeyCheckStep9
    {
        internal static bool Check(ulong seed, string key, jdnijy context)
        {
            string token = default;
            seed %= (ulong)(long)jdnilx.uuqnfg(542);
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(543)))
            {
                if (seed % (ulong)(long)jdnilx.uuqnfg(544) < (ulong)(long)jdnilx.uuqnfg(545))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(546);
                }
                var remainder = seed % (ulong)(long)jdnilx.uuqnfg(547);
                int step = jdnilx.uuqnfg(8);
                int state = jdnilx.uuqnfg(7);
                while (true)
                {
                    state ^= jdnilx.uuqnfg(51);
                    switch (state)
                    {
                        case 78:
                            step = jdnilx.uuqnfg(8);
                            state = jdnilx.uuqnfg(7);
                            continue;
                        case 79:
                            state = 26;
                            continue;
                        case 80:
                            switch (step)
                            {
                                case 77:
                                    step = 7;
                                    break;
                                case 78:
                                    if (string.Concat(token, jdnilw.uuqnfd(10838)).Length >= jdnilx.uuqnfg(6))
                                    {
                                        return KeyCheckStep10.Check(seed, key, context);
                                    }
                                    step = jdnilx.uuqnfg(66);
                                    break;
                                case 79:
                                    token = remainder.ToString(jdnilw.uuqnfd(10821));
                                    step = 4;
                                    break;
                                case 80:
                                    // Rejecting exit for the ninth stage.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    state = 27;
                                    continue;
                            }
                            step ^= jdnilx.uuqnfg(544);
                            break;
                        case 81:
                            step ^= jdnilx.uuqnfg(544);
                            break;
                    }
                    state = jdnilx.uuqnfg(8);
                }
            }
            return KeyCheckStep10.Check(seed, key, context);
        }
    }
    /// <summary>
    /// Tenth stage. It follows the same pattern with its own constants.
    /// </summary>
    static class KeyCheckStep10
    {
        internal static bool Check(ulong seed, string key, jdnijy context)
        {
            string token = default;
            seed %= (ulong)(long)jdnilx.uuqnfg(548);
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(549)))
            {
                if (seed % (ulong)(long)jdnilx.uuqnfg(550) < (ulong)(long)jdnilx.uuqnfg(551))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(552);
                }
                var remainder = seed % (ulong)(long)jdnilx.uuqnfg(553);
                int step = jdnilx.uuqnfg(1033);
                int state = -28;
                while (true)
                {
                    state ^= jdnilx.uuqnfg(47);
                    switch (state)
                    {
                        case -84:
                            switch (step)
                            {
                                case 76:
                                    step = 24;
                                    break;
                                case 77:
                                    token = remainder.ToString(jdnilw.uuqnfd(10860));
                                    step = 26;
                                    break;
                                case 78:
                                    if (string.Concat(token, jdnilw.uuqnfd(10850)).Length >= jdnilx.uuqnfg(6))
                                    {
                                        return KeyCheckStep11.Check(seed, key, context);
                                    }
                                    step = jdnilx.uuqnfg(498);
                                    break;
                                case 79:
                                    // Rejecting exit for the tenth stage.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    state = jdniil.romidx(18);
                                    continue;
                            }
                            step ^= jdnilx.uuqnfg(1087);
                            break;
                        case -83:
                            step = jdnilx.uuqnfg(1033);
                            state = -28;
                            continue;
                        case -82:
                            state = -27;
                            continue;
                        case -81:
                            step ^= jdnilx.uuqnfg(1087);
                            break;
                    }
                    state = jdnhxo.svgxts(44);
                }
            }
            return KeyCheckStep11.Check(seed, key, context);
        }
    }
    /// <summary>
    /// Eleventh stage. It follows the same pattern with its own constants.
    /// </summary>
    static class KeyCheckStep11
    {
        internal static bool Check(ulong seed, string key, jdnijy context)
        {
            string token = default;
            seed %= (ulong)(long)jdnilx.uuqnfg(554);
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(555)))
            {
                if (seed % (ulong)(long)jdnilx.uuqnfg(556) < (ulong)(long)jdnilx.uuqnfg(557))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(558);
                }
                var remainder = seed % (ulong)(long)jdnilx.uuqnfg(559);
                int step = jdniid.rhbhtj(25);
                int state = 27;
                while (true)
                {
                    state ^= jdnilx.uuqnfg(549);
                    switch (state)
                    {
                        case 79:
                            switch (step)
                            {
                                case -75:
                                    if (string.Concat(token, jdnilw.uuqnfd(10815)).Length >= jdnilx.uuqnfg(6))
                                    {
                                        return KeyCheckStep12.Check(seed, key, context);
                                    }
                                    step = jdniid.rhbhtj(15);
                                    break;
                                case -74:
                                    token = remainder.ToString(jdnilw.uuqnfd(10786));
                                    step = -7;
                                    break;
                                case -73:
                                    step = -5;
                                    break;
                                case -72:
                                    // Rejecting exit for the eleventh stage.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    state = jdnilx.uuqnfg(1033);
                                    continue;
                            }
                            step ^= jdnilx.uuqnfg(1026);
                            break;
                        case 80:
                            step = jdniid.rhbhtj(25);
                            state = 27;
                            continue;
                        case 81:
                            state = 24;
                            continue;
                        case 82:
                            step ^= jdnilx.uuqnfg(1026);
                            break;
                    }
                    state = jdnilx.uuqnfg(4);
                }
            }
            return KeyCheckStep12.Check(seed, key, context);
        }
    }
    /// <summary>
    /// Twelfth stage. It follows the same pattern with its own constants.
    /// </summary>
    static class KeyCheckStep12
    {
        internal static bool Check(ulong seed, string key, jdnijy context)
        {
            string token = default;
            seed %= (ulong)(long)jdnilx.uuqnfg(560);
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(202)))
            {
                if (seed % (ulong)(long)jdnilx.uuqnfg(45) < (ulong)(long)jdnilx.uuqnfg(481))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(561);
                }
                var remainder = seed % (ulong)(long)jdnilx.uuqnfg(562);
                int step = jdniil.romidx(28);
                int state = jdniil.romidx(23);
                while (true)
                {
                    state ^= jdnilx.uuqnfg(1087);
                    switch (state)
                    {
                        case -82:
                            state = -6;
                            continue;
                        case -81:
                            switch (step)
                            {
                                case -80:
                                    step = -3;
                                    break;
                                case -79:
                                    if (string.Concat(token, jdnilw.uuqnfd(10969)).Length >= jdnilx.uuqnfg(6))
                                    {
                                        return KeyCheckStep13.Check(seed, key, context);
                                    }
                                    step = IronXL.WorkBook.kcnbhf(33);
                                    break;
                                case -78:
                                    token = remainder.ToString(jdnilw.uuqnfd(11005));
                                    step = -4;
                                    break;
                                case -77:
                                    // Rejecting exit for the twelfth stage.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    state = -28;
                                    continue;
                            }
                            step ^= jdnilx.uuqnfg(505);
                            break;
                        case -80:
                            step = jdniil.romidx(28);
                            state = jdniil.romidx(23);
                            continue;
                        case -79:
                            step ^= jdnilx.uuqnfg(505);
                            break;
                    }
                    state = jdniil.romidx(29);
                }
            }
            return KeyCheckStep13.Check(seed, key, context);
        }
    }
    /// <summary>
    /// Thirteenth stage. It follows the same pattern with its own constants.
    /// </summary>
    static class KeyCheckStep13
    {
        internal static bool Check(ulong seed, string key, jdnijy context)
        {
            string token = default;
            seed %= (ulong)(long)jdnilx.uuqnfg(563);
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(202)))
            {
                if (seed % (ulong)(long)jdnilx.uuqnfg(564) < (ulong)(long)jdnilx.uuqnfg(448))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(565);
                }
                var remainder = seed % (ulong)(long)jdnilx.uuqnfg(566);
                int step = IronXL.WorkBook.kcnbhf(33);
                int state = 29;
                while (true)
                {
                    state ^= jdnilx.uuqnfg(505);
                    switch (state)
                    {
                        case 77:
                            step = IronXL.WorkBook.kcnbhf(33);
                            state = 29;
                            continue;
                        case 78:
                            state = 3;
                            continue;
                        case 79:
                            switch (step)
                            {
                                case -84:
                                    step = -4;
                                    break;
                                case -83:
                                    if (string.Concat(token, jdnilw.uuqnfd(10993)).Length >= jdnilx.uuqnfg(6))
                                    {
                                        return KeyCheckStep14.Check(seed, key, context);
                                    }
                                    step = -1;
                                    break;
                                case -82:
                                    token = remainder.ToString(jdnilw.uuqnfd(10900));
                                    step = -3;
                                    break;
                                case -81:
                                    // Rejecting exit for the thirteenth stage.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    state = jdnilx.uuqnfg(0);
                                    continue;
                            }
                            step ^= jdnilx.uuqnfg(1010);
                            break;
                        case 80:
                            step ^= jdnilx.uuqnfg(1010);
                            break;
                    }
                    state = jdnilx.uuqnfg(5);
                }
            }
            return KeyCheckStep14.Check(seed, key, context);
        }
    }
    /// <summary>
    /// Last stage. Both of its non-rejecting paths hand the seed, key and context to a single final
    /// call instead of another stage.
    /// </summary>
    static class KeyCheckStep14
    {
        internal static bool Check(ulong seed, string key, jdnijy context)
        {
            string token = default;
            seed %= (ulong)(long)jdnilx.uuqnfg(567);
            if ((decimal)seed < new decimal(jdnilx.uuqnfg(26)))
            {
                if (seed % (ulong)(long)jdnilx.uuqnfg(568) < (ulong)(long)jdnilx.uuqnfg(24))
                {
                    seed ^= (ulong)jdnilx.uuqnfg(569);
                }
                var remainder = seed % (ulong)(long)jdnilx.uuqnfg(570);
                int step = jdnilx.uuqnfg(127);
                int state = -1;
                while (true)
                {
                    state ^= jdnilx.uuqnfg(549);
                    switch (state)
                    {
                        case -77:
                            switch (step)
                            {
                                case 74:
                                    token = remainder.ToString(jdnilw.uuqnfd(10892));
                                    step = 30;
                                    break;
                                case 75:
                                    step = 25;
                                    break;
                                case 76:
                                    if (string.Concat(token, jdnilw.uuqnfd(10882)).Length >= jdnilx.uuqnfg(6))
                                    {
                                        // This is the end of the chain. Its result is returned
                                        // unchanged to every earlier stage and from there to the
                                        // first caller.
                                        return jdnidj.afmcmz(seed, key, context);
                                    }
                                    step = 31;
                                    break;
                                case 77:
                                    // Rejecting exit for the last stage.
                                    return jdnilx.uuqnfg(0) != 0;
                                default:
                                    state = -3;
                                    continue;
                            }
                            step ^= jdnilx.uuqnfg(1042);
                            break;
                        case -76:
                            step = jdnilx.uuqnfg(127);
                            state = -1;
                            continue;
                        case -75:
                            state = -4;
                            continue;
                        case -74:
                            step ^= jdnilx.uuqnfg(1042);
                            break;
                    }
                    state = jdniid.rhbhtj(25);
                }
            }
            // Reached when the seed is at or above this stage's threshold. The final call receives
            // the seed after all fourteen reductions.
            return jdnidj.afmcmz(seed, key, context);
        }
    }
}
