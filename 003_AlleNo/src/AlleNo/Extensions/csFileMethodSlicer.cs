/*
 * A chain of thirteen static methods with identical signatures, each of which can hand its
 * arguments on to the next class's method, from swcuot through siksgu, qfsdgf, rnahjf and onward
 * to ffeuek.addxjx. Each method reduces value modulo a looked-up constant and runs two loops in
 * which a state integer is XORed with a key and dispatched through a switch. Each switch may
 * forward to the next method, change value, format value into result, or return a Boolean. None of
 * the methods share state. text and context are never read here; each method only passes them
 * along unchanged.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the chain; it is the entry point that forwards to ffeudy.siksgu.
    /// </summary>
    internal static class ffeudx
    {
        /// <summary>
        /// Returns a bool and sets result either locally or through the next method; result starts
        /// null, so a path that returns before formatting leaves it null.
        /// </summary>
        internal static bool swcuot(ulong value, string text, ffeunr context, out string result)
        {
            // Starts at 0, so if the length check in the second loop runs before the hash step, it
            // counts the one character of "0".
            int hash = default;
            result = null;
            // The modulus comes from ffeupq.oktnyn; ulong modulo by a zero divisor throws
            // DivideByZeroException, and a negative int cast to ulong sign-extends to a very large
            // divisor.
            value %= (ulong)ffeupq.oktnyn(192);
            // state is XORed with the key on every pass, so the label that is reached is state ^
            // key, not the value assigned in the previous case.
            int state = ffeupq.oktnyn(4);
            bool mixing = true;
            // The loop ends only when a case clears mixing or returns; a case that assigns state
            // just chooses the value the next XOR will act on.
            while (mixing)
            {
                // Example of the mechanism: if a case sets state to 4 and the key is k, the next
                // pass switches on 4 ^ k.
                state ^= ffeupq.oktnyn(37);
                switch (state)
                {
                    // Forwards the untouched text and context, plus the reduced value, to
                    // ffeudy.siksgu and returns its bool and result as this method's own.
                    case 117: if (value >= (ulong)ffeupq.oktnyn(193)) return ffeudy.siksgu(value, text, context, out result); state = 4; break;
                    case 118: state = ffeupq.oktnyn(8); break;
                    // A second test on the value modulo another lookup; when it passes, the loop
                    // ends with value unchanged. Otherwise the loop goes on.
                    case 119: if (value % (ulong)ffeupq.oktnyn(20) >= (ulong)ffeupq.oktnyn(17)) { mixing = false; break; } state = 11; break;
                    // The other way out of the loop: it XORs value with a constant first, so the
                    // remainder below is taken on the changed value.
                    case 120: value ^= (ulong)ffeupq.oktnyn(194); mixing = false; break;
                    // Any state with no label resets to the starting value, so the next pass XORs
                    // that value again.
                    default: state = ffeupq.oktnyn(4); break;
                }
            }
            // Computed once after the first loop and read only by the hash step below.
            var remainder = value % (ulong)(long)ffeupq.oktnyn(46);
            int step = ffeupq.oktnyn(488);
            while (true)
            {
                // This second dispatch loop works like the first but has its own start value and
                // key. It runs until one of its cases returns.
                step ^= ffeupq.oktnyn(991);
                switch (step)
                {
                    // Formats the current value with a looked-up format string into result, which
                    // is what the caller receives if this method later returns directly.
                    case 106: result = string.Format(ffeupp.oktnyk(24859), value); step = 28; break;
                    case 107: step = 27; break;
                    // Takes the string form of remainder, which is derived from value, and stores
                    // its hash.
                    case 108: result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1)); step = 31; break;
                    // Counts the characters of hash.ToString() joined with a looked-up string; for
                    // example, a hash of -123456 gives 7 characters of its own. When the count
                    // reaches the threshold, the method forwards to the next link.
                    case 109: if (string.Concat(hash.ToString(), ffeupp.oktnyk(24843)).ToArray().Count() >= ffeupq.oktnyn(6)) return ffeudy.siksgu(value, text, context, out result); step = 26; break;
                    // The string comes from remainder.ToString with a looked-up format. On .NET
                    // Core and later, string hash codes are randomized per process, so this branch
                    // can differ from run to run.
                    case 110: hash = remainder.ToString(ffeupp.oktnyk(24844)).GetHashCode(); step = ffeupq.oktnyn(482); break;
                    // The direct result is true exactly when ffeupq.oktnyn(0) is nonzero; result
                    // holds whatever was formatted before, or null.
                    case 111: return ffeupq.oktnyn(0) != 0;
                    default: step = ffeupq.oktnyn(488); break;
                }
            }
        }
    }

    /// <summary>
    /// Second link; it reaches this code only from swcuot and forwards to ffeudz.qfsdgf.
    /// </summary>
    internal static class ffeudy
    {
        /// <summary>
        /// Follows the same two-loop pattern as swcuot, using its own moduli 195, 197 and 199, XOR
        /// keys 559 and 37, and value-XOR constant 198.
        /// </summary>
        internal static bool siksgu(ulong value, string text, ffeunr context, out string result)
        {
            int hash = default;
            result = null;
            value %= (ulong)ffeupq.oktnyn(195);
            int state = ffeupq.oktnyn(1061);
            bool mixing = true;
            while (mixing)
            {
                // Starts from lookup 1061 and XORs with lookup 559, so the cases 107 to 110 are
                // reached only when that combination matches.
                state ^= ffeupq.oktnyn(559);
                switch (state)
                {
                    case 107: state = 26; break;
                    case 108: if (value % (ulong)ffeupq.oktnyn(197) >= (ulong)ffeupq.oktnyn(32)) { mixing = false; break; } state = ffeupq.oktnyn(657); break;
                    // Forwards value, text and context to ffeudz.qfsdgf; the returned bool and
                    // result replace anything computed here.
                    case 109: if (value >= (ulong)ffeupq.oktnyn(196)) return ffeudz.qfsdgf(value, text, context, out result); state = 29; break;
                    // Changes value before the remainder is taken, so the formatted output below
                    // shows the XORed value.
                    case 110: value ^= (ulong)ffeupq.oktnyn(198); mixing = false; break;
                    default: state = ffeupq.oktnyn(1061); break;
                }
            }
            var remainder = value % (ulong)(long)ffeupq.oktnyn(199);
            int step = ffeupq.oktnyn(4);
            while (true)
            {
                // Uses the same start and key lookups (4 and 37) as the first loop of swcuot.
                step ^= ffeupq.oktnyn(37);
                switch (step)
                {
                    case 115: result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1)); step = 11; break;
                    case 116: if (string.Concat(hash.ToString(), ffeupp.oktnyk(24872)).ToArray().Count() >= ffeupq.oktnyn(6)) return ffeudz.qfsdgf(value, text, context, out result); step = 5; break;
                    // Hashes the remainder's formatted text; the hash feeds only the length check
                    // in case 116.
                    case 117: hash = remainder.ToString(ffeupp.oktnyk(24912)).GetHashCode(); step = 7; break;
                    // result is set here from value; case 115 later reads result.Length, so that
                    // case needs this one to have run first to avoid a null dereference.
                    case 118: result = string.Format(ffeupp.oktnyk(24918), value); step = ffeupq.oktnyn(0); break;
                    case 119: step = 4; break;
                    // Returns true exactly when ffeupq.oktnyn(0) is nonzero.
                    case 120: return ffeupq.oktnyn(0) != 0;
                    default: step = ffeupq.oktnyn(4); break;
                }
            }
        }
    }

    /// <summary>
    /// Third link, forwarding to ffeuea.rnahjf. Its start values come from ffeubq.cmdtyh and
    /// LoadingOptions.aukgyo rather than ffeupq, and its case labels are negative.
    /// </summary>
    internal static class ffeudz
    {
        /// <summary>
        /// Result handling matches the earlier links: the method either forwards and returns the
        /// next link's outcome or returns the lookup-based bool.
        /// </summary>
        internal static bool qfsdgf(ulong value, string text, ffeunr context, out string result)
        {
            int hash = default;
            result = null;
            value %= (ulong)ffeupq.oktnyn(200);
            // Negative labels work because XOR keeps the sign bit of a negative state when the key
            // is non-negative.
            int state = ffeubq.cmdtyh(71);
            bool mixing = true;
            while (mixing)
            {
                state ^= ffeupq.oktnyn(36);
                switch (state)
                {
                    case -109: state = -1; break;
                    // The threshold is cast through long and then ulong; a negative lookup
                    // therefore becomes a huge value that value cannot reach after the modulo.
                    case -108: if (value >= (ulong)(long)ffeupq.oktnyn(201)) return ffeuea.rnahjf(value, text, context, out result); state = ffeupc.nbaebc(97); break;
                    // Leaves the loop with value unchanged when value modulo lookup 202 reaches
                    // lookup 5.
                    case -107: if (value % (ulong)ffeupq.oktnyn(202) >= (ulong)ffeupq.oktnyn(5)) { mixing = false; break; } state = -6; break;
                    // Uses lookup 203 for the XOR, the same index that pvwoqz uses further down
                    // the chain.
                    case -106: value ^= (ulong)ffeupq.oktnyn(203); mixing = false; break;
                    default: state = ffeubq.cmdtyh(71); break;
                }
            }
            var remainder = value % (ulong)(long)ffeupq.oktnyn(204);
            // Starts the second loop from LoadingOptions.aukgyo(67), the same start that xyygku
            // uses.
            int step = IronXL.Options.LoadingOptions.aukgyo(67);
            while (true)
            {
                step ^= ffeupq.oktnyn(575);
                switch (step)
                {
                    case -108: result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1)); step = -14; break;
                    case -107: step = -2; break;
                    // As in earlier links, the forward to rnahjf depends on the length of the hash
                    // text, so it depends on the remainder computed above.
                    case -106: if (string.Concat(hash.ToString(), ffeupp.oktnyk(24957)).ToArray().Count() >= ffeupq.oktnyn(6)) return ffeuea.rnahjf(value, text, context, out result); step = -4; break;
                    case -105: result = string.Format(ffeupp.oktnyk(24934), value); step = ffeubq.cmdtyh(70); break;
                    case -104: hash = remainder.ToString(ffeupp.oktnyk(24725)).GetHashCode(); step = -3; break;
                    // Returns the lookup-based bool without calling further down the chain.
                    case -103: return ffeupq.oktnyn(0) != 0;
                    default: step = IronXL.Options.LoadingOptions.aukgyo(67); break;
                }
            }
        }
    }

    /// <summary>
    /// Fourth link, forwarding to ffeueb.pvwoqz; it mixes lookups from LoadingOptions.aukgyo,
    /// ffeuoa.dpyrwh and ffeupq.
    /// </summary>
    internal static class ffeuea
    {
        internal static bool rnahjf(ulong value, string text, ffeunr context, out string result)
        {
            int hash = default;
            result = null;
            value %= (ulong)ffeupq.oktnyn(205);
            // The first loop starts from aukgyo(82) and is XORed with lookup 38 on each pass.
            int state = IronXL.Options.LoadingOptions.aukgyo(82);
            bool mixing = true;
            while (mixing)
            {
                state ^= ffeupq.oktnyn(38);
                switch (state)
                {
                    // When the test passes, value is kept; otherwise state is reloaded from
                    // ffeuoa.dpyrwh(109).
                    case -116: if (value % (ulong)ffeupq.oktnyn(207) >= (ulong)ffeupq.oktnyn(47)) { mixing = false; break; } state = ffeuoa.dpyrwh(109); break;
                    case -115: state = -30; break;
                    // Forwards to pvwoqz when value, already reduced modulo lookup 205, reaches
                    // lookup 206.
                    case -114: if (value >= (ulong)ffeupq.oktnyn(206)) return ffeueb.pvwoqz(value, text, context, out result); state = -29; break;
                    case -113: value ^= (ulong)ffeupq.oktnyn(208); mixing = false; break;
                    default: state = IronXL.Options.LoadingOptions.aukgyo(82); break;
                }
            }
            // The remainder is taken modulo lookup 209 and is used only for hashing.
            var remainder = value % (ulong)(long)ffeupq.oktnyn(209);
            int step = ffeupq.oktnyn(1061);
            while (true)
            {
                step ^= ffeupq.oktnyn(559);
                switch (step)
                {
                    case 109: hash = remainder.ToString(ffeupp.oktnyk(24753)).GetHashCode(); step = 30; break;
                    case 110: result = string.Format(ffeupp.oktnyk(24759), value); step = 0; break;
                    // On the forwarding path, result is whatever pvwoqz produces, and any string
                    // formatted here is discarded.
                    case 111: if (string.Concat(hash.ToString(), ffeupp.oktnyk(24742)).ToArray().Count() >= ffeupq.oktnyn(6)) return ffeueb.pvwoqz(value, text, context, out result); step = 31; break;
                    case 112: step = 1; break;
                    case 113: result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1)); step = ffeupq.oktnyn(6); break;
                    // Ends the chain at this link with the bool from lookup 0.
                    case 114: return ffeupq.oktnyn(0) != 0;
                    default: step = ffeupq.oktnyn(1061); break;
                }
            }
        }
    }

    /// <summary>
    /// Fifth link, forwarding to ffeuec.wqbmdn; only the start values and keys differ from the
    /// pattern above.
    /// </summary>
    internal static class ffeueb
    {
        internal static bool pvwoqz(ulong value, string text, ffeunr context, out string result)
        {
            int hash = default;
            result = null;
            // Reduces value modulo lookup 210, which bounds value for the threshold test in case
            // 112.
            value %= (ulong)ffeupq.oktnyn(210);
            int state = ffeupq.oktnyn(657);
            bool mixing = true;
            while (mixing)
            {
                state ^= ffeupq.oktnyn(38);
                switch (state)
                {
                    // Forwards when value reaches lookup 211; otherwise state is set to 30 for the
                    // next XOR with lookup 38.
                    case 112: if (value >= (ulong)ffeupq.oktnyn(211)) return ffeuec.wqbmdn(value, text, context, out result); state = 30; break;
                    case 113: if (value % (ulong)ffeupq.oktnyn(212) >= (ulong)ffeupq.oktnyn(17)) { mixing = false; break; } state = ffeupq.oktnyn(1061); break;
                    case 114: state = 29; break;
                    // XORs value with lookup 203, the same constant index as qfsdgf, and then
                    // leaves the loop.
                    case 115: value ^= (ulong)ffeupq.oktnyn(203); mixing = false; break;
                    default: state = ffeupq.oktnyn(657); break;
                }
            }
            var remainder = value % (ulong)(long)ffeupq.oktnyn(213);
            int step = ffeupq.oktnyn(129);
            while (true)
            {
                // The second loop starts from lookup 129 and uses key 575.
                step ^= ffeupq.oktnyn(575);
                switch (step)
                {
                    case 115: hash = remainder.ToString(ffeupp.oktnyk(24776)).GetHashCode(); step = 28; break;
                    case 116: step = ffeupq.oktnyn(657); break;
                    case 117: result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1)); step = 19; break;
                    case 118: result = string.Format(ffeupp.oktnyk(24782), value); step = 30; break;
                    // The length test decides between forwarding to wqbmdn and continuing with
                    // state 29.
                    case 119: if (string.Concat(hash.ToString(), ffeupp.oktnyk(24829)).ToArray().Count() >= ffeupq.oktnyn(6)) return ffeuec.wqbmdn(value, text, context, out result); step = 29; break;
                    // Returns without forwarding when this case is reached.
                    case 120: return ffeupq.oktnyn(0) != 0;
                    default: step = ffeupq.oktnyn(129); break;
                }
            }
        }
    }

    /// <summary>
    /// Sixth link, forwarding to ffeued.cdnkpi, with negative case labels seeded from
    /// ffeupc.nbaebc.
    /// </summary>
    internal static class ffeuec
    {
        internal static bool wqbmdn(ulong value, string text, ffeunr context, out string result)
        {
            int hash = default;
            result = null;
            value %= (ulong)ffeupq.oktnyn(214);
            // nbaebc(79) seeds the first loop, and lookup 36 is its key.
            int state = ffeupc.nbaebc(79);
            bool mixing = true;
            while (mixing)
            {
                state ^= ffeupq.oktnyn(36);
                switch (state)
                {
                    case -116: if (value % (ulong)ffeupq.oktnyn(216) >= (ulong)ffeupq.oktnyn(25)) { mixing = false; break; } state = ffeuoa.dpyrwh(117); break;
                    case -115: state = -31; break;
                    // Forwards to cdnkpi when value reaches lookup 215.
                    case -114: if (value >= (ulong)ffeupq.oktnyn(215)) return ffeued.cdnkpi(value, text, context, out result); state = -32; break;
                    // The value-XOR constant is lookup 217, so the remainder that follows uses
                    // modulus 218 on the changed value.
                    case -113: value ^= (ulong)ffeupq.oktnyn(217); mixing = false; break;
                    default: state = ffeupc.nbaebc(79); break;
                }
            }
            var remainder = value % (ulong)(long)ffeupq.oktnyn(218);
            int step = ffeupc.nbaebc(81);
            while (true)
            {
                // Key 584 with the start nbaebc(81) decides which of the cases -109 to -104 run.
                step ^= ffeupq.oktnyn(584);
                switch (step)
                {
                    // Forwarding here hands on the current value, which may already have been
                    // XORed in the first loop.
                    case -109: if (string.Concat(hash.ToString(), ffeupp.oktnyk(24812)).ToArray().Count() >= ffeupq.oktnyn(6)) return ffeued.cdnkpi(value, text, context, out result); step = -27; break;
                    case -108: step = -26; break;
                    case -107: hash = remainder.ToString(ffeupp.oktnyk(24597)).GetHashCode(); step = -31; break;
                    case -106: result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1)); step = ffeuoa.dpyrwh(113); break;
                    case -105: result = string.Format(ffeupp.oktnyk(24603), value); step = -28; break;
                    // Returns the lookup-based bool and leaves result as last assigned.
                    case -104: return ffeupq.oktnyn(0) != 0;
                    default: step = ffeupc.nbaebc(81); break;
                }
            }
        }
    }

    /// <summary>
    /// Seventh link, forwarding to ffeuee.xyygku; both of its loops use key 885.
    /// </summary>
    internal static class ffeued
    {
        internal static bool cdnkpi(ulong value, string text, ffeunr context, out string result)
        {
            int hash = default;
            result = null;
            // The modulus is lookup 219; the threshold for forwarding is lookup 220.
            value %= (ulong)ffeupq.oktnyn(219);
            int state = ffeupq.oktnyn(1);
            bool mixing = true;
            while (mixing)
            {
                state ^= ffeupq.oktnyn(885);
                switch (state)
                {
                    case 108: if (value >= (ulong)ffeupq.oktnyn(220)) return ffeuee.xyygku(value, text, context, out result); state = ffeupq.oktnyn(6); break;
                    case 109: state = 0; break;
                    // Exits with value unchanged when value modulo lookup 221 reaches lookup 7.
                    case 110: if (value % (ulong)ffeupq.oktnyn(221) >= (ulong)ffeupq.oktnyn(7)) { mixing = false; break; } state = 2; break;
                    case 111: value ^= (ulong)ffeupq.oktnyn(222); mixing = false; break;
                    default: state = ffeupq.oktnyn(1); break;
                }
            }
            // The remainder uses lookup 223 and feeds the hash step in case 107.
            var remainder = value % (ulong)(long)ffeupq.oktnyn(223);
            int step = ffeupq.oktnyn(4);
            while (true)
            {
                step ^= ffeupq.oktnyn(885);
                switch (step)
                {
                    // Forwards to xyygku on a long enough hash text, or otherwise sets state to 0
                    // for the next XOR.
                    case 106: if (string.Concat(hash.ToString(), ffeupp.oktnyk(24625)).ToArray().Count() >= ffeupq.oktnyn(6)) return ffeuee.xyygku(value, text, context, out result); step = 0; break;
                    case 107: hash = remainder.ToString(ffeupp.oktnyk(24634)).GetHashCode(); step = 7; break;
                    case 108: step = 1; break;
                    case 109: result = string.Format(ffeupp.oktnyk(24632), value); step = 3; break;
                    case 110: result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1)); step = ffeupq.oktnyn(5); break;
                    // Returns the bool from lookup 0.
                    case 111: return ffeupq.oktnyn(0) != 0;
                    default: step = ffeupq.oktnyn(4); break;
                }
            }
        }
    }

    /// <summary>
    /// Eighth link, forwarding to ffeuef.mnloac.
    /// </summary>
    internal static class ffeuee
    {
        internal static bool xyygku(ulong value, string text, ffeunr context, out string result)
        {
            int hash = default;
            result = null;
            value %= (ulong)ffeupq.oktnyn(224);
            // Seeded by nbaebc(103), the same start that ymjhqp uses, but with XOR key 37 here.
            int state = ffeupc.nbaebc(103);
            bool mixing = true;
            while (mixing)
            {
                state ^= ffeupq.oktnyn(37);
                switch (state)
                {
                    case -116: if (value % (ulong)ffeupq.oktnyn(226) >= (ulong)ffeupq.oktnyn(32)) { mixing = false; break; } state = ffeupc.nbaebc(86); break;
                    case -115: state = -2; break;
                    // Forwards when value reaches lookup 225; the remaining cases only move state
                    // or leave the loop.
                    case -114: if (value >= (ulong)ffeupq.oktnyn(225)) return ffeuef.mnloac(value, text, context, out result); state = -1; break;
                    case -113: value ^= (ulong)ffeupq.oktnyn(227); mixing = false; break;
                    default: state = ffeupc.nbaebc(103); break;
                }
            }
            var remainder = value % (ulong)(long)ffeupq.oktnyn(228);
            int step = IronXL.Options.LoadingOptions.aukgyo(67);
            while (true)
            {
                // The second loop uses key 1087 with the start aukgyo(67).
                step ^= ffeupq.oktnyn(1087);
                switch (step)
                {
                    case -106: step = ffeupc.nbaebc(86); break;
                    case -105: result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1)); step = -15; break;
                    case -104: result = string.Format(ffeupp.oktnyk(24662), value); step = -3; break;
                    case -103: hash = remainder.ToString(ffeupp.oktnyk(24645)).GetHashCode(); step = -16; break;
                    // The forward to mnloac depends on the character count of the hash text joined
                    // with lookup string 24652.
                    case -102: if (string.Concat(hash.ToString(), ffeupp.oktnyk(24652)).ToArray().Count() >= ffeupq.oktnyn(6)) return ffeuef.mnloac(value, text, context, out result); step = -14; break;
                    // Returns without forwarding.
                    case -101: return ffeupq.oktnyn(0) != 0;
                    default: step = IronXL.Options.LoadingOptions.aukgyo(67); break;
                }
            }
        }
    }

    /// <summary>
    /// Ninth link, forwarding to ffeueg.kiopwi; its keys are 39 and then 559.
    /// </summary>
    internal static class ffeuef
    {
        internal static bool mnloac(ulong value, string text, ffeunr context, out string result)
        {
            int hash = default;
            result = null;
            // The modulus is lookup 229; the forwarding threshold in case 106 is lookup 230.
            value %= (ulong)ffeupq.oktnyn(229);
            int state = ffeupq.oktnyn(488);
            bool mixing = true;
            while (mixing)
            {
                state ^= ffeupq.oktnyn(39);
                switch (state)
                {
                    case 106: if (value >= (ulong)ffeupq.oktnyn(230)) return ffeueg.kiopwi(value, text, context, out result); state = 24; break;
                    case 107: state = 31; break;
                    // Leaves the loop with value unchanged when value modulo lookup 231 reaches
                    // lookup 25, the same threshold index that kiopwi and ymjhqp use.
                    case 108: if (value % (ulong)ffeupq.oktnyn(231) >= (ulong)ffeupq.oktnyn(25)) { mixing = false; break; } state = ffeupq.oktnyn(1034); break;
                    case 109: value ^= (ulong)ffeupq.oktnyn(232); mixing = false; break;
                    default: state = ffeupq.oktnyn(488); break;
                }
            }
            var remainder = value % (ulong)(long)ffeupq.oktnyn(233);
            // The second loop starts from lookup 0, the same value whose nonzero test gives the
            // direct return.
            int step = ffeupq.oktnyn(0);
            while (true)
            {
                step ^= ffeupq.oktnyn(559);
                switch (step)
                {
                    case 113: hash = remainder.ToString(ffeupp.oktnyk(24674)).GetHashCode(); step = 4; break;
                    case 114: result = string.Format(ffeupp.oktnyk(24672), value); step = 2; break;
                    case 115: result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1)); step = 7; break;
                    case 116: step = 5; break;
                    // Forwards to kiopwi based on the hash text length, or otherwise moves to
                    // lookup 6.
                    case 117: if (string.Concat(hash.ToString(), ffeupp.oktnyk(26519)).ToArray().Count() >= ffeupq.oktnyn(6)) return ffeueg.kiopwi(value, text, context, out result); step = ffeupq.oktnyn(6); break;
                    // Returns the lookup-based bool.
                    case 118: return ffeupq.oktnyn(0) != 0;
                    default: step = ffeupq.oktnyn(0); break;
                }
            }
        }
    }

    /// <summary>
    /// Tenth link, forwarding to ffeueh.yimtfr.
    /// </summary>
    internal static class ffeueg
    {
        internal static bool kiopwi(ulong value, string text, ffeunr context, out string result)
        {
            int hash = default;
            result = null;
            value %= (ulong)ffeupq.oktnyn(234);
            // Starts from lookup 17 with key 39, so the cases 114 to 117 are reached as the XOR
            // result allows.
            int state = ffeupq.oktnyn(17);
            bool mixing = true;
            while (mixing)
            {
                state ^= ffeupq.oktnyn(39);
                switch (state)
                {
                    case 114: state = 6; break;
                    // Forwards to yimtfr when value reaches lookup 235.
                    case 115: if (value >= (ulong)ffeupq.oktnyn(235)) return ffeueh.yimtfr(value, text, context, out result); state = ffeupq.oktnyn(0); break;
                    case 116: if (value % (ulong)ffeupq.oktnyn(236) >= (ulong)ffeupq.oktnyn(25)) { mixing = false; break; } state = 1; break;
                    // XORs value with lookup 237 before the remainder modulo lookup 238 is taken.
                    case 117: value ^= (ulong)ffeupq.oktnyn(237); mixing = false; break;
                    default: state = ffeupq.oktnyn(17); break;
                }
            }
            var remainder = value % (ulong)(long)ffeupq.oktnyn(238);
            int step = ffeuoa.dpyrwh(109);
            while (true)
            {
                step ^= ffeupq.oktnyn(584);
                switch (step)
                {
                    case -113: step = -3; break;
                    case -112: result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1)); step = -26; break;
                    case -111: result = string.Format(ffeupp.oktnyk(26503), value); step = -30; break;
                    case -110: hash = remainder.ToString(ffeupp.oktnyk(26550)).GetHashCode(); step = -31; break;
                    // Forwarding on a long enough hash text; otherwise state is reloaded through
                    // ffeuoa.dpyrwh(117).
                    case -109: if (string.Concat(hash.ToString(), ffeupp.oktnyk(26548)).ToArray().Count() >= ffeupq.oktnyn(6)) return ffeueh.yimtfr(value, text, context, out result); step = ffeuoa.dpyrwh(117); break;
                    // Returns without forwarding.
                    case -108: return ffeupq.oktnyn(0) != 0;
                    default: step = ffeuoa.dpyrwh(109); break;
                }
            }
        }
    }

    /// <summary>
    /// Eleventh link, forwarding to ffeuei.ymjhqp.
    /// </summary>
    internal static class ffeueh
    {
        internal static bool yimtfr(ulong value, string text, ffeunr context, out string result)
        {
            int hash = default;
            result = null;
            // Reduces value modulo lookup 239; lookup 240 is the forwarding threshold.
            value %= (ulong)ffeupq.oktnyn(239);
            int state = ffeupq.oktnyn(1061);
            bool mixing = true;
            while (mixing)
            {
                state ^= ffeupq.oktnyn(559);
                switch (state)
                {
                    case 109: if (value >= (ulong)ffeupq.oktnyn(240)) return ffeuei.ymjhqp(value, text, context, out result); state = 30; break;
                    case 110: state = 31; break;
                    case 111: if (value % (ulong)ffeupq.oktnyn(241) >= (ulong)ffeupq.oktnyn(7)) { mixing = false; break; } state = ffeupq.oktnyn(1); break;
                    case 112: value ^= (ulong)ffeupq.oktnyn(242); mixing = false; break;
                    default: state = ffeupq.oktnyn(1061); break;
                }
            }
            // The remainder uses lookup 7, the same index as the threshold in case 111.
            var remainder = value % (ulong)(long)ffeupq.oktnyn(7);
            int step = ffeuoa.dpyrwh(117);
            while (true)
            {
                step ^= ffeupq.oktnyn(885);
                switch (step)
                {
                    // Passes the current value to ymjhqp when the hash text with string 26532 is
                    // long enough.
                    case -115: if (string.Concat(hash.ToString(), ffeupp.oktnyk(26532)).ToArray().Count() >= ffeupq.oktnyn(6)) return ffeuei.ymjhqp(value, text, context, out result); step = -30; break;
                    case -114: hash = remainder.ToString(ffeupp.oktnyk(26541)).GetHashCode(); step = -32; break;
                    case -113: result = string.Format(ffeupp.oktnyk(26580), value); step = -4; break;
                    case -112: step = -3; break;
                    case -111: result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1)); step = ffeubq.cmdtyh(70); break;
                    // Returns the bool from lookup 0.
                    case -110: return ffeupq.oktnyn(0) != 0;
                    default: step = ffeuoa.dpyrwh(117); break;
                }
            }
        }
    }

    /// <summary>
    /// Twelfth link, forwarding to ffeuej.mqxyuo; its keys are 575 and 1021.
    /// </summary>
    internal static class ffeuei
    {
        internal static bool ymjhqp(ulong value, string text, ffeunr context, out string result)
        {
            int hash = default;
            result = null;
            value %= (ulong)ffeupq.oktnyn(243);
            int state = ffeupc.nbaebc(103);
            bool mixing = true;
            while (mixing)
            {
                state ^= ffeupq.oktnyn(575);
                switch (state)
                {
                    // Forwards when value reaches lookup 244; otherwise state is reloaded from
                    // aukgyo(67).
                    case -106: if (value >= (ulong)ffeupq.oktnyn(244)) return ffeuej.mqxyuo(value, text, context, out result); state = IronXL.Options.LoadingOptions.aukgyo(67); break;
                    case -105: state = -4; break;
                    case -104: if (value % (ulong)ffeupq.oktnyn(245) >= (ulong)ffeupq.oktnyn(25)) { mixing = false; break; } state = -14; break;
                    // XORs value with lookup 246 and leaves the loop.
                    case -103: value ^= (ulong)ffeupq.oktnyn(246); mixing = false; break;
                    default: state = ffeupc.nbaebc(103); break;
                }
            }
            var remainder = value % (ulong)(long)ffeupq.oktnyn(247);
            int step = ffeuoa.dpyrwh(109);
            while (true)
            {
                step ^= ffeupq.oktnyn(1021);
                switch (step)
                {
                    case -108: result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1)); step = ffeuoa.dpyrwh(116); break;
                    case -107: hash = remainder.ToString(ffeupp.oktnyk(26615)).GetHashCode(); step = -30; break;
                    case -106: step = -29; break;
                    // The forward to mqxyuo depends on the hash text length.
                    case -105: if (string.Concat(hash.ToString(), ffeupp.oktnyk(26613)).ToArray().Count() >= ffeupq.oktnyn(6)) return ffeuej.mqxyuo(value, text, context, out result); step = -19; break;
                    case -104: result = string.Format(ffeupp.oktnyk(26622), value); step = -31; break;
                    // Returns without forwarding.
                    case -103: return ffeupq.oktnyn(0) != 0;
                    default: step = ffeuoa.dpyrwh(109); break;
                }
            }
        }
    }

    /// <summary>
    /// Last link in the chain; it hands off to ffeuek.addxjx with the same arguments.
    /// </summary>
    internal static class ffeuej
    {
        internal static bool mqxyuo(ulong value, string text, ffeunr context, out string result)
        {
            int hash = default;
            result = null;
            // The modulus is lookup 248; lookup 249 is the threshold for handing off to addxjx.
            value %= (ulong)ffeupq.oktnyn(248);
            int state = ffeupq.oktnyn(1);
            bool mixing = true;
            while (mixing)
            {
                state ^= ffeupq.oktnyn(584);
                switch (state)
                {
                    case 115: if (value >= (ulong)ffeupq.oktnyn(249)) return ffeuek.addxjx(value, text, context, out result); state = 6; break;
                    // The modulus test uses lookup 15 against threshold lookup 7.
                    case 116: if (value % (ulong)ffeupq.oktnyn(15) >= (ulong)ffeupq.oktnyn(7)) { mixing = false; break; } state = 4; break;
                    case 117: state = 7; break;
                    case 118: value ^= (ulong)ffeupq.oktnyn(250); mixing = false; break;
                    default: state = ffeupq.oktnyn(1); break;
                }
            }
            var remainder = value % (ulong)(long)ffeupq.oktnyn(251);
            int step = ffeubq.cmdtyh(71);
            while (true)
            {
                // The second loop starts from cmdtyh(71) and uses key 1089.
                step ^= ffeupq.oktnyn(1089);
                switch (step)
                {
                    case -107: result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1)); step = -12; break;
                    case -106: hash = remainder.ToString(ffeupp.oktnyk(26390)).GetHashCode(); step = -7; break;
                    // Hands off to ffeuek.addxjx when the hash text length reaches lookup 6, as
                    // every link does.
                    case -105: if (string.Concat(hash.ToString(), ffeupp.oktnyk(26388)).ToArray().Count() >= ffeupq.oktnyn(6)) return ffeuek.addxjx(value, text, context, out result); step = -9; break;
                    case -104: step = -10; break;
                    case -103: result = string.Format(ffeupp.oktnyk(26397), value); step = -5; break;
                    // Returns true exactly when ffeupq.oktnyn(0) is nonzero.
                    case -102: return ffeupq.oktnyn(0) != 0;
                    default: step = ffeubq.cmdtyh(71); break;
                }
            }
        }
    }
}
