/*
 * Runs chains of static methods that each take a ulong seed, reduce it modulo a value from
 * jpjcjf.wfdlyg, and then run two switch loops whose case order comes from XOR-ing a state number
 * with table values. Each loop either forwards the seed, key and product to the next method in the
 * chain or ends within the method. The first chain runs lhbcyp, rmsefb, bxmudk, jnrvhv, afylgf,
 * igypyc, tiiwxu, smrtww, dfcmog and wwcrsv into oyywut, which returns jpjcgm.rdybjm's answer for
 * the key and product unless the static tripped flag is set. The second chain starts at qjyxpe
 * with a seed from the table and runs vjysun and lghhao into jpjcdx.rpmxpp, returning nothing.
 * Which cases run, and whether a loop ends at all, depends on the integers from jpjcjf.wfdlyg,
 * jpjchj.jstjju, jpjchp.clmcqf and DataValidation.ddavmd and on the strings from jpjcje.wfdlyd.
 * The only state shared between calls is tripped, which nothing in this file sets back to false.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the boolean chain; its single method either hands off to jpjcdk.rmsefb or
    /// decides on its own, and it has no fields.
    /// </summary>
    internal static class jpjcdj
    {
        /// <summary>
        /// When the seed is forwarded, both the return value and message come from the later links.
        /// On the local exit, message holds null or the text formatted in case 151, depending on
        /// which cases ran.
        /// </summary>
        internal static bool lhbcyp(ulong seed, string key, jpjchf product, out string message)
        {
            // An out parameter must be assigned before any return, so it starts as null and is
            // replaced only by a forwarded call or by the formatting case.
            message = null;
            // Stays 0 until the hashing case runs; if the length test is reached first, it
            // measures the text "0".
            int hash = default;
            // Reducing first bounds every later comparison by this divisor. A zero divisor would
            // throw DivideByZeroException, and a negative table value becomes a very large ulong
            // divisor after the cast.
            seed %= (ulong)jpjcjf.wfdlyg(736);
            // Set only by the case that also stops the search, and read once afterwards to decide
            // whether the seed is XOR-ed.
            bool scramble = false;
            bool searching = true;
            // Starting value for the dispatch. Each pass XORs the current value with the same mask
            // before the switch, so for given table values the case sequence is the same on every
            // call.
            int state = jpjchj.jstjju(124);
            // There is no counter. The loop stops only when a case clears searching or returns, so
            // a value that never XORs onto a listed label keeps cycling through default.
            while (searching)
            {
                // To trace by hand, XOR the value a case assigned with the mask. For instance, -2
                // ^ 155 is -155 and -4 ^ 155 is -153, because only the low bits of a negative int
                // change.
                state ^= jpjcjf.wfdlyg(498);
                // Only four labels are listed. Any other result goes to default, which reloads the
                // starting value so the next XOR repeats the first pass.
                switch (state)
                {
                    case -156:
                        {
                            // Seeds at or above this threshold leave at once and carry the
                            // reduced, unscrambled seed into the next link.
                            if (seed >= (ulong)jpjcjf.wfdlyg(47))
                            {
                                // The callee's result and message pass straight through; nothing
                                // after this point runs for a forwarded seed.
                                return jpjcdk.rmsefb(seed, key, product, out message);
                            }

                            // The raw number assigned here picks the next case only after the
                            // following pass XORs it with the mask.
                            state = -2;
                            break;
                        }
                    case -155:
                        {
                            // Tests the seed's remainder against a second bound. Reaching the
                            // bound ends the search without scrambling; otherwise flow continues
                            // through state -4.
                            if (seed % (ulong)jpjcjf.wfdlyg(737) >= (ulong)jpjcjf.wfdlyg(37))
                            {
                                searching = false;
                                // This break leaves only the switch; the while loop ends because
                                // searching is false when it is next tested.
                                break;
                            }

                            state = -4;
                            break;
                        }
                    case -154:
                        {
                            // A redirect with no effect on seed, scramble or message.
                            state = -3;
                            break;
                        }
                    case -153:
                        {
                            // Marks the seed for the XOR below and ends the search in the same
                            // pass.
                            scramble = true;
                            searching = false;
                            break;
                        }
                    default:
                        {
                            // Reloading the start value lets an unmatched result retry from the
                            // beginning instead of leaving the loop.
                            state = jpjchj.jstjju(124);
                            break;
                        }
                }
            }

            // The XOR is applied at most once per call, after the search has ended.
            if (scramble)
            {
                // A negative table value is sign-extended by the cast, so the XOR would also flip
                // the seed's high bits; ulong XOR itself cannot overflow.
                seed ^= (ulong)jpjcjf.wfdlyg(738);
            }

            // Only this remainder feeds the hash. The seed itself is what gets formatted into
            // message and forwarded.
            var remainder = seed % (ulong)jpjcjf.wfdlyg(739);
            // This loop has no exit flag. It ends only by returning, either through the forward
            // call or through the boolean return case.
            int step = jpjcjf.wfdlyg(8);
            while (true)
            {
                // Same scheme as the first loop with its own mask: each case writes a raw number
                // that the next XOR turns into the following label.
                step ^= jpjcjf.wfdlyg(1099);
                switch (step)
                {
                    case 149:
                        {
                            message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                            step = 9;
                            break;
                        }
                    case 150:
                        {
                            // Formats the remainder with a format string from the table and hashes
                            // the text. string.GetHashCode can differ between processes on
                            // runtimes that randomize it, so the length test below may vary from
                            // run to run.
                            hash = remainder.ToString(jpjcje.wfdlyd(15617)).GetHashCode();
                            step = 11;
                            break;
                        }
                    case 151:
                        {
                            // Writes the reduced, possibly XOR-ed seed into message. The composite
                            // format string comes from the table, and a placeholder index above
                            // zero would throw FormatException.
                            message = string.Format(jpjcje.wfdlyd(15623), seed);
                            step = 6;
                            break;
                        }
                    case 152:
                        {
                            // A string enumerates as chars, so this counts the hash's decimal
                            // digits plus the table string's length. A hash of -1234 contributes 5
                            // characters; with a 3-character string the total is 8. At or above
                            // the threshold, the call forwards.
                            if (hash.ToString().ToArray().Concat(jpjcje.wfdlyd(15636)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                return jpjcdk.rmsefb(seed, key, product, out message);
                            }

                            step = 4;
                            break;
                        }
                    case 153:
                        {
                            // The next raw step comes from the table rather than a literal, so the
                            // case it leads to depends on both that value and the mask.
                            step = jpjcjf.wfdlyg(34);
                            break;
                        }
                    case 154:
                        {
                            // The method's own verdict is true only when jpjcjf.wfdlyg(0) is
                            // nonzero; message keeps whatever this call last assigned.
                            return jpjcjf.wfdlyg(0) != 0;
                        }
                    default:
                        {
                            // Unmatched steps restart the sequence from the table start value.
                            step = jpjcjf.wfdlyg(8);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Second link: the same two-phase shape as jpjcdj, forwarding to jpjcdl.bxmudk.
    /// </summary>
    internal static class jpjcdk
    {
        /// <summary>
        /// Receives a seed the caller already reduced and reduces it again by its own divisor, so
        /// each link narrows the seed by its own modulus before testing it.
        /// </summary>
        internal static bool rmsefb(ulong seed, string key, jpjchf product, out string message)
        {
            message = null;
            int hash = default;
            // If this divisor exceeds the incoming seed, the modulo leaves the seed unchanged; for
            // example, 37 % 50 stays 37.
            seed %= (ulong)jpjcjf.wfdlyg(594);
            bool scramble = false;
            bool searching = true;
            // The start value comes from jpjchp.clmcqf while the mask comes from jpjcjf.wfdlyg, so
            // two tables together fix the case order.
            int state = jpjchp.clmcqf(126);
            while (searching)
            {
                state ^= jpjcjf.wfdlyg(1105);
                switch (state)
                {
                    case -152:
                        {
                            // A redirect only; -15 becomes a label once it is XOR-ed on the next
                            // pass.
                            state = -15;
                            break;
                        }
                    case -151:
                        {
                            // Forwards the reduced, unscrambled seed; seeds below the threshold
                            // continue to the remainder test.
                            if (seed >= (ulong)jpjcjf.wfdlyg(740))
                            {
                                return jpjcdl.bxmudk(seed, key, product, out message);
                            }

                            state = -13;
                            break;
                        }
                    case -150:
                        {
                            // Ending the search here leaves scramble false, so the seed reaches
                            // the remainder step without the XOR.
                            if (seed % (ulong)jpjcjf.wfdlyg(741) >= (ulong)jpjcjf.wfdlyg(7))
                            {
                                searching = false;
                                break;
                            }

                            // Even this fall-through state is fetched from a table rather than
                            // written as a literal.
                            state = jpjchp.clmcqf(116);
                            break;
                        }
                    case -149:
                        {
                            // The only place in this method where scramble becomes true.
                            scramble = true;
                            searching = false;
                            break;
                        }
                    default:
                        {
                            state = jpjchp.clmcqf(126);
                            break;
                        }
                }
            }

            if (scramble)
            {
                // Because the XOR lies between the two loops, a seed forwarded from the step loop
                // carries it whenever scramble was set, unlike one forwarded from the search loop.
                seed ^= (ulong)jpjcjf.wfdlyg(742);
            }

            var remainder = seed % (ulong)jpjcjf.wfdlyg(743);
            int step = jpjcjf.wfdlyg(8);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(771);
                switch (step)
                {
                    case 146:
                        {
                            // Hash codes can be negative, which adds a minus sign to the character
                            // count measured later.
                            hash = remainder.ToString(jpjcje.wfdlyd(8949)).GetHashCode();
                            step = 3;
                            break;
                        }
                    case 147:
                        {
                            // This text survives only if the method returns on its own; a forward
                            // replaces it through the callee's out parameter.
                            message = string.Format(jpjcje.wfdlyd(8955), seed);
                            step = 2;
                            break;
                        }
                    case 148:
                        {
                            // Forwards when the combined character count reaches the threshold;
                            // otherwise the step moves on toward the local return.
                            if (hash.ToString().ToArray().Concat(jpjcje.wfdlyd(8904)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                return jpjcdl.bxmudk(seed, key, product, out message);
                            }

                            step = jpjcjf.wfdlyg(7);
                            break;
                        }
                    case 149:
                        {
                            message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                            step = 0;
                            break;
                        }
                    case 150:
                        {
                            // Pure redirect between step numbers.
                            step = 1;
                            break;
                        }
                    case 151:
                        {
                            // Local verdict, reached only when neither loop forwarded.
                            return jpjcjf.wfdlyg(0) != 0;
                        }
                    default:
                        {
                            step = jpjcjf.wfdlyg(8);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Third link, forwarding to jpjcdm.jnrvhv.
    /// </summary>
    internal static class jpjcdl
    {
        /// <summary>
        /// The label order inside each switch differs from the previous link's, but only the XOR-ed
        /// value decides which case runs, not the order in which cases appear.
        /// </summary>
        internal static bool bxmudk(ulong seed, string key, jpjchf product, out string message)
        {
            message = null;
            int hash = default;
            // Its own divisor, again applied before any threshold test.
            seed %= (ulong)jpjcjf.wfdlyg(744);
            bool scramble = false;
            bool searching = true;
            // Takes its start value from IronXL.DataValidations.DataValidation.ddavmd; default
            // reloads the same value so retries begin identically.
            int state = IronXL.DataValidations.DataValidation.ddavmd(106);
            while (searching)
            {
                state ^= jpjcjf.wfdlyg(1107);
                switch (state)
                {
                    case -157:
                        {
                            state = jpjchp.clmcqf(118);
                            break;
                        }
                    case -156:
                        {
                            // Reaching the remainder bound ends the search unscrambled; otherwise
                            // flow moves through state -2.
                            if (seed % (ulong)jpjcjf.wfdlyg(746) >= (ulong)jpjcjf.wfdlyg(38))
                            {
                                searching = false;
                                break;
                            }

                            state = -2;
                            break;
                        }
                    case -155:
                        {
                            // Threshold forward with the reduced seed, before any scrambling.
                            if (seed >= (ulong)jpjcjf.wfdlyg(745))
                            {
                                return jpjcdm.jnrvhv(seed, key, product, out message);
                            }

                            state = -4;
                            break;
                        }
                    case -154:
                        {
                            // Sets the flag and stops the search in one pass.
                            scramble = true;
                            searching = false;
                            break;
                        }
                    default:
                        {
                            state = IronXL.DataValidations.DataValidation.ddavmd(106);
                            break;
                        }
                }
            }

            if (scramble)
            {
                // Applied once, between the loops, and only when the scramble case ran.
                seed ^= (ulong)jpjcjf.wfdlyg(747);
            }

            var remainder = seed % (ulong)jpjcjf.wfdlyg(748);
            // The step loop starts from jpjchj.jstjju and its default resets to the same value.
            int step = jpjchj.jstjju(123);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(498);
                switch (step)
                {
                    case -158:
                        {
                            step = -7;
                            break;
                        }
                    case -157:
                        {
                            // Character-count forward, as in the earlier links, with this method's
                            // own table string.
                            if (hash.ToString().ToArray().Concat(jpjcje.wfdlyd(8872)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                return jpjcdm.jnrvhv(seed, key, product, out message);
                            }

                            step = -3;
                            break;
                        }
                    case -156:
                        {
                            message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                            step = -4;
                            break;
                        }
                    case -155:
                        {
                            // Until this case runs, hash stays 0.
                            hash = remainder.ToString(jpjcje.wfdlyd(8883)).GetHashCode();
                            step = -8;
                            break;
                        }
                    case -154:
                        {
                            // After formatting, the next step is taken from jpjchj.jstjju rather
                            // than a literal.
                            message = string.Format(jpjcje.wfdlyd(8881), seed);
                            step = jpjchj.jstjju(124);
                            break;
                        }
                    case -153:
                        {
                            // Returns whether jpjcjf.wfdlyg(0) is nonzero.
                            return jpjcjf.wfdlyg(0) != 0;
                        }
                    default:
                        {
                            step = jpjchj.jstjju(123);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Fourth link, forwarding to jpjcdn.afylgf.
    /// </summary>
    internal static class jpjcdm
    {
        /// <summary>
        /// All labels here are positive (146 to 153 and -149 to -144 in the two loops), so each
        /// start value and mask pair must XOR onto those numbers for any case to run.
        /// </summary>
        internal static bool jnrvhv(ulong seed, string key, jpjchf product, out string message)
        {
            message = null;
            int hash = default;
            // Reduction by this link's own modulus.
            seed %= (ulong)jpjcjf.wfdlyg(749);
            bool scramble = false;
            bool searching = true;
            // The start value and the default reset both read jpjcjf.wfdlyg(34), so a retry
            // repeats the first pass.
            int state = jpjcjf.wfdlyg(34);
            while (searching)
            {
                state ^= jpjcjf.wfdlyg(1105);
                switch (state)
                {
                    case 146:
                        {
                            // Redirect; the literal maps to a label only after the next XOR.
                            state = 11;
                            break;
                        }
                    case 147:
                        {
                            // Seeds at or above the threshold go on unscrambled.
                            if (seed >= (ulong)jpjcjf.wfdlyg(750))
                            {
                                return jpjcdn.afylgf(seed, key, product, out message);
                            }

                            state = 13;
                            break;
                        }
                    case 148:
                        {
                            // Ends the search with scramble still false when the remainder reaches
                            // the bound.
                            if (seed % (ulong)jpjcjf.wfdlyg(751) >= (ulong)jpjcjf.wfdlyg(4))
                            {
                                searching = false;
                                break;
                            }

                            state = 12;
                            break;
                        }
                    case 149:
                        {
                            // Flag for the XOR after the loop.
                            scramble = true;
                            searching = false;
                            break;
                        }
                    default:
                        {
                            state = jpjcjf.wfdlyg(34);
                            break;
                        }
                }
            }

            if (scramble)
            {
                // The scrambled seed is what the step loop formats and forwards.
                seed ^= (ulong)jpjcjf.wfdlyg(752);
            }

            var remainder = seed % (ulong)jpjcjf.wfdlyg(753);
            // The step loop's start value comes from jpjchp.clmcqf(96), with the mask from
            // jpjcjf.wfdlyg(224).
            int step = jpjchp.clmcqf(96);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(224);
                switch (step)
                {
                    case -149:
                        {
                            step = -9;
                            break;
                        }
                    case -148:
                        {
                            // Forwards on the combined length of the hash text and the table
                            // string.
                            if (hash.ToString().ToArray().Concat(jpjcje.wfdlyd(8860)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                return jpjcdn.afylgf(seed, key, product, out message);
                            }

                            step = -13;
                            break;
                        }
                    case -147:
                        {
                            // The next step is read from jpjchp.clmcqf(126) rather than written as
                            // a literal.
                            hash = remainder.ToString(jpjcje.wfdlyd(8807)).GetHashCode();
                            step = jpjchp.clmcqf(126);
                            break;
                        }
                    case -146:
                        {
                            message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                            step = -20;
                            break;
                        }
                    case -145:
                        {
                            // Formats the seed into message; a later forward overwrites it.
                            message = string.Format(jpjcje.wfdlyd(8805), seed);
                            step = -14;
                            break;
                        }
                    case -144:
                        {
                            // Local boolean verdict.
                            return jpjcjf.wfdlyg(0) != 0;
                        }
                    default:
                        {
                            step = jpjchp.clmcqf(96);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Fifth link, forwarding to jpjcdo.igypyc.
    /// </summary>
    internal static class jpjcdn
    {
        /// <summary>
        /// Same contract as the previous links: it either returns the later links' verdict and
        /// message or decides here.
        /// </summary>
        internal static bool afylgf(ulong seed, string key, jpjchf product, out string message)
        {
            message = null;
            int hash = default;
            seed %= (ulong)jpjcjf.wfdlyg(754);
            bool scramble = false;
            bool searching = true;
            // Start value and default reset both come from jpjchp.clmcqf(112).
            int state = jpjchp.clmcqf(112);
            while (searching)
            {
                state ^= jpjcjf.wfdlyg(425);
                switch (state)
                {
                    case -149:
                        {
                            // Unscrambled threshold forward.
                            if (seed >= (ulong)jpjcjf.wfdlyg(755))
                            {
                                return jpjcdo.igypyc(seed, key, product, out message);
                            }

                            state = -16;
                            break;
                        }
                    case -148:
                        {
                            state = -15;
                            break;
                        }
                    case -147:
                        {
                            // Uses its own divisor and bound for the remainder test that ends the
                            // search without scrambling.
                            if (seed % (ulong)jpjcjf.wfdlyg(700) >= (ulong)jpjcjf.wfdlyg(7))
                            {
                                searching = false;
                                break;
                            }

                            // The fall-through state comes from the table.
                            state = jpjchp.clmcqf(105);
                            break;
                        }
                    case -146:
                        {
                            // The only scramble assignment in this method.
                            scramble = true;
                            searching = false;
                            break;
                        }
                    default:
                        {
                            state = jpjchp.clmcqf(112);
                            break;
                        }
                }
            }

            if (scramble)
            {
                // Single XOR between the loops.
                seed ^= (ulong)jpjcjf.wfdlyg(756);
            }

            // The remainder feeds only the hash.
            var remainder = seed % (ulong)jpjcjf.wfdlyg(757);
            int step = jpjcjf.wfdlyg(8);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(224);
                switch (step)
                {
                    case 150:
                        {
                            // Forward test on the character count.
                            if (hash.ToString().ToArray().Concat(jpjcje.wfdlyd(8787)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                return jpjcdo.igypyc(seed, key, product, out message);
                            }

                            step = 4;
                            break;
                        }
                    case 151:
                        {
                            step = 11;
                            break;
                        }
                    case 152:
                        {
                            // Formats the seed into message.
                            message = string.Format(jpjcje.wfdlyd(8794), seed);
                            step = 6;
                            break;
                        }
                    case 153:
                        {
                            // Hash of the formatted remainder, later measured in characters.
                            hash = remainder.ToString(jpjcje.wfdlyd(8747)).GetHashCode();
                            step = 10;
                            break;
                        }
                    case 154:
                        {
                            message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                            // The next step after this case comes from jpjcjf.wfdlyg(44).
                            step = jpjcjf.wfdlyg(44);
                            break;
                        }
                    case 155:
                        {
                            // Local verdict.
                            return jpjcjf.wfdlyg(0) != 0;
                        }
                    default:
                        {
                            step = jpjcjf.wfdlyg(8);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Sixth link, forwarding to jpjcdp.tiiwxu.
    /// </summary>
    internal static class jpjcdo
    {
        /// <summary>
        /// The seed is reduced by this link's own divisor and then runs through the same two loops.
        /// </summary>
        internal static bool igypyc(ulong seed, string key, jpjchf product, out string message)
        {
            message = null;
            int hash = default;
            seed %= (ulong)jpjcjf.wfdlyg(758);
            bool scramble = false;
            bool searching = true;
            // Start value jpjcjf.wfdlyg(1); default reloads it.
            int state = jpjcjf.wfdlyg(1);
            while (searching)
            {
                state ^= jpjcjf.wfdlyg(425);
                switch (state)
                {
                    case 154:
                        {
                            state = 7;
                            break;
                        }
                    case 155:
                        {
                            // Remainder reaching the bound ends the search unscrambled.
                            if (seed % (ulong)jpjcjf.wfdlyg(760) >= (ulong)jpjcjf.wfdlyg(7))
                            {
                                searching = false;
                                break;
                            }

                            state = 0;
                            break;
                        }
                    case 156:
                        {
                            // Forwards at or above the threshold.
                            if (seed >= (ulong)jpjcjf.wfdlyg(759))
                            {
                                return jpjcdp.tiiwxu(seed, key, product, out message);
                            }

                            // The fall-through state comes from the table.
                            state = jpjcjf.wfdlyg(4);
                            break;
                        }
                    case 157:
                        {
                            scramble = true;
                            searching = false;
                            break;
                        }
                    default:
                        {
                            state = jpjcjf.wfdlyg(1);
                            break;
                        }
                }
            }

            if (scramble)
            {
                // Applied only after the scramble case.
                seed ^= (ulong)jpjcjf.wfdlyg(761);
            }

            var remainder = seed % (ulong)jpjcjf.wfdlyg(762);
            // The step loop starts from jpjchp.clmcqf(126).
            int step = jpjchp.clmcqf(126);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1107);
                switch (step)
                {
                    case -152:
                        {
                            // The next step after hashing comes from jpjchp.clmcqf(105).
                            hash = remainder.ToString(jpjcje.wfdlyd(8708)).GetHashCode();
                            step = jpjchp.clmcqf(105);
                            break;
                        }
                    case -151:
                        {
                            step = -15;
                            break;
                        }
                    case -150:
                        {
                            message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                            step = -11;
                            break;
                        }
                    case -149:
                        {
                            // Forwards when the combined count reaches the threshold.
                            if (hash.ToString().ToArray().Concat(jpjcje.wfdlyd(8714)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                return jpjcdp.tiiwxu(seed, key, product, out message);
                            }

                            step = -12;
                            break;
                        }
                    case -148:
                        {
                            // Message formatting; overwritten if a forward follows.
                            message = string.Format(jpjcje.wfdlyd(8717), seed);
                            step = -14;
                            break;
                        }
                    case -147:
                        {
                            // Local verdict.
                            return jpjcjf.wfdlyg(0) != 0;
                        }
                    default:
                        {
                            step = jpjchp.clmcqf(126);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Seventh link, forwarding to jpjcdq.smrtww.
    /// </summary>
    internal static class jpjcdp
    {
        /// <summary>
        /// Same two-loop shape; only the table indices and literal step numbers differ from its
        /// neighbours.
        /// </summary>
        internal static bool tiiwxu(ulong seed, string key, jpjchf product, out string message)
        {
            message = null;
            int hash = default;
            seed %= (ulong)jpjcjf.wfdlyg(763);
            bool scramble = false;
            bool searching = true;
            // The start value and the default reset are both jpjcjf.wfdlyg(7).
            int state = jpjcjf.wfdlyg(7);
            while (searching)
            {
                state ^= jpjcjf.wfdlyg(224);
                switch (state)
                {
                    case 151:
                        {
                            state = 11;
                            break;
                        }
                    case 152:
                        {
                            // Unscrambled threshold forward.
                            if (seed >= (ulong)jpjcjf.wfdlyg(764))
                            {
                                return jpjcdq.smrtww(seed, key, product, out message);
                            }

                            state = 5;
                            break;
                        }
                    case 153:
                        {
                            // Remainder bound check that ends the search without the XOR.
                            if (seed % (ulong)jpjcjf.wfdlyg(765) >= (ulong)jpjcjf.wfdlyg(18))
                            {
                                searching = false;
                                break;
                            }

                            state = jpjcjf.wfdlyg(4);
                            break;
                        }
                    case 154:
                        {
                            // Sets scramble and stops the search.
                            scramble = true;
                            searching = false;
                            break;
                        }
                    default:
                        {
                            state = jpjcjf.wfdlyg(7);
                            break;
                        }
                }
            }

            if (scramble)
            {
                // Scramble XOR, applied once.
                seed ^= (ulong)jpjcjf.wfdlyg(414);
            }

            var remainder = seed % (ulong)jpjcjf.wfdlyg(766);
            // The step loop starts at jpjcjf.wfdlyg(8), with the mask from index 498.
            int step = jpjcjf.wfdlyg(8);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(498);
                switch (step)
                {
                    case 156:
                        {
                            // Character-count forward.
                            if (hash.ToString().ToArray().Concat(jpjcje.wfdlyd(9208)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                return jpjcdq.smrtww(seed, key, product, out message);
                            }

                            step = 4;
                            break;
                        }
                    case 157:
                        {
                            step = jpjcjf.wfdlyg(4);
                            break;
                        }
                    case 158:
                        {
                            // Hashes the formatted remainder.
                            hash = remainder.ToString(jpjcje.wfdlyd(9152)).GetHashCode();
                            step = 7;
                            break;
                        }
                    case 159:
                        {
                            // Formats the seed; the literal 59 that follows becomes a label only
                            // after the XOR.
                            message = string.Format(jpjcje.wfdlyd(9158), seed);
                            step = 59;
                            break;
                        }
                    case 160:
                        {
                            message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                            step = 58;
                            break;
                        }
                    case 161:
                        {
                            // Local verdict.
                            return jpjcjf.wfdlyg(0) != 0;
                        }
                    default:
                        {
                            step = jpjcjf.wfdlyg(8);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Eighth link, forwarding to jpjcdr.dfcmog.
    /// </summary>
    internal static class jpjcdq
    {
        /// <summary>
        /// Reduces by its own divisor, then either forwards or settles the result locally.
        /// </summary>
        internal static bool smrtww(ulong seed, string key, jpjchf product, out string message)
        {
            message = null;
            int hash = default;
            seed %= (ulong)jpjcjf.wfdlyg(767);
            bool scramble = false;
            bool searching = true;
            // Start value jpjcjf.wfdlyg(5); default returns to it.
            int state = jpjcjf.wfdlyg(5);
            while (searching)
            {
                state ^= jpjcjf.wfdlyg(224);
                switch (state)
                {
                    case 158:
                        {
                            // Forwards seeds at or above the threshold before any scrambling.
                            if (seed >= (ulong)jpjcjf.wfdlyg(768))
                            {
                                return jpjcdr.dfcmog(seed, key, product, out message);
                            }

                            state = 60;
                            break;
                        }
                    case 159:
                        {
                            state = 3;
                            break;
                        }
                    case 160:
                        {
                            // Stops the search unscrambled when the remainder reaches the bound.
                            if (seed % (ulong)jpjcjf.wfdlyg(769) >= (ulong)jpjcjf.wfdlyg(8))
                            {
                                searching = false;
                                break;
                            }

                            state = 61;
                            break;
                        }
                    case 161:
                        {
                            // Marks the seed for the XOR.
                            scramble = true;
                            searching = false;
                            break;
                        }
                    default:
                        {
                            state = jpjcjf.wfdlyg(5);
                            break;
                        }
                }
            }

            if (scramble)
            {
                // XOR applied between the loops.
                seed ^= (ulong)jpjcjf.wfdlyg(770);
            }

            var remainder = seed % (ulong)jpjcjf.wfdlyg(771);
            // The step loop starts from jpjcjf.wfdlyg(38).
            int step = jpjcjf.wfdlyg(38);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(771);
                switch (step)
                {
                    case 155:
                        {
                            // Formats the seed into message.
                            message = string.Format(jpjcje.wfdlyd(9142), seed);
                            step = 8;
                            break;
                        }
                    case 156:
                        {
                            step = 11;
                            break;
                        }
                    case 157:
                        {
                            // Forwards when the combined count reaches the threshold.
                            if (hash.ToString().ToArray().Concat(jpjcje.wfdlyd(9089)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                return jpjcdr.dfcmog(seed, key, product, out message);
                            }

                            step = 12;
                            break;
                        }
                    case 158:
                        {
                            // Hash of the formatted remainder.
                            hash = remainder.ToString(jpjcje.wfdlyd(9096)).GetHashCode();
                            step = 10;
                            break;
                        }
                    case 159:
                        {
                            message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                            // The next step is read from jpjcjf.wfdlyg(1110).
                            step = jpjcjf.wfdlyg(1110);
                            break;
                        }
                    case 160:
                        {
                            // Local verdict.
                            return jpjcjf.wfdlyg(0) != 0;
                        }
                    default:
                        {
                            step = jpjcjf.wfdlyg(38);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Ninth link, forwarding to jpjcds.wwcrsv.
    /// </summary>
    internal static class jpjcdr
    {
        /// <summary>
        /// Same contract: a forwarded verdict and message, or a local boolean.
        /// </summary>
        internal static bool dfcmog(ulong seed, string key, jpjchf product, out string message)
        {
            message = null;
            int hash = default;
            seed %= (ulong)jpjcjf.wfdlyg(772);
            bool scramble = false;
            bool searching = true;
            // Start value jpjcjf.wfdlyg(6), XOR-ed with the index-1106 mask each pass.
            int state = jpjcjf.wfdlyg(6);
            while (searching)
            {
                state ^= jpjcjf.wfdlyg(1106);
                switch (state)
                {
                    case 155:
                        {
                            // The remainder bound uses this link's own divisor.
                            if (seed % (ulong)jpjcjf.wfdlyg(208) >= (ulong)jpjcjf.wfdlyg(8))
                            {
                                searching = false;
                                break;
                            }

                            state = 0;
                            break;
                        }
                    case 156:
                        {
                            // The redirect target comes from the table.
                            state = jpjcjf.wfdlyg(5);
                            break;
                        }
                    case 157:
                        {
                            // Threshold forward, unscrambled.
                            if (seed >= (ulong)jpjcjf.wfdlyg(773))
                            {
                                return jpjcds.wwcrsv(seed, key, product, out message);
                            }

                            state = 5;
                            break;
                        }
                    case 158:
                        {
                            // The only assignment of scramble here.
                            scramble = true;
                            searching = false;
                            break;
                        }
                    default:
                        {
                            state = jpjcjf.wfdlyg(6);
                            break;
                        }
                }
            }

            if (scramble)
            {
                // Single XOR after the search.
                seed ^= (ulong)jpjcjf.wfdlyg(774);
            }

            var remainder = seed % (ulong)jpjcjf.wfdlyg(775);
            int step = jpjcjf.wfdlyg(18);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(498);
                switch (step)
                {
                    case 146:
                        {
                            message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                            step = 12;
                            break;
                        }
                    case 147:
                        {
                            // The next step after hashing comes from jpjcjf.wfdlyg(43).
                            hash = remainder.ToString(jpjcje.wfdlyd(9108)).GetHashCode();
                            step = jpjcjf.wfdlyg(43);
                            break;
                        }
                    case 148:
                        {
                            // Forwards on the character count.
                            if (hash.ToString().ToArray().Concat(jpjcje.wfdlyd(9114)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                return jpjcds.wwcrsv(seed, key, product, out message);
                            }

                            step = 14;
                            break;
                        }
                    case 149:
                        {
                            // Formats the seed into message.
                            message = string.Format(jpjcje.wfdlyd(9058), seed);
                            step = 9;
                            break;
                        }
                    case 150:
                        {
                            step = 13;
                            break;
                        }
                    case 151:
                        {
                            // Local verdict.
                            return jpjcjf.wfdlyg(0) != 0;
                        }
                    default:
                        {
                            step = jpjcjf.wfdlyg(18);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Tenth link; its forwards go to jpjcdt.oyywut, which ends the chain.
    /// </summary>
    internal static class jpjcds
    {
        /// <summary>
        /// A seed forwarded from here carries this link's reduction and, from the step loop, any
        /// scramble XOR.
        /// </summary>
        internal static bool wwcrsv(ulong seed, string key, jpjchf product, out string message)
        {
            message = null;
            int hash = default;
            seed %= (ulong)jpjcjf.wfdlyg(776);
            bool scramble = false;
            bool searching = true;
            // Start value jpjcjf.wfdlyg(8), with the mask from index 1099.
            int state = jpjcjf.wfdlyg(8);
            while (searching)
            {
                state ^= jpjcjf.wfdlyg(1099);
                switch (state)
                {
                    case 148:
                        {
                            // Ends the search unscrambled when the remainder reaches the bound.
                            if (seed % (ulong)jpjcjf.wfdlyg(777) >= (ulong)jpjcjf.wfdlyg(5))
                            {
                                searching = false;
                                break;
                            }

                            state = 4;
                            break;
                        }
                    case 149:
                        {
                            state = 6;
                            break;
                        }
                    case 150:
                        {
                            // Forwards to oyywut at or above the threshold.
                            if (seed >= (ulong)jpjcjf.wfdlyg(180))
                            {
                                return jpjcdt.oyywut(seed, key, product, out message);
                            }

                            state = 7;
                            break;
                        }
                    case 151:
                        {
                            // Flag for the XOR below.
                            scramble = true;
                            searching = false;
                            break;
                        }
                    default:
                        {
                            state = jpjcjf.wfdlyg(8);
                            break;
                        }
                }
            }

            if (scramble)
            {
                // Applied once when flagged.
                seed ^= (ulong)jpjcjf.wfdlyg(778);
            }

            var remainder = seed % (ulong)jpjcjf.wfdlyg(779);
            // The step loop starts from DataValidation.ddavmd(102) and resets to it in default.
            int step = IronXL.DataValidations.DataValidation.ddavmd(102);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(425);
                switch (step)
                {
                    case -154:
                        {
                            // Formats the seed into message.
                            message = string.Format(jpjcje.wfdlyd(9080), seed);
                            step = -9;
                            break;
                        }
                    case -153:
                        {
                            step = -6;
                            break;
                        }
                    case -152:
                        {
                            // Forwards to oyywut when the count reaches the threshold.
                            if (hash.ToString().ToArray().Concat(jpjcje.wfdlyd(9038)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                return jpjcdt.oyywut(seed, key, product, out message);
                            }

                            step = -5;
                            break;
                        }
                    case -151:
                        {
                            // Hash of the formatted remainder.
                            hash = remainder.ToString(jpjcje.wfdlyd(9049)).GetHashCode();
                            step = -11;
                            break;
                        }
                    case -150:
                        {
                            message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                            step = -10;
                            break;
                        }
                    case -149:
                        {
                            // Local verdict.
                            return jpjcjf.wfdlyg(0) != 0;
                        }
                    default:
                        {
                            step = IronXL.DataValidations.DataValidation.ddavmd(102);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Final link of the boolean chain. It mixes the clock into the seed, may set a sticky flag,
    /// and otherwise defers to jpjcgm.rdybjm.
    /// </summary>
    internal static class jpjcdt
    {
        /// <summary>
        /// Static, so every call in the process shares it. Once it is true, later calls skip the
        /// comparison that sets it, and this class never sets it back to false.
        /// </summary>
        internal static bool tripped = false;
        /// <summary>
        /// Unlike the earlier links, it does not reduce the seed. The result is either the fixed
        /// boolean from the tripped branch or whatever rdybjm returns.
        /// </summary>
        internal static bool oyywut(ulong seed, string key, jpjchf product, out string message)
        {
            // Assigned for the out-parameter rule; rdybjm or the tripped branch supplies the final
            // value.
            message = null;
            // Adds the current millisecond (0 to 999), so equal inputs can give different strings
            // across calls. In the default unchecked context, ulong addition wraps instead of
            // throwing.
            seed += (ulong)DateTime.Now.Millisecond;
            // The string starts with the seed's decimal digits, for seed 1250 "1250", followed by
            // key and product formatted through a table string.
            var combined = seed.ToString() + string.Format(jpjcje.wfdlyd(9175), key, product);
            // True while tripped is still false, so the comparison runs only until the first call
            // that sets the flag.
            if ((!tripped ? 0 : 1) == 0)
            {
                // Equality between the combined text and the seed formatted with another table
                // string sets tripped for the rest of the process.
                tripped = combined == seed.ToString(jpjcje.wfdlyd(9125));
            }

            // This holds when tripped is true; only then does the local loop run, and that path
            // never calls rdybjm.
            if ((tripped ? 0 : 1) == 0)
            {
                // step selects the inner case and is XOR-ed with its own mask after each matched
                // inner case, while state drives the outer switch.
                int step = jpjcjf.wfdlyg(43);
                int state = -7;
                while (true)
                {
                    // Each pass XORs state with its mask. The outer cases re-seed both variables,
                    // run the inner switch, redirect, or change step alone.
                    state ^= jpjcjf.wfdlyg(1109);
                    switch (state)
                    {
                        case -148:
                            {
                                step = jpjcjf.wfdlyg(43);
                                state = -7;
                                break;
                            }
                        case -147:
                            {
                                // A matched inner case breaks out to the step XOR and state reset
                                // below, while the inner default skips them through continue.
                                switch (step)
                                {
                                    case 151:
                                        // Formats product into message through a table string.
                                        message = string.Format(jpjcje.wfdlyd(9131), product);
                                        step = 0;
                                        break;
                                    case 152:
                                        message.Substring(jpjcjf.wfdlyg(0), message.Length - jpjcjf.wfdlyg(1));
                                        step = 2;
                                        break;
                                    case 153:
                                        // The next step comes from the table.
                                        step = jpjcjf.wfdlyg(1);
                                        break;
                                    case 154:
                                        // The tripped branch's verdict: true only when
                                        // jpjcjf.wfdlyg(1) is nonzero.
                                        return jpjcjf.wfdlyg(1) != 0;
                                    default:
                                        // continue skips the step XOR below, so an unmatched step
                                        // is retried under a new outer state instead of being
                                        // changed.
                                        state = jpjchp.clmcqf(111);
                                        continue;
                                }

                                // Runs after every matched inner case, so each literal step
                                // written above is XOR-ed before the next inner dispatch.
                                step ^= jpjcjf.wfdlyg(1107);
                                state = jpjchp.clmcqf(118);
                                break;
                            }
                        case -146:
                            {
                                // Redirect of the outer state.
                                state = -8;
                                break;
                            }
                        case -145:
                            {
                                // Changes step without entering the inner switch, shifting which
                                // inner case the next dispatch sees.
                                step ^= jpjcjf.wfdlyg(1107);
                                state = jpjchp.clmcqf(118);
                                break;
                            }
                        default:
                            {
                                state = jpjchp.clmcqf(118);
                                break;
                            }
                    }
                }
            }

            // Reached only when tripped is false after the check. Here the key and product decide
            // the result and message, and the seed plays no part.
            return jpjcgm.rdybjm(key, product, out message);
        }
    }

    /// <summary>
    /// Entry point of the void chain, which ends at jpjcdx.rpmxpp.
    /// </summary>
    internal static class jpjcdu
    {
        /// <summary>
        /// Takes no seed from the caller; every call starts from jpjcjf.wfdlyg(780), so the path
        /// depends only on the table values.
        /// </summary>
        public static void qjyxpe(string key, jpjchf product)
        {
            ulong seed = (ulong)jpjcjf.wfdlyg(780);
            jpjcdv.vjysun(seed, key, product);
        }
    }

    internal static class jpjcdv
    {
        /// <summary>
        /// Same two-loop shape as the boolean links but with no message or result; its only outward
        /// effect is the possible call to jpjcdw.lghhao.
        /// </summary>
        internal static void vjysun(ulong seed, string key, jpjchf product)
        {
            int hash = default;
            seed %= (ulong)jpjcjf.wfdlyg(781);
            bool scramble = false;
            bool searching = true;
            // Start value jpjchj.jstjju(124); default reloads it.
            int state = jpjchj.jstjju(124);
            while (searching)
            {
                state ^= jpjcjf.wfdlyg(1105);
                switch (state)
                {
                    case -156:
                        {
                            state = -3;
                            break;
                        }
                    case -155:
                        {
                            // Reaching the remainder bound ends the search without scrambling.
                            if (seed % (ulong)jpjcjf.wfdlyg(783) >= (ulong)jpjcjf.wfdlyg(44))
                            {
                                searching = false;
                                break;
                            }

                            state = jpjchj.jstjju(123);
                            break;
                        }
                    case -154:
                        {
                            // Forwards the reduced, unscrambled seed at or above the threshold.
                            if (seed >= (ulong)jpjcjf.wfdlyg(782))
                            {
                                jpjcdw.lghhao(seed, key, product);
                                // Returns right after forwarding, so nothing else in this method
                                // runs on that path.
                                return;
                            }

                            state = -4;
                            break;
                        }
                    case -153:
                        {
                            // Flag for the XOR.
                            scramble = true;
                            searching = false;
                            break;
                        }
                    default:
                        {
                            state = jpjchj.jstjju(124);
                            break;
                        }
                }
            }

            if (scramble)
            {
                // XOR applied once between the loops.
                seed ^= (ulong)jpjcjf.wfdlyg(784);
            }

            // The remainder is used only for the hash.
            var remainder = seed % (ulong)jpjcjf.wfdlyg(785);
            int step = jpjcjf.wfdlyg(38);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1099);
                switch (step)
                {
                    case 152:
                        {
                            step = 11;
                            break;
                        }
                    case 153:
                        {
                            // Forwards when the hash text plus the table string reach the
                            // threshold length.
                            if (hash.ToString().ToArray().Concat(jpjcje.wfdlyd(9102)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                jpjcdw.lghhao(seed, key, product);
                                return;
                            }

                            step = 8;
                            break;
                        }
                    case 154:
                        {
                            // Hash of the formatted remainder; it stays 0 before this case runs.
                            hash = remainder.ToString(jpjcje.wfdlyd(9110)).GetHashCode();
                            step = 10;
                            break;
                        }
                    case 155:
                        {
                            // Ends the chain here without calling lghhao.
                            return;
                        }
                    default:
                        {
                            step = jpjcjf.wfdlyg(38);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Last shown link of the void chain, forwarding to jpjcdx.rpmxpp.
    /// </summary>
    internal static class jpjcdw
    {
        /// <summary>
        /// Reduces the seed by its own divisor and then either forwards or returns without effect.
        /// </summary>
        internal static void lghhao(ulong seed, string key, jpjchf product)
        {
            int hash = default;
            seed %= (ulong)jpjcjf.wfdlyg(786);
            bool scramble = false;
            bool searching = true;
            // Start value jpjcjf.wfdlyg(46), with the mask from index 1104.
            int state = jpjcjf.wfdlyg(46);
            while (searching)
            {
                state ^= jpjcjf.wfdlyg(1104);
                switch (state)
                {
                    case 156:
                        {
                            // Threshold forward with the unscrambled seed.
                            if (seed >= (ulong)jpjcjf.wfdlyg(787))
                            {
                                jpjcdx.rpmxpp(seed, key, product);
                                return;
                            }

                            state = 15;
                            break;
                        }
                    case 157:
                        {
                            // The remainder bound check ends the search unscrambled.
                            if (seed % (ulong)jpjcjf.wfdlyg(148) >= (ulong)jpjcjf.wfdlyg(7))
                            {
                                searching = false;
                                break;
                            }

                            state = 13;
                            break;
                        }
                    case 158:
                        {
                            state = 12;
                            break;
                        }
                    case 159:
                        {
                            // Sets scramble and stops the search.
                            scramble = true;
                            searching = false;
                            break;
                        }
                    default:
                        {
                            state = jpjcjf.wfdlyg(46);
                            break;
                        }
                }
            }

            if (scramble)
            {
                // Applied once when flagged.
                seed ^= (ulong)jpjcjf.wfdlyg(788);
            }

            var remainder = seed % (ulong)jpjcjf.wfdlyg(789);
            // The step loop starts from DataValidation.ddavmd(101) and resets to it in default.
            int step = IronXL.DataValidations.DataValidation.ddavmd(101);
            while (true)
            {
                step ^= jpjcjf.wfdlyg(1104);
                switch (step)
                {
                    case -152:
                        {
                            // Forwards on the combined character count, then returns.
                            if (hash.ToString().ToArray().Concat(jpjcje.wfdlyd(9075)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                jpjcdx.rpmxpp(seed, key, product);
                                return;
                            }

                            step = -7;
                            break;
                        }
                    case -151:
                        {
                            step = -5;
                            break;
                        }
                    case -150:
                        {
                            // Hash of the formatted remainder.
                            hash = remainder.ToString(jpjcje.wfdlyd(9082)).GetHashCode();
                            step = -6;
                            break;
                        }
                    case -149:
                        {
                            // Returns without forwarding.
                            return;
                        }
                    default:
                        {
                            step = IronXL.DataValidations.DataValidation.ddavmd(101);
                            break;
                        }
                }
            }
        }
    }
}
