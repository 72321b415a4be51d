/*
 * Decides whether a key is valid for a given mafgsj product through a chain of step classes that
 * starts at KeyUsageCheck.IsKeyValid and ends in mafgws.Loop. Each KeyCheckStepN.Loop reduces
 * pointless_number by a remainder, then runs two switch-driven loops: the first may jump straight
 * to the next step or end with an optional XOR, and the second may compute a hash, write Message,
 * forward to the next step after a length test, or return a fixed comparison. Key and Product pass
 * unchanged through every step, and Message is an out parameter shared along the whole chain. Any
 * exception from the chain is rethrown by IsKeyValid as a LicensingException for the product.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyUsageCheck
    {
        /// <summary>
        /// message is always assigned: either by the chain through its out parameter or, on
        /// failure, used to build the exception text.
        /// </summary>
        public static bool IsKeyValid(string key, mafgsj product, out string message)
        {
            // Assigned before the try because an out parameter must be definitely assigned before
            // the catch can read it.
            message = "";
            // Because message is passed by out through every step, it aliases each step's Message,
            // so when an exception surfaces it holds whatever the most recently entered step
            // wrote; the catch joins it, a separator string from maflmp.lhgapx and e.Message, then
            // trims surrounding whitespace.
            try { return KeyCheckStep1.Loop((ulong)maflmq.lhgaqa(3972), key, product, out message); }
            catch (Exception e) { throw new IronSoftware.Exceptions.LicensingException(product, (message + maflmp.lhgapx(519506) + e.Message).Trim()); }
        }
    }

    internal static class KeyCheckStep1
    {
        /// <summary>
        /// Each step starts by clearing Message; since out parameters alias the caller's variable,
        /// entering the next step wipes any text an earlier step wrote.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
        {
            Message = "";
            // Hashed stays 0 unless the case that computes it runs before the length test reads
            // it.
            int Hashed = 0;
            // Reduces the seed from IsKeyValid to a remainder; for instance 1000 modulo 7 would
            // give 6.
            pointless_number %= (ulong)(long)maflmq.lhgaqa(3973);
            int Route = maflmq.lhgaqa(330);
            bool routing = true;
            // The loop ends only when a case clears routing or returns; each pass first XORs Route
            // with a mask and the switch selects on the offset result.
            while (routing)
            {
                Route ^= maflmq.lhgaqa(984);
                // Subtracting a fixed offset maps the XORed Route onto the case labels 0 to 3;
                // case bodies store values that, after the next XOR, select another case.
                switch (Route - 158)
                {
                    case 0:
                        // Leaves the routing loop without XOR when the second remainder meets its
                        // threshold, so the value goes to the hashing loop unchanged.
                        if (pointless_number % (ulong)(long)maflmq.lhgaqa(3975) >= (ulong)(long)maflmq.lhgaqa(20)) { routing = false; break; }
                        Route = 54;
                        break;
                    case 1:
                        Route = 8;
                        break;
                    case 2:
                        // Early exit: a large enough remainder skips the hashing loop and goes
                        // straight to KeyCheckStep2 with the same Key, Product and Message.
                        if (pointless_number >= (ulong)(long)maflmq.lhgaqa(3974)) return KeyCheckStep2.Loop(pointless_number, Key, Product, out Message);
                        Route = 9;
                        break;
                    case 3:
                        // The XOR is applied just before leaving, so the hashing loop and any
                        // later step see the masked value.
                        pointless_number ^= (ulong)maflmq.lhgaqa(3976);
                        routing = false;
                        break;
                    default:
                        // Any unexpected Route value restarts from the initial value instead of
                        // leaving the loop.
                        Route = maflmq.lhgaqa(330);
                        break;
                }
            }

            // NextTo is a further remainder used only as input to the hash; pointless_number
            // itself is what gets forwarded.
            var NextTo = pointless_number % (ulong)(long)maflmq.lhgaqa(3977);
            int HashEquals = mafllw.wpymoq.cmdinf(71);
            // Has no exit besides a return, so every path through this loop ends in either the
            // next step or a fixed result.
            while (true)
            {
                HashEquals ^= maflmq.lhgaqa(876);
                switch (HashEquals)
                {
                    case -158:
                        // Writes a message containing the current value; if the flow later enters
                        // KeyCheckStep2 this text is cleared there.
                        Message = string.Format(maflmp.lhgapx(519501), pointless_number);
                        HashEquals = -11;
                        break;
                    case -157:
                        // The hash of NextTo formatted with a string from maflmp.lhgapx is stored
                        // for the length test.
                        Hashed = NextTo.ToString(maflmp.lhgapx(519486)).GetHashCode();
                        HashEquals = -10;
                        break;
                    case -156:
                        HashEquals = -9;
                        break;
                    case -155:
                        // Counts characters of Hashed's decimal text plus a suffix, a length test;
                        // a short string moves to another state, otherwise the value goes on to
                        // KeyCheckStep2.
                        if ((from xq in Hashed.ToString() + maflmp.lhgapx(519480) select xq).ToArray().Count() < maflmq.lhgaqa(6)) { HashEquals = -15; break; }
                        return KeyCheckStep2.Loop(pointless_number, Key, Product, out Message);
                    case -154:
                        // Returns the comparison of maflmq.lhgaqa(1) with zero, ending the chain
                        // here without calling mafgws.Loop.
                        return maflmq.lhgaqa(1) != 0;
                    default:
                        // Unknown states reset to the starting value, mirroring the routing loop.
                        HashEquals = mafllw.wpymoq.cmdinf(71);
                        break;
                }
            }
        }
    }

    internal static class KeyCheckStep2
    {
        /// <summary>
        /// Same two-loop shape as KeyCheckStep1 with its own divisors, masks and case values;
        /// forwards to KeyCheckStep3.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
        {
            Message = "";
            int Hashed = 0;
            pointless_number %= (ulong)(long)maflmq.lhgaqa(3978);
            int Route = maflmq.lhgaqa(5);
            bool routing = true;
            while (routing)
            {
                Route ^= maflmq.lhgaqa(975);
                switch (Route - 148)
                {
                    case 0:
                        // Early path to KeyCheckStep3 that bypasses the hashing loop entirely.
                        if (pointless_number >= (ulong)(long)maflmq.lhgaqa(838)) return KeyCheckStep3.Loop(pointless_number, Key, Product, out Message);
                        Route = 3;
                        break;
                    case 1:
                        if (pointless_number % (ulong)(long)maflmq.lhgaqa(3751) >= (ulong)(long)maflmq.lhgaqa(4)) { routing = false; break; }
                        Route = 1;
                        break;
                    case 2:
                        Route = 0;
                        break;
                    case 3:
                        pointless_number ^= (ulong)maflmq.lhgaqa(3979);
                        routing = false;
                        break;
                    default:
                        Route = maflmq.lhgaqa(5);
                        break;
                }
            }

            var NextTo = pointless_number % (ulong)(long)maflmq.lhgaqa(406);
            // The hashing loop's start and reset value comes from
            // NPOI.HSSF.Record.Chart.ChartTitleFormatRecord.phfqbh rather than maflmq.lhgaqa; it
            // is XORed before the first switch just like the other steps.
            int HashEquals = NPOI.HSSF.Record.Chart.ChartTitleFormatRecord.phfqbh(94);
            while (true)
            {
                HashEquals ^= maflmq.lhgaqa(1925);
                switch (HashEquals)
                {
                    case -149:
                        Hashed = NextTo.ToString(maflmp.lhgapx(519479)).GetHashCode();
                        HashEquals = -50;
                        break;
                    case -148:
                        HashEquals = -52;
                        break;
                    case -147:
                        Message = string.Format(maflmp.lhgapx(519473), pointless_number);
                        HashEquals = -49;
                        break;
                    case -146:
                        // On a short string the next state comes from mafjhz.obkfos; a long enough
                        // string forwards to KeyCheckStep3.
                        if ((from xq in Hashed.ToString() + maflmp.lhgapx(519457) select xq).ToArray().Count() < maflmq.lhgaqa(6)) { HashEquals = mafjhz.obkfos(107); break; }
                        return KeyCheckStep3.Loop(pointless_number, Key, Product, out Message);
                    case -145:
                        return maflmq.lhgaqa(1) != 0;
                    default:
                        HashEquals = NPOI.HSSF.Record.Chart.ChartTitleFormatRecord.phfqbh(94);
                        break;
                }
            }
        }
    }

    internal static class KeyCheckStep3
    {
        /// <summary>
        /// Same two-loop shape as the earlier steps; here the hashing loop's case labels are
        /// positive after the XOR. Forwards to KeyCheckStep4.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
        {
            Message = "";
            int Hashed = 0;
            pointless_number %= (ulong)(long)maflmq.lhgaqa(3980);
            int Route = maflmq.lhgaqa(8);
            bool routing = true;
            while (routing)
            {
                Route ^= maflmq.lhgaqa(996);
                switch (Route - 154)
                {
                    case 0:
                        Route = 14;
                        break;
                    case 1:
                        if (pointless_number % (ulong)(long)maflmq.lhgaqa(3521) >= (ulong)(long)maflmq.lhgaqa(5)) { routing = false; break; }
                        Route = 9;
                        break;
                    case 2:
                        // Early path to KeyCheckStep4 for a large enough remainder.
                        if (pointless_number >= (ulong)(long)maflmq.lhgaqa(3981)) return KeyCheckStep4.Loop(pointless_number, Key, Product, out Message);
                        Route = 15;
                        break;
                    case 3:
                        pointless_number ^= (ulong)maflmq.lhgaqa(3982);
                        routing = false;
                        break;
                    default:
                        Route = maflmq.lhgaqa(8);
                        break;
                }
            }

            var NextTo = pointless_number % (ulong)(long)maflmq.lhgaqa(3983);
            int HashEquals = maflmq.lhgaqa(21);
            while (true)
            {
                HashEquals ^= maflmq.lhgaqa(983);
                switch (HashEquals)
                {
                    case 151:
                        Hashed = NextTo.ToString(maflmp.lhgapx(519448)).GetHashCode();
                        HashEquals = 0;
                        break;
                    case 152:
                        HashEquals = 2;
                        break;
                    case 153:
                        Message = string.Format(maflmp.lhgapx(519450), pointless_number);
                        HashEquals = maflmq.lhgaqa(0);
                        break;
                    case 154:
                        // Length test as in the earlier steps; a long enough string forwards to
                        // KeyCheckStep4.
                        if ((from xq in Hashed.ToString() + maflmp.lhgapx(519435) select xq).ToArray().Count() < maflmq.lhgaqa(6)) { HashEquals = 3; break; }
                        return KeyCheckStep4.Loop(pointless_number, Key, Product, out Message);
                    case 155:
                        return maflmq.lhgaqa(1) != 0;
                    default:
                        HashEquals = maflmq.lhgaqa(21);
                        break;
                }
            }
        }
    }

    internal static class KeyCheckStep4
    {
        /// <summary>
        /// Same two-loop shape as the earlier steps; forwards to KeyCheckStep5.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
        {
            Message = "";
            int Hashed = 0;
            pointless_number %= (ulong)(long)maflmq.lhgaqa(3984);
            int Route = maflmq.lhgaqa(387);
            bool routing = true;
            while (routing)
            {
                Route ^= maflmq.lhgaqa(1925);
                switch (Route - 157)
                {
                    case 0:
                        if (pointless_number >= (ulong)(long)maflmq.lhgaqa(3985)) return KeyCheckStep5.Loop(pointless_number, Key, Product, out Message);
                        Route = 63;
                        break;
                    case 1:
                        Route = 62;
                        break;
                    case 2:
                        if (pointless_number % (ulong)(long)maflmq.lhgaqa(2632) >= (ulong)(long)maflmq.lhgaqa(7)) { routing = false; break; }
                        Route = maflmq.lhgaqa(1);
                        break;
                    case 3:
                        pointless_number ^= (ulong)maflmq.lhgaqa(3986);
                        routing = false;
                        break;
                    default:
                        Route = maflmq.lhgaqa(387);
                        break;
                }
            }

            var NextTo = pointless_number % (ulong)(long)maflmq.lhgaqa(3987);
            int HashEquals = maflmq.lhgaqa(6);
            while (true)
            {
                HashEquals ^= maflmq.lhgaqa(976);
                switch (HashEquals)
                {
                    case 154:
                        // The comparison is written as >= with the forward inside the if, which
                        // leads to the same split as the < form in earlier steps: a long string
                        // goes to KeyCheckStep5, a short one moves to another state.
                        if ((from xq in Hashed.ToString() + maflmp.lhgapx(519426) select xq).ToArray().Count() >= maflmq.lhgaqa(6)) return KeyCheckStep5.Loop(pointless_number, Key, Product, out Message);
                        HashEquals = 5;
                        break;
                    case 155:
                        Hashed = NextTo.ToString(maflmp.lhgapx(518905)).GetHashCode();
                        HashEquals = 2;
                        break;
                    case 156:
                        HashEquals = maflmq.lhgaqa(7);
                        break;
                    case 157:
                        Message = string.Format(maflmp.lhgapx(518907), pointless_number);
                        HashEquals = 6;
                        break;
                    case 158:
                        // Fixed result that ends the chain before KeyCheckStep5 and mafgws.Loop.
                        return maflmq.lhgaqa(1) != 0;
                    default:
                        HashEquals = maflmq.lhgaqa(6);
                        break;
                }
            }
        }
    }

    internal static class KeyCheckStep5
    {
        /// <summary>
        /// Last step of the chain; both of its forwarding paths call mafgws.Loop instead of another
        /// KeyCheckStep.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
        {
            Message = "";
            int Hashed = 0;
            pointless_number %= (ulong)(long)maflmq.lhgaqa(3988);
            // Start and reset value come from
            // NPOI.HSSF.Record.Chart.ChartTitleFormatRecord.phfqbh.
            int Route = NPOI.HSSF.Record.Chart.ChartTitleFormatRecord.phfqbh(99);
            bool routing = true;
            while (routing)
            {
                Route ^= maflmq.lhgaqa(1925);
                // Unlike the earlier steps, the offset is added rather than subtracted, so
                // negative XOR results map onto case labels 0 to 3.
                switch (Route + 157)
                {
                    case 0:
                        // Early path into mafgws.Loop, carrying Key, Product and the shared
                        // Message unchanged.
                        if (pointless_number >= (ulong)(long)maflmq.lhgaqa(3989)) return mafgws.Loop(pointless_number, Key, Product, out Message);
                        Route = -60;
                        break;
                    case 1:
                        if (pointless_number % (ulong)(long)maflmq.lhgaqa(3182) >= (ulong)(long)maflmq.lhgaqa(20)) { routing = false; break; }
                        // The next Route comes from mafjhz.obkfos rather than a literal.
                        Route = mafjhz.obkfos(109);
                        break;
                    case 2:
                        Route = -59;
                        break;
                    case 3:
                        pointless_number ^= (ulong)maflmq.lhgaqa(3990);
                        routing = false;
                        break;
                    default:
                        Route = NPOI.HSSF.Record.Chart.ChartTitleFormatRecord.phfqbh(99);
                        break;
                }
            }

            var NextTo = pointless_number % (ulong)(long)maflmq.lhgaqa(3476);
            int HashEquals = maflmq.lhgaqa(1);
            while (true)
            {
                HashEquals ^= maflmq.lhgaqa(984);
                switch (HashEquals)
                {
                    case 148:
                        // A long enough string hands off to mafgws.Loop; otherwise the state
                        // machine moves on.
                        if ((from xq in Hashed.ToString() + maflmp.lhgapx(518884) select xq).ToArray().Count() >= maflmq.lhgaqa(6)) return mafgws.Loop(pointless_number, Key, Product, out Message);
                        HashEquals = 2;
                        break;
                    case 149:
                        Message = string.Format(maflmp.lhgapx(518883), pointless_number);
                        HashEquals = 15;
                        break;
                    case 150:
                        HashEquals = 1;
                        break;
                    case 151:
                        Hashed = NextTo.ToString(maflmp.lhgapx(518860)).GetHashCode();
                        HashEquals = 3;
                        break;
                    case 152:
                        // Fixed result that ends the chain before mafgws.Loop is reached.
                        return maflmq.lhgaqa(1) != 0;
                    default:
                        HashEquals = maflmq.lhgaqa(1);
                        break;
                }
            }
        }
    }
}
