/*
 * Two chains of checks live here, and each step passes a seed, licenseKey and product onward. In
 * the first chain, from fbusbk.ggtgcg through fbusbt.cjpgvp, each stage reduces the seed with
 * values from fbusjz.bbmefm and may XOR it. It then returns either the next stage's result or
 * fbusjz.bbmefm(0) != 0. fbusbu.kmesue ends that chain by mixing in the clock and a static flag
 * before deferring to fbusgg.knljev. The second chain starts at fbusbv.hmxwcy, runs fbusbw, fbusbx
 * and fbusby toward fbusbz.totade, and fills an out message. Inside each stage, loops XOR integer
 * step and state values and switch on the results.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class fbusbk
{
    /// <summary>
    /// Reduces seed modulo a table value and enters the loop only when the reduced seed is below a
    /// second table value; otherwise it goes straight to fbusbl.siocbw at the end. Inside the loop,
    /// seed may be XORed with a third value, and remainder is taken from that possibly altered
    /// seed. licenseKey and product are never read here, only forwarded. The result is either the
    /// next stage's answer or the table boolean at index 0.
    /// </summary>
    internal static bool ggtgcg(ulong seed, string licenseKey, fbusic product)
    {
        // text stays null until the state that formats remainder runs. string.Concat treats a null
        // argument as empty, so if the count check ran first it would measure only the appended
        // string.
        string text = default(string);
        // Reducing first keeps seed below the divisor; for example, 1000 with a divisor of 300
        // becomes 100. A zero table value here would throw DivideByZeroException, which nothing in
        // this method catches.
        seed %= (ulong)fbusjz.bbmefm(535);
        // The decimal cast lets the full ulong range be compared exactly with the integer table
        // value, without the wrapping or sign questions that mixing ulong and int would raise.
        if ((decimal)seed < fbusjz.bbmefm(41))
        {
            // The residue test picks which seeds get the XOR; for example, with a divisor of 10
            // and a threshold of 3, seeds ending in 0, 1 or 2 are altered.
            if (seed % (ulong)fbusjz.bbmefm(536) < (ulong)fbusjz.bbmefm(537))
            {
                // The XOR changes both the value used for remainder and the seed handed to the
                // next stage, so later stages never see the pre-XOR value.
                seed ^= (ulong)fbusjz.bbmefm(538);
            }
            // remainder is bounded by this divisor and is only used once it has been turned into
            // text for the length test.
            ulong remainder = seed % (ulong)fbusjz.bbmefm(539);
            // state and step begin from lookups. Each pass XORs step with a fixed key and switches
            // on the result, so the case that runs depends on both the stored value and the key.
            int state = fbusjg.aneguo(88);
            int step = 29;
            while (true)
            {
                step ^= fbusjz.bbmefm(25);
                switch (step)
                {
                    case 111:
                        switch (state)
                        {
                            case -112:
                                state = -26;
                                break;
                            case -111:
                                // Counts the characters of text plus a string from fbusjy.bbmefj,
                                // which equals its Length, and compares that count with
                                // fbusjz.bbmefm(6). When the count is large enough, the next
                                // stage's result is returned; otherwise state moves on.
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, fbusjy.bbmefj(25885)))) >= fbusjz.bbmefm(6))
                                {
                                    return fbusbl.siocbw(seed, licenseKey, product);
                                }
                                state = fbusjg.aneguo(83);
                                break;
                            case -110:
                                text = remainder.ToString(fbusjy.bbmefj(25856));
                                state = -25;
                                break;
                            case -109:
                                // This is the only exit that does not consult a later stage; the
                                // result is whatever the table holds at index 0, read as a
                                // boolean.
                                return fbusjz.bbmefm(0) != 0;
                            default:
                                // An unmatched state sets step and continues, which skips the
                                // reassignment at the bottom of the loop, so the next pass XORs
                                // this literal with the key instead.
                                step = 31;
                                continue;
                        }
                        // After a handled state, XORing with a second key turns the literal just
                        // stored into the next state value to dispatch on.
                        state ^= fbusjz.bbmefm(833);
                        break;
                    case 112:
                        // Puts both variables back to their starting values, so the sequence
                        // restarts from the beginning.
                        state = fbusjg.aneguo(88);
                        step = 29;
                        continue;
                    case 113:
                        step = fbusjz.bbmefm(484);
                        continue;
                    case 114:
                        state ^= fbusjz.bbmefm(833);
                        break;
                }
                // Reached after every case that breaks instead of continuing; the next pass XORs
                // this value with the key to choose the case.
                step = fbusjz.bbmefm(0);
            }
        }
        // When the range test fails, the loop is skipped and the next stage receives the reduced
        // seed with no XOR applied.
        return fbusbl.siocbw(seed, licenseKey, product);
    }
}
internal static class fbusbl
{
    /// <summary>
    /// Same shape as fbusbk.ggtgcg but with its own divisors, thresholds and XOR keys; both of its
    /// return paths that call another method go to fbusbm.opulnf. The initial state comes from
    /// IronXL.RangeRow.jjcrjz, and the same lookup is used again when case -109 resets it.
    /// </summary>
    internal static bool siocbw(ulong seed, string licenseKey, fbusic product)
    {
        string text = default(string);
        // Works on the seed already reduced by the previous stage, so reductions accumulate along
        // the chain: a seed that reaches this stage is already below every earlier divisor.
        seed %= (ulong)fbusjz.bbmefm(540);
        if ((decimal)seed < fbusjz.bbmefm(541))
        {
            if (seed % (ulong)fbusjz.bbmefm(542) < (ulong)fbusjz.bbmefm(543))
            {
                seed ^= (ulong)fbusjz.bbmefm(544);
            }
            ulong remainder = seed % (ulong)fbusjz.bbmefm(545);
            int state = IronXL.RangeRow.jjcrjz(67);
            int step = -29;
            while (true)
            {
                step ^= fbusjz.bbmefm(833);
                switch (step)
                {
                    case -110:
                        switch (state)
                        {
                            case -116:
                                state = fbusjg.aneguo(81);
                                break;
                            case -115:
                                // Passing the test forwards the current, possibly XORed seed;
                                // failing it moves state on toward further cases.
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, fbusjy.bbmefj(25862)))) >= fbusjz.bbmefm(6))
                                {
                                    return fbusbm.opulnf(seed, licenseKey, product);
                                }
                                state = -1;
                                break;
                            case -114:
                                text = remainder.ToString(fbusjy.bbmefj(25909));
                                state = -3;
                                break;
                            case -113:
                                return fbusjz.bbmefm(0) != 0;
                            default:
                                step = -27;
                                continue;
                        }
                        state ^= fbusjz.bbmefm(987);
                        break;
                    case -109:
                        state = IronXL.RangeRow.jjcrjz(67);
                        step = -29;
                        continue;
                    case -108:
                        step = -30;
                        continue;
                    case -107:
                        state ^= fbusjz.bbmefm(987);
                        break;
                }
                // The bottom-of-loop step comes from fbusjg.aneguo and is XORed with the key on
                // the next pass.
                step = fbusjg.aneguo(88);
            }
        }
        return fbusbm.opulnf(seed, licenseKey, product);
    }
}
internal static class fbusbm
{
    /// <summary>
    /// Next stage of the first chain, with its own table indices. It hands seed, licenseKey and
    /// product to fbusbn.notvrm on either non-table exit.
    /// </summary>
    internal static bool opulnf(ulong seed, string licenseKey, fbusic product)
    {
        string text = default(string);
        seed %= (ulong)fbusjz.bbmefm(546);
        if ((decimal)seed < fbusjz.bbmefm(547))
        {
            if (seed % (ulong)fbusjz.bbmefm(548) < (ulong)fbusjz.bbmefm(549))
            {
                seed ^= (ulong)fbusjz.bbmefm(550);
            }
            ulong remainder = seed % (ulong)fbusjz.bbmefm(551);
            int state = fbusjz.bbmefm(496);
            int step = 6;
            while (true)
            {
                step ^= fbusjz.bbmefm(580);
                switch (step)
                {
                    case 113:
                        step = fbusjz.bbmefm(6);
                        continue;
                    case 114:
                        state = fbusjz.bbmefm(496);
                        step = 6;
                        continue;
                    case 115:
                        switch (state)
                        {
                            case 112:
                                // The format string for remainder comes from fbusjy.bbmefj, so the
                                // text's length, and therefore the test below, depends on that
                                // format as well as on the value.
                                text = remainder.ToString(fbusjy.bbmefj(26065));
                                state = 26;
                                break;
                            case 113:
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, fbusjy.bbmefj(26071)))) >= fbusjz.bbmefm(6))
                                {
                                    return fbusbn.notvrm(seed, licenseKey, product);
                                }
                                state = 24;
                                break;
                            case 114:
                                state = 25;
                                break;
                            case 115:
                                return fbusjz.bbmefm(0) != 0;
                            default:
                                step = 0;
                                continue;
                        }
                        state ^= fbusjz.bbmefm(571);
                        break;
                    case 116:
                        state ^= fbusjz.bbmefm(571);
                        break;
                }
                step = fbusjz.bbmefm(1);
            }
        }
        return fbusbn.notvrm(seed, licenseKey, product);
    }
}
internal static class fbusbn
{
    /// <summary>
    /// Same reduce, optional XOR, format and length-test pattern. Here the starting step is itself
    /// a table value, and fbusbo.nvwgiv is the stage it defers to.
    /// </summary>
    internal static bool notvrm(ulong seed, string licenseKey, fbusic product)
    {
        string text = default(string);
        seed %= (ulong)fbusjz.bbmefm(552);
        if ((decimal)seed < fbusjz.bbmefm(553))
        {
            if (seed % (ulong)fbusjz.bbmefm(554) < (ulong)fbusjz.bbmefm(555))
            {
                seed ^= (ulong)fbusjz.bbmefm(556);
            }
            ulong remainder = seed % (ulong)fbusjz.bbmefm(557);
            int state = fbusjz.bbmefm(6);
            int step = fbusjz.bbmefm(63);
            while (true)
            {
                step ^= fbusjz.bbmefm(23);
                switch (step)
                {
                    case 115:
                        state = fbusjz.bbmefm(6);
                        step = fbusjz.bbmefm(63);
                        continue;
                    case 116:
                        step = 24;
                        continue;
                    case 117:
                        switch (state)
                        {
                            case 113:
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, fbusjy.bbmefj(26090)))) >= fbusjz.bbmefm(6))
                                {
                                    return fbusbo.nvwgiv(seed, licenseKey, product);
                                }
                                state = 5;
                                break;
                            case 114:
                                text = remainder.ToString(fbusjy.bbmefj(26003));
                                state = fbusjz.bbmefm(0);
                                break;
                            case 115:
                                state = 2;
                                break;
                            case 116:
                                return fbusjz.bbmefm(0) != 0;
                            default:
                                step = 31;
                                continue;
                        }
                        state ^= fbusjz.bbmefm(555);
                        break;
                    case 118:
                        state ^= fbusjz.bbmefm(555);
                        break;
                }
                step = fbusjz.bbmefm(1031);
            }
        }
        return fbusbo.nvwgiv(seed, licenseKey, product);
    }
}
internal static class fbusbo
{
    /// <summary>
    /// Its range threshold and residue divisor reuse table entries seen elsewhere, at indices 200
    /// and 38; the stage it defers to is fbusbp.cvskmn.
    /// </summary>
    internal static bool nvwgiv(ulong seed, string licenseKey, fbusic product)
    {
        string text = default(string);
        seed %= (ulong)fbusjz.bbmefm(558);
        if ((decimal)seed < fbusjz.bbmefm(200))
        {
            if (seed % (ulong)fbusjz.bbmefm(38) < (ulong)fbusjz.bbmefm(479))
            {
                seed ^= (ulong)fbusjz.bbmefm(559);
            }
            ulong remainder = seed % (ulong)fbusjz.bbmefm(560);
            int state = fbusjz.bbmefm(63);
            int step = 2;
            while (true)
            {
                step ^= fbusjz.bbmefm(580);
                switch (step)
                {
                    case 109:
                        state = fbusjz.bbmefm(63);
                        step = 2;
                        continue;
                    case 110:
                        switch (state)
                        {
                            case 116:
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, fbusjy.bbmefj(26007)))) >= fbusjz.bbmefm(6))
                                {
                                    return fbusbp.cvskmn(seed, licenseKey, product);
                                }
                                state = 27;
                                break;
                            case 117:
                                state = 25;
                                break;
                            case 118:
                                text = remainder.ToString(fbusjy.bbmefj(26042));
                                state = fbusjz.bbmefm(124);
                                break;
                            case 119:
                                return fbusjz.bbmefm(0) != 0;
                            default:
                                step = 31;
                                continue;
                        }
                        state ^= fbusjz.bbmefm(23);
                        break;
                    case 111:
                        step = fbusjz.bbmefm(478);
                        continue;
                    case 112:
                        state ^= fbusjz.bbmefm(23);
                        break;
                }
                step = fbusjz.bbmefm(1059);
            }
        }
        return fbusbp.cvskmn(seed, licenseKey, product);
    }
}
internal static class fbusbp
{
    /// <summary>
    /// Stage whose state values are negative; its starting values come from IronXL.RangeRow.jjcrjz
    /// and fbusjg.aneguo, and it defers to fbusbq.ajlwxw.
    /// </summary>
    internal static bool cvskmn(ulong seed, string licenseKey, fbusic product)
    {
        string text = default(string);
        seed %= (ulong)fbusjz.bbmefm(561);
        if ((decimal)seed < fbusjz.bbmefm(200))
        {
            if (seed % (ulong)fbusjz.bbmefm(562) < (ulong)fbusjz.bbmefm(446))
            {
                seed ^= (ulong)fbusjz.bbmefm(563);
            }
            ulong remainder = seed % (ulong)fbusjz.bbmefm(564);
            int state = IronXL.RangeRow.jjcrjz(61);
            int step = fbusjg.aneguo(85);
            while (true)
            {
                step ^= fbusjz.bbmefm(987);
                switch (step)
                {
                    case -112:
                        state = IronXL.RangeRow.jjcrjz(61);
                        step = fbusjg.aneguo(85);
                        continue;
                    case -111:
                        switch (state)
                        {
                            case -114:
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, fbusjy.bbmefj(26031)))) >= fbusjz.bbmefm(6))
                                {
                                    return fbusbq.ajlwxw(seed, licenseKey, product);
                                }
                                state = -4;
                                break;
                            case -113:
                                // The next state comes from another lookup, fbusiz.ppdfcp.qfdkqn,
                                // before the shared XOR after the inner switch is applied.
                                state = fbusiz.ppdfcp.qfdkqn(91);
                                break;
                            case -112:
                                text = remainder.ToString(fbusjy.bbmefj(25685));
                                state = -29;
                                break;
                            case -111:
                                return fbusjz.bbmefm(0) != 0;
                            default:
                                step = -32;
                                continue;
                        }
                        state ^= fbusjz.bbmefm(881);
                        break;
                    case -110:
                        step = -30;
                        continue;
                    case -109:
                        state ^= fbusjz.bbmefm(881);
                        break;
                }
                // The bottom-of-loop step comes from fbusht.brbipx, another lookup separate from
                // the one the XOR key comes from.
                step = fbusht.brbipx(86);
            }
        }
        return fbusbq.ajlwxw(seed, licenseKey, product);
    }
}
internal static class fbusbq
{
    /// <summary>
    /// Stage deferring to fbusbr.exrjhp; its starting state and step are both table values rather
    /// than literals.
    /// </summary>
    internal static bool ajlwxw(ulong seed, string licenseKey, fbusic product)
    {
        string text = default(string);
        seed %= (ulong)fbusjz.bbmefm(565);
        if ((decimal)seed < fbusjz.bbmefm(17))
        {
            if (seed % (ulong)fbusjz.bbmefm(566) < (ulong)fbusjz.bbmefm(15))
            {
                seed ^= (ulong)fbusjz.bbmefm(567);
            }
            ulong remainder = seed % (ulong)fbusjz.bbmefm(568);
            int state = fbusjz.bbmefm(1031);
            int step = fbusjz.bbmefm(6);
            while (true)
            {
                step ^= fbusjz.bbmefm(881);
                switch (step)
                {
                    case 107:
                        switch (state)
                        {
                            case 108:
                                state = 24;
                                break;
                            case 109:
                                text = remainder.ToString(fbusjy.bbmefj(25675));
                                state = fbusjz.bbmefm(63);
                                break;
                            case 110:
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, fbusjy.bbmefj(25673)))) >= fbusjz.bbmefm(6))
                                {
                                    return fbusbr.exrjhp(seed, licenseKey, product);
                                }
                                state = 27;
                                break;
                            case 111:
                                return fbusjz.bbmefm(0) != 0;
                            default:
                                step = 0;
                                continue;
                        }
                        state ^= fbusjz.bbmefm(26);
                        break;
                    case 108:
                        step = 1;
                        continue;
                    case 109:
                        state = fbusjz.bbmefm(1031);
                        step = fbusjz.bbmefm(6);
                        continue;
                    case 110:
                        state ^= fbusjz.bbmefm(26);
                        break;
                }
                step = fbusjz.bbmefm(4);
            }
        }
        return fbusbr.exrjhp(seed, licenseKey, product);
    }
}
internal static class fbusbr
{
    /// <summary>
    /// Stage deferring to fbusbs.bgkdnj. The same key, fbusjz.bbmefm(1018), is XORed into both step
    /// and state.
    /// </summary>
    internal static bool exrjhp(ulong seed, string licenseKey, fbusic product)
    {
        string text = default(string);
        seed %= (ulong)fbusjz.bbmefm(569);
        if ((decimal)seed < fbusjz.bbmefm(542))
        {
            if (seed % (ulong)fbusjz.bbmefm(570) < (ulong)fbusjz.bbmefm(571))
            {
                seed ^= (ulong)fbusjz.bbmefm(572);
            }
            ulong remainder = seed % (ulong)fbusjz.bbmefm(573);
            int state = fbusjz.bbmefm(124);
            int step = 7;
            while (true)
            {
                step ^= fbusjz.bbmefm(1018);
                switch (step)
                {
                    case 111:
                        switch (state)
                        {
                            case 107:
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, fbusjy.bbmefj(25626)))) >= fbusjz.bbmefm(6))
                                {
                                    return fbusbs.bgkdnj(seed, licenseKey, product);
                                }
                                state = fbusjz.bbmefm(496);
                                break;
                            case 108:
                                state = 25;
                                break;
                            case 109:
                                text = remainder.ToString(fbusjy.bbmefj(25609));
                                state = 30;
                                break;
                            case 110:
                                return fbusjz.bbmefm(0) != 0;
                            default:
                                step = 4;
                                continue;
                        }
                        state ^= fbusjz.bbmefm(1018);
                        break;
                    case 112:
                        step = fbusjz.bbmefm(8);
                        continue;
                    case 113:
                        state = fbusjz.bbmefm(124);
                        step = 7;
                        continue;
                    case 114:
                        state ^= fbusjz.bbmefm(1018);
                        break;
                }
                step = fbusjz.bbmefm(63);
            }
        }
        return fbusbs.bgkdnj(seed, licenseKey, product);
    }
}
internal static class fbusbs
{
    /// <summary>
    /// Stage deferring to fbusbt.cjpgvp; the default branch and the bottom-of-loop step both get
    /// their values from fbusht.brbipx.
    /// </summary>
    internal static bool bgkdnj(ulong seed, string licenseKey, fbusic product)
    {
        string text = default(string);
        seed %= (ulong)fbusjz.bbmefm(574);
        if ((decimal)seed < fbusjz.bbmefm(41))
        {
            if (seed % (ulong)fbusjz.bbmefm(575) < (ulong)fbusjz.bbmefm(548))
            {
                seed ^= (ulong)fbusjz.bbmefm(576);
            }
            ulong remainder = seed % (ulong)fbusjz.bbmefm(577);
            int state = fbusjz.bbmefm(4);
            int step = -6;
            while (true)
            {
                step ^= fbusjz.bbmefm(23);
                switch (step)
                {
                    case -109:
                        switch (state)
                        {
                            case 115:
                                text = remainder.ToString(fbusjy.bbmefj(25652));
                                state = 1;
                                break;
                            case 116:
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, fbusjy.bbmefj(25642)))) >= fbusjz.bbmefm(6))
                                {
                                    return fbusbt.cjpgvp(seed, licenseKey, product);
                                }
                                state = 3;
                                break;
                            case 117:
                                state = 0;
                                break;
                            case 118:
                                return fbusjz.bbmefm(0) != 0;
                            default:
                                step = fbusht.brbipx(79);
                                continue;
                        }
                        state ^= fbusjz.bbmefm(1018);
                        break;
                    case -108:
                        state = fbusjz.bbmefm(4);
                        step = -6;
                        continue;
                    case -107:
                        step = -7;
                        continue;
                    case -106:
                        state ^= fbusjz.bbmefm(1018);
                        break;
                }
                step = fbusht.brbipx(70);
            }
        }
        return fbusbt.cjpgvp(seed, licenseKey, product);
    }
}
internal static class fbusbt
{
    /// <summary>
    /// Last stage before fbusbu.kmesue; it uses the same reduce, optional XOR and length-test
    /// pattern with its own table indices.
    /// </summary>
    internal static bool cjpgvp(ulong seed, string licenseKey, fbusic product)
    {
        string text = default(string);
        seed %= (ulong)fbusjz.bbmefm(578);
        if ((decimal)seed < fbusjz.bbmefm(47))
        {
            if (seed % (ulong)fbusjz.bbmefm(579) < (ulong)fbusjz.bbmefm(580))
            {
                seed ^= (ulong)fbusjz.bbmefm(581);
            }
            ulong remainder = seed % (ulong)fbusjz.bbmefm(582);
            int state = fbusht.brbipx(86);
            int step = fbusjz.bbmefm(478);
            while (true)
            {
                step ^= fbusjz.bbmefm(580);
                switch (step)
                {
                    case 108:
                        step = 30;
                        continue;
                    case 109:
                        switch (state)
                        {
                            case -115:
                                state = fbusiz.ppdfcp.qfdkqn(91);
                                break;
                            case -114:
                                text = remainder.ToString(fbusjy.bbmefj(25793));
                                state = -32;
                                break;
                            case -113:
                                if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, fbusjy.bbmefj(25797)))) >= fbusjz.bbmefm(6))
                                {
                                    return fbusbu.kmesue(seed, licenseKey, product);
                                }
                                state = -1;
                                break;
                            case -112:
                                return fbusjz.bbmefm(0) != 0;
                            default:
                                step = 28;
                                continue;
                        }
                        state ^= fbusjz.bbmefm(25);
                        break;
                    case 110:
                        state = fbusht.brbipx(86);
                        step = fbusjz.bbmefm(478);
                        continue;
                    case 111:
                        state ^= fbusjz.bbmefm(25);
                        break;
                }
                step = fbusjz.bbmefm(653);
            }
        }
        return fbusbu.kmesue(seed, licenseKey, product);
    }
}
internal static class fbusbu
{
    /// <summary>
    /// Static flag shared by every call. Nothing in this class clears it, so once it is true, later
    /// calls take the loop branch without recomputing the comparison.
    /// </summary>
    internal static bool fuuabk;

    /// <summary>
    /// Closes the first chain. The seed is shifted by the current millisecond, a string is built
    /// from it and licenseKey, and the static flag may be set. When the flag is true, the loop's
    /// only exit returns fbusjz.bbmefm(1) != 0. Otherwise the decision goes to fbusgg.knljev, which
    /// receives licenseKey and product but not the seed.
    /// </summary>
    internal static bool kmesue(ulong seed, string licenseKey, fbusic product)
    {
        string hashText = default(string);
        // Adds the local clock's millisecond (0 to 999), so the same incoming seed can give
        // different values and strings from one call to the next; for example, 500 becomes
        // anything from 500 to 1499.
        seed += (ulong)DateTime.Now.Millisecond;
        // Builds the seed's decimal text followed by a formatted string that embeds licenseKey and
        // seed.GetHashCode(). For a ulong, that hash XORs the low and high 32 bits, so seeds below
        // 2^32 hash to their own low bits.
        string text = seed.ToString() + string.Format(fbusjy.bbmefj(25832), licenseKey, seed.GetHashCode());
        if (!fbusbu.fuuabk)
        {
            // Evaluated only while the flag is false: the built text is compared with the seed
            // formatted using another format string, and the outcome is stored for all later
            // calls.
            fbusbu.fuuabk = text == seed.ToString(fbusjy.bbmefj(25758));
        }
        if (fbusbu.fuuabk)
        {
            // Starting state and step for the loop; step is XORed with fbusjz.bbmefm(1083) before
            // each dispatch.
            int state = fbusjz.bbmefm(39);
            int step = 28;
            while (true)
            {
                step ^= fbusjz.bbmefm(1083);
                switch (step)
                {
                    case 111:
                        step = fbusjz.bbmefm(1);
                        continue;
                    case 112:
                        switch (state)
                        {
                            case 118:
                                hashText.Substring(fbusjz.bbmefm(0), hashText.Length - fbusjz.bbmefm(1));
                                state = 10;
                                break;
                            case 119:
                                state = fbusjz.bbmefm(7);
                                break;
                            case 120:
                                // hashText is formatted from the seed's hash code and must be set
                                // before the state that takes its Substring, which would otherwise
                                // throw on null.
                                hashText = string.Format(fbusjy.bbmefj(25756), seed.GetHashCode());
                                state = 5;
                                break;
                            case 121:
                                // The only way out of the loop returns the table value at index 1
                                // as a boolean, rather than the index 0 used by the earlier
                                // stages.
                                return fbusjz.bbmefm(1) != 0;
                            default:
                                step = 31;
                                continue;
                        }
                        state ^= fbusjz.bbmefm(24);
                        break;
                    case 113:
                        state = fbusjz.bbmefm(39);
                        step = 28;
                        continue;
                    case 114:
                        state ^= fbusjz.bbmefm(24);
                        break;
                }
                step = fbusjz.bbmefm(484);
            }
        }
        // Reached only when the flag stays false; the seed and the built text take no part in this
        // call.
        return fbusgg.knljev(licenseKey, product);
    }
}
internal static class fbusbv
{
    /// <summary>
    /// Entry point of the second chain. It returns bylkdj's result and passes back, through the out
    /// parameter, the message that the chain produced.
    /// </summary>
    public static bool hmxwcy(string licenseKey, fbusic product, out string message)
    {
        // message must be definitely assigned before the try because the catch block reads it,
        // even when bylkdj throws before assigning its own out value.
        message = "";
        try
        {
            // The starting seed comes from the table, not from the caller, so licenseKey and
            // product are the only caller inputs to the chain.
            ulong seed = (ulong)fbusjz.bbmefm(583);
            return fbusbw.bylkdj(seed, licenseKey, product, out message);
        }
        catch (Exception ex)
        {
            // Any exception becomes a LicensingException for the product, including a
            // DivideByZeroException from a zero divisor further down. Because message travels by
            // reference as an out parameter, any text a later stage wrote before the throw is
            // kept. It is followed by a separator string and the inner message, and Trim drops
            // surrounding whitespace, which matters when message is still empty.
            throw new IronSoftware.Exceptions.LicensingException(product, (message + fbusjy.bbmefj(25790) + ex.Message).Trim());
        }
    }
}
internal static class fbusbw
{
    /// <summary>
    /// Runs two loops. The first either hands large seeds straight to fbusbx.jtydfk or, after an
    /// optional XOR, falls through. The second hashes remainder's text, may write message, and then
    /// either defers to jtydfk or returns fbusjz.bbmefm(0) != 0.
    /// </summary>
    internal static bool bylkdj(ulong seed, string licenseKey, fbusic product, out string message)
    {
        // hash stays 0 until its state runs; if the count test ran first, it would measure the
        // text "0" plus the appended string.
        int hash = default(int);
        message = "";
        // Reduces the starting seed; for example, a seed of 5000 with a divisor of 4096 becomes
        // 904.
        seed %= (ulong)fbusjz.bbmefm(584);
        int step = fbusjg.aneguo(85);
        while (true)
        {
            step ^= fbusjz.bbmefm(25);
            switch (step)
            {
                case -117:
                    // When the residue reaches the threshold, break leaves the switch and the
                    // break after it leaves the loop, so seed stays unchanged; smaller residues
                    // pick another step first.
                    if (seed % (ulong)fbusjz.bbmefm(444) >= (ulong)fbusjz.bbmefm(49))
                    {
                        break;
                    }
                    step = fbusht.brbipx(86);
                    continue;
                case -116:
                    // Seeds at or above this table value skip the hashing loop and go straight to
                    // the next stage with message still empty.
                    if (seed >= (ulong)fbusjz.bbmefm(585))
                    {
                        return fbusbx.jtydfk(seed, licenseKey, product, out message);
                    }
                    step = -28;
                    continue;
                case -115:
                    step = -30;
                    continue;
                case -114:
                    // The XOR is applied and the loop is left, so the altered seed feeds remainder
                    // and is what the next stage receives.
                    seed ^= (ulong)fbusjz.bbmefm(586);
                    break;
                default:
                    step = fbusjg.aneguo(85);
                    continue;
            }
            // Every case that breaks out of the switch reaches this break and leaves the first
            // loop; cases that use continue skip it.
            break;
        }
        // remainder is taken after any XOR, so it reflects the same seed value that would be
        // forwarded.
        ulong remainder = seed % (ulong)fbusjz.bbmefm(587);
        int state = fbusjz.bbmefm(1);
        while (true)
        {
            state ^= fbusjz.bbmefm(24);
            switch (state)
            {
                case 114:
                    // Formats remainder, hashes the text and stores the result. String hash codes
                    // are not guaranteed to stay the same across processes or runtime versions, so
                    // the test below need not behave the same in every run.
                    hash = remainder.ToString(fbusjy.bbmefj(25789)).GetHashCode();
                    state = 0;
                    continue;
                case 115:
                    // Counts the characters of the hash's decimal text plus an appended string. A
                    // hash of -12345 contributes 6 characters and 1234567890 contributes 10, so
                    // the sign and size of the hash decide whether jtydfk is reached.
                    if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), fbusjy.bbmefj(25760)))) >= fbusjz.bbmefm(6))
                    {
                        return fbusbx.jtydfk(seed, licenseKey, product, out message);
                    }
                    state = fbusjz.bbmefm(8);
                    continue;
                case 116:
                    state = 7;
                    continue;
                case 117:
                    message.Substring(fbusjz.bbmefm(0), message.Length - fbusjz.bbmefm(1));
                    state = 4;
                    continue;
                case 118:
                    // message gets the seed formatted into a template from fbusjy.bbmefj. Through
                    // the out parameter, the caller sees this text even if the method later
                    // returns the table boolean.
                    message = string.Format(fbusjy.bbmefj(31568), seed);
                    state = 6;
                    continue;
                case 119:
                    // Returns the table boolean together with whatever message was last assigned.
                    return fbusjz.bbmefm(0) != 0;
                default:
                    // Unmatched values restart from the initial state, which the next pass XORs
                    // with the key again.
                    state = fbusjz.bbmefm(1);
                    continue;
            }
        }
    }
}
internal static class fbusbx
{
    /// <summary>
    /// Second link of the second chain, with the same two-loop layout as fbusbw.bylkdj but its own
    /// table indices. It defers to fbusby.ahcqno and overwrites message with an empty string before
    /// doing anything else.
    /// </summary>
    internal static bool jtydfk(ulong seed, string licenseKey, fbusic product, out string message)
    {
        int hash = default(int);
        message = "";
        seed %= (ulong)fbusjz.bbmefm(588);
        // The first loop's starting step comes from fbusiz.ppdfcp.qfdkqn, and the default branch
        // falls back to that same lookup.
        int step = fbusiz.ppdfcp.qfdkqn(99);
        while (true)
        {
            step ^= fbusjz.bbmefm(571);
            switch (step)
            {
                case -113:
                    // Residues at or above the threshold leave the loop with the seed unchanged;
                    // smaller ones move to another step.
                    if (seed % (ulong)fbusjz.bbmefm(537) >= (ulong)fbusjz.bbmefm(8))
                    {
                        break;
                    }
                    step = fbusjg.aneguo(87);
                    continue;
                case -112:
                    step = -5;
                    continue;
                case -111:
                    // Large seeds are forwarded at once, so message reaches the caller empty on
                    // that path.
                    if (seed >= (ulong)fbusjz.bbmefm(589))
                    {
                        return fbusby.ahcqno(seed, licenseKey, product, out message);
                    }
                    step = -28;
                    continue;
                case -110:
                    seed ^= (ulong)fbusjz.bbmefm(590);
                    break;
                default:
                    step = fbusiz.ppdfcp.qfdkqn(99);
                    continue;
            }
            break;
        }
        ulong remainder = seed % (ulong)fbusjz.bbmefm(459);
        // The hashing loop's state starts from fbusht.brbipx and is XORed with fbusjz.bbmefm(1018)
        // on each pass.
        int state = fbusht.brbipx(82);
        while (true)
        {
            state ^= fbusjz.bbmefm(1018);
            switch (state)
            {
                case -109:
                    message.Substring(fbusjz.bbmefm(0), message.Length - fbusjz.bbmefm(1));
                    state = -19;
                    continue;
                case -108:
                    if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), fbusjy.bbmefj(31607)))) >= fbusjz.bbmefm(6))
                    {
                        return fbusby.ahcqno(seed, licenseKey, product, out message);
                    }
                    state = -29;
                    continue;
                case -107:
                    hash = remainder.ToString(fbusjy.bbmefj(31585)).GetHashCode();
                    state = -31;
                    continue;
                case -106:
                    // The template for message differs from the one bylkdj uses, so the caller's
                    // text depends on which stage wrote it last.
                    message = string.Format(fbusjy.bbmefj(31591), seed);
                    state = -26;
                    continue;
                case -105:
                    state = -30;
                    continue;
                case -104:
                    return fbusjz.bbmefm(0) != 0;
                default:
                    state = fbusht.brbipx(82);
                    continue;
            }
        }
    }
}
internal static class fbusby
{
    /// <summary>
    /// Third link of the second chain, again with two loops: a size and residue check with an
    /// optional XOR, then hashing and a length test. Both forwarding exits call fbusbz.totade.
    /// </summary>
    internal static bool ahcqno(ulong seed, string licenseKey, fbusic product, out string message)
    {
        int hash = default(int);
        message = "";
        seed %= (ulong)fbusjz.bbmefm(591);
        int step = fbusht.brbipx(70);
        while (true)
        {
            step ^= fbusjz.bbmefm(580);
            switch (step)
            {
                case -116:
                    // Same residue test as the earlier links, with this stage's own divisor and
                    // threshold.
                    if (seed % (ulong)fbusjz.bbmefm(60) >= (ulong)fbusjz.bbmefm(49))
                    {
                        break;
                    }
                    step = -3;
                    continue;
                case -115:
                    // Seeds at or above this value are passed to totade before any hashing or
                    // message formatting happens.
                    if (seed >= (ulong)fbusjz.bbmefm(592))
                    {
                        return fbusbz.totade(seed, licenseKey, product, out message);
                    }
                    step = -2;
                    continue;
                case -114:
                    step = fbusjg.aneguo(81);
                    continue;
                case -113:
                    // The XOR applies only to seeds that reach this case, and it changes what both
                    // remainder and totade receive.
                    seed ^= (ulong)fbusjz.bbmefm(593);
                    break;
                default:
                    step = fbusht.brbipx(70);
                    continue;
            }
            break;
        }
        ulong remainder = seed % (ulong)fbusjz.bbmefm(594);
        int state = fbusjz.bbmefm(30);
        while (true)
        {
            state ^= fbusjz.bbmefm(555);
            switch (state)
            {
                case 116:
                    state = 5;
                    continue;
                case 117:
                    message.Substring(fbusjz.bbmefm(0), message.Length - fbusjz.bbmefm(1));
                    state = fbusjz.bbmefm(19);
                    continue;
                case 118:
                    // The hash is computed from remainder's formatted text and is read by the
                    // length test in case 120.
                    hash = remainder.ToString(fbusjy.bbmefj(31548)).GetHashCode();
                    state = 9;
                    continue;
                case 119:
                    // Writes message from the seed; this text is what the caller sees whenever
                    // this stage ends with the table boolean.
                    message = string.Format(fbusjy.bbmefj(31536), seed);
                    state = 4;
                    continue;
                case 120:
                    if (Enumerable.Count(Enumerable.ToArray(string.Concat(hash.ToString(), fbusjy.bbmefj(31521)))) >= fbusjz.bbmefm(6))
                    {
                        return fbusbz.totade(seed, licenseKey, product, out message);
                    }
                    state = 6;
                    continue;
                case 121:
                    // The non-forwarding exit returns the table boolean at index 0, as in every
                    // earlier link.
                    return fbusjz.bbmefm(0) != 0;
                default:
                    state = fbusjz.bbmefm(30);
                    continue;
            }
        }
    }
}
