/*
 * Thirteen static methods, one per class, form a chain: each takes a ulong seed, a string key and
 * a kcxwca context and returns a bool. Each method reduces the seed with a modulo by a value from
 * kcxwdw.scsrmk and may XOR it. While the seed stays below a threshold, a while loop runs in which
 * an int state picks an outer case and an int step picks a branch inside one of them. A method
 * ends either by returning scsrmk(0) != 0 or by returning the next method's result for its own
 * reduced seed, so the seed changes link by link until kcxwar.ovknnc is reached. Key and context
 * are never read here, only forwarded, and the classes declare no fields, so all working state is
 * local.
 */
#pragma warning disable
// ReSharper disable all

using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link: the chain is entered through xrbsrh, and each later class in this file is called
    /// from the one above it.
    /// </summary>
    internal static class kcxwae
    {
        /// <summary>
        /// The bool comes either from scsrmk(0) != 0 inside the loop or from kcxwaf.clxtiu, which
        /// receives the reduced seed rather than the caller's original one.
        /// </summary>
        internal static bool xrbsrh(ulong seed, string key, kcxwca context)
        {
            // text stays null until the -157 branch formats remainder into it. C# string
            // concatenation treats a null operand as empty, so the -158 test works whether or not
            // text has been set yet.
            string text = default;
            // The modulo keeps seed below the divisor, e.g. 1000 % 7 = 6. A divisor of zero throws
            // DivideByZeroException, and in an unchecked context a negative int cast to ulong
            // wraps to a value near 2^64, which leaves small seeds unchanged.
            seed %= (ulong)kcxwdw.scsrmk(985);
            // The decimal cast gives the ulong seed and the integer threshold a common type, since
            // C# has no direct comparison between ulong and a signed int. Seeds at or above the
            // threshold skip the loop and go straight to clxtiu.
            if((decimal)seed < kcxwdw.scsrmk(495))
            {
                // The flip happens only when the seed's residue falls below the bound, and it
                // happens before remainder is taken, so both remainder and the seed passed to
                // later links carry it. XOR with the same value twice restores the input, e.g. 5 ^
                // 3 = 6 and 6 ^ 3 = 5.
                if(seed % (ulong)kcxwdw.scsrmk(986) < (ulong)kcxwdw.scsrmk(23))
                {
                    seed ^= (ulong)kcxwdw.scsrmk(987);
                }
                
                // remainder is computed once and is read only by the formatting branch.
                var remainder = seed % (ulong)kcxwdw.scsrmk(988);
                // step selects a branch inside the -163 block and state selects the outer block.
                // The -162 block reloads both from these same kcxvrc.hodhge calls, restarting the
                // walk from its first pass.
                int step = kcxvrc.hodhge(92);
                int state = kcxvrc.hodhge(95);
                
                while(true)
                {
                    // The mask is applied at the start of every pass, so each number stored into
                    // state is matched against the labels only after this XOR. That covers numbers
                    // stored before a continue, by the bottom assignment, or at entry. scsrmk(536)
                    // is also kcxwag's state mask.
                    state ^= kcxwdw.scsrmk(536);
                    switch(state)
                    {
                        // -164 does no work of its own: it stores -61 and restarts the pass, where
                        // the XOR above maps it to the next label.
                        case -164:
                        {
                            state = -61;
                            continue;
                        }
                        
                        case -163:
                        {
                            // Only inside this block is text built, the length tested or a value
                            // returned; the other outer cases merely move state or step.
                            switch(step)
                            {
                                case -158:
                                {
                                    // Counting the chars of the concatenation gives the same
                                    // number as its Length. If that count reaches scsrmk(6), the
                                    // method returns clxtiu's result. Otherwise step takes the
                                    // value of kcxwed.mvrbsv.scsroh(100), which is also kcxwaf's
                                    // starting step.
                                    if((text + kcxwdv.scsrmh(29333)).ToArray().Count() >= kcxwdw.scsrmk(6))
                                    {
                                        return kcxwaf.clxtiu(seed, key, context);
                                    }
                                    
                                    step = kcxwed.mvrbsv.scsroh(100);
                                    break;
                                }
                                
                                case -157:
                                {
                                    // ulong.ToString throws FormatException for a format it does
                                    // not accept, so the string from scsrmh(29318) decides whether
                                    // this branch completes. The literal -4 stored next is matched
                                    // only after the step mask below.
                                    text = remainder.ToString(kcxwdv.scsrmh(29318));
                                    step = -4;
                                    break;
                                }
                                
                                case -156:
                                {
                                    step = -6;
                                    break;
                                }
                                
                                case -155:
                                {
                                    // This is the only exit that does not pass control on: it
                                    // yields false exactly when scsrmk(0) returns zero.
                                    return kcxwdw.scsrmk(0) != 0;
                                }
                                
                                default:
                                {
                                    // In C#, continue inside a switch within a loop applies to the
                                    // loop. This skips both the step XOR after the switch and the
                                    // state assignment at the loop's end, leaving step unchanged.
                                    state = -63;
                                    continue;
                                }
                            }
                            
                            // Runs after every branch that ends with break, turning the number
                            // just stored in step into the value the next visit to -163 will
                            // match.
                            step ^= kcxwdw.scsrmk(1105);
                            break;
                        }
                        
                        case -162:
                        {
                            step = kcxvrc.hodhge(92);
                            state = kcxvrc.hodhge(95);
                            continue;
                        }
                        
                        case -161:
                        {
                            // -161 toggles step with the same mask without running any branch, so
                            // passing through it shifts which branch -163 runs next.
                            step ^= kcxwdw.scsrmk(1105);
                            break;
                        }
                    }
                    
                    // Every pass that ends with break, or whose state matches no label, reloads
                    // state from kcxwaz.muhwhc.cuaipi(164). kcxwai and kcxwap use the same call
                    // for their bottom state, and kcxwao uses it for its first step.
                    state = kcxwaz.muhwhc.cuaipi(164);
                }
            }
            
            // Reached when the threshold test fails; the seed then carries the modulo but never
            // the XOR.
            return kcxwaf.clxtiu(seed, key, context);
        }
    }

    /// <summary>
    /// Second link, called from kcxwae with the seed that method reduced; it forwards to
    /// kcxwag.hftutq.
    /// </summary>
    internal static class kcxwaf
    {
        internal static bool clxtiu(ulong seed, string key, kcxwca context)
        {
            string text = default;
            // A modulo never raises a value, e.g. 40 % 7 = 5 and 5 % 7 = 5, so a seed that was not
            // flipped upstream can only stay the same or shrink here.
            seed %= (ulong)kcxwdw.scsrmk(989);
            if((decimal)seed < kcxwdw.scsrmk(990))
            {
                // When the residue under scsrmk(972) is below scsrmk(581), seed is XOR-ed with
                // scsrmk(991) before remainder is taken, so the flipped value reaches both text
                // and every later link.
                if(seed % (ulong)kcxwdw.scsrmk(972) < (ulong)kcxwdw.scsrmk(581))
                {
                    seed ^= (ulong)kcxwdw.scsrmk(991);
                }
                
                var remainder = seed % (ulong)kcxwdw.scsrmk(992);
                // The 156 block restores step and state to exactly these two start values.
                // scsrmk(495) is also kcxwae's threshold, so what it returns affects both methods.
                int step = kcxwed.mvrbsv.scsroh(100);
                int state = kcxwdw.scsrmk(495);
                
                while(true)
                {
                    // scsrmk(1100) masks state here and in mtlgcl and crcnrz, and crcnrz also uses
                    // it for step.
                    state ^= kcxwdw.scsrmk(1100);
                    switch(state)
                    {
                        case 156:
                        {
                            step = kcxwed.mvrbsv.scsroh(100);
                            state = kcxwdw.scsrmk(495);
                            continue;
                        }
                        
                        case 157:
                        {
                            // 157 parks 61 in state and restarts the pass without the bottom
                            // assignment.
                            state = 61;
                            continue;
                        }
                        
                        case 158:
                        {
                            // -152 formats remainder, -153 tests the length and -154 only
                            // relabels. Which runs first is set by the masked step values, not by
                            // their order in the source.
                            switch(step)
                            {
                                case -154:
                                {
                                    step = -11;
                                    break;
                                }
                                
                                case -153:
                                {
                                    // While text is still null, this counts only the chars of the
                                    // scsrmh(29266) string. Once -152 has run, it counts the
                                    // formatted remainder followed by that string.
                                    if((text + kcxwdv.scsrmh(29266)).ToArray().Count() >= kcxwdw.scsrmk(6))
                                    {
                                        return kcxwag.hftutq(seed, key, context);
                                    }
                                    
                                    step = -6;
                                    break;
                                }
                                
                                case -152:
                                {
                                    text = remainder.ToString(kcxwdv.scsrmh(29252));
                                    step = -12;
                                    break;
                                }
                                
                                case -151:
                                {
                                    // Every link reads scsrmk(0) here, so that one value governs
                                    // the early result of the whole chain.
                                    return kcxwdw.scsrmk(0) != 0;
                                }
                                
                                default:
                                {
                                    // An unmatched step sends state to 60 and restarts the pass
                                    // with step left as it was.
                                    state = 60;
                                    continue;
                                }
                            }
                            
                            // scsrmk(1098) masks step both here and in the 159 block, so a stored
                            // step value is changed the same way by either path.
                            step ^= kcxwdw.scsrmk(1098);
                            break;
                        }
                        
                        case 159:
                        {
                            step ^= kcxwdw.scsrmk(1098);
                            break;
                        }
                    }
                    
                    // Passes that break out of the outer switch set state from scsrmk(549) before
                    // the next mask.
                    state = kcxwdw.scsrmk(549);
                }
            }
            
            // This is the same hand-off as the length test's success path, with the seed left as
            // reduced above.
            return kcxwag.hftutq(seed, key, context);
        }
    }

    /// <summary>
    /// Third link, called from clxtiu and forwarding to kcxwah.flvecp.
    /// </summary>
    internal static class kcxwag
    {
        internal static bool hftutq(ulong seed, string key, kcxwca context)
        {
            string text = default;
            // The threshold test is strictly less-than, so a seed equal to the threshold counts as
            // too large and skips the loop.
            seed %= (ulong)kcxwdw.scsrmk(993);
            if((decimal)seed < kcxwdw.scsrmk(474))
            {
                // scsrmk(994) bounds the residue here and is also flvecp's state mask, so changing
                // what it returns alters both methods.
                if(seed % (ulong)kcxwdw.scsrmk(500) < (ulong)kcxwdw.scsrmk(994))
                {
                    seed ^= (ulong)kcxwdw.scsrmk(995);
                }
                
                var remainder = seed % (ulong)kcxwdw.scsrmk(996);
                // step starts from IronXL.Cell.ckmfpm(120) and state from the literal 10; block
                // 147 reloads both.
                int step = IronXL.Cell.ckmfpm(120);
                int state = 10;
                
                while(true)
                {
                    // The labels here are 146 to 149. A state that falls outside that range after
                    // masking goes straight to the scsrmk(24) assignment without doing anything.
                    state ^= kcxwdw.scsrmk(536);
                    switch(state)
                    {
                        case 146:
                        {
                            switch(step)
                            {
                                case -150:
                                {
                                    // Returns flvecp's result once text plus the scsrmh(29254)
                                    // string holds at least scsrmk(6) chars; while text is null,
                                    // only that string counts.
                                    if((text + kcxwdv.scsrmh(29254)).ToArray().Count() >= kcxwdw.scsrmk(6))
                                    {
                                        return kcxwah.flvecp(seed, key, context);
                                    }
                                    
                                    step = -11;
                                    break;
                                }
                                
                                case -149:
                                {
                                    step = -13;
                                    break;
                                }
                                
                                case -148:
                                {
                                    // After formatting, step is taken from
                                    // kcxwed.mvrbsv.scsroh(103) instead of a literal, so that
                                    // call's value also steers the walk.
                                    text = remainder.ToString(kcxwdv.scsrmh(29224));
                                    step = kcxwed.mvrbsv.scsroh(103);
                                    break;
                                }
                                
                                case -147:
                                {
                                    return kcxwdw.scsrmk(0) != 0;
                                }
                                
                                default:
                                {
                                    // Any step outside -150 to -147 parks 12 in state and restarts
                                    // without masking step.
                                    state = 12;
                                    continue;
                                }
                            }
                            
                            // In this method, scsrmk(759) masks step here and in block 149.
                            step ^= kcxwdw.scsrmk(759);
                            break;
                        }
                        
                        case 147:
                        {
                            step = IronXL.Cell.ckmfpm(120);
                            state = 10;
                            continue;
                        }
                        
                        case 148:
                        {
                            // 148 moves state to scsrmk(28) via continue, skipping the scsrmk(24)
                            // assignment below.
                            state = kcxwdw.scsrmk(28);
                            continue;
                        }
                        
                        case 149:
                        {
                            step ^= kcxwdw.scsrmk(759);
                            break;
                        }
                    }
                    
                    state = kcxwdw.scsrmk(24);
                }
            }
            
            // Seeds not below the threshold skip the loop and reach flvecp with only the modulo
            // applied.
            return kcxwah.flvecp(seed, key, context);
        }
    }

    /// <summary>
    /// Fourth link, forwarding to kcxwai.qybmir. Unlike the first three, its outer labels are
    /// negative (-148 to -145) and its step labels positive (148 to 151).
    /// </summary>
    internal static class kcxwah
    {
        internal static bool flvecp(ulong seed, string key, kcxwca context)
        {
            string text = default;
            // scsrmk(998), used as the threshold here, is also mtlgcl's residue divisor.
            seed %= (ulong)kcxwdw.scsrmk(997);
            if((decimal)seed < kcxwdw.scsrmk(998))
            {
                if(seed % (ulong)kcxwdw.scsrmk(999) < (ulong)kcxwdw.scsrmk(512))
                {
                    // The XOR can raise seed above the modulo bound just applied, so the remainder
                    // below may come from a value larger than that bound.
                    seed ^= (ulong)kcxwdw.scsrmk(1000);
                }
                
                var remainder = seed % (ulong)kcxwdw.scsrmk(1001);
                // step starts from scsrmk(34) and state from -5; block -146 reloads the same pair.
                int step = kcxwdw.scsrmk(34);
                int state = -5;
                
                while(true)
                {
                    // Only the masked value is compared with the labels, so the literal -5 above
                    // is never matched directly.
                    state ^= kcxwdw.scsrmk(994);
                    switch(state)
                    {
                        case -148:
                        {
                            state = -8;
                            continue;
                        }
                        
                        case -147:
                        {
                            switch(step)
                            {
                                case 148:
                                {
                                    // Formats remainder with the scsrmh(29676) string and stores
                                    // 50, which the scsrmk(277) mask below transforms.
                                    text = remainder.ToString(kcxwdv.scsrmh(29676));
                                    step = 50;
                                    break;
                                }
                                
                                case 149:
                                {
                                    step = 49;
                                    break;
                                }
                                
                                case 150:
                                {
                                    // At least scsrmk(6) chars in text plus the scsrmh(29664)
                                    // string ends this method with qybmir's result. Otherwise step
                                    // is set from scsrmk(127), the value kcxwaq uses as its
                                    // threshold.
                                    if((text + kcxwdv.scsrmh(29664)).ToArray().Count() >= kcxwdw.scsrmk(6))
                                    {
                                        return kcxwai.qybmir(seed, key, context);
                                    }
                                    
                                    step = kcxwdw.scsrmk(127);
                                    break;
                                }
                                
                                case 151:
                                {
                                    return kcxwdw.scsrmk(0) != 0;
                                }

                                default:
                                {
                                    // Unmatched step values set state from
                                    // kcxwed.mvrbsv.scsroh(109), the same call that gives hmmtsx
                                    // its first step and uivcwt its bottom state.
                                    state = kcxwed.mvrbsv.scsroh(109);
                                    continue;
                                }
                            }
                            
                            // scsrmk(277) masks step here and in hmmtsx, and masks state in
                            // qybmir.
                            step ^= kcxwdw.scsrmk(277);
                            break;
                        }
                        
                        case -146:
                        {
                            step = kcxwdw.scsrmk(34);
                            state = -5;
                            continue;
                        }
                        
                        case -145:
                        {
                            step ^= kcxwdw.scsrmk(277);
                            break;
                        }
                    }
                    
                    // The bottom state here comes from kcxwcn.wnwkdd(131), which no other link in
                    // this file calls.
                    state = kcxwcn.wnwkdd(131);
                }
            }
            
            return kcxwai.qybmir(seed, key, context);
        }
    }

    /// <summary>
    /// Fifth link, forwarding to kcxwaj.mtlgcl.
    /// </summary>
    internal static class kcxwai
    {
        internal static bool qybmir(ulong seed, string key, kcxwca context)
        {
            string text = default;
            seed %= (ulong)kcxwdw.scsrmk(1002);
            if((decimal)seed < kcxwdw.scsrmk(1003))
            {
                // scsrmk(47) divides and scsrmk(1004) bounds the residue; crcnrz uses the same
                // bound with a different divisor.
                if(seed % (ulong)kcxwdw.scsrmk(47) < (ulong)kcxwdw.scsrmk(1004))
                {
                    seed ^= (ulong)kcxwdw.scsrmk(1005);
                }
                
                var remainder = seed % (ulong)kcxwdw.scsrmk(1006);
                // step starts at scsrmk(6), the same value every link compares text lengths
                // against, and state at -52; -155 reloads both.
                int step = kcxwdw.scsrmk(6);
                int state = -52;
                
                while(true)
                {
                    // Here scsrmk(277) masks state, while kcxwah and kcxwam apply it to step.
                    state ^= kcxwdw.scsrmk(277);
                    switch(state)
                    {
                        case -155:
                        {
                            step = kcxwdw.scsrmk(6);
                            state = -52;
                            continue;
                        }
                        
                        case -154:
                        {
                            switch(step)
                            {
                                case 148:
                                {
                                    // 148 only relabels step to 1 and lets the mask act on it.
                                    step = 1;
                                    break;
                                }
                                
                                case 149:
                                {
                                    // This link's length test uses the scsrmh(29633) string; on
                                    // failure step becomes 2.
                                    if((text + kcxwdv.scsrmh(29633)).ToArray().Count() >= kcxwdw.scsrmk(6))
                                    {
                                        return kcxwaj.mtlgcl(seed, key, context);
                                    }
                                    
                                    step = 2;
                                    break;
                                }
                                
                                case 150:
                                {
                                    text = remainder.ToString(kcxwdv.scsrmh(29614));
                                    // After formatting, step is set to scsrmk(0), the same value
                                    // the 151 branch turns into the method's bool, so that value
                                    // also steers which branch follows.
                                    step = kcxwdw.scsrmk(0);
                                    break;
                                }
                                
                                case 151:
                                {
                                    return kcxwdw.scsrmk(0) != 0;
                                }
                                
                                default:
                                {
                                    // Default parks -63 in state, and the continue leaves step
                                    // unmasked for the next pass.
                                    state = -63;
                                    continue;
                                }
                            }
                            
                            step ^= kcxwdw.scsrmk(1097);
                            break;
                        }
                        
                        case -153:
                        {
                            // -153 sets state from kcxvrc.hodhge(89), the call crcnrz uses in its
                            // -157 step branch.
                            state = kcxvrc.hodhge(89);
                            continue;
                        }
                        
                        case -152:
                        {
                            step ^= kcxwdw.scsrmk(1097);
                            break;
                        }
                    }
                    
                    state = kcxwaz.muhwhc.cuaipi(164);
                }
            }
            
            // Seeds at or above scsrmk(1003) reach mtlgcl without the XOR.
            return kcxwaj.mtlgcl(seed, key, context);
        }
    }

    /// <summary>
    /// Sixth link, forwarding to kcxwak.envasv; like kcxwai, its step labels run 148 to 151.
    /// </summary>
    internal static class kcxwaj
    {
        internal static bool mtlgcl(ulong seed, string key, kcxwca context)
        {
            string text = default;
            seed %= (ulong)kcxwdw.scsrmk(1007);
            if((decimal)seed < kcxwdw.scsrmk(547))
            {
                // The residue divisor scsrmk(998) is kcxwah's threshold value, and the bound
                // scsrmk(37) decides whether scsrmk(1008) is XOR-ed in.
                if(seed % (ulong)kcxwdw.scsrmk(998) < (ulong)kcxwdw.scsrmk(37))
                {
                    seed ^= (ulong)kcxwdw.scsrmk(1008);
                }
                
                var remainder = seed % (ulong)kcxwdw.scsrmk(1009);
                // step starts at scsrmk(23), kcxwae's residue bound, and state at -57; block -156
                // returns to this pair.
                int step = kcxwdw.scsrmk(23);
                int state = -57;
                
                while(true)
                {
                    state ^= kcxwdw.scsrmk(1100);
                    switch(state)
                    {
                        case -156:
                        {
                            step = kcxwdw.scsrmk(23);
                            state = -57;
                            continue;
                        }
                        
                        case -155:
                        {
                            switch(step)
                            {
                                case 148:
                                {
                                    // 148 sets step from scsrmk(4) rather than a literal before
                                    // the mask acts on it.
                                    step = kcxwdw.scsrmk(4);
                                    break;
                                }
                                
                                case 149:
                                {
                                    // Formats remainder with the scsrmh(29598) string; the 4
                                    // stored afterwards only matters once scsrmk(853) has masked
                                    // it.
                                    text = remainder.ToString(kcxwdv.scsrmh(29598));
                                    step = 4;
                                    break;
                                }
                                
                                case 150:
                                {
                                    // Success here hands off to envasv, and a short text stores 5
                                    // in step.
                                    if((text + kcxwdv.scsrmh(29544)).ToArray().Count() >= kcxwdw.scsrmk(6))
                                    {
                                        return kcxwak.envasv(seed, key, context);
                                    }
                                    
                                    step = 5;
                                    break;
                                }
                                
                                case 151:
                                {
                                    return kcxwdw.scsrmk(0) != 0;
                                }
                                
                                default:
                                {
                                    // Any other step stores -60 in state and restarts the pass.
                                    state = -60;
                                    continue;
                                }
                            }
                            
                            // scsrmk(853) masks step only in this method.
                            step ^= kcxwdw.scsrmk(853);
                            break;
                        }
                        
                        case -154:
                        {
                            // -154 stores -58 and continues, bypassing the kcxvrc.hodhge(96)
                            // assignment.
                            state = -58;
                            continue;
                        }
                        
                        case -153:
                        {
                            step ^= kcxwdw.scsrmk(853);
                            break;
                        }
                    }
                    
                    state = kcxvrc.hodhge(96);
                }
            }
            
            return kcxwak.envasv(seed, key, context);
        }
    }

    /// <summary>
    /// Seventh link, forwarding to kcxwal.ayapmv; its outer labels run -164 to -161 and its step
    /// labels -152 to -149.
    /// </summary>
    internal static class kcxwak
    {
        internal static bool envasv(ulong seed, string key, kcxwca context)
        {
            string text = default;
            seed %= (ulong)kcxwdw.scsrmk(1010);
            if((decimal)seed < kcxwdw.scsrmk(115))
            {
                if(seed % (ulong)kcxwdw.scsrmk(1011) < (ulong)kcxwdw.scsrmk(1012))
                {
                    seed ^= (ulong)kcxwdw.scsrmk(1013);
                }
                
                // If scsrmk(1014) returned 1, remainder would always be 0 (e.g. 17 % 1 = 0), so
                // the formatted text would be the same for every seed.
                var remainder = seed % (ulong)kcxwdw.scsrmk(1014);
                // step begins at kcxwaz.muhwhc.cuaipi(159) and state at -55; block -162 reloads
                // both.
                int step = kcxwaz.muhwhc.cuaipi(159);
                int state = -55;
                
                while(true)
                {
                    // State is masked with scsrmk(653), as in uivcwt.
                    state ^= kcxwdw.scsrmk(653);
                    switch(state)
                    {
                        case -164:
                        {
                            switch(step)
                            {
                                case -152:
                                {
                                    if((text + kcxwdv.scsrmh(29482)).ToArray().Count() >= kcxwdw.scsrmk(6))
                                    {
                                        return kcxwal.ayapmv(seed, key, context);
                                    }
                                    
                                    // On a short text, step comes from kcxwed.mvrbsv.scsroh(108),
                                    // the same call that sets state at the bottom of this loop.
                                    step = kcxwed.mvrbsv.scsroh(108);
                                    break;
                                }
                                
                                case -151:
                                {
                                    step = -56;
                                    break;
                                }
                                
                                case -150:
                                {
                                    // Formats remainder with the scsrmh(28918) string, then stores
                                    // -55 in step; -55 is also state's start value, but the two
                                    // variables are matched separately.
                                    text = remainder.ToString(kcxwdv.scsrmh(28918));
                                    step = -55;
                                    break;
                                }
                                
                                case -149:
                                {
                                    return kcxwdw.scsrmk(0) != 0;
                                }
                                
                                default:
                                {
                                    // Unmatched step sets state from kcxvrc.hodhge(101) and
                                    // restarts.
                                    state = kcxvrc.hodhge(101);
                                    continue;
                                }
                            }
                            
                            // scsrmk(1101) masks step here, but masks state in ayapmv and igeebt.
                            step ^= kcxwdw.scsrmk(1101);
                            break;
                        }
                        
                        case -163:
                        {
                            // -163 stores -53 and restarts without the bottom assignment.
                            state = -53;
                            continue;
                        }
                        
                        case -162:
                        {
                            step = kcxwaz.muhwhc.cuaipi(159);
                            state = -55;
                            continue;
                        }
                        
                        case -161:
                        {
                            step ^= kcxwdw.scsrmk(1101);
                            break;
                        }
                    }
                    
                    state = kcxwed.mvrbsv.scsroh(108);
                }
            }
            
            return kcxwal.ayapmv(seed, key, context);
        }
    }

    /// <summary>
    /// Eighth link, forwarding to kcxwam.hmmtsx; outer labels 148 to 151, step labels -147 to -144.
    /// </summary>
    internal static class kcxwal
    {
        internal static bool ayapmv(ulong seed, string key, kcxwca context)
        {
            string text = default;
            seed %= (ulong)kcxwdw.scsrmk(1015);
            if((decimal)seed < kcxwdw.scsrmk(45))
            {
                if(seed % (ulong)kcxwdw.scsrmk(1016) < (ulong)kcxwdw.scsrmk(1017))
                {
                    seed ^= (ulong)kcxwdw.scsrmk(1018);
                }
                
                // For a nonzero divisor, remainder lies between 0 and the divisor minus one, e.g.
                // 0 to 9 for a divisor of 10.
                var remainder = seed % (ulong)kcxwdw.scsrmk(1019);
                // step starts from kcxwed.mvrbsv.scsroh(102) and state from scsrmk(521); block 149
                // reloads both.
                int step = kcxwed.mvrbsv.scsroh(102);
                int state = kcxwdw.scsrmk(521);
                
                while(true)
                {
                    // scsrmk(1101) masks state here; kcxwak applies the same value to step.
                    state ^= kcxwdw.scsrmk(1101);
                    switch(state)
                    {
                        case 148:
                        {
                            state = 53;
                            continue;
                        }
                        
                        case 149:
                        {
                            step = kcxwed.mvrbsv.scsroh(102);
                            state = kcxwdw.scsrmk(521);
                            continue;
                        }
                        
                        case 150:
                        {
                            switch(step)
                            {
                                case -147:
                                {
                                    // The scsrmh(28726) string is the fixed part of this link's
                                    // length test; on failure step becomes -19.
                                    if((text + kcxwdv.scsrmh(28726)).ToArray().Count() >= kcxwdw.scsrmk(6))
                                    {
                                        return kcxwam.hmmtsx(seed, key, context);
                                    }
                                    
                                    step = -19;
                                    break;
                                }
                                
                                case -146:
                                {
                                    text = remainder.ToString(kcxwdv.scsrmh(28699));
                                    step = -16;
                                    break;
                                }
                                
                                case -145:
                                {
                                    // -145 only moves step to -14.
                                    step = -14;
                                    break;
                                }
                                
                                case -144:
                                {
                                    return kcxwdw.scsrmk(0) != 0;
                                }
                                
                                default:
                                {
                                    // Unmatched step parks 52 in state without masking step.
                                    state = 52;
                                    continue;
                                }
                            }
                            
                            // scsrmk(1104) masks step in this method only.
                            step ^= kcxwdw.scsrmk(1104);
                            break;
                        }
                        
                        case 151:
                        {
                            step ^= kcxwdw.scsrmk(1104);
                            break;
                        }
                    }
                    
                    // Passes that break out of the outer switch set state from scsrmk(307).
                    state = kcxwdw.scsrmk(307);
                }
            }
            
            return kcxwam.hmmtsx(seed, key, context);
        }
    }

    /// <summary>
    /// Ninth link, forwarding to kcxwan.igeebt; outer labels 151 to 154 and step labels -162 to
    /// -159.
    /// </summary>
    internal static class kcxwam
    {
        internal static bool hmmtsx(ulong seed, string key, kcxwca context)
        {
            string text = default;
            seed %= (ulong)kcxwdw.scsrmk(1020);
            if((decimal)seed < kcxwdw.scsrmk(1021))
            {
                if(seed % (ulong)kcxwdw.scsrmk(1022) < (ulong)kcxwdw.scsrmk(1023))
                {
                    seed ^= (ulong)kcxwdw.scsrmk(1024);
                }
                
                var remainder = seed % (ulong)kcxwdw.scsrmk(1025);
                // step starts from kcxwed.mvrbsv.scsroh(109), the call kcxwah uses for its
                // unmatched-step state, and state starts from 57; block 151 reloads both.
                int step = kcxwed.mvrbsv.scsroh(109);
                int state = 57;
                
                while(true)
                {
                    // scsrmk(1106) masks state here and in phjpjg, and masks step in uivcwt.
                    state ^= kcxwdw.scsrmk(1106);
                    switch(state)
                    {
                        case 151:
                        {
                            step = kcxwed.mvrbsv.scsroh(109);
                            state = 57;
                            continue;
                        }
                        
                        case 152:
                        {
                            switch(step)
                            {
                                case -162:
                                {
                                    // Formats remainder with the scsrmh(28701) string and stores
                                    // -60, which picks the next branch only after the scsrmk(277)
                                    // mask.
                                    text = remainder.ToString(kcxwdv.scsrmh(28701));
                                    step = -60;
                                    break;
                                }
                                
                                case -161:
                                {
                                    step = -5;
                                    break;
                                }
                                
                                case -160:
                                {
                                    // Returns igeebt's result when text plus the scsrmh(28703)
                                    // string has scsrmk(6) or more chars; otherwise step becomes
                                    // -59.
                                    if((text + kcxwdv.scsrmh(28703)).ToArray().Count() >= kcxwdw.scsrmk(6))
                                    {
                                        return kcxwan.igeebt(seed, key, context);
                                    }
                                    
                                    step = -59;
                                    break;
                                }
                                
                                case -159:
                                {
                                    return kcxwdw.scsrmk(0) != 0;
                                }

                                default:
                                {
                                    // Unmatched step sets state from scsrmk(800).
                                    state = kcxwdw.scsrmk(800);
                                    continue;
                                }
                            }
                            
                            step ^= kcxwdw.scsrmk(277);
                            break;
                        }
                        
                        case 153:
                        {
                            // 153 stores 58 and restarts the pass.
                            state = 58;
                            continue;
                        }
                        
                        case 154:
                        {
                            step ^= kcxwdw.scsrmk(277);
                            break;
                        }
                    }
                    
                    // Passes that break out of the outer switch set state from scsrmk(931), the
                    // value phjpjg starts its step with.
                    state = kcxwdw.scsrmk(931);
                }
            }
                
            return kcxwan.igeebt(seed, key, context);
        }
    }

    /// <summary>
    /// Tenth link, forwarding to kcxwao.crcnrz; its state starts from IronXL.Cell.ckmfpm(114).
    /// </summary>
    internal static class kcxwan
    {
        internal static bool igeebt(ulong seed, string key, kcxwca context)
        {
            string text = default;
            seed %= (ulong)kcxwdw.scsrmk(1026);
            if((decimal)seed < kcxwdw.scsrmk(510))
            {
                if(seed % (ulong)kcxwdw.scsrmk(1027) < (ulong)kcxwdw.scsrmk(499))
                {
                    // The XOR with scsrmk(1028) is applied when the residue under scsrmk(1027) is
                    // below scsrmk(499).
                    seed ^= (ulong)kcxwdw.scsrmk(1028);
                }
                
                var remainder = seed % (ulong)kcxwdw.scsrmk(1029);
                // step starts from kcxvrc.hodhge(98), the call crcnrz uses for its bottom state;
                // block -150 reloads both start values.
                int step = kcxvrc.hodhge(98);
                int state = IronXL.Cell.ckmfpm(114);
                
                while(true)
                {
                    // scsrmk(1101) masks state here as in ayapmv, so the two methods map stored
                    // numbers to labels the same way.
                    state ^= kcxwdw.scsrmk(1101);
                    switch(state)
                    {
                        case -150:
                        {
                            step = kcxvrc.hodhge(98);
                            state = IronXL.Cell.ckmfpm(114);
                            continue;
                        }
                        
                        case -149:
                        {
                            state = -54;
                            continue;
                        }
                        
                        case -148:
                        {
                            switch(step)
                            {   
                                // This step label -148 shares its number with the enclosing outer
                                // label but is compared against step, not state, so the two do not
                                // interfere.
                                case -148:
                                {
                                    if((text + kcxwdv.scsrmh(29176)).ToArray().Count() >= kcxwdw.scsrmk(6))
                                    {
                                        return kcxwao.crcnrz(seed, key, context);
                                    }
                                    
                                    step = -51;
                                    break;
                                }
                                
                                case -147:
                                {
                                    // Formats remainder with the scsrmh(29164) string and stores
                                    // -50 for the mask below.
                                    text = remainder.ToString(kcxwdv.scsrmh(29164));
                                    step = -50;
                                    break;
                                }
                                
                                case -146:
                                {
                                    // -146 only relabels step to -52.
                                    step = -52;
                                    break;
                                }
                                
                                case -145:
                                {
                                    return kcxwdw.scsrmk(0) != 0;
                                }
                                
                                default:
                                {
                                    // Unmatched step stores -53 in state and restarts.
                                    state = -53;
                                    continue;
                                }
                            }
                            
                            // scsrmk(1103) masks step only in this method.
                            step ^= kcxwdw.scsrmk(1103);
                            break;
                        }
                        
                        case -147:
                        {
                            step ^= kcxwdw.scsrmk(1103);
                            break;
                        }
                    }
                    
                    // Passes that break out of the outer switch set state from
                    // kcxwed.mvrbsv.scsroh(106).
                    state = kcxwed.mvrbsv.scsroh(106);
                }
            }
            
            return kcxwao.crcnrz(seed, key, context);
        }
    }

    /// <summary>
    /// Eleventh link, forwarding to kcxwap.phjpjg; its step and state both start from
    /// kcxwaz.muhwhc.cuaipi, with 164 and 150.
    /// </summary>
    internal static class kcxwao
    {
        internal static bool crcnrz(ulong seed, string key, kcxwca context)
        {
            string text = default;
            seed %= (ulong)kcxwdw.scsrmk(1030);
            if((decimal)seed < kcxwdw.scsrmk(883))
            {
                // scsrmk(1004) bounds the residue as in qybmir, but the divisor here is
                // scsrmk(489).
                if(seed % (ulong)kcxwdw.scsrmk(489) < (ulong)kcxwdw.scsrmk(1004))
                {
                    seed ^= (ulong)kcxwdw.scsrmk(1031);
                }
                
                var remainder = seed % (ulong)kcxwdw.scsrmk(1032);
                int step = kcxwaz.muhwhc.cuaipi(164);
                int state = kcxwaz.muhwhc.cuaipi(150);
                
                while(true)
                {
                    // scsrmk(1100) masks state here and also masks step in the -145 and -143
                    // blocks, so one value drives both selections.
                    state ^= kcxwdw.scsrmk(1100);
                    switch(state)
                    {
                        case -146:
                        {
                            state = -50;
                            continue;
                        }
                        
                        case -145:
                        {
                            switch(step)
                            {
                                case -159:
                                {
                                    // A text of at least scsrmk(6) chars together with the
                                    // scsrmh(29146) string hands off to phjpjg; otherwise step
                                    // becomes -60.
                                    if((text + kcxwdv.scsrmh(29146)).ToArray().Count() >= kcxwdw.scsrmk(6))
                                    {
                                        return kcxwap.phjpjg(seed, key, context);
                                    }
                                    
                                    step = -60;
                                    break;
                                }
                                
                                case -158:
                                {
                                    text = remainder.ToString(kcxwdv.scsrmh(29076));
                                    step = -63;
                                    break;
                                }
                                
                                case -157:
                                {
                                    // -157 sets step from kcxvrc.hodhge(89), the call qybmir's
                                    // -153 block uses for state.
                                    step = kcxvrc.hodhge(89);
                                    break;
                                }
                                
                                case -156:
                                {
                                    return kcxwdw.scsrmk(0) != 0;
                                }
                                
                                default:
                                {
                                    // Unmatched step stores -48 in state and restarts.
                                    state = -48;
                                    continue;
                                }
                            }
                            
                            step ^= kcxwdw.scsrmk(1100);
                            break;
                        }
                        
                        case -144:
                        {
                            step = kcxwaz.muhwhc.cuaipi(164);
                            state = kcxwaz.muhwhc.cuaipi(150);
                            continue;
                        }
                        
                        case -143:
                        {
                            step ^= kcxwdw.scsrmk(1100);
                            break;
                        }
                    }
                    
                    // Passes that break out of the outer switch set state from kcxvrc.hodhge(98).
                    state = kcxvrc.hodhge(98);
                }
            }
            
            return kcxwap.phjpjg(seed, key, context);
        }
    }

    /// <summary>
    /// Twelfth link, forwarding to kcxwaq.uivcwt; step labels 160 to 163 and outer labels -160 to
    /// -157.
    /// </summary>
    internal static class kcxwap
    {
        internal static bool phjpjg(ulong seed, string key, kcxwca context)
        {
            string text = default;
            seed %= (ulong)kcxwdw.scsrmk(1033);
            if((decimal)seed < kcxwdw.scsrmk(1034))
            {
                if(seed % (ulong)kcxwdw.scsrmk(469) < (ulong)kcxwdw.scsrmk(542))
                {
                    seed ^= (ulong)kcxwdw.scsrmk(1035);
                }
                
                var remainder = seed % (ulong)kcxwdw.scsrmk(1036);
                // step starts from scsrmk(931) and state from -64; -160 reloads both.
                int step = kcxwdw.scsrmk(931);
                int state = -64;
                
                while(true)
                {
                    // Masked with scsrmk(1106), as in hmmtsx.
                    state ^= kcxwdw.scsrmk(1106);
                    switch(state)
                    {
                        case -160:
                        {
                            step = kcxwdw.scsrmk(931);
                            state = -64;
                            continue;
                        }
                        
                        case -159:
                        {
                            switch(step)
                            {
                                case 160 :
                                {
                                    if((text + kcxwdv.scsrmh(29067)).ToArray().Count() >= kcxwdw.scsrmk(6))
                                    {
                                        return kcxwaq.uivcwt(seed, key, context);
                                    }
                                    
                                    step = 58;
                                    break;
                                }
                                
                                case 161 :
                                {
                                    // 161 sets step from scsrmk(1071) rather than a literal.
                                    step = kcxwdw.scsrmk(1071);
                                    break;
                                }
                                
                                case 162 :
                                {
                                    // Formats remainder with the scsrmh(29046) string and stores
                                    // 57 for the scsrmk(1096) mask.
                                    text = remainder.ToString(kcxwdv.scsrmh(29046));
                                    step = 57;
                                    break;
                                }
                                
                                case 163 :
                                {
                                    return kcxwdw.scsrmk(0) != 0;
                                }
                                
                                default:
                                {
                                    // Unmatched step stores -61 in state and restarts.
                                    state = -61;
                                    continue;
                                }
                            }
                            
                            // scsrmk(1096) masks step only in this method.
                            step ^= kcxwdw.scsrmk(1096);
                            break;
                        }
                        
                        case -158 :
                        {
                            // -158 stores -63 and restarts without the bottom assignment.
                            state = -63;
                            continue;
                        }
                        
                        case -157 :
                        {
                            step ^= kcxwdw.scsrmk(1096);
                            break;
                        }
                    }
                    
                    state = kcxwaz.muhwhc.cuaipi(164);
                }
            }
            
            return kcxwaq.uivcwt(seed, key, context);
        }
    }

    /// <summary>
    /// Thirteenth link; it passes the seed on to kcxwar.ovknnc.
    /// </summary>
    internal static class kcxwaq
    {
        internal static bool uivcwt(ulong seed, string key, kcxwca context)
        {
            string text = default;
            seed %= (ulong)kcxwdw.scsrmk(1037);
            // scsrmk(127) is the threshold here and also the step value kcxwah stores after a
            // short text.
            if((decimal)seed < kcxwdw.scsrmk(127))
            {
                if(seed % (ulong)kcxwdw.scsrmk(1038) < (ulong)kcxwdw.scsrmk(1039))
                {
                    seed ^= (ulong)kcxwdw.scsrmk(1040);
                }
                
                var remainder = seed % (ulong)kcxwdw.scsrmk(1041);
                // step starts at scsrmk(5) and state at -8; -147 reloads both.
                int step = kcxwdw.scsrmk(5);
                int state = -8;
                
                while(true)
                {
                    // scsrmk(653) masks state as in envasv.
                    state ^= kcxwdw.scsrmk(653);
                    switch(state)
                    {
                        case -149:
                        {
                            // -149 sets state from kcxvrc.hodhge(92), the call kcxwae uses for its
                            // first step.
                            state = kcxvrc.hodhge(92);
                            continue;
                        }
                        
                        case -148:
                        {
                            switch(step)
                            {
                                case 159:
                                {
                                    step = 60;
                                    break;
                                }
                                
                                case 160:
                                {
                                    if((text + kcxwdv.scsrmh(29025)).ToArray().Count() >= kcxwdw.scsrmk(6))
                                    {
                                        return kcxwar.ovknnc(seed, key, context);
                                    }
                                    
                                    // A short text sets step from scsrmk(1).
                                    step = kcxwdw.scsrmk(1);
                                    break;
                                }
                                
                                case 161:
                                {
                                    // Formats remainder with the scsrmh(29011) string and stores 3
                                    // for the mask.
                                    text = remainder.ToString(kcxwdv.scsrmh(29011));
                                    step = 3;
                                    break;
                                }
                                
                                case 162:
                                {
                                    return kcxwdw.scsrmk(0) != 0;
                                }
                                
                                default:
                                {
                                    state = -5;
                                    continue;
                                }
                            }
                            
                            // scsrmk(1106) masks step here, though it masks state in hmmtsx and
                            // phjpjg.
                            step ^= kcxwdw.scsrmk(1106);
                            break;
                        }
                        
                        case -147:
                        {
                            step = kcxwdw.scsrmk(5);
                            state = -8;
                            continue;
                        }
                        
                        case -146:
                        {
                            step ^= kcxwdw.scsrmk(1106);
                            break;
                        }
                    }
                    
                    state = kcxwed.mvrbsv.scsroh(109);
                }
            }
            
            // This is the final hand-off. When no link returned through its scsrmk(0) branch,
            // whatever ovknnc returns for the seed as reduced here becomes the answer of the whole
            // chain.
            return kcxwar.ovknnc(seed, key, context);
        }
    }
}
