using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// One link of the chain. Every exit either returns from the final step loop or forwards the
/// reduced seed, key, context and result slot to trjkpp.ypnoqc.
/// </summary>
internal static class trjkpo
{
    /// <summary>
    /// result is set to null first so that every path leaves the out parameter assigned, including
    /// the early forwarding returns.
    /// </summary>
    internal static bool wpfihw(ulong seed, string key, trjkze context, out string result)
    {
        result = null;
        int hash = default;
        // The seed is reduced first, so every later comparison and the forwarded value work on
        // this remainder and not on the caller's full seed.
        seed %= (ulong)(long)trjlba.toqqno(128);
        int state = trjlba.toqqno(0);
        // Null means "undecided" and keeps the first loop running. True or false ends the loop and
        // chooses whether the seed is XORed below.
        bool? mixSeed = null;
        while (mixSeed == null)
        {
            // The case labels are compared against state XOR a looked-up value, so the literal
            // states assigned below only reach a case after that XOR. Changing either side moves
            // the control flow.
            switch (state ^ trjlba.toqqno(1099))
            {
                case 144:
                    // Only seeds whose residue reaches the threshold skip the XOR. Any other value
                    // moves on to a further state.
                    if (seed % (ulong)(long)trjlba.toqqno(21) >= (ulong)(long)trjlba.toqqno(6))
                    {
                        mixSeed = false;
                        break;
                    }
                    state = trjlba.toqqno(5);
                    break;
                case 145:
                    // A reduced seed at or above this bound is handed on to the next step
                    // unchanged, and the rest of this method is skipped.
                    if (seed >= (ulong)(long)trjlba.toqqno(129))
                    {
                        return trjkpp.ypnoqc(seed, key, context, out result);
                    }
                    state = 1;
                    break;
                case 146:
                    state = 3;
                    break;
                case 147:
                    mixSeed = true;
                    break;
                // An unmatched state falls back to the entry state. The loop therefore never exits
                // by itself. It ends only when mixSeed is set or a forwarding return is taken.
                default:
                    state = trjlba.toqqno(0);
                    break;
            }
        }
        if (mixSeed == true)
        {
            // The XOR runs after the range check, so the forwarded seed from the step loop may be
            // the mixed value rather than the reduced one.
            seed ^= (ulong)trjlba.toqqno(130);
        }
        // remainder is computed after any XOR, so it depends on which branch the first loop took.
        ulong remainder = seed % (ulong)(long)trjlba.toqqno(131);
        int step = trjlba.toqqno(44);
        // This second loop has no exit except its two return statements. A state value that never
        // leads to one of them would spin forever.
        while (true)
        {
            switch (step ^ trjlba.toqqno(657))
            {
                case 143:
                    step = 25;
                    break;
                case 144:
                    // The length of the concatenated text decides the path. If it reaches the
                    // threshold, the seed is forwarded. Otherwise the method goes on toward its
                    // own return.
                    if (string.Concat(hash.ToString(), trjlaz.toqqnl(19167)).ToArray().Count() >= trjlba.toqqno(6))
                    {
                        return trjkpp.ypnoqc(seed, key, context, out result);
                    }
                    step = trjlba.toqqno(7);
                    break;
                case 145:
                    // GetHashCode on strings is randomized per process in .NET 6, so hash, and the
                    // length test that reads it, can differ between runs for the same seed.
                    hash = remainder.ToString(trjlaz.toqqnl(19154)).GetHashCode();
                    step = 6;
                    break;
                case 146:
                    // The seed used here is the possibly XORed value, not the caller's original.
                    result = string.Format(trjlaz.toqqnl(19152), seed);
                    step = 5;
                    break;
                case 147:
                    // The Substring result is not stored, so this call leaves result unchanged. It
                    // still throws if result is empty, because the length would be -1.
                    result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
                    step = 2;
                    break;
                case 148:
                    // This is the only non-forwarding exit. Its value is whatever the lookup makes
                    // of the comparison against zero.
                    return trjlba.toqqno(0) != 0;
                default:
                    step = trjlba.toqqno(44);
                    break;
            }
        }
    }
}
internal static class trjkpp
{
    /// <summary>
    /// This link has the same two-loop shape as the link before it. Its reductions, thresholds and
    /// XOR keys come from other lookup indices, and it forwards to trjkpq.uinbwg.
    /// </summary>
    internal static bool ypnoqc(ulong seed, string key, trjkze context, out string result)
    {
        result = null;
        int hash = default;
        // The incoming seed was already reduced by the caller, and it is reduced again here with
        // this step's own modulus.
        seed %= (ulong)(long)trjlba.toqqno(132);
        // The entry state comes from a different lookup helper than the XOR operand in the switch.
        // Both must stay in step for any case to match.
        int state = TorteNo.Properties.Resources.kvvyiy(120);
        bool? mixSeed = null;
        while (mixSeed == null)
        {
            // The XOR operand matches the one in the previous link, but the entry state differs,
            // so the case order differs too.
            switch (state ^ trjlba.toqqno(1099))
            {
                case -150:
                    state = -5;
                    break;
                case -149:
                    if (seed >= (ulong)(long)trjlba.toqqno(133))
                    {
                        return trjkpq.uinbwg(seed, key, context, out result);
                    }
                    state = -3;
                    break;
                case -148:
                    if (seed % (ulong)(long)trjlba.toqqno(134) >= (ulong)(long)trjlba.toqqno(6))
                    {
                        mixSeed = false;
                        break;
                    }
                    state = trjkok.bpprha(122);
                    break;
                case -147:
                    mixSeed = true;
                    break;
                default:
                    state = TorteNo.Properties.Resources.kvvyiy(120);
                    break;
            }
        }
        if (mixSeed == true)
        {
            seed ^= (ulong)trjlba.toqqno(135);
        }
        // remainder is computed after any XOR, as in the other links.
        ulong remainder = seed % (ulong)(long)trjlba.toqqno(15);
        int step = trjlba.toqqno(1);
        while (true)
        {
            // The XOR operand here differs from this method's first loop, so the literal step
            // values map to cases independently.
            switch (step ^ trjlba.toqqno(856))
            {
                case 143:
                    if (string.Concat(hash.ToString(), trjlaz.toqqnl(19196)).ToArray().Count() >= trjlba.toqqno(6))
                    {
                        return trjkpq.uinbwg(seed, key, context, out result);
                    }
                    step = 3;
                    break;
                case 144:
                    // The Substring result is discarded. The call throws if result is empty.
                    result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
                    step = 6;
                    break;
                case 145:
                    result = string.Format(trjlaz.toqqnl(19184), seed);
                    step = 2;
                    break;
                case 146:
                    step = 0;
                    break;
                case 147:
                    // The hash is process-randomized, as in the other links, so the length test
                    // below may differ between runs.
                    hash = remainder.ToString(trjlaz.toqqnl(18719)).GetHashCode();
                    step = 29;
                    break;
                case 148:
                    // This is the only exit that does not forward.
                    return trjlba.toqqno(0) != 0;
                default:
                    step = trjlba.toqqno(1);
                    break;
            }
        }
    }
}
internal static class trjkpq
{
    /// <summary>
    /// This link follows the same pattern and forwards to trjkpr.fblodi.
    /// </summary>
    internal static bool uinbwg(ulong seed, string key, trjkze context, out string result)
    {
        result = null;
        int hash = default;
        seed %= (ulong)(long)trjlba.toqqno(136);
        // The entry state is taken from a helper on a type named NullableAttribute. The value is
        // only used as an opaque state number.
        int state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(103);
        bool? mixSeed = null;
        while (mixSeed == null)
        {
            switch (state ^ trjlba.toqqno(1100))
            {
                case -152:
                    state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(106);
                    break;
                case -151:
                    // The residue threshold here uses a different lookup index than the earlier
                    // links, so a different share of seeds is mixed.
                    if (seed % (ulong)(long)trjlba.toqqno(138) >= (ulong)(long)trjlba.toqqno(44))
                    {
                        mixSeed = false;
                        break;
                    }
                    state = -8;
                    break;
                case -150:
                    if (seed >= (ulong)(long)trjlba.toqqno(137))
                    {
                        return trjkpr.fblodi(seed, key, context, out result);
                    }
                    state = -6;
                    break;
                case -149:
                    mixSeed = true;
                    break;
                default:
                    state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(103);
                    break;
            }
        }
        if (mixSeed == true)
        {
            seed ^= (ulong)trjlba.toqqno(139);
        }
        ulong remainder = seed % (ulong)(long)trjlba.toqqno(140);
        // The entry step is fetched from trjkok, while the switch XORs with a trjlba value. The
        // two must agree for the loop to reach a case.
        int step = trjkok.bpprha(128);
        while (true)
        {
            switch (step ^ trjlba.toqqno(1100))
            {
                case -152:
                    if (string.Concat(hash.ToString(), trjlaz.toqqnl(18705)).ToArray().Count() >= trjlba.toqqno(6))
                    {
                        return trjkpr.fblodi(seed, key, context, out result);
                    }
                    step = TorteNo.Properties.Resources.kvvyiy(142);
                    break;
                case -151:
                    step = -6;
                    break;
                case -150:
                    // The result is discarded. The call throws on an empty string.
                    result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
                    step = -2;
                    break;
                case -149:
                    result = string.Format(trjlaz.toqqnl(18692), seed);
                    step = -7;
                    break;
                case -148:
                    hash = remainder.ToString(trjlaz.toqqnl(18736)).GetHashCode();
                    step = -5;
                    break;
                case -147:
                    return trjlba.toqqno(0) != 0;
                default:
                    step = trjkok.bpprha(128);
                    break;
            }
        }
    }
}
internal static class trjkpr
{
    /// <summary>
    /// This link follows the same pattern and forwards to trjkps.idanqg.
    /// </summary>
    internal static bool fblodi(ulong seed, string key, trjkze context, out string result)
    {
        result = null;
        int hash = default;
        seed %= (ulong)(long)trjlba.toqqno(141);
        // The entry state comes from trjkoe, and the fallback in the default case uses the same
        // call, so a lost state always restarts here.
        int state = trjkoe.jkegsx(141);
        bool? mixSeed = null;
        while (mixSeed == null)
        {
            switch (state ^ trjlba.toqqno(856))
            {
                case -142:
                    state = -32;
                    break;
                case -141:
                    if (seed >= (ulong)(long)trjlba.toqqno(142))
                    {
                        return trjkps.idanqg(seed, key, context, out result);
                    }
                    state = trjkoe.jkegsx(149);
                    break;
                case -140:
                    if (seed % (ulong)(long)trjlba.toqqno(143) >= (ulong)(long)trjlba.toqqno(44))
                    {
                        mixSeed = false;
                        break;
                    }
                    state = -25;
                    break;
                case -139:
                    mixSeed = true;
                    break;
                default:
                    state = trjkoe.jkegsx(141);
                    break;
            }
        }
        if (mixSeed == true)
        {
            seed ^= (ulong)trjlba.toqqno(144);
        }
        ulong remainder = seed % (ulong)(long)trjlba.toqqno(145);
        // The step entry and its default fallback use the same lookup, so they must be changed
        // together.
        int step = TorteNo.Properties.Resources.kvvyiy(143);
        while (true)
        {
            switch (step ^ trjlba.toqqno(1099))
            {
                case -143:
                    step = -32;
                    break;
                case -142:
                    if (string.Concat(hash.ToString(), trjlaz.toqqnl(18781)).ToArray().Count() >= trjlba.toqqno(6))
                    {
                        return trjkps.idanqg(seed, key, context, out result);
                    }
                    step = -30;
                    break;
                case -141:
                    result = string.Format(trjlaz.toqqnl(18764), seed);
                    step = -27;
                    break;
                case -140:
                    // The result is discarded. The call throws on an empty string.
                    result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
                    step = TorteNo.Properties.Resources.kvvyiy(146);
                    break;
                case -139:
                    hash = remainder.ToString(trjlaz.toqqnl(18813)).GetHashCode();
                    step = -29;
                    break;
                case -138:
                    return trjlba.toqqno(0) != 0;
                default:
                    step = TorteNo.Properties.Resources.kvvyiy(143);
                    break;
            }
        }
    }
}
internal static class trjkps
{
    /// <summary>
    /// This link follows the same pattern and forwards to trjkpt.dxsrlt.
    /// </summary>
    internal static bool idanqg(ulong seed, string key, trjkze context, out string result)
    {
        result = null;
        int hash = default;
        seed %= (ulong)(long)trjlba.toqqno(146);
        int state = trjlba.toqqno(18);
        bool? mixSeed = null;
        while (mixSeed == null)
        {
            switch (state ^ trjlba.toqqno(1101))
            {
                case 158:
                    // The residue threshold comes from index 7, not from index 6 as in the first
                    // link, so the mixing share differs.
                    if (seed % (ulong)(long)trjlba.toqqno(148) >= (ulong)(long)trjlba.toqqno(7))
                    {
                        mixSeed = false;
                        break;
                    }
                    state = trjlba.toqqno(528);
                    break;
                case 159:
                    if (seed >= (ulong)(long)trjlba.toqqno(147))
                    {
                        return trjkpt.dxsrlt(seed, key, context, out result);
                    }
                    state = 9;
                    break;
                case 160:
                    state = 55;
                    break;
                case 161:
                    mixSeed = true;
                    break;
                default:
                    state = trjlba.toqqno(18);
                    break;
            }
        }
        if (mixSeed == true)
        {
            seed ^= (ulong)trjlba.toqqno(149);
        }
        ulong remainder = seed % (ulong)(long)trjlba.toqqno(150);
        int step = TorteNo.Properties.Resources.kvvyiy(120);
        while (true)
        {
            switch (step ^ trjlba.toqqno(763))
            {
                case -162:
                    if (string.Concat(hash.ToString(), trjlaz.toqqnl(18787)).ToArray().Count() >= trjlba.toqqno(6))
                    {
                        return trjkpt.dxsrlt(seed, key, context, out result);
                    }
                    step = -57;
                    break;
                case -161:
                    result = string.Format(trjlaz.toqqnl(18841), seed);
                    step = -7;
                    break;
                case -160:
                    step = -8;
                    break;
                case -159:
                    // The result is discarded. The call throws on an empty string.
                    result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
                    step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(106);
                    break;
                case -158:
                    hash = remainder.ToString(trjlaz.toqqnl(18822)).GetHashCode();
                    step = -58;
                    break;
                case -157:
                    return trjlba.toqqno(0) != 0;
                default:
                    step = TorteNo.Properties.Resources.kvvyiy(120);
                    break;
            }
        }
    }
}
internal static class trjkpt
{
    /// <summary>
    /// This link follows the same pattern and forwards to trjkpu.dwqjut.
    /// </summary>
    internal static bool dxsrlt(ulong seed, string key, trjkze context, out string result)
    {
        result = null;
        int hash = default;
        seed %= (ulong)(long)trjlba.toqqno(151);
        // The entry state uses bqgjox, a different helper from bqgjow elsewhere. The two are not
        // interchangeable without rechecking the case mapping.
        int state = System.Runtime.CompilerServices.NullableAttribute.bqgjox(160);
        bool? mixSeed = null;
        while (mixSeed == null)
        {
            switch (state ^ trjlba.toqqno(1103))
            {
                case -160:
                    if (seed % (ulong)(long)trjlba.toqqno(152) >= (ulong)(long)trjlba.toqqno(38))
                    {
                        mixSeed = false;
                        break;
                    }
                    state = System.Runtime.CompilerServices.NullableAttribute.bqgjox(151);
                    break;
                case -159:
                    state = -61;
                    break;
                case -158:
                    // The forwarding bound uses lookup index 49, which is lower in the index
                    // sequence than this method's modulus index.
                    if (seed >= (ulong)(long)trjlba.toqqno(49))
                    {
                        return trjkpu.dwqjut(seed, key, context, out result);
                    }
                    state = -62;
                    break;
                case -157:
                    mixSeed = true;
                    break;
                default:
                    state = System.Runtime.CompilerServices.NullableAttribute.bqgjox(160);
                    break;
            }
        }
        if (mixSeed == true)
        {
            seed ^= (ulong)trjlba.toqqno(153);
        }
        ulong remainder = seed % (ulong)(long)trjlba.toqqno(154);
        int step = trjkok.bpprha(128);
        while (true)
        {
            switch (step ^ trjlba.toqqno(552))
            {
                case -158:
                    step = -2;
                    break;
                case -157:
                    hash = remainder.ToString(trjlaz.toqqnl(18820)).GetHashCode();
                    step = -6;
                    break;
                case -156:
                    result = string.Format(trjlaz.toqqnl(18818), seed);
                    step = -7;
                    break;
                case -155:
                    // The result is discarded. The call throws on an empty string.
                    result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
                    step = -5;
                    break;
                case -154:
                    if (string.Concat(hash.ToString(), trjlaz.toqqnl(18858)).ToArray().Count() >= trjlba.toqqno(6))
                    {
                        return trjkpu.dwqjut(seed, key, context, out result);
                    }
                    step = -8;
                    break;
                case -153:
                    return trjlba.toqqno(0) != 0;
                default:
                    step = trjkok.bpprha(128);
                    break;
            }
        }
    }
}
internal static class trjkpu
{
    /// <summary>
    /// This link follows the same pattern and forwards to trjkpv.awxuyl.
    /// </summary>
    internal static bool dwqjut(ulong seed, string key, trjkze context, out string result)
    {
        result = null;
        int hash = default;
        seed %= (ulong)(long)trjlba.toqqno(155);
        int state = System.Runtime.CompilerServices.NullableAttribute.bqgjox(162);
        bool? mixSeed = null;
        while (mixSeed == null)
        {
            switch (state ^ trjlba.toqqno(1104))
            {
                case -162:
                    if (seed % (ulong)(long)trjlba.toqqno(157) >= (ulong)(long)trjlba.toqqno(37))
                    {
                        mixSeed = false;
                        break;
                    }
                    state = -8;
                    break;
                case -161:
                    if (seed >= (ulong)(long)trjlba.toqqno(156))
                    {
                        return trjkpv.awxuyl(seed, key, context, out result);
                    }
                    state = -57;
                    break;
                case -160:
                    state = -7;
                    break;
                case -159:
                    mixSeed = true;
                    break;
                default:
                    state = System.Runtime.CompilerServices.NullableAttribute.bqgjox(162);
                    break;
            }
        }
        if (mixSeed == true)
        {
            seed ^= (ulong)trjlba.toqqno(158);
        }
        ulong remainder = seed % (ulong)(long)trjlba.toqqno(159);
        int step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(109);
        while (true)
        {
            switch (step ^ trjlba.toqqno(657))
            {
                case -157:
                    if (string.Concat(hash.ToString(), trjlaz.toqqnl(18896)).ToArray().Count() >= trjlba.toqqno(6))
                    {
                        return trjkpv.awxuyl(seed, key, context, out result);
                    }
                    step = -14;
                    break;
                case -156:
                    result = string.Format(trjlaz.toqqnl(18891), seed);
                    step = -15;
                    break;
                case -155:
                    hash = remainder.ToString(trjlaz.toqqnl(18934)).GetHashCode();
                    step = -11;
                    break;
                case -154:
                    step = -16;
                    break;
                case -153:
                    // The result is discarded. The call throws on an empty string.
                    result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
                    step = -2;
                    break;
                case -152:
                    return trjlba.toqqno(0) != 0;
                default:
                    step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(109);
                    break;
            }
        }
    }
}
internal static class trjkpv
{
    /// <summary>
    /// This link follows the same pattern and forwards to trjkpw.rrppfw.
    /// </summary>
    internal static bool awxuyl(ulong seed, string key, trjkze context, out string result)
    {
        result = null;
        int hash = default;
        seed %= (ulong)(long)trjlba.toqqno(160);
        int state = trjlba.toqqno(502);
        bool? mixSeed = null;
        while (mixSeed == null)
        {
            switch (state ^ trjlba.toqqno(1103))
            {
                case 155:
                    if (seed % (ulong)(long)trjlba.toqqno(162) >= (ulong)(long)trjlba.toqqno(45))
                    {
                        mixSeed = false;
                        break;
                    }
                    state = 60;
                    break;
                case 156:
                    state = trjlba.toqqno(553);
                    break;
                case 157:
                    if (seed >= (ulong)(long)trjlba.toqqno(161))
                    {
                        return trjkpw.rrppfw(seed, key, context, out result);
                    }
                    state = 57;
                    break;
                case 158:
                    mixSeed = true;
                    break;
                default:
                    state = trjlba.toqqno(502);
                    break;
            }
        }
        if (mixSeed == true)
        {
            seed ^= (ulong)trjlba.toqqno(163);
        }
        ulong remainder = seed % (ulong)(long)trjlba.toqqno(164);
        int step = System.Runtime.CompilerServices.NullableAttribute.bqgjox(154);
        while (true)
        {
            switch (step ^ trjlba.toqqno(1105))
            {
                case -158:
                    step = -61;
                    break;
                case -157:
                    result = string.Format(trjlaz.toqqnl(18460), seed);
                    step = -57;
                    break;
                case -156:
                    if (string.Concat(hash.ToString(), trjlaz.toqqnl(18445)).ToArray().Count() >= trjlba.toqqno(6))
                    {
                        return trjkpw.rrppfw(seed, key, context, out result);
                    }
                    step = -62;
                    break;
                case -155:
                    hash = remainder.ToString(trjlaz.toqqnl(18437)).GetHashCode();
                    step = -59;
                    break;
                case -154:
                    // The result is discarded. The call throws on an empty string.
                    result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
                    step = System.Runtime.CompilerServices.NullableAttribute.bqgjox(162);
                    break;
                case -153:
                    return trjlba.toqqno(0) != 0;
                default:
                    step = System.Runtime.CompilerServices.NullableAttribute.bqgjox(154);
                    break;
            }
        }
    }
}
internal static class trjkpw
{
    /// <summary>
    /// This link follows the same pattern and forwards to trjkpx.fkaeib.
    /// </summary>
    internal static bool rrppfw(ulong seed, string key, trjkze context, out string result)
    {
        result = null;
        int hash = default;
        seed %= (ulong)(long)trjlba.toqqno(165);
        int state = trjlba.toqqno(0);
        bool? mixSeed = null;
        while (mixSeed == null)
        {
            switch (state ^ trjlba.toqqno(1107))
            {
                case 158:
                    if (seed >= (ulong)(long)trjlba.toqqno(166))
                    {
                        return trjkpx.fkaeib(seed, key, context, out result);
                    }
                    state = 62;
                    break;
                case 159:
                    state = 1;
                    break;
                case 160:
                    if (seed % (ulong)(long)trjlba.toqqno(167) >= (ulong)(long)trjlba.toqqno(18))
                    {
                        mixSeed = false;
                        break;
                    }
                    state = trjlba.toqqno(502);
                    break;
                case 161:
                    mixSeed = true;
                    break;
                default:
                    state = trjlba.toqqno(0);
                    break;
            }
        }
        if (mixSeed == true)
        {
            seed ^= (ulong)trjlba.toqqno(168);
        }
        ulong remainder = seed % (ulong)(long)trjlba.toqqno(169);
        int step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(103);
        while (true)
        {
            switch (step ^ trjlba.toqqno(657))
            {
                case -149:
                    result = string.Format(trjlaz.toqqnl(18473), seed);
                    step = -6;
                    break;
                case -148:
                    // The result is discarded. The call throws on an empty string.
                    result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
                    step = trjkoe.jkegsx(149);
                    break;
                case -147:
                    if (string.Concat(hash.ToString(), trjlaz.toqqnl(18518)).ToArray().Count() >= trjlba.toqqno(6))
                    {
                        return trjkpx.fkaeib(seed, key, context, out result);
                    }
                    step = -3;
                    break;
                case -146:
                    step = -8;
                    break;
                case -145:
                    hash = remainder.ToString(trjlaz.toqqnl(18513)).GetHashCode();
                    step = -5;
                    break;
                case -144:
                    return trjlba.toqqno(0) != 0;
                default:
                    step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(103);
                    break;
            }
        }
    }
}
internal static class trjkpx
{
    /// <summary>
    /// This link follows the same pattern and forwards to trjkpy.knwkor.
    /// </summary>
    internal static bool fkaeib(ulong seed, string key, trjkze context, out string result)
    {
        result = null;
        int hash = default;
        seed %= (ulong)(long)trjlba.toqqno(170);
        int state = trjlba.toqqno(1050);
        bool? mixSeed = null;
        while (mixSeed == null)
        {
            switch (state ^ trjlba.toqqno(1103))
            {
                case 155:
                    if (seed >= (ulong)(long)trjlba.toqqno(171))
                    {
                        return trjkpy.knwkor(seed, key, context, out result);
                    }
                    state = 62;
                    break;
                case 156:
                    if (seed % (ulong)(long)trjlba.toqqno(112) >= (ulong)(long)trjlba.toqqno(18))
                    {
                        mixSeed = false;
                        break;
                    }
                    state = 60;
                    break;
                case 157:
                    state = 63;
                    break;
                case 158:
                    mixSeed = true;
                    break;
                default:
                    state = trjlba.toqqno(1050);
                    break;
            }
        }
        if (mixSeed == true)
        {
            seed ^= (ulong)trjlba.toqqno(172);
        }
        ulong remainder = seed % (ulong)(long)trjlba.toqqno(173);
        int step = System.Runtime.CompilerServices.NullableAttribute.bqgjox(157);
        while (true)
        {
            switch (step ^ trjlba.toqqno(1108))
            {
                case -155:
                    result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
                    step = -54;
                    break;
                case -154:
                    if (string.Concat(hash.ToString(), trjlaz.toqqnl(18867)).ToArray().Count() >= trjlba.toqqno(6))
                    {
                        return trjkpy.knwkor(seed, key, context, out result);
                    }
                    step = -55;
                    break;
                case -153:
                    hash = remainder.ToString(trjlaz.toqqnl(18853)).GetHashCode();
                    step = -58;
                    break;
                case -152:
                    step = -56;
                    break;
                case -151:
                    result = string.Format(trjlaz.toqqnl(18851), seed);
                    // The next step is fetched from trjkyb, the only use of that helper in these
                    // links.
                    step = trjkyb.ppjtqp(158);
                    break;
                case -150:
                    return trjlba.toqqno(0) != 0;
                default:
                    step = System.Runtime.CompilerServices.NullableAttribute.bqgjox(157);
                    break;
            }
        }
    }
}
internal static class trjkpy
{
    /// <summary>
    /// This link follows the same pattern and forwards to trjkpz.vggtkp.
    /// </summary>
    internal static bool knwkor(ulong seed, string key, trjkze context, out string result)
    {
        result = null;
        int hash = default;
        seed %= (ulong)(long)trjlba.toqqno(174);
        int state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(105);
        bool? mixSeed = null;
        while (mixSeed == null)
        {
            switch (state ^ trjlba.toqqno(541))
            {
                case -153:
                    if (seed % (ulong)(long)trjlba.toqqno(176) >= (ulong)(long)trjlba.toqqno(18))
                    {
                        mixSeed = false;
                        break;
                    }
                    state = -11;
                    break;
                case -152:
                    state = -9;
                    break;
                case -151:
                    if (seed >= (ulong)(long)trjlba.toqqno(175))
                    {
                        return trjkpz.vggtkp(seed, key, context, out result);
                    }
                    state = -8;
                    break;
                case -150:
                    mixSeed = true;
                    break;
                default:
                    state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(105);
                    break;
            }
        }
        if (mixSeed == true)
        {
            seed ^= (ulong)trjlba.toqqno(177);
        }
        ulong remainder = seed % (ulong)(long)trjlba.toqqno(178);
        int step = TorteNo.Properties.Resources.kvvyiy(142);
        while (true)
        {
            switch (step ^ trjlba.toqqno(1109))
            {
                case -159:
                    step = TorteNo.Properties.Resources.kvvyiy(120);
                    break;
                case -158:
                    // The result is discarded. The call throws on an empty string.
                    result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
                    step = -3;
                    break;
                case -157:
                    hash = remainder.ToString(trjlaz.toqqnl(18936)).GetHashCode();
                    step = -1;
                    break;
                case -156:
                    if (string.Concat(hash.ToString(), trjlaz.toqqnl(18932)).ToArray().Count() >= trjlba.toqqno(6))
                    {
                        return trjkpz.vggtkp(seed, key, context, out result);
                    }
                    step = -2;
                    break;
                case -155:
                    result = string.Format(trjlaz.toqqnl(18927), seed);
                    step = -7;
                    break;
                case -154:
                    return trjlba.toqqno(0) != 0;
                default:
                    step = TorteNo.Properties.Resources.kvvyiy(142);
                    break;
            }
        }
    }
}
internal static class trjkpz
{
    /// <summary>
    /// This link follows the same pattern and forwards to trjkqa.fssxtl.
    /// </summary>
    internal static bool vggtkp(ulong seed, string key, trjkze context, out string result)
    {
        result = null;
        int hash = default;
        seed %= (ulong)(long)trjlba.toqqno(179);
        int state = trjlba.toqqno(43);
        bool? mixSeed = null;
        while (mixSeed == null)
        {
            switch (state ^ trjlba.toqqno(763))
            {
                case 150:
                    state = 14;
                    break;
                case 151:
                    if (seed >= (ulong)(long)trjlba.toqqno(180))
                    {
                        return trjkqa.fssxtl(seed, key, context, out result);
                    }
                    state = 0;
                    break;
                case 152:
                    if (seed % (ulong)(long)trjlba.toqqno(181) >= (ulong)(long)trjlba.toqqno(18))
                    {
                        mixSeed = false;
                        break;
                    }
                    state = trjlba.toqqno(1);
                    break;
                case 153:
                    mixSeed = true;
                    break;
                default:
                    state = trjlba.toqqno(43);
                    break;
            }
        }
        if (mixSeed == true)
        {
            seed ^= (ulong)trjlba.toqqno(182);
        }
        // remainder reuses lookup index 45, which also serves as a threshold index elsewhere.
        ulong remainder = seed % (ulong)(long)trjlba.toqqno(45);
        int step = trjlba.toqqno(315);
        while (true)
        {
            switch (step ^ trjlba.toqqno(1108))
            {
                case 149:
                    result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
                    step = 58;
                    break;
                case 150:
                    step = 54;
                    break;
                case 151:
                    hash = remainder.ToString(trjlaz.toqqnl(18435)).GetHashCode();
                    step = 57;
                    break;
                case 152:
                    result = string.Format(trjlaz.toqqnl(18433), seed);
                    step = 53;
                    break;
                case 153:
                    if (string.Concat(hash.ToString(), trjlaz.toqqnl(18478)).ToArray().Count() >= trjlba.toqqno(6))
                    {
                        return trjkqa.fssxtl(seed, key, context, out result);
                    }
                    step = 56;
                    break;
                case 154:
                    return trjlba.toqqno(0) != 0;
                default:
                    step = trjlba.toqqno(315);
                    break;
            }
        }
    }
}
/// <summary>
/// This is the last link shown. It forwards to trjkqb.fpbyiq under the same two conditions as the
/// others.
/// </summary>
internal static class trjkqa
{
    internal static bool fssxtl(ulong seed, string key, trjkze context, out string result)
    {
        result = null;
        int hash = default;
        seed %= (ulong)(long)trjlba.toqqno(183);
        int state = trjlba.toqqno(7);
        bool? mixSeed = null;
        while (mixSeed == null)
        {
            switch (state ^ trjlba.toqqno(541))
            {
                case 154:
                    state = 5;
                    break;
                case 155:
                    if (seed >= (ulong)(long)trjlba.toqqno(184))
                    {
                        return trjkqb.fpbyiq(seed, key, context, out result);
                    }
                    state = trjlba.toqqno(6);
                    break;
                case 156:
                    if (seed % (ulong)(long)trjlba.toqqno(185) >= (ulong)(long)trjlba.toqqno(7))
                    {
                        mixSeed = false;
                        break;
                    }
                    state = 2;
                    break;
                case 157:
                    mixSeed = true;
                    break;
                default:
                    state = trjlba.toqqno(7);
                    break;
            }
        }
        if (mixSeed == true)
        {
            seed ^= (ulong)trjlba.toqqno(186);
        }
        ulong remainder = seed % (ulong)(long)trjlba.toqqno(187);
        int step = trjlba.toqqno(1050);
        while (true)
        {
            switch (step ^ trjlba.toqqno(1109))
            {
                case 162:
                    hash = remainder.ToString(trjlaz.toqqnl(18511)).GetHashCode();
                    step = 56;
                    break;
                case 163:
                    if (string.Concat(hash.ToString(), trjlaz.toqqnl(18509)).ToArray().Count() >= trjlba.toqqno(6))
                    {
                        return trjkqb.fpbyiq(seed, key, context, out result);
                    }
                    step = trjlba.toqqno(553);
                    break;
                case 164:
                    step = 63;
                    break;
                case 165:
                    result = string.Format(trjlaz.toqqnl(18500), seed);
                    step = 61;
                    break;
                case 166:
                    // The result is discarded. The call throws on an empty string.
                    result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
                    step = 60;
                    break;
                case 167:
                    return trjlba.toqqno(0) != 0;
                default:
                    step = trjlba.toqqno(1050);
                    break;
            }
        }
    }
}
