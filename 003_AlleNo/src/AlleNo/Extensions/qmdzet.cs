/*
 * Passes a license key and product through a fixed chain of twelve void steps, from rsqdtr in
 * qmdzet to orqfok in qmdzfe, each calling the next and orqfok calling qmdzge.ytjawd. Each of the
 * first eleven reduces the seed by its own modulus. When the result is under that step's
 * threshold, it may XOR the seed, formats a remainder, hashes that text and runs a switch-driven
 * state machine. The machine either jumps on to the next step or returns, which quietly ends the
 * chain. orqfok adds the current millisecond and calls ytjawd only when a string comparison holds
 * or a static flag is already true. Nothing is returned, so a chain that stops early gives the
 * caller no signal.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
using static AlleNo.Extensions.qmdzjx;
using static AlleNo.Extensions.qmdzjw;
namespace AlleNo.Extensions
{
    internal static class qmdzet
	{
        /// <summary>
        /// Seeds at or above akunde(323) after reduction skip the state machine and go straight to
        /// qmdzeu.likxvt; the chain can only be cut short from inside the if block.
        /// </summary>
        internal static void rsqdtr(ulong seed, string licenseKey, qmdzia product)
        {
            #region r
            seed %= (ulong)akunde(901);
            if (seed < (ulong)akunde(323))
            {
                // The XOR runs only for residues modulo akunde(902) below akunde(5); whether it
                // runs changes both remainder and the seed passed on.
                if (seed % (ulong)akunde(902) < (ulong)akunde(5))
                {

                    seed ^= (ulong)akunde(903);
                }
                var remainder = seed % (ulong)akunde(164);
                // hash starts at 0, so if the length check ran before case 141 it would measure
                // "0", one character, plus the suffix.
                int hash = default;
                int state;
            ResetState:
                state = akunde(39);
            StateMachine:
                switch (state ^= akunde(751))
                {
                    case 140:
                        // int + string concatenates the hash's decimal text; a hash of -1234 adds
                        // five characters, while 0 adds one, so the sign and digit count decide
                        // whether akunde(6) is reached.
                        if ((hash + akundb(31838)).ToCharArray().ToArray().Count() >= akunde(6)) goto finalStates; else state = akunde(461);
                        goto StateMachine;
                    case 141:
                        // On .NET Core and later, string hash codes are randomized per process, so
                        // the hash text, and the length test after it, can differ between runs for
                        // the same seed.
                        hash = remainder.ToString(akundb(32164)).GetHashCode();
                        state = 20;
                        goto StateMachine;
                    case 142:
                        state = 22;
                        goto StateMachine;
                    case 143:
                        // Returns without calling qmdzeu.likxvt, so every later step and
                        // qmdzge.ytjawd are skipped with no error.
                        return;
                }
                goto ResetState;
            }
        finalStates:
        #endregion
            qmdzeu.likxvt(seed, licenseKey, product);
        }
    }
    internal static class qmdzeu
    {
        /// <summary>
        /// Same shape as rsqdtr with its own constants; the seed it forwards to qmdzev.wfayby is
        /// the reduced and possibly XOR-ed value, not the one it received.
        /// </summary>
        internal static void likxvt(ulong seed, string licenseKey, qmdzia product)
        {
            #region r
            seed %= (ulong)akunde(904);
            if (seed < (ulong)akunde(905))
            {
                if (seed % (ulong)akunde(906) < (ulong)akunde(5))
                {

                    seed ^= (ulong)akunde(907);
                }
                // remainder is formatted with akundb(32169) and hashed in case 143; the length
                // check in case 144 then uses that hash.
                var remainder = seed % (ulong)akunde(790);
                int hash = default;
                int state;
            ResetState:
                state = akunde(109);
            StateMachine:
                switch (state ^= akunde(1092))
                {
                    case 142:
                        state = 25;
                        goto StateMachine;
                    case 143:
                        hash = remainder.ToString(akundb(32169)).GetHashCode();
                        state = akunde(11);
                        goto StateMachine;
                    case 144:
                        if ((hash + akundb(32171)).ToCharArray().ToArray().Count() >= akunde(6)) goto finalStates; else state = 6;
                        goto StateMachine;
                    case 145:
                        return;
                }
                goto ResetState;
            }
        finalStates:
        #endregion
            qmdzev.wfayby(seed, licenseKey, product);
        }
    }
    internal static class qmdzev
    {
        internal static void wfayby(ulong seed, string licenseKey, qmdzia product)
        {
            #region r
            seed %= (ulong)akunde(908);
            if (seed < (ulong)akunde(909))
            {
                // The XOR branch depends on the residue modulo akunde(910); when taken, the XOR-ed
                // seed sets remainder here and is what qmdzew.mueklj receives.
                if (seed % (ulong)akunde(910) < (ulong)akunde(6))
                {

                    seed ^= (ulong)akunde(911);
                }
                var remainder = seed % (ulong)akunde(912);
                int hash = default;
                int state;
            ResetState:
                state = akunde(5);
            StateMachine:
                switch (state ^= akunde(75))
                {
                    case 140:
                        // A failed check sets state to 0, and 0 ^ akunde(75) is the constant
                        // itself; if that matches no case, the method restarts from ResetState.
                        if ((hash + akundb(32187)).ToCharArray().ToArray().Count() >= akunde(6)) goto finalStates; else state = 0;
                        goto StateMachine;
                    case 141:
                        hash = remainder.ToString(akundb(32128)).GetHashCode();
                        state = 3;
                        goto StateMachine;
                    case 142:
                        state = 1;
                        goto StateMachine;
                    case 143:
                        return;
                }
                goto ResetState;
            }
        finalStates:
        #endregion
            qmdzew.mueklj(seed, licenseKey, product);
        }
    }
    internal static class qmdzew
    {
        /// <summary>
        /// The starting state comes from qmdzjc.jwotjh(93), and the cases are negative, so the XOR
        /// with akunde(986) must give a value from -149 to -146 for any case to run.
        /// </summary>
        internal static void mueklj(ulong seed, string licenseKey, qmdzia product)
        {
            #region r
            seed %= (ulong)akunde(913);
            if (seed < (ulong)akunde(914))
            {
                if (seed % (ulong)akunde(915) < (ulong)akunde(33))
                {

                    seed ^= (ulong)akunde(916);
                }
                var remainder = seed % (ulong)akunde(529);
                int hash = default;
                int state;
            ResetState:
                state = qmdzjc.jwotjh(93);
            StateMachine:
                switch (state ^= akunde(986))
                {
                    case -149:
                        hash = remainder.ToString(akundb(32149)).GetHashCode();
                        state = qmdzjc.jwotjh(97);
                        goto StateMachine;
                    case -148:
                        // On failure state becomes -6, so the next pass tests -6 ^ akunde(986).
                        if ((hash + akundb(32151)).ToCharArray().ToArray().Count() >= akunde(6)) goto finalStates; else state = -6;
                        goto StateMachine;
                    case -147:
                        state = -7;
                        goto StateMachine;
                    case -146:
                        return;
                }
                goto ResetState;
            }
        finalStates:
        #endregion
            qmdzex.abxgcq(seed, licenseKey, product);
        }
    }
    internal static class qmdzex
    {
        /// <summary>
        /// Forwards to qmdzey.vpkpmq; the state machine starts from qmdzhf.rurdag(145), reloads
        /// from qmdzhf.rurdag(133) after a failed length check, and uses cases -155 to -152.
        /// </summary>
        internal static void abxgcq(ulong seed, string licenseKey, qmdzia product)
        {
            #region r
            seed %= (ulong)akunde(917);
            if (seed < (ulong)akunde(918))
            {
                if (seed % (ulong)akunde(273) < (ulong)akunde(23))
                {

                    seed ^= (ulong)akunde(919);
                }
                var remainder = seed % (ulong)akunde(920);
                int hash = default;
                int state;
            ResetState:
                state = qmdzhf.rurdag(145);
            StateMachine:
                switch (state ^= akunde(769))
                {
                    case -155:
                        hash = remainder.ToString(akundb(32231)).GetHashCode();
                        state = -19;
                        goto StateMachine;
                    case -154:
                        state = -20;
                        goto StateMachine;
                    case -153:
                        if ((hash + akundb(32225)).ToCharArray().ToArray().Count() >= akunde(6)) goto finalStates; else state = qmdzhf.rurdag(133);
                        goto StateMachine;
                    case -152:
                        // Ends the chain here; no later step and no call to qmdzge.ytjawd happens
                        // for this call.
                        return;
                }
                goto ResetState;
            }
        finalStates:
        #endregion
            qmdzey.vpkpmq(seed, licenseKey, product);
        }
    }
    internal static class qmdzey
    {
        /// <summary>
        /// Shares the XOR key akunde(986) with mueklj but starts from qmdzhu.nvhqgi(95) and uses
        /// cases -148 to -145 before forwarding to qmdzez.ujuhom.
        /// </summary>
        internal static void vpkpmq(ulong seed, string licenseKey, qmdzia product)
        {
            #region r
            seed %= (ulong)akunde(921);
            if (seed < (ulong)akunde(922))
            {
                if (seed % (ulong)akunde(923) < (ulong)akunde(12))
                {

                    seed ^= (ulong)akunde(924);
                }
                var remainder = seed % (ulong)akunde(925);
                int hash = default;
                int state;
            ResetState:
                state = qmdzhu.nvhqgi(95);
            StateMachine:
                switch (state ^= akunde(986))
                {
                    case -148:
                        state = -8;
                        goto StateMachine;
                    case -147:
                        // Passes when the hash text plus the akundb suffix has at least akunde(6)
                        // characters; a negative hash adds one character for its minus sign.
                        if ((hash + akundb(32242)).ToCharArray().ToArray().Count() >= akunde(6)) goto finalStates; else state = -5;
                        goto StateMachine;
                    case -146:
                        hash = remainder.ToString(akundb(32197)).GetHashCode();
                        state = qmdzhu.nvhqgi(91);
                        goto StateMachine;
                    case -145:
                        return;
                }
                goto ResetState;
            }
        finalStates:
        #endregion
            qmdzez.ujuhom(seed, licenseKey, product);
        }
    }
    internal static class qmdzez
    {
        /// <summary>
        /// Forwards to qmdzfa.jkptdz; its cases, 150 to 153, are reached through XOR with
        /// akunde(645).
        /// </summary>
        internal static void ujuhom(ulong seed, string licenseKey, qmdzia product)
        {
            #region r
            seed %= (ulong)akunde(926);
            if (seed < (ulong)akunde(927))
            {
                if (seed % (ulong)akunde(928) < (ulong)akunde(12))
                {

                    seed ^= (ulong)akunde(929);
                }
                var remainder = seed % (ulong)akunde(654);
                int hash = default;
                int state;
            ResetState:
                state = akunde(1);
            StateMachine:
                switch (state ^= akunde(645))
                {
                    case 150:
                        // Setting 0 makes the next switch value akunde(645) itself.
                        state = 0;
                        goto StateMachine;
                    case 151:
                        hash = remainder.ToString(akundb(32210)).GetHashCode();
                        state = 14;
                        goto StateMachine;
                    case 152:
                        if ((hash + akundb(32220)).ToCharArray().ToArray().Count() >= akunde(6)) goto finalStates; else state = akunde(31);
                        goto StateMachine;
                    case 153:
                        return;
                }
                goto ResetState;
            }
        finalStates:
        #endregion
            qmdzfa.jkptdz(seed, licenseKey, product);
        }
    }
    internal static class qmdzfa
    {
        /// <summary>
        /// state starts from qmdzhw.fqxeby(120), but a failed check reloads it from
        /// qmdzhf.rurdag(155); reaching finalStates forwards to qmdzfb.grebyj.
        /// </summary>
        internal static void jkptdz(ulong seed, string licenseKey, qmdzia product)
        {
            #region r
            seed %= (ulong)akunde(930);
            if (seed < (ulong)akunde(931))
            {
                if (seed % (ulong)akunde(932) < (ulong)akunde(5))
                {

                    seed ^= (ulong)akunde(933);
                }
                var remainder = seed % (ulong)akunde(934);
                int hash = default;
                int state;
            ResetState:
                state = qmdzhw.fqxeby(120);
            StateMachine:
                switch (state ^= akunde(1092))
                {
                    case -144:
                        hash = remainder.ToString(akundb(32048)).GetHashCode();
                        state = -27;
                        goto StateMachine;
                    case -143:
                        state = -26;
                        goto StateMachine;
                    case -142:
                        if ((hash + akundb(32050)).ToCharArray().ToArray().Count() >= akunde(6)) goto finalStates; else state = qmdzhf.rurdag(155);
                        goto StateMachine;
                    case -141:
                        return;
                }
                goto ResetState;
            }
        finalStates:
        #endregion
            qmdzfb.grebyj(seed, licenseKey, product);
        }
    }
    internal static class qmdzfb
    {
        /// <summary>
        /// Forwards to qmdzfc.lambsh; the XOR key is akunde(80), and the cases run from 149 to 152.
        /// </summary>
        internal static void grebyj(ulong seed, string licenseKey, qmdzia product)
        {
            #region r
            seed %= (ulong)akunde(935);
            if (seed < (ulong)akunde(936))
            {
                if (seed % (ulong)akunde(473) < (ulong)akunde(8))
                {

                    seed ^= (ulong)akunde(937);
                }
                var remainder = seed % (ulong)akunde(281);
                int hash = default;
                int state;
            ResetState:
                state = akunde(486);
            StateMachine:
                switch (state ^= akunde(80))
                {
                    case 149:
                        hash = remainder.ToString(akundb(32176)).GetHashCode();
                        state = 25;
                        goto StateMachine;
                    case 150:
                        state = 24;
                        goto StateMachine;
                    case 151:
                        if ((hash + akundb(32178)).ToCharArray().ToArray().Count() >= akunde(6)) goto finalStates; else state = 22;
                        goto StateMachine;
                    case 152:
                        return;
                }
                goto ResetState;
            }
        finalStates:
        #endregion
            qmdzfc.lambsh(seed, licenseKey, product);
        }
    }
    internal static class qmdzfc
    {
        /// <summary>
        /// Forwards to qmdzfd.nbobgc; case 156 reloads state from akunde(12) instead of a literal.
        /// </summary>
        internal static void lambsh(ulong seed, string licenseKey, qmdzia product)
        {
            #region r
            seed %= (ulong)akunde(938);
            if (seed < (ulong)akunde(939))
            {
                if (seed % (ulong)akunde(584) < (ulong)akunde(33))
                {

                    seed ^= (ulong)akunde(940);
                }
                var remainder = seed % (ulong)akunde(941);
                int hash = default;
                int state;
            ResetState:
                state = akunde(34);
            StateMachine:
                switch (state ^= akunde(1091))
                {
                    case 155:
                        hash = remainder.ToString(akundb(32130)).GetHashCode();
                        state = 8;
                        goto StateMachine;
                    case 156:
                        state = akunde(12);
                        goto StateMachine;
                    case 157:
                        if ((hash + akundb(32140)).ToCharArray().ToArray().Count() >= akunde(6)) goto finalStates; else state = 11;
                        goto StateMachine;
                    case 158:
                        return;
                }
                goto ResetState;
            }
        finalStates:
        #endregion
            qmdzfd.nbobgc(seed, licenseKey, product);
        }
    }
    internal static class qmdzfd
    {
        /// <summary>
        /// Last step of the shared pattern; reaching finalStates hands the reduced seed, key and
        /// product to qmdzfe.orqfok.
        /// </summary>
        internal static void nbobgc(ulong seed, string licenseKey, qmdzia product)
        {
            #region r
            seed %= (ulong)akunde(942);
            if (seed < (ulong)akunde(943))
            {
                if (seed % (ulong)akunde(613) < (ulong)akunde(33))
                {

                    seed ^= (ulong)akunde(944);
                }
                var remainder = seed % (ulong)akunde(945);
                int hash = default;
                int state;
            ResetState:
                state = akunde(34);
            StateMachine:
                switch (state ^= akunde(572))
                {
                    case 148:
                        // hash is recomputed from this step's own remainder; only seed carries
                        // over from earlier steps.
                        hash = remainder.ToString(akundb(32156)).GetHashCode();
                        state = 15;
                        goto StateMachine;
                    case 149:
                        if ((hash + akundb(32158)).ToCharArray().ToArray().Count() >= akunde(6)) goto finalStates; else state = 13;
                        goto StateMachine;
                    case 150:
                        state = 12;
                        goto StateMachine;
                    case 151:
                        return;
                }
                goto ResetState;
            }
        finalStates:
        #endregion
            qmdzfe.orqfok(seed, licenseKey, product);
        }
    }
    internal static class qmdzfe
    {
        /// <summary>
        /// Process-wide latch: once true, later calls to orqfok skip the comparison and go straight
        /// to qmdzge.ytjawd; nothing in this class sets it back to false.
        /// </summary>
        static internal bool oljrib = false;
        internal static void orqfok(ulong seed, string licenseKey, qmdzia product)
        {
            // Adds the current millisecond, 0 to 999, so the same incoming seed can give up to a
            // thousand different values depending on the call time.
            seed += (ulong)DateTime.Now.Millisecond;
            // ulong + string concatenates, so combined is the seed's default decimal text, then
            // akundb(32233), licenseKey and akundb(32235); a null licenseKey adds nothing.
            var combined = seed + akundb(32233) + licenseKey + akundb(32235);
            // The flag is set only when combined equals the seed formatted with akundb(32251);
            // since combined includes licenseKey, the outcome depends on the key, the two strings
            // and the format.
            if (oljrib is false) oljrib = combined == seed.ToString(akundb(32251));
            if (oljrib is false)
            {
                // Leaving here skips qmdzge.ytjawd without any error or return value.
                return;
            }
            // Reached only while the latch is true, whether it was set by this call's comparison
            // or by an earlier call.
            qmdzge.ytjawd(licenseKey, product);

        }
    }
}
