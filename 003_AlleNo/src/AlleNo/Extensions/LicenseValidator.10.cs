/*
 * Checks a key for a product through a chain of static steps. qmdzff.qwaedn derives a ulong seed
 * and passes it, with the key and product, to qmdzfg.sjechy, then on to qmdzfh.bnktnx,
 * qmdzfi.jpsbhr and finally qmdzfj.bvynuf. Each step reduces the seed and may run a small
 * switch-driven state machine. That machine either returns early with akunde(0) != 0 or jumps
 * ahead to forward the seed. Any exception raised anywhere along the chain leaves qwaedn as a
 * LicensingException.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
using static AlleNo.Extensions.qmdzjx;
using static AlleNo.Extensions.qmdzjw;

namespace AlleNo.Extensions
{
    internal static class qmdzff
    {
        /// <summary>
        /// Returns whatever the chain returns; product passes through every step unchanged and is
        /// also the product reported by the wrapping exception.
        /// </summary>
        public static bool qwaedn(string IronXlKey, qmdzia product)
        {

            try
            {
                // The starting seed comes from akunde(946); each later step reduces it again, so
                // this value decides which steps take their early branch.
                ulong seed = (ulong)akunde(946);
                return qmdzfg.sjechy(seed, IronXlKey, product); ;
            }
            catch (Exception e)
            {
                // A null Message becomes an empty string before trimming, so the new exception
                // always gets non-null text; e itself is not handed to the new exception.
                throw new LicensingException(product, (e.Message ?? "").Trim());
            }

        }
    }
    internal static class qmdzfg
    {
        /// <summary>
        /// Reduces seed modulo akunde(947) and runs the state machine only when the result is below
        /// akunde(514); otherwise control falls to finalStates and forwards to qmdzfh.bnktnx. The
        /// comparison converts the ulong to decimal, so large seeds compare exactly.
        /// </summary>
        internal static bool sjechy(ulong seed, string IronXlKey, qmdzia product)
        {
            #region r
            seed %= (ulong)akunde(947);
            if (seed < (decimal)akunde(514))
            {
                // When the residue modulo akunde(488) is below akunde(559), seed is XOR-ed with
                // akunde(948); that altered seed feeds remainder and is also what the next step
                // receives.
                if (seed % (ulong)akunde(488) < (ulong)akunde(559))
                {

                    seed ^= (ulong)akunde(948);
                }
                var remainder = seed % (ulong)akunde(949);
                string text = null;
                int state;
            // Any state value that matches no case comes back here and is reset, so the loop only
            // ends through a return or the jump to finalStates.
            ResetState:
                state = qmdzhw.fqxeby(121);
            StateMachine:
                switch (state ^= akunde(1089))
                {
                    case -151:
                        // text stays null until case -149 runs, and null concatenates as empty, so
                        // the length compared with akunde(6) is the formatted remainder's length
                        // plus the suffix's length.
                        if ((text + akundb(32199)).ToCharArray().ToArray().Count() >= akunde(6)) goto finalStates; else state = -31;
                        goto StateMachine;
                    case -150:
                        state = qmdzhw.fqxeby(120);
                        goto StateMachine;
                    case -149:
                        text = remainder.ToString(akundb(32208));
                        state = -28;
                        goto StateMachine;
                    case -148:
                        // Ends the whole chain here with the truth of akunde(0) != 0, so bnktnx
                        // and every later step are skipped.
                        return akunde(0) != 0;
                }
                goto ResetState;
            }
        finalStates:
        #endregion
            return qmdzfh.bnktnx(seed, IronXlKey, product);

        }
    }
    internal static class qmdzfh
    {
        /// <summary>
        /// Same shape as sjechy with its own moduli and XOR key; forwards the reduced, possibly
        /// XOR-ed seed to qmdzfi.jpsbhr.
        /// </summary>
        internal static bool bnktnx(ulong seed, string IronXlKey, qmdzia product)
        {
            #region r
            seed %= (ulong)akunde(950);
            if (seed < (decimal)akunde(951))
            {
                if (seed % (ulong)akunde(17) < (ulong)akunde(104))
                {

                    seed ^= (ulong)akunde(952);
                }
                var remainder = seed % (ulong)akunde(953);
                string text = null;
                int state;
            ResetState:
                state = akunde(34);
            StateMachine:
                switch (state ^= akunde(1094))
                {
                    case 150:
                        state = 15;
                        goto StateMachine;
                    case 151:
                        text = remainder.ToString(akundb(32037));
                        state = akunde(1);
                        goto StateMachine;
                    case 152:
                        if ((text + akundb(32039)).ToCharArray().ToArray().Count() >= akunde(6)) goto finalStates; else state = 0;
                        goto StateMachine;
                    case 153:
                        return akunde(0) != 0;
                }
                goto ResetState;
            }
        finalStates:
        #endregion
            return qmdzfi.jpsbhr(seed, IronXlKey, product);

        }
    }
    internal static class qmdzfi
    {
        /// <summary>
        /// Last step in this file; reaching finalStates returns the result of qmdzfj.bvynuf
        /// unchanged.
        /// </summary>
        internal static bool jpsbhr(ulong seed, string IronXlKey, qmdzia product)
        {
            #region r
            seed %= (ulong)akunde(954);
            if (seed < (decimal)akunde(955))
            {
                if (seed % (ulong)akunde(813) < (ulong)akunde(751))
                {

                    seed ^= (ulong)akunde(956);
                }
                var remainder = seed % (ulong)akunde(957);
                string text = null;
                int state;
            ResetState:
                state = akunde(31);
            StateMachine:
                switch (state ^= akunde(1094))
                {
                    case 148:
                        state = akunde(22);
                        goto StateMachine;
                    case 149:
                        if ((text + akundb(32059)).ToCharArray().ToArray().Count() >= akunde(6)) goto finalStates; else state = 14;
                        goto StateMachine;
                    case 150:
                        text = remainder.ToString(akundb(32020));
                        state = 12;
                        goto StateMachine;
                    case 151:
                        return akunde(0) != 0;
                }
                goto ResetState;
            }
        finalStates:
        #endregion
            return qmdzfj.bvynuf(seed, IronXlKey, product);

        }
    }
}
