namespace AlleNo.Extensions
{
    using System;
    using System.Linq;
    internal static class jdniav
    {
        /// <summary>
        /// Entry point: starts the chain from a fixed seed with no out message and no result.
        /// </summary>
        public static void vnvpyb(string licenseKey, jdnijy product)
        {
            // The starting seed is constant, so the path through the chain is the same on every
            // call.
            ulong seed = (ulong) jdnilx.uuqnfg(269);
            jdniaw.chsysx(seed, licenseKey, product);
        }
    }
    internal static class jdniaw
    {
        internal static void chsysx(ulong seed, string licenseKey, jdnijy product)
        {
            int hash = default;
            // Each link reduces the seed by its own modulus before testing thresholds, so hand-off
            // values shrink along the chain.
            seed = seed % (ulong)jdnilx.uuqnfg(270);
            bool mix = false;
            bool searching = true;
            int state = IronXL.WorkBook.kcnbhf(39);
            while (searching)
            {
                // The state is XORed with a mask before every dispatch; assigned states are the
                // encoded form of the next case.
                state ^= jdnilx.uuqnfg(23);
                switch (state)
                {
                    case -68:
                        // A reduced seed at or above this bound passes the chain on at once,
                        // skipping mixing and hashing.
                        if (seed >= (ulong)jdnilx.uuqnfg(271))
                        {
                            jdniax.alxske(seed, licenseKey, product);
                            return;
                        }

                        state = -3;
                        break;
                    case -67:
                        // A residue at or above the bound stops the search with no XOR; otherwise
                        // the walk continues toward the mix case.
                        if (seed % (ulong)jdnilx.uuqnfg(119) >= (ulong)jdnilx.uuqnfg(8))
                        {
                            searching = false;
                            break;
                        }

                        state = jdniil.romidx(28);
                        break;
                    case -66:
                        state = -2;
                        break;
                    case -65:
                        mix = true;
                        searching = false;
                        break;
                    default:
                        state = IronXL.WorkBook.kcnbhf(39);
                        break;
                }
            }

            // The mix XOR is applied only when the flag-setting case ended the search.
            if (mix)
            {
                seed = seed ^ (ulong)jdnilx.uuqnfg(272);
            }

            // The remainder only shapes the hash text; it is not passed forward.
            var remainder = seed % (ulong)jdnilx.uuqnfg(273);
            int step = IronXL.WorkBook.kcnbhf(37);
            while (true)
            {
                step ^= jdnilx.uuqnfg(555);
                switch (step)
                {
                    case -66:
                        step = -10;
                        break;
                    case -65:
                        hash = remainder.ToString(jdnilw.uuqnfd(11732)).GetHashCode();
                        step = -120;
                        break;
                    case -64:
                        // Whether the chain continues depends on the character count of the hash
                        // text plus suffix, so the hash's sign and digit count decide it.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jdnilw.uuqnfd(11722))) >= jdnilx.uuqnfg(6))
                        {
                            jdniax.alxske(seed, licenseKey, product);
                            return;
                        }

                        step = -119;
                        break;
                    case -63:
                        // Returns quietly: none of these void links report a result, and ending
                        // here stops the chain.
                        return;
                    default:
                        step = IronXL.WorkBook.kcnbhf(37);
                        break;
                }
            }
        }
    }
    internal static class jdniax
    {
        internal static void alxske(ulong seed, string licenseKey, jdnijy product)
        {
            int hash = default;
            // Same reduce, test and mix pattern as the previous link, with its own moduli and
            // masks.
            seed = seed % (ulong)jdnilx.uuqnfg(274);
            bool mix = false;
            bool searching = true;
            int state = jdnilx.uuqnfg(4);
            while (searching)
            {
                // Encoded dispatch; unmatched states restart from the initial value, so the loop
                // can't fall out.
                state ^= jdnilx.uuqnfg(21);
                switch (state)
                {
                    case 63:
                        if (seed % (ulong)jdnilx.uuqnfg(276) >= (ulong)jdnilx.uuqnfg(41))
                        {
                            searching = false;
                            break;
                        }

                        state = 4;
                        break;
                    case 64:
                        // Early hand-off on a large reduced seed, before any mixing.
                        if (seed >= (ulong)jdnilx.uuqnfg(275))
                        {
                            jdniay.rphlex(seed, licenseKey, product);
                            return;
                        }

                        state = 121;
                        break;
                    case 65:
                        state = 7;
                        break;
                    case 66:
                        mix = true;
                        searching = false;
                        break;
                    default:
                        state = jdnilx.uuqnfg(4);
                        break;
                }
            }

            // XOR applied only on the mix path.
            if (mix)
            {
                seed = seed ^ (ulong)jdnilx.uuqnfg(277);
            }

            var remainder = seed % (ulong)jdnilx.uuqnfg(278);
            int step = jdnilx.uuqnfg(12);
            while (true)
            {
                step ^= jdnilx.uuqnfg(1081);
                switch (step)
                {
                    case 65:
                        step = 5;
                        break;
                    case 66:
                        // The length test sends the current seed on, mixed or not, not the
                        // remainder.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jdnilw.uuqnfd(11770))) >= jdnilx.uuqnfg(6))
                        {
                            jdniay.rphlex(seed, licenseKey, product);
                            return;
                        }

                        step = jdnilx.uuqnfg(0);
                        break;
                    case 67:
                        hash = remainder.ToString(jdnilw.uuqnfd(11773)).GetHashCode();
                        step = 6;
                        break;
                    case 68:
                        // Ends the chain here without calling further.
                        return;
                    default:
                        step = jdnilx.uuqnfg(12);
                        break;
                }
            }
        }
    }
    internal static class jdniay
    {
        internal static void rphlex(ulong seed, string licenseKey, jdnijy product)
        {
            int hash = default;
            // Reduction keeps the seed bounded for this link's tests.
            seed = seed % (ulong)jdnilx.uuqnfg(279);
            bool mix = false;
            bool searching = true;
            int state = jdniid.rhbhtj(15);
            while (searching)
            {
                // States and steps here share the same XOR mask.
                state ^= jdnilx.uuqnfg(47);
                switch (state)
                {
                    case -65:
                        // The threshold test comes before the residue test only because of the
                        // decoded order of states.
                        if (seed >= (ulong)jdnilx.uuqnfg(280))
                        {
                            jdniaz.xgqbiy(seed, licenseKey, product);
                            return;
                        }

                        state = -117;
                        break;
                    case -64:
                        if (seed % (ulong)jdnilx.uuqnfg(281) >= (ulong)jdnilx.uuqnfg(12))
                        {
                            searching = false;
                            break;
                        }

                        state = -119;
                        break;
                    case -63:
                        state = jdnhyr.nnveaj(69);
                        break;
                    case -62:
                        mix = true;
                        searching = false;
                        break;
                    default:
                        state = jdniid.rhbhtj(15);
                        break;
                }
            }

            // Remix only after the flag case.
            if (mix)
            {
                seed = seed ^ (ulong)jdnilx.uuqnfg(282);
            }

            var remainder = seed % (ulong)jdnilx.uuqnfg(283);
            int step = jdnilx.uuqnfg(40);
            while (true)
            {
                step ^= jdnilx.uuqnfg(47);
                switch (step)
                {
                    case 68:
                        // Continuation depends on the hash text length as in the other links.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jdnilw.uuqnfd(11752))) >= jdnilx.uuqnfg(6))
                        {
                            jdniaz.xgqbiy(seed, licenseKey, product);
                            return;
                        }

                        step = 12;
                        break;
                    case 69:
                        step = 14;
                        break;
                    case 70:
                        hash = remainder.ToString(jdnilw.uuqnfd(11747)).GetHashCode();
                        step = jdnilx.uuqnfg(54);
                        break;
                    case 71:
                        // Silent end of the chain.
                        return;
                    default:
                        step = jdnilx.uuqnfg(40);
                        break;
                }
            }
        }
    }
    internal static class jdniaz
    {
        internal static void xgqbiy(ulong seed, string licenseKey, jdnijy product)
        {
            int hash = default;
            // This link's modulus bounds the seed before its own thresholds are checked.
            seed = seed % (ulong)jdnilx.uuqnfg(284);
            bool mix = false;
            bool searching = true;
            int state = jdnilx.uuqnfg(54);
            while (searching)
            {
                // Both loops here start from the same value and use the same mask, so their case
                // labels overlap in range.
                state ^= jdnilx.uuqnfg(37);
                switch (state)
                {
                    case 74:
                        if (seed % (ulong)jdnilx.uuqnfg(286) >= (ulong)jdnilx.uuqnfg(14))
                        {
                            searching = false;
                            break;
                        }

                        state = jdnilx.uuqnfg(16);
                        break;
                    case 75:
                        state = 8;
                        break;
                    case 76:
                        // Hands off to the last link when the reduced seed reaches the bound.
                        if (seed >= (ulong)jdnilx.uuqnfg(285))
                        {
                            jdniba.asfknz(seed, licenseKey, product);
                            return;
                        }

                        state = 9;
                        break;
                    case 77:
                        mix = true;
                        searching = false;
                        break;
                    default:
                        state = jdnilx.uuqnfg(54);
                        break;
                }
            }

            // Mix only on the flag path.
            if (mix)
            {
                seed = seed ^ (ulong)jdnilx.uuqnfg(287);
            }

            var remainder = seed % (ulong)jdnilx.uuqnfg(288);
            int step = jdnilx.uuqnfg(54);
            while (true)
            {
                step ^= jdnilx.uuqnfg(37);
                switch (step)
                {
                    case 74:
                        step = 9;
                        break;
                    case 75:
                        // Hand-off is decided by text length, not by the hash value.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jdnilw.uuqnfd(11678))) >= jdnilx.uuqnfg(6))
                        {
                            jdniba.asfknz(seed, licenseKey, product);
                            return;
                        }

                        step = 14;
                        break;
                    case 76:
                        hash = remainder.ToString(jdnilw.uuqnfd(11665)).GetHashCode();
                        step = jdnilx.uuqnfg(28);
                        break;
                    case 77:
                        // Chain ends here without reaching the last link.
                        return;
                    default:
                        step = jdnilx.uuqnfg(54);
                        break;
                }
            }
        }
    }
    internal static class jdniba
    {
        internal static void asfknz(ulong seed, string licenseKey, jdnijy product)
        {
            int hash = default;
            // Final link: its hand-off goes to a method outside these classes.
            seed = seed % (ulong)jdnilx.uuqnfg(289);
            bool mix = false;
            bool searching = true;
            int state = IronXL.WorkBook.kcnbhf(33);
            while (searching)
            {
                // Encoded dispatch; the initial state comes from a helper call.
                state ^= jdnilx.uuqnfg(48);
                switch (state)
                {
                    case -69:
                        // Early hand-off when the reduced seed reaches the bound.
                        if (seed >= (ulong)jdnilx.uuqnfg(290))
                        {
                            jdnibb.lptbwe(seed, licenseKey, product);
                            return;
                        }

                        state = -8;
                        break;
                    case -68:
                        state = -7;
                        break;
                    case -67:
                        if (seed % (ulong)jdnilx.uuqnfg(291) >= (ulong)jdnilx.uuqnfg(41))
                        {
                            searching = false;
                            break;
                        }

                        state = -5;
                        break;
                    case -66:
                        mix = true;
                        searching = false;
                        break;
                    default:
                        state = IronXL.WorkBook.kcnbhf(33);
                        break;
                }
            }

            // XOR only when the flag case ended the search.
            if (mix)
            {
                seed = seed ^ (ulong)jdnilx.uuqnfg(292);
            }

            var remainder = seed % (ulong)jdnilx.uuqnfg(293);
            int step = jdnilx.uuqnfg(515);
            while (true)
            {
                step ^= jdnilx.uuqnfg(500);
                switch (step)
                {
                    case 65:
                        hash = remainder.ToString(jdnilw.uuqnfd(11660)).GetHashCode();
                        step = 124;
                        break;
                    case 66:
                        step = 125;
                        break;
                    case 67:
                        // Last length-based hand-off; otherwise control reaches the silent return.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jdnilw.uuqnfd(11650))) >= jdnilx.uuqnfg(6))
                        {
                            jdnibb.lptbwe(seed, licenseKey, product);
                            return;
                        }

                        step = jdnilx.uuqnfg(1011);
                        break;
                    case 68:
                        return;
                    default:
                        step = jdnilx.uuqnfg(515);
                        break;
                }
            }
        }
    }
}
