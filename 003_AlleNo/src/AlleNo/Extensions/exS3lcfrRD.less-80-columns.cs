/*
 * Two chains of static stages pass a ulong seed, a key string and a tvelgg product from class to
 * class. Each stage reduces the seed by a lookup modulus, runs a switch-driven loop, and then
 * either returns early or calls the next stage with the seed as it now stands. The void chain runs
 * from tvekyx.opnqcv through tvekyy, tvekyz and tvekza to tvekzb.sfungu, which calls tvelem.mewqwn
 * unless its static flag is set. The bool chain starts at tvekzc.furdgg, which turns any exception
 * into a LicensingException, and runs from tvekzd to tvekzm before handing on to tvekzn.kvfvym.
 * Only the seed changes along the way, and most moduli, thresholds, XOR keys and format strings
 * come from the tvelid and tvelic lookups, so the path taken depends on those tables.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Holds only opnqcv, the entry of the void chain.
/// </summary>
internal static class tvekyx
{
    /// <summary>
    /// Reduces the seed and runs a dispatch loop that may mark it passed or XOR it. If the seed is
    /// not passed, a second loop can end the whole chain by returning. Otherwise seed, key and
    /// product go on to tvekyy.herxwl.
    /// </summary>
    internal static void opnqcv(ulong seed, string key, tvelgg product)
    {
        // Bounds the seed before any comparison. A zero lookup throws DivideByZeroException, and a
        // negative one becomes a huge ulong through the unchecked cast (-1 becomes
        // 18446744073709551615), which leaves almost every seed unchanged.
        seed %= (ulong)tvelid.vlqgvg(452);
        bool passed = false;
        // The state is XORed with the same key at the top of every pass, so the stored value is
        // not the one dispatched on. Storing v dispatches v ^ key, and XOR undoes itself (3 ^ 5 =
        // 6, 6 ^ 5 = 3).
        int state = tvelid.vlqgvg(50);
        while (true)
        {
            state ^= tvelid.vlqgvg(512);
            // A case that uses break leaves only the switch, and the break after the switch then
            // leaves the while loop. A case that uses continue skips that final break and goes
            // round again with the new state.
            switch (state)
            {
                case 88:
                    // A seed at or above this threshold skips the second loop below and goes
                    // straight to the next stage.
                    if (seed >= (ulong)tvelid.vlqgvg(453))
                    {
                        passed = true;
                        break;
                    }
                    state = 12;
                    continue;
                case 89:
                    state = 15;
                    continue;
                case 90:
                    // Breaking here exits the loop with passed still false, so the seed reaches
                    // the second loop unchanged.
                    if (seed % (ulong)tvelid.vlqgvg(454) >= (ulong)tvelid.vlqgvg(40))
                        break;
                    state = 13;
                    continue;
                case 91:
                    // The XOR changes the seed that the rest of this method and every later stage
                    // sees. The loop then exits with passed false.
                    seed ^= (ulong)tvelid.vlqgvg(455);
                    break;
                // An unmatched state goes back to the starting value, which is XORed again on the
                // next pass. The loop ends only through a case that breaks.
                default:
                    state = tvelid.vlqgvg(50);
                    continue;
            }
            break;
        }

        // Only seeds that did not pass case 88 reach this loop. Here the chain can stop for good,
        // because case 93 returns before tvekyy.herxwl is called.
        if (!passed)
        {
            int hash = 0;
            ulong remainder = seed % (ulong)tvelid.vlqgvg(456);
            int step = tvelid.vlqgvg(30);
            while (true)
            {
                step ^= tvelid.vlqgvg(1082);
                switch (step)
                {
                    case 90:
                        // Formats the remainder with a lookup format string and hashes the text.
                        // string.GetHashCode is not guaranteed stable across processes or
                        // runtimes, so the hash and its digit count can differ between runs. An
                        // invalid format string throws FormatException.
                        hash = remainder.ToString(tvelic.vlqgvd(154)).GetHashCode();
                        step = tvelid.vlqgvg(1);
                        continue;
                    case 91:
                        step = 6;
                        continue;
                    case 92:
                        // Counts the decimal characters of the hash plus a lookup suffix. A
                        // negative hash adds one for the minus sign, so -123 gives four characters
                        // before the suffix. Reaching the threshold breaks out of the loop, and
                        // the chain continues.
                        if ((hash.ToString() + tvelic.vlqgvd(132)).ToArray().Count() >= tvelid.vlqgvg(6))
                            break;
                        step = 0;
                        continue;
                    case 93:
                        // Returns without forwarding, so tvelem.mewqwn at the end of the void
                        // chain is not reached from this call.
                        return;
                    default:
                        step = tvelid.vlqgvg(30);
                        continue;
                }
                break;
            }
        }
        // Forwards the seed as it now stands, possibly XORed in case 91, with the unchanged key
        // and product.
        tvekyy.herxwl(seed, key, product);
    }
}
internal static class tvekyy
{
    /// <summary>
    /// Second void stage, with the same two-loop shape as opnqcv but its own moduli, thresholds and
    /// keys. Some starting values come from IronXL.WorkSheet.odpxkg and tvekvf.hhxiko. A run that
    /// neither returns nor throws forwards to tvekyz.hnntst.
    /// </summary>
    internal static void herxwl(ulong seed, string key, tvelgg product)
    {
        seed %= (ulong)tvelid.vlqgvg(457);
        bool passed = false;
        // The initial state and the default-case reset use the same lookup, so any unmatched value
        // restarts from this point.
        int state = IronXL.WorkSheet.odpxkg(49);
        while (true)
        {
            state ^= tvelid.vlqgvg(37);
            switch (state)
            {
                case -93:
                    if (seed % (ulong)tvelid.vlqgvg(459) >= (ulong)tvelid.vlqgvg(7))
                        break;
                    state = -8;
                    continue;
                case -92:
                    state = IronXL.WorkSheet.odpxkg(56);
                    continue;
                case -91:
                    // Negative case labels behave like positive ones, since the XOR works on a
                    // signed int. Large seeds are marked passed here and skip the second loop.
                    if (seed >= (ulong)tvelid.vlqgvg(458))
                    {
                        passed = true;
                        break;
                    }
                    state = -3;
                    continue;
                case -90:
                    // Alters the forwarded seed and leaves the loop without setting passed.
                    seed ^= (ulong)tvelid.vlqgvg(460);
                    break;
                default:
                    state = IronXL.WorkSheet.odpxkg(49);
                    continue;
            }
            break;
        }

        // Seeds that were not passed come here. Reaching case -90 ends both this method and the
        // chain.
        if (!passed)
        {
            int hash = 0;
            ulong remainder = seed % (ulong)tvelid.vlqgvg(461);
            int step = tvekvf.hhxiko(59);
            while (true)
            {
                step ^= tvelid.vlqgvg(1080);
                switch (step)
                {
                    case -93:
                        // If this case runs before case -91 computes a hash, hash is still 0 and
                        // counts as the single character "0" plus the suffix.
                        if ((hash.ToString() + tvelic.vlqgvd(184)).ToArray().Count() >= tvelid.vlqgvg(6))
                            break;
                        step = -1;
                        continue;
                    case -92:
                        step = tvekvf.hhxiko(69);
                        continue;
                    case -91:
                        // Only this case sets the hash, from the remainder formatted with a lookup
                        // format string.
                        hash = remainder.ToString(tvelic.vlqgvd(161)).GetHashCode();
                        step = -6;
                        continue;
                    case -90:
                        return;
                    default:
                        step = tvekvf.hhxiko(59);
                        continue;
                }
                break;
            }
        }
        // Forwards the possibly XORed seed and the untouched key and product.
        tvekyz.hnntst(seed, key, product);
    }
}
internal static class tvekyz
{
    /// <summary>
    /// Third void stage. It follows the same two-loop pattern, takes some starting states from
    /// NullableContextAttribute.mdywpx, and forwards to tvekza.ukcopn.
    /// </summary>
    internal static void hnntst(ulong seed, string key, tvelgg product)
    {
        seed %= (ulong)tvelid.vlqgvg(462);
        bool passed = false;
        // The starting state and the default reset share this lookup. Each pass XORs the state
        // with lookup 45 before dispatch.
        int state = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
        while (true)
        {
            state ^= tvelid.vlqgvg(45);
            switch (state)
            {
                case -92:
                    // Passing here is the only route that skips the hash loop below.
                    if (seed >= (ulong)tvelid.vlqgvg(463))
                    {
                        passed = true;
                        break;
                    }
                    state = IronXL.WorkSheet.odpxkg(57);
                    continue;
                case -91:
                    state = -16;
                    continue;
                case -90:
                    if (seed % (ulong)tvelid.vlqgvg(464) >= (ulong)tvelid.vlqgvg(6))
                        break;
                    state = -14;
                    continue;
                case -89:
                    // Changes the seed for all later stages, then exits the loop with passed
                    // false.
                    seed ^= (ulong)tvelid.vlqgvg(465);
                    break;
                default:
                    state = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
                    continue;
            }
            break;
        }

        if (!passed)
        {
            int hash = 0;
            // The remainder uses a different lookup modulus from the one applied to the seed on
            // entry.
            ulong remainder = seed % (ulong)tvelid.vlqgvg(386);
            int step = tvelid.vlqgvg(48);
            while (true)
            {
                step ^= tvelid.vlqgvg(22);
                switch (step)
                {
                    case 87:
                        // Hashing the formatted remainder makes the checked length depend on the
                        // runtime's string hash.
                        hash = remainder.ToString(tvelic.vlqgvd(863)).GetHashCode();
                        step = 0;
                        continue;
                    case 88:
                        // The result is the hash's digit count, plus one for a minus sign, plus
                        // the suffix length. Meeting the threshold breaks out, and the seed is
                        // forwarded.
                        if ((hash.ToString() + tvelic.vlqgvd(857)).ToArray().Count() >= tvelid.vlqgvg(6))
                            break;
                        step = 2;
                        continue;
                    case 89:
                        step = 1;
                        continue;
                    case 90:
                        // Ends the void chain here, without calling tvekza.ukcopn.
                        return;
                    default:
                        step = tvelid.vlqgvg(48);
                        continue;
                }
                break;
            }
        }
        // Seed, key and product continue to tvekza.ukcopn.
        tvekza.ukcopn(seed, key, product);
    }
}
internal static class tvekza
{
    /// <summary>
    /// Fourth void stage. It uses the same two-loop pattern and forwards to tvekzb.sfungu, the last
    /// stage of the void chain.
    /// </summary>
    internal static void ukcopn(ulong seed, string key, tvelgg product)
    {
        seed %= (ulong)tvelid.vlqgvg(466);
        bool passed = false;
        int state = tvelid.vlqgvg(4);
        while (true)
        {
            state ^= tvelid.vlqgvg(38);
            switch (state)
            {
                case 90:
                    // Large seeds set passed and skip straight to the forward call.
                    if (seed >= (ulong)tvelid.vlqgvg(467))
                    {
                        passed = true;
                        break;
                    }
                    state = tvelid.vlqgvg(30);
                    continue;
                case 91:
                    // Breaks out unpassed when the modular remainder meets its threshold. Below
                    // the threshold the state moves on.
                    if (seed % (ulong)tvelid.vlqgvg(468) >= (ulong)tvelid.vlqgvg(39))
                        break;
                    state = 1;
                    continue;
                case 92:
                    state = 0;
                    continue;
                case 93:
                    // The XOR here is the only change this stage makes to the forwarded seed.
                    seed ^= (ulong)tvelid.vlqgvg(469);
                    break;
                default:
                    state = tvelid.vlqgvg(4);
                    continue;
            }
            break;
        }

        if (!passed)
        {
            int hash = 0;
            // The remainder is computed after any XOR, so it reflects the altered seed.
            ulong remainder = seed % (ulong)tvelid.vlqgvg(470);
            int step = tvelid.vlqgvg(33);
            while (true)
            {
                step ^= tvelid.vlqgvg(27);
                switch (step)
                {
                    case 87:
                        // The format string comes from tvelic lookup 893, and its hash feeds the
                        // length check in case 89.
                        hash = remainder.ToString(tvelic.vlqgvd(893)).GetHashCode();
                        step = 3;
                        continue;
                    case 88:
                        step = 2;
                        continue;
                    case 89:
                        // A hash still at 0 counts as one character. Otherwise the digit count,
                        // plus one for a minus sign, is added to the suffix length.
                        if ((hash.ToString() + tvelic.vlqgvd(895)).ToArray().Count() >= tvelid.vlqgvg(6))
                            break;
                        step = 0;
                        continue;
                    case 90:
                        // Returns early, and sfungu is not called.
                        return;
                    default:
                        step = tvelid.vlqgvg(33);
                        continue;
                }
                break;
            }
        }
        // Hands on to sfungu, which decides whether tvelem.mewqwn runs.
        tvekzb.sfungu(seed, key, product);
    }
}
internal static class tvekzb
{
    /// <summary>
    /// Process-wide flag. In this file it is assigned only in sfungu, and only while it is false,
    /// so once true it stays true and every later call returns before tvelem.mewqwn.
    /// </summary>
    internal static bool tyyajb;
    /// <summary>
    /// Adds the current millisecond to the seed and builds a string from the seed, the key and two
    /// lookup pieces. Unless the flag is or becomes true, it then calls tvelem.mewqwn with the key
    /// and product.
    /// </summary>
    internal static void sfungu(ulong seed, string key, tvelgg product)
    {
        // DateTime.Now.Millisecond is 0 to 999, so the same incoming seed gives different text on
        // different calls. ulong addition wraps in an unchecked context.
        seed += (ulong)DateTime.Now.Millisecond;
        // A null key concatenates as an empty string, so the stamp is still built.
        string stamp = seed.ToString() + tvelic.vlqgvd(435) + key + tvelic.vlqgvd(445);

        // The comparison runs only while the flag is false, so a later mismatch cannot clear it.
        if (tyyajb == false)
            tyyajb = stamp == seed.ToString(tvelic.vlqgvd(420));

        if (tyyajb)
            return;
        
        // Reached only while the flag is false after the comparison.
        tvelem.mewqwn(key, product);
    }
}
internal static class tvekzc
{
    /// <summary>
    /// Public entry of the bool chain. It seeds from lookup 471, runs tvekzd.jjhvpm, and returns
    /// whatever bool the chain produces.
    /// </summary>
    public static bool furdgg(string key, tvelgg product)
    {
        try
        {
            ulong seed = (ulong)tvelid.vlqgvg(471);

            return tvekzd.jjhvpm(seed, key, product);
        }
        catch (Exception ex)
        {
            // Any exception from the chain, such as DivideByZeroException from a zero modulus or
            // FormatException from a bad format, becomes a LicensingException for the product.
            // Only the message text is passed on: a null or empty message becomes "" and any other
            // is trimmed.
            throw new IronSoftware.Exceptions.LicensingException(product, (string.IsNullOrEmpty(ex.Message) ? "" : ex.Message).Trim());
        }
    }
}
internal static class tvekzd
{
    /// <summary>
    /// First bool stage. A seed below the threshold runs a step machine that either returns a
    /// lookup-derived bool or sets passed and falls through. A seed at or above it skips the
    /// machine. Any fall-through calls tvekze.ureaff with the reduced seed.
    /// </summary>
    internal static bool jjhvpm(ulong seed, string key, tvelgg product)
    {
        string text = null;
        seed %= (ulong)tvelid.vlqgvg(472);
        // The decimal cast is needed because C# has no comparison between ulong and int. decimal
        // holds every value of both exactly, so a negative threshold lets no seed in.
        if ((decimal)seed < tvelid.vlqgvg(473))
        {
            // The XOR comes before the remainder is taken, so it changes both the text formatted
            // below and the seed forwarded.
            if (seed % (ulong)tvelid.vlqgvg(474) < (ulong)tvelid.vlqgvg(18))
                seed ^= (ulong)tvelid.vlqgvg(475);

            ulong remainder = seed % (ulong)tvelid.vlqgvg(476);
            bool passed = false;
            // advanceStep defers step changes. A case stores a raw step and sets the flag, and on
            // the next pass the step is XORed with the key and the state reset, so the dispatched
            // step is the stored value XORed, not the value itself.
            bool advanceStep = false;
            int step = tvelid.vlqgvg(39);
            int state = tvelid.vlqgvg(50);
            // Besides the return in step case 93, setting passed is the only way out. Setting it
            // and continuing exits at this check.
            while (!passed)
            {
                if (advanceStep)
                {
                    step ^= tvelid.vlqgvg(492);
                    state = tvelid.vlqgvg(0);
                    advanceStep = false;
                }
                // The same lookup keys both the step XOR and the state XOR in this stage.
                state ^= tvelid.vlqgvg(492);
                switch (state)
                {
                    case 86:
                        step = tvelid.vlqgvg(39);
                        state = tvelid.vlqgvg(50);
                        continue;
                    case 87:
                        // continue statements inside this nested switch apply to the while loop,
                        // since a switch does not capture continue.
                        switch (step)
                        {
                            case 90:
                                // Text stays null until step 92 runs, and null concatenates as
                                // empty, so only the suffix length counts then. ToArray().Count()
                                // equals the string length.
                                if ((text + tvelic.vlqgvd(425)).ToArray().Count() >= tvelid.vlqgvg(6))
                                {
                                    passed = true;
                                    continue;
                                }
                                step = tvelid.vlqgvg(34);
                                advanceStep = true;
                                continue;
                            case 91:
                                step = 12;
                                advanceStep = true;
                                continue;
                            case 92:
                                text = remainder.ToString(tvelic.vlqgvd(90));
                                step = 13;
                                advanceStep = true;
                                continue;
                            case 93:
                                // Ends the bool chain with a value fixed by lookup 0, without
                                // calling any later stage.
                                return tvelid.vlqgvg(0) != 0;
                        }
                        // A step that matches no case moves the state on instead.
                        state = 1;
                        continue;
                    case 88:
                        state = 15;
                        continue;
                    case 89:
                        advanceStep = true;
                        continue;
                    default:
                        state = tvelid.vlqgvg(0);
                        continue;
                }
            }
        }
        // Reached when the seed was at or above the threshold, or when the length check passed.
        return tvekze.ureaff(seed, key, product);
    }
}
internal static class tvekze
{
    /// <summary>
    /// Second bool stage, built like jjhvpm with its own lookups. It returns directly from step
    /// case -89 or falls through to tvekzf.xcpbcs.
    /// </summary>
    internal static bool ureaff(ulong seed, string key, tvelgg product)
    {
        string text = null;
        seed %= (ulong)tvelid.vlqgvg(477);
        // The decimal comparison again admits only seeds below the lookup value. A larger seed
        // skips straight to the next stage.
        if ((decimal)seed < tvelid.vlqgvg(45))
        {
            // The conditional XOR depends on the seed's remainder under a separate modulus, so
            // only some seeds are altered.
            if (seed % (ulong)tvelid.vlqgvg(478) < (ulong)tvelid.vlqgvg(479))
                seed ^= (ulong)tvelid.vlqgvg(480);

            ulong remainder = seed % (ulong)tvelid.vlqgvg(481);
            bool passed = false;
            bool advanceStep = false;
            // If the step machine resets in state 92, step and state return to these starting
            // values.
            int step = IronXL.WorkSheet.odpxkg(51);
            int state = tvelid.vlqgvg(0);
            while (!passed)
            {
                if (advanceStep)
                {
                    // The step key (1081) differs from the state key (37) here, so the two
                    // sequences are scrambled independently.
                    step ^= tvelid.vlqgvg(1081);
                    state = tvelid.vlqgvg(8);
                    advanceStep = false;
                }
                state ^= tvelid.vlqgvg(37);
                switch (state)
                {
                    case 91:
                        switch (step)
                        {
                            case -92:
                                // Case -92 is the only place that fills text, so a check in case
                                // -91 before it counts only the suffix.
                                text = remainder.ToString(tvelic.vlqgvd(78));
                                step = -2;
                                advanceStep = true;
                                continue;
                            case -91:
                                // Meeting the length threshold sets passed, and the loop ends at
                                // the while check.
                                if ((text + tvelic.vlqgvd(72)).ToArray().Count() >= tvelid.vlqgvg(6))
                                {
                                    passed = true;
                                    continue;
                                }
                                step = tvekvf.hhxiko(59);
                                advanceStep = true;
                                continue;
                            case -90:
                                step = -3;
                                advanceStep = true;
                                continue;
                            case -89:
                                // An early return that bypasses all later stages.
                                return tvelid.vlqgvg(0) != 0;
                        }
                        state = 2;
                        continue;
                    case 92:
                        // Restores both starting values, so the machine can begin its sequence
                        // again.
                        step = IronXL.WorkSheet.odpxkg(51);
                        state = tvelid.vlqgvg(0);
                        continue;
                    case 93:
                        state = 3;
                        continue;
                    case 94:
                        advanceStep = true;
                        continue;
                    default:
                        state = tvelid.vlqgvg(8);
                        continue;
                }
            }
        }
        // Forwards the reduced and possibly XORed seed.
        return tvekzf.xcpbcs(seed, key, product);
    }
}
internal static class tvekzf
{
    /// <summary>
    /// Third bool stage. It has the same shape and forwards to tvekzg.gmsceu unless step case 93
    /// returns.
    /// </summary>
    internal static bool xcpbcs(ulong seed, string key, tvelgg product)
    {
        string text = null;
        seed %= (ulong)tvelid.vlqgvg(482);
        if ((decimal)seed < tvelid.vlqgvg(483))
        {
            // This modulus comes from lookup 11, a low index next to the stage-specific ones.
            if (seed % (ulong)tvelid.vlqgvg(11) < (ulong)tvelid.vlqgvg(484))
                seed ^= (ulong)tvelid.vlqgvg(485);

            ulong remainder = seed % (ulong)tvelid.vlqgvg(486);
            bool passed = false;
            bool advanceStep = false;
            int step = tvelid.vlqgvg(33);
            int state = IronXL.WorkSheet.odpxkg(57);
            while (!passed)
            {
                if (advanceStep)
                {
                    // After a step change the state restarts from the
                    // NullableContextAttribute.mdywpx lookup, the same value the default case
                    // uses.
                    step ^= tvelid.vlqgvg(492);
                    state = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
                    advanceStep = false;
                }
                state ^= tvelid.vlqgvg(22);
                switch (state)
                {
                    case -88:
                        state = -16;
                        continue;
                    case -87:
                        switch (step)
                        {
                            case 90:
                                // Fills text from the remainder with lookup format 108. The stored
                                // step 12 is XORed before it is dispatched.
                                text = remainder.ToString(tvelic.vlqgvd(108));
                                step = 12;
                                advanceStep = true;
                                continue;
                            case 91:
                                // Meeting the threshold sets passed. Otherwise the stored step
                                // comes from lookup 34 and is XORed on the next pass.
                                if ((text + tvelic.vlqgvd(110)).ToArray().Count() >= tvelid.vlqgvg(6))
                                {
                                    passed = true;
                                    continue;
                                }
                                step = tvelid.vlqgvg(34);
                                advanceStep = true;
                                continue;
                            case 92:
                                step = 11;
                                advanceStep = true;
                                continue;
                            case 93:
                                // Returns the lookup-0 bool as the chain's result.
                                return tvelid.vlqgvg(0) != 0;
                        }
                        state = -14;
                        continue;
                    case -86:
                        step = tvelid.vlqgvg(33);
                        state = IronXL.WorkSheet.odpxkg(57);
                        continue;
                    case -85:
                        advanceStep = true;
                        continue;
                    default:
                        state = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
                        continue;
                }
            }
        }
        // Passes control to tvekzg.gmsceu.
        return tvekzg.gmsceu(seed, key, product);
    }
}
internal static class tvekzg
{
    /// <summary>
    /// Fourth bool stage, with its starting step from IronXL.RangeAddress.kusdaz. It forwards to
    /// tvekzh.vdcltv unless step case -83 returns.
    /// </summary>
    internal static bool gmsceu(ulong seed, string key, tvelgg product)
    {
        string text = null;
        seed %= (ulong)tvelid.vlqgvg(487);
        // Seeds at or above lookup 23 bypass the machine and go straight to the next stage.
        if ((decimal)seed < tvelid.vlqgvg(23))
        {
            if (seed % (ulong)tvelid.vlqgvg(338) < (ulong)tvelid.vlqgvg(488))
                seed ^= (ulong)tvelid.vlqgvg(489);

            ulong remainder = seed % (ulong)tvelid.vlqgvg(490);
            bool passed = false;
            bool advanceStep = false;
            // Case 92 in the state switch restores both this step and the literal state 3.
            int step = IronXL.RangeAddress.kusdaz(78);
            int state = 3;
            while (!passed)
            {
                if (advanceStep)
                {
                    // Step changes are keyed by lookup 38, while states are keyed by lookup 1082.
                    step ^= tvelid.vlqgvg(38);
                    state = tvelid.vlqgvg(4);
                    advanceStep = false;
                }
                state ^= tvelid.vlqgvg(1082);
                switch (state)
                {
                    case 91:
                        switch (step)
                        {
                            case -86:
                                // Null text counts as empty until case -85 formats the remainder.
                                if ((text + tvelic.vlqgvd(2)).ToArray().Count() >= tvelid.vlqgvg(6))
                                {
                                    passed = true;
                                    continue;
                                }
                                step = -15;
                                advanceStep = true;
                                continue;
                            case -85:
                                // The formatted text is kept only for its length in case -86.
                                text = remainder.ToString(tvelic.vlqgvd(63));
                                step = tvekvf.hhxiko(61);
                                advanceStep = true;
                                continue;
                            case -84:
                                step = -16;
                                advanceStep = true;
                                continue;
                            case -83:
                                // An early return that ends the chain here.
                                return tvelid.vlqgvg(0) != 0;
                        }
                        state = 1;
                        continue;
                    case 92:
                        step = IronXL.RangeAddress.kusdaz(78);
                        state = 3;
                        continue;
                    case 93:
                        state = tvelid.vlqgvg(0);
                        continue;
                    case 94:
                        advanceStep = true;
                        continue;
                    default:
                        state = tvelid.vlqgvg(4);
                        continue;
                }
            }
        }
        // Seed, key and product move on to tvekzh.vdcltv.
        return tvekzh.vdcltv(seed, key, product);
    }
}
internal static class tvekzh
{
    /// <summary>
    /// Fifth bool stage. It follows the same pattern and forwards to tvekzi.dvhcje.
    /// </summary>
    internal static bool vdcltv(ulong seed, string key, tvelgg product)
    {
        string text = null;
        seed %= (ulong)tvelid.vlqgvg(491);
        // Only seeds below lookup 55 enter the step machine.
        if ((decimal)seed < tvelid.vlqgvg(55))
        {
            if (seed % (ulong)tvelid.vlqgvg(492) < (ulong)tvelid.vlqgvg(404))
                seed ^= (ulong)tvelid.vlqgvg(493);

            ulong remainder = seed % (ulong)tvelid.vlqgvg(494);
            bool passed = false;
            bool advanceStep = false;
            int step = tvelid.vlqgvg(1);
            int state = 12;
            while (!passed)
            {
                if (advanceStep)
                {
                    // Each advance XORs the step with lookup 27 and resets the state to lookup 6,
                    // the same value the default case uses.
                    step ^= tvelid.vlqgvg(27);
                    state = tvelid.vlqgvg(6);
                    advanceStep = false;
                }
                state ^= tvelid.vlqgvg(45);
                switch (state)
                {
                    case 86:
                        switch (step)
                        {
                            case 89:
                                step = 3;
                                advanceStep = true;
                                continue;
                            case 90:
                                // The check passes once text, or an empty string if text is unset,
                                // plus the suffix reaches the threshold length.
                                if ((text + tvelic.vlqgvd(32)).ToArray().Count() >= tvelid.vlqgvg(6))
                                {
                                    passed = true;
                                    continue;
                                }
                                step = 6;
                                advanceStep = true;
                                continue;
                            case 91:
                                // The stored step comes from lookup 0 and is XORed before the next
                                // dispatch.
                                text = remainder.ToString(tvelic.vlqgvd(210));
                                step = tvelid.vlqgvg(0);
                                advanceStep = true;
                                continue;
                            case 92:
                                // Returns without consulting later stages.
                                return tvelid.vlqgvg(0) != 0;
                        }
                        state = 13;
                        continue;
                    case 87:
                        state = tvelid.vlqgvg(5);
                        continue;
                    case 88:
                        step = tvelid.vlqgvg(1);
                        state = 12;
                        continue;
                    case 89:
                        advanceStep = true;
                        continue;
                    default:
                        state = tvelid.vlqgvg(6);
                        continue;
                }
            }
        }
        // Forwards to tvekzi.dvhcje.
        return tvekzi.dvhcje(seed, key, product);
    }
}
internal static class tvekzi
{
    /// <summary>
    /// Sixth bool stage, with the same structure. It forwards to tvekzj.ldlyfu unless step case 94
    /// returns.
    /// </summary>
    internal static bool dvhcje(ulong seed, string key, tvelgg product)
    {
        string text = null;
        seed %= (ulong)tvelid.vlqgvg(495);
        // The threshold lookup 496 is shared with tvekzm below, while the moduli differ.
        if ((decimal)seed < tvelid.vlqgvg(496))
        {
            if (seed % (ulong)tvelid.vlqgvg(497) < (ulong)tvelid.vlqgvg(498))
                seed ^= (ulong)tvelid.vlqgvg(499);

            ulong remainder = seed % (ulong)tvelid.vlqgvg(500);
            bool passed = false;
            bool advanceStep = false;
            int step = tvelid.vlqgvg(8);
            int state = 13;
            while (!passed)
            {
                if (advanceStep)
                {
                    // The step key is lookup 22, and the state is reset to lookup 49 after each
                    // step change.
                    step ^= tvelid.vlqgvg(22);
                    state = tvelid.vlqgvg(49);
                    advanceStep = false;
                }
                state ^= tvelid.vlqgvg(512);
                switch (state)
                {
                    case 88:
                        step = tvelid.vlqgvg(8);
                        state = 13;
                        continue;
                    case 89:
                        state = 15;
                        continue;
                    case 90:
                        switch (step)
                        {
                            case 91:
                                step = 3;
                                advanceStep = true;
                                continue;
                            case 92:
                                // Literal step 6 on failure is XORed with the key before the next
                                // step dispatch.
                                if ((text + tvelic.vlqgvd(198)).ToArray().Count() >= tvelid.vlqgvg(6))
                                {
                                    passed = true;
                                    continue;
                                }
                                step = 6;
                                advanceStep = true;
                                continue;
                            case 93:
                                // The remainder formatted with lookup 243 is the only source of
                                // text in this stage.
                                text = remainder.ToString(tvelic.vlqgvd(243));
                                step = 4;
                                advanceStep = true;
                                continue;
                            case 94:
                                // An early return with the lookup-0 bool.
                                return tvelid.vlqgvg(0) != 0;
                        }
                        state = tvelid.vlqgvg(50);
                        continue;
                    case 91:
                        advanceStep = true;
                        continue;
                    default:
                        state = tvelid.vlqgvg(49);
                        continue;
                }
            }
        }
        // Hands on to tvekzj.ldlyfu.
        return tvekzj.ldlyfu(seed, key, product);
    }
}
internal static class tvekzj
{
    /// <summary>
    /// Seventh bool stage. It forwards to tvekzk.mnoffc unless step case 91 returns.
    /// </summary>
    internal static bool ldlyfu(ulong seed, string key, tvelgg product)
    {
        string text = null;
        seed %= (ulong)tvelid.vlqgvg(501);
        // This stage uses the same threshold lookup (483) as tvekzf, applied to a seed reduced by
        // a different modulus.
        if ((decimal)seed < tvelid.vlqgvg(483))
        {
            if (seed % (ulong)tvelid.vlqgvg(502) < (ulong)tvelid.vlqgvg(503))
                seed ^= (ulong)tvelid.vlqgvg(504);

            ulong remainder = seed % (ulong)tvelid.vlqgvg(505);
            bool passed = false;
            bool advanceStep = false;
            int step = tvelid.vlqgvg(50);
            int state = 4;
            while (!passed)
            {
                if (advanceStep)
                {
                    // The step key is lookup 512 and the state key lookup 1082, so the deferred
                    // step XOR and the per-pass state XOR differ.
                    step ^= tvelid.vlqgvg(512);
                    state = tvelid.vlqgvg(34);
                    advanceStep = false;
                }
                state ^= tvelid.vlqgvg(1082);
                switch (state)
                {
                    case 86:
                        step = tvelid.vlqgvg(50);
                        state = 4;
                        continue;
                    case 87:
                        switch (step)
                        {
                            case 88:
                                // Sets text and stores a lookup-49 step for the next advance.
                                text = remainder.ToString(tvelic.vlqgvd(228));
                                step = tvelid.vlqgvg(49);
                                advanceStep = true;
                                continue;
                            case 89:
                                step = 15;
                                advanceStep = true;
                                continue;
                            case 90:
                                // When the length meets lookup 6, passed ends the loop. Otherwise
                                // literal 13 is stored for XORing.
                                if ((text + tvelic.vlqgvd(224)).ToArray().Count() >= tvelid.vlqgvg(6))
                                {
                                    passed = true;
                                    continue;
                                }
                                step = 13;
                                advanceStep = true;
                                continue;
                            case 91:
                                // An early return that ends the chain.
                                return tvelid.vlqgvg(0) != 0;
                        }
                        state = 11;
                        continue;
                    case 88:
                        state = 5;
                        continue;
                    case 89:
                        advanceStep = true;
                        continue;
                    default:
                        state = tvelid.vlqgvg(34);
                        continue;
                }
            }
        }
        // Forwards to tvekzk.mnoffc.
        return tvekzk.mnoffc(seed, key, product);
    }
}
internal static class tvekzk
{
    /// <summary>
    /// Eighth bool stage, with negative step labels and starting values from tvekvf.hhxiko. It
    /// forwards to tvekzl.kpuvnj unless step case -88 returns.
    /// </summary>
    internal static bool mnoffc(ulong seed, string key, tvelgg product)
    {
        string text = null;
        seed %= (ulong)tvelid.vlqgvg(506);
        // Seeds below lookup 37 run the machine, and all others pass straight through.
        if ((decimal)seed < tvelid.vlqgvg(37))
        {
            if (seed % (ulong)tvelid.vlqgvg(507) < (ulong)tvelid.vlqgvg(508))
                seed ^= (ulong)tvelid.vlqgvg(509);

            ulong remainder = seed % (ulong)tvelid.vlqgvg(510);
            bool passed = false;
            bool advanceStep = false;
            int step = tvekvf.hhxiko(59);
            int state = tvelid.vlqgvg(1044);
            while (!passed)
            {
                if (advanceStep)
                {
                    // Advances XOR the step with lookup 27 and reset the state to lookup 1074,
                    // matching the default case.
                    step ^= tvelid.vlqgvg(27);
                    state = tvelid.vlqgvg(1074);
                    advanceStep = false;
                }
                state ^= tvelid.vlqgvg(22);
                switch (state)
                {
                    case 94:
                        step = tvekvf.hhxiko(59);
                        state = tvelid.vlqgvg(1044);
                        continue;
                    case 95:
                        state = 7;
                        continue;
                    case 96:
                        switch (step)
                        {
                            case -91:
                                step = -1;
                                advanceStep = true;
                                continue;
                            case -90:
                                // Formats the remainder with lookup 141 and stores -3 for the next
                                // XOR.
                                text = remainder.ToString(tvelic.vlqgvd(141));
                                step = -3;
                                advanceStep = true;
                                continue;
                            case -89:
                                // The length check uses suffix lookup 143. On failure the next
                                // step comes from tvekvf.hhxiko(63).
                                if ((text + tvelic.vlqgvd(143)).ToArray().Count() >= tvelid.vlqgvg(6))
                                {
                                    passed = true;
                                    continue;
                                }
                                step = tvekvf.hhxiko(63);
                                advanceStep = true;
                                continue;
                            case -88:
                                // An early return with the lookup-0 bool.
                                return tvelid.vlqgvg(0) != 0;
                        }
                        state = 6;
                        continue;
                    case 97:
                        advanceStep = true;
                        continue;
                    default:
                        state = tvelid.vlqgvg(1074);
                        continue;
                }
            }
        }
        // Forwards to tvekzl.kpuvnj.
        return tvekzl.kpuvnj(seed, key, product);
    }
}
internal static class tvekzl
{
    /// <summary>
    /// Ninth bool stage. It forwards to tvekzm.lmkhxk unless step case -91 returns.
    /// </summary>
    internal static bool kpuvnj(ulong seed, string key, tvelgg product)
    {
        string text = null;
        seed %= (ulong)tvelid.vlqgvg(511);
        // Seeds below lookup 512 enter the machine.
        if ((decimal)seed < tvelid.vlqgvg(512))
        {
            if (seed % (ulong)tvelid.vlqgvg(513) < (ulong)tvelid.vlqgvg(514))
                seed ^= (ulong)tvelid.vlqgvg(515);

            ulong remainder = seed % (ulong)tvelid.vlqgvg(516);
            bool passed = false;
            bool advanceStep = false;
            int step = tvekvf.hhxiko(59);
            int state = 6;
            while (!passed)
            {
                if (advanceStep)
                {
                    // The step key is lookup 22, the state key lookup 1081, and the reset state
                    // lookup 1.
                    step ^= tvelid.vlqgvg(22);
                    state = tvelid.vlqgvg(1);
                    advanceStep = false;
                }
                state ^= tvelid.vlqgvg(1081);
                switch (state)
                {
                    case 90:
                        switch (step)
                        {
                            case -94:
                                // Meeting the threshold sets passed. Otherwise -3 is stored and
                                // XORed on the next advance.
                                if ((text + tvelic.vlqgvd(163)).ToArray().Count() >= tvelid.vlqgvg(6))
                                {
                                    passed = true;
                                    continue;
                                }
                                step = -3;
                                advanceStep = true;
                                continue;
                            case -93:
                                step = -5;
                                advanceStep = true;
                                continue;
                            case -92:
                                // Formats with lookup 861, and the next step comes from
                                // IronXL.WorkSheet.odpxkg(56).
                                text = remainder.ToString(tvelic.vlqgvd(861));
                                step = IronXL.WorkSheet.odpxkg(56);
                                advanceStep = true;
                                continue;
                            case -91:
                                // An early return that bypasses tvekzm.
                                return tvelid.vlqgvg(0) != 0;
                        }
                        state = 7;
                        continue;
                    case 91:
                        state = tvelid.vlqgvg(0);
                        continue;
                    case 92:
                        step = tvekvf.hhxiko(59);
                        state = 6;
                        continue;
                    case 93:
                        advanceStep = true;
                        continue;
                    default:
                        state = tvelid.vlqgvg(1);
                        continue;
                }
            }
        }
        // Forwards to tvekzm.lmkhxk.
        return tvekzm.lmkhxk(seed, key, product);
    }
}
internal static class tvekzm
{
    /// <summary>
    /// Tenth bool stage, with the same pattern. Unless step case 97 returns, it hands on to
    /// tvekzn.kvfvym, whose result furdgg returns.
    /// </summary>
    internal static bool lmkhxk(ulong seed, string key, tvelgg product)
    {
        string text = null;
        seed %= (ulong)tvelid.vlqgvg(517);
        // Shares threshold lookup 496 with tvekzi.
        if ((decimal)seed < tvelid.vlqgvg(496))
        {
            if (seed % (ulong)tvelid.vlqgvg(518) < (ulong)tvelid.vlqgvg(30))
                seed ^= (ulong)tvelid.vlqgvg(519);

            ulong remainder = seed % (ulong)tvelid.vlqgvg(520);
            bool passed = false;
            bool advanceStep = false;
            int step = tvelid.vlqgvg(1044);
            int state = -16;
            while (!passed)
            {
                if (advanceStep)
                {
                    // Lookup 1080 keys both the step and the state here, and the state resets to
                    // the mdywpx lookup after each advance.
                    step ^= tvelid.vlqgvg(1080);
                    state = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
                    advanceStep = false;
                }
                state ^= tvelid.vlqgvg(1080);
                switch (state)
                {
                    case -90:
                        step = tvelid.vlqgvg(1044);
                        state = -16;
                        continue;
                    case -89:
                        state = IronXL.WorkSheet.odpxkg(55);
                        continue;
                    case -88:
                        switch (step)
                        {
                            case 94:
                                // On failure the literal 56 is stored and XORed on the next
                                // advance.
                                if ((text + tvelic.vlqgvd(838)).ToArray().Count() >= tvelid.vlqgvg(6))
                                {
                                    passed = true;
                                    continue;
                                }
                                step = 56;
                                advanceStep = true;
                                continue;
                            case 95:
                                step = tvelid.vlqgvg(4);
                                advanceStep = true;
                                continue;
                            case 96:
                                // Text is formatted with lookup 883 and then only measured.
                                text = remainder.ToString(tvelic.vlqgvd(883));
                                step = 7;
                                advanceStep = true;
                                continue;
                            case 97:
                                // An early return with the lookup-0 bool.
                                return tvelid.vlqgvg(0) != 0;
                        }
                        state = -1;
                        continue;
                    case -87:
                        advanceStep = true;
                        continue;
                    default:
                        state = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
                        continue;
                }
            }
        }
        // Hands seed, key and product to tvekzn.kvfvym, whose return value becomes the result
        // furdgg returns.
        return tvekzn.kvfvym(seed, key, product);
    }
}
