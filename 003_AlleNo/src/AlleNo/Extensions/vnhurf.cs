using System;
using System.Linq;

using System.Reflection.PortableExecutable;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Second step. It has the same shape as the first, with its own modulus, threshold, mask and
    /// lookup keys, and it hands off to the third step.
    /// </summary>
    internal static class ValidationStage2
    {
        internal static bool Run(ulong seed, string key, vnhvbw context, out string message)
        {
            int hash = default;
            message = null;
            // Reducing here acts on the value the previous step passed on, which that step has
            // already reduced and possibly masked.
            seed %= (ulong)(long)vnhvdv.yspvfk(133);
            bool applyMask = false;
            int state = vnhvdv.yspvfk(501);
            while (true)
            {
                // Every case value below is compared after this XOR, so changing the key or any
                // stored state alters the whole path.
                state ^= vnhvdv.yspvfk(781);
                switch (state)
                {
                    case 144:
                        if (seed % (ulong)(long)vnhvdv.yspvfk(38) >= (ulong)(long)vnhvdv.yspvfk(6))
                        {
                            break;
                        }
                        state = 25;
                        continue;
                    case 145:
                        // A seed at or above this threshold goes to the next step without any
                        // masking or message.
                        if (seed >= (ulong)(long)vnhvdv.yspvfk(134))
                        {
                            return ValidationStage3.Run(seed, key, context, out message);
                        }
                        state = 26;
                        continue;
                    case 146:
                        state = vnhvdv.yspvfk(130);
                        continue;
                    case 147:
                        applyMask = true;
                        break;
                    default:
                        state = vnhvdv.yspvfk(501);
                        continue;
                }
                break;
            }
            // Masking happens only when the dispatcher left through the case that sets the flag.
            if (applyMask)
            {
                seed ^= (ulong)vnhvdv.yspvfk(135);
            }
            ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(136);
            int step = vnhvdv.yspvfk(1);
            while (true)
            {
                // The stored step values form a fixed path through these cases. Editing any one of
                // them reroutes the path.
                step ^= vnhvdv.yspvfk(101);
                switch (step)
                {
                    case 142:
                        step = 0;
                        break;
                    case 143:
                        hash = remainder.ToString(vnhvdu.yspvfh(219)).GetHashCode();
                        step = 31;
                        break;
                    case 144:
                        message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
                        step = 29;
                        break;
                    case 145:
                        // When the joined text has enough characters, control passes on to the
                        // next step. Otherwise the path continues toward the message and the final
                        // return.
                        if (string.Concat(hash.ToString(), vnhvdu.yspvfh(217)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            return ValidationStage3.Run(seed, key, context, out message);
                        }
                        step = 28;
                        break;
                    case 146:
                        message = string.Format(vnhvdu.yspvfh(209), seed);
                        step = 30;
                        break;
                    case 147:
                        // This path returns without calling later steps.
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        step = vnhvdv.yspvfk(1);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Third step. It follows the same pattern and hands off to the fourth step.
    /// </summary>
    internal static class ValidationStage3
    {
        internal static bool Run(ulong seed, string key, vnhvbw context, out string message)
        {
            int hash = default;
            message = null;
            seed %= (ulong)(long)vnhvdv.yspvfk(137);
            bool applyMask = false;
            int state = vnhvdv.yspvfk(4);
            while (true)
            {
                state ^= vnhvdv.yspvfk(856);
                switch (state)
                {
                    case 147:
                        if (seed % (ulong)(long)vnhvdv.yspvfk(139) >= (ulong)(long)vnhvdv.yspvfk(6))
                        {
                            break;
                        }
                        state = 4;
                        continue;
                    case 148:
                        if (seed >= (ulong)(long)vnhvdv.yspvfk(138))
                        {
                            return ValidationStage4.Run(seed, key, context, out message);
                        }
                        state = 1;
                        continue;
                    case 149:
                        state = 7;
                        continue;
                    case 150:
                        applyMask = true;
                        break;
                    default:
                        state = vnhvdv.yspvfk(4);
                        continue;
                }
                break;
            }
            if (applyMask)
            {
                seed ^= (ulong)vnhvdv.yspvfk(140);
            }
            ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(29);
            // The start value comes from a helper on a type named like a compiler attribute. It is
            // XORed with a lookup key like the others.
            int step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(113);
            while (true)
            {
                step ^= vnhvdv.yspvfk(1098);
                switch (step)
                {
                    case -146:
                        message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
                        step = -8;
                        break;
                    case -145:
                        step = -28;
                        break;
                    case -144:
                        hash = remainder.ToString(vnhvdu.yspvfh(315)).GetHashCode();
                        step = -7;
                        break;
                    case -143:
                        message = string.Format(vnhvdu.yspvfh(313), seed);
                        step = -27;
                        break;
                    case -142:
                        if (string.Concat(hash.ToString(), vnhvdu.yspvfh(262)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            return ValidationStage4.Run(seed, key, context, out message);
                        }
                        step = -6;
                        break;
                    case -141:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(113);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fourth step. It follows the same pattern and hands off to the fifth step.
    /// </summary>
    internal static class ValidationStage4
    {
        internal static bool Run(ulong seed, string key, vnhvbw context, out string message)
        {
            int hash = default;
            message = null;
            seed %= (ulong)(long)vnhvdv.yspvfk(141);
            bool applyMask = false;
            int state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(109);
            while (true)
            {
                state ^= vnhvdv.yspvfk(1097);
                switch (state)
                {
                    case -140:
                        state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(116);
                        continue;
                    case -139:
                        // The threshold test runs on the seed after this step's modulo. This
                        // step's masking comes later and does not affect it.
                        if (seed >= (ulong)(long)vnhvdv.yspvfk(142))
                        {
                            return ValidationStage5.Run(seed, key, context, out message);
                        }
                        state = -25;
                        continue;
                    case -138:
                        if (seed % (ulong)(long)vnhvdv.yspvfk(143) >= (ulong)(long)vnhvdv.yspvfk(17))
                        {
                            break;
                        }
                        state = -26;
                        continue;
                    case -137:
                        applyMask = true;
                        break;
                    default:
                        state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(109);
                        continue;
                }
                break;
            }
            if (applyMask)
            {
                seed ^= (ulong)vnhvdv.yspvfk(144);
            }
            ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(145);
            int step = vnhvdv.yspvfk(5);
            while (true)
            {
                step ^= vnhvdv.yspvfk(856);
                switch (step)
                {
                    case 140:
                        if (string.Concat(hash.ToString(), vnhvdu.yspvfh(375)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            return ValidationStage5.Run(seed, key, context, out message);
                        }
                        step = 28;
                        break;
                    case 141:
                        message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
                        step = 3;
                        break;
                    case 142:
                        message = string.Format(vnhvdu.yspvfh(368), seed);
                        step = 31;
                        break;
                    case 143:
                        step = vnhvdv.yspvfk(483);
                        break;
                    case 144:
                        hash = remainder.ToString(vnhvdu.yspvfh(351)).GetHashCode();
                        step = 30;
                        break;
                    case 145:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        step = vnhvdv.yspvfk(5);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fifth step. It follows the same pattern and hands off to the sixth step.
    /// </summary>
    internal static class ValidationStage5
    {
        internal static bool Run(ulong seed, string key, vnhvbw context, out string message)
        {
            int hash = default;
            message = null;
            seed %= (ulong)(long)vnhvdv.yspvfk(146);
            bool applyMask = false;
            int state = vnhvdv.yspvfk(1035);
            while (true)
            {
                state ^= vnhvdv.yspvfk(856);
                switch (state)
                {
                    case 138:
                        state = vnhvdv.yspvfk(130);
                        continue;
                    case 139:
                        if (seed >= (ulong)(long)vnhvdv.yspvfk(147))
                        {
                            return ValidationStage6.Run(seed, key, context, out message);
                        }
                        state = 30;
                        continue;
                    case 140:
                        if (seed % (ulong)(long)vnhvdv.yspvfk(148) >= (ulong)(long)vnhvdv.yspvfk(17))
                        {
                            break;
                        }
                        state = 31;
                        continue;
                    case 141:
                        applyMask = true;
                        break;
                    default:
                        state = vnhvdv.yspvfk(1035);
                        continue;
                }
                break;
            }
            if (applyMask)
            {
                seed ^= (ulong)vnhvdv.yspvfk(149);
            }
            ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(150);
            int step = vnhvdv.yspvfk(69);
            while (true)
            {
                step ^= vnhvdv.yspvfk(1099);
                switch (step)
                {
                    case 146:
                        if (string.Concat(hash.ToString(), vnhvdu.yspvfh(485)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            return ValidationStage6.Run(seed, key, context, out message);
                        }
                        step = 24;
                        break;
                    case 147:
                        step = 31;
                        break;
                    case 148:
                        message = string.Format(vnhvdu.yspvfh(469), seed);
                        step = 25;
                        break;
                    case 149:
                        message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
                        step = 27;
                        break;
                    case 150:
                        hash = remainder.ToString(vnhvdu.yspvfh(7716)).GetHashCode();
                        step = vnhvdv.yspvfk(489);
                        break;
                    case 151:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        step = vnhvdv.yspvfk(69);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Sixth step. It follows the same pattern and hands off to the seventh step.
    /// </summary>
    internal static class ValidationStage6
    {
        internal static bool Run(ulong seed, string key, vnhvbw context, out string message)
        {
            int hash = default;
            message = null;
            seed %= (ulong)(long)vnhvdv.yspvfk(151);
            bool applyMask = false;
            int state = vnhvdv.yspvfk(69);
            while (true)
            {
                state ^= vnhvdv.yspvfk(996);
                switch (state)
                {
                    case 141:
                        state = vnhvdv.yspvfk(1035);
                        continue;
                    case 142:
                        if (seed >= (ulong)(long)vnhvdv.yspvfk(152))
                        {
                            return ValidationStage7.Run(seed, key, context, out message);
                        }
                        state = 27;
                        continue;
                    case 143:
                        if (seed % (ulong)(long)vnhvdv.yspvfk(153) >= (ulong)(long)vnhvdv.yspvfk(7))
                        {
                            break;
                        }
                        state = 4;
                        continue;
                    case 144:
                        applyMask = true;
                        break;
                    default:
                        state = vnhvdv.yspvfk(69);
                        continue;
                }
                break;
            }
            if (applyMask)
            {
                seed ^= (ulong)vnhvdv.yspvfk(154);
            }
            ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(155);
            int step = vnhvdv.yspvfk(130);
            while (true)
            {
                step ^= vnhvdv.yspvfk(101);
                switch (step)
                {
                    case 148:
                        message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
                        step = 23;
                        break;
                    case 149:
                        if (string.Concat(hash.ToString(), vnhvdu.yspvfh(7714)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            return ValidationStage7.Run(seed, key, context, out message);
                        }
                        step = 22;
                        break;
                    case 150:
                        hash = remainder.ToString(vnhvdu.yspvfh(7738)).GetHashCode();
                        step = vnhvdv.yspvfk(501);
                        break;
                    case 151:
                        step = 25;
                        break;
                    case 152:
                        message = string.Format(vnhvdu.yspvfh(7736), seed);
                        step = 26;
                        break;
                    case 153:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        step = vnhvdv.yspvfk(130);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Seventh step. It follows the same pattern and hands off to the eighth step.
    /// </summary>
    internal static class ValidationStage7
    {
        internal static bool Run(ulong seed, string key, vnhvbw context, out string message)
        {
            int hash = default;
            message = null;
            seed %= (ulong)(long)vnhvdv.yspvfk(156);
            bool applyMask = false;
            int state = vnhvdv.yspvfk(1);
            while (true)
            {
                state ^= vnhvdv.yspvfk(1098);
                switch (state)
                {
                    case 138:
                        if (seed >= (ulong)(long)vnhvdv.yspvfk(61))
                        {
                            return ValidationStage8.Run(seed, key, context, out message);
                        }
                        state = 7;
                        continue;
                    case 139:
                        state = 0;
                        continue;
                    case 140:
                        if (seed % (ulong)(long)vnhvdv.yspvfk(157) >= (ulong)(long)vnhvdv.yspvfk(53))
                        {
                            break;
                        }
                        state = vnhvdv.yspvfk(4);
                        continue;
                    case 141:
                        applyMask = true;
                        break;
                    default:
                        state = vnhvdv.yspvfk(1);
                        continue;
                }
                break;
            }
            if (applyMask)
            {
                seed ^= (ulong)vnhvdv.yspvfk(158);
            }
            ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(159);
            int step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(112);
            while (true)
            {
                step ^= vnhvdv.yspvfk(1097);
                switch (step)
                {
                    case -141:
                        step = -30;
                        break;
                    case -140:
                        if (string.Concat(hash.ToString(), vnhvdu.yspvfh(7807)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            return ValidationStage8.Run(seed, key, context, out message);
                        }
                        step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(117);
                        break;
                    case -139:
                        message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
                        step = -23;
                        break;
                    case -138:
                        hash = remainder.ToString(vnhvdu.yspvfh(7760)).GetHashCode();
                        step = -27;
                        break;
                    case -137:
                        message = string.Format(vnhvdu.yspvfh(7854), seed);
                        step = -28;
                        break;
                    case -136:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(112);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eighth step. It follows the same pattern and hands off to the ninth step.
    /// </summary>
    internal static class ValidationStage8
    {
        internal static bool Run(ulong seed, string key, vnhvbw context, out string message)
        {
            int hash = default;
            message = null;
            seed %= (ulong)(long)vnhvdv.yspvfk(160);
            bool applyMask = false;
            // This dispatcher seeds its state from a third lookup helper. Only the XOR result
            // decides which case runs.
            int state = vnhvab.lptpwz(124);
            while (true)
            {
                state ^= vnhvdv.yspvfk(1101);
                switch (state)
                {
                    case -147:
                        if (seed >= (ulong)(long)vnhvdv.yspvfk(161))
                        {
                            return ValidationStage9.Run(seed, key, context, out message);
                        }
                        state = vnhvam.oniyub(90);
                        continue;
                    case -146:
                        if (seed % (ulong)(long)vnhvdv.yspvfk(162) >= (ulong)(long)vnhvdv.yspvfk(19))
                        {
                            break;
                        }
                        state = -29;
                        continue;
                    case -145:
                        state = -4;
                        continue;
                    case -144:
                        applyMask = true;
                        break;
                    default:
                        state = vnhvab.lptpwz(124);
                        continue;
                }
                break;
            }
            if (applyMask)
            {
                seed ^= (ulong)vnhvdv.yspvfk(163);
            }
            ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(164);
            int step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(109);
            while (true)
            {
                step ^= vnhvdv.yspvfk(1097);
                switch (step)
                {
                    case -142:
                        message = string.Format(vnhvdu.yspvfh(8017), seed);
                        step = -27;
                        break;
                    case -141:
                        step = vnhvax.pqbjke(144);
                        break;
                    case -140:
                        message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
                        step = -26;
                        break;
                    case -139:
                        hash = remainder.ToString(vnhvdu.yspvfh(8088)).GetHashCode();
                        step = -25;
                        break;
                    case -138:
                        if (string.Concat(hash.ToString(), vnhvdu.yspvfh(8086)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            return ValidationStage9.Run(seed, key, context, out message);
                        }
                        step = -29;
                        break;
                    case -137:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(109);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Ninth step. It follows the same pattern and hands off to the tenth step.
    /// </summary>
    internal static class ValidationStage9
    {
        internal static bool Run(ulong seed, string key, vnhvbw context, out string message)
        {
            int hash = default;
            message = null;
            seed %= (ulong)(long)vnhvdv.yspvfk(165);
            bool applyMask = false;
            int state = vnhvax.pqbjke(138);
            while (true)
            {
                state ^= vnhvdv.yspvfk(856);
                switch (state)
                {
                    case -142:
                        if (seed >= (ulong)(long)vnhvdv.yspvfk(166))
                        {
                            return ValidationStage10.Run(seed, key, context, out message);
                        }
                        state = -31;
                        continue;
                    case -141:
                        if (seed % (ulong)(long)vnhvdv.yspvfk(167) >= (ulong)(long)vnhvdv.yspvfk(25))
                        {
                            break;
                        }
                        state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(112);
                        continue;
                    case -140:
                        state = -26;
                        continue;
                    case -139:
                        applyMask = true;
                        break;
                    default:
                        state = vnhvax.pqbjke(138);
                        continue;
                }
                break;
            }
            if (applyMask)
            {
                seed ^= (ulong)vnhvdv.yspvfk(168);
            }
            ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(169);
            int step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(117);
            while (true)
            {
                step ^= vnhvdv.yspvfk(1101);
                switch (step)
                {
                    case -143:
                        message = string.Format(vnhvdu.yspvfh(8149), seed);
                        step = -31;
                        break;
                    case -142:
                        message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
                        step = -27;
                        break;
                    case -141:
                        step = -32;
                        break;
                    case -140:
                        if (string.Concat(hash.ToString(), vnhvdu.yspvfh(7204)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            return ValidationStage10.Run(seed, key, context, out message);
                        }
                        step = -30;
                        break;
                    case -139:
                        hash = remainder.ToString(vnhvdu.yspvfh(7228)).GetHashCode();
                        step = -25;
                        break;
                    case -138:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(117);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Tenth step. It follows the same pattern and hands off to the eleventh step.
    /// </summary>
    internal static class ValidationStage10
    {
        internal static bool Run(ulong seed, string key, vnhvbw context, out string message)
        {
            int hash = default;
            message = null;
            seed %= (ulong)(long)vnhvdv.yspvfk(170);
            bool applyMask = false;
            int state = vnhvdv.yspvfk(489);
            while (true)
            {
                state ^= vnhvdv.yspvfk(484);
                switch (state)
                {
                    case 140:
                        if (seed % (ulong)(long)vnhvdv.yspvfk(172) >= (ulong)(long)vnhvdv.yspvfk(32))
                        {
                            break;
                        }
                        state = 31;
                        continue;
                    case 141:
                        state = vnhvdv.yspvfk(483);
                        continue;
                    case 142:
                        if (seed >= (ulong)(long)vnhvdv.yspvfk(171))
                        {
                            return ValidationStage11.Run(seed, key, context, out message);
                        }
                        state = 28;
                        continue;
                    case 143:
                        applyMask = true;
                        break;
                    default:
                        state = vnhvdv.yspvfk(489);
                        continue;
                }
                break;
            }
            if (applyMask)
            {
                seed ^= (ulong)vnhvdv.yspvfk(173);
            }
            ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(174);
            int step = vnhvdv.yspvfk(501);
            while (true)
            {
                step ^= vnhvdv.yspvfk(1100);
                switch (step)
                {
                    case 147:
                        step = 30;
                        break;
                    case 148:
                        message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
                        step = 21;
                        break;
                    case 149:
                        if (string.Concat(hash.ToString(), vnhvdu.yspvfh(7188)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            return ValidationStage11.Run(seed, key, context, out message);
                        }
                        step = 26;
                        break;
                    case 150:
                        hash = remainder.ToString(vnhvdu.yspvfh(7236)).GetHashCode();
                        step = vnhvdv.yspvfk(130);
                        break;
                    case 151:
                        message = string.Format(vnhvdu.yspvfh(7263), seed);
                        step = 25;
                        break;
                    case 152:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        step = vnhvdv.yspvfk(501);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eleventh step. It follows the same pattern and hands off to the twelfth step.
    /// </summary>
    internal static class ValidationStage11
    {
        internal static bool Run(ulong seed, string key, vnhvbw context, out string message)
        {
            int hash = default;
            message = null;
            seed %= (ulong)(long)vnhvdv.yspvfk(175);
            bool applyMask = false;
            int state = vnhvax.pqbjke(138);
            while (true)
            {
                state ^= vnhvdv.yspvfk(484);
                switch (state)
                {
                    case -145:
                        if (seed % (ulong)(long)vnhvdv.yspvfk(117) >= (ulong)(long)vnhvdv.yspvfk(32))
                        {
                            break;
                        }
                        state = vnhvax.pqbjke(144);
                        continue;
                    case -144:
                        if (seed >= (ulong)(long)vnhvdv.yspvfk(176))
                        {
                            return ValidationStage12.Run(seed, key, context, out message);
                        }
                        state = -1;
                        continue;
                    case -143:
                        state = -31;
                        continue;
                    case -142:
                        applyMask = true;
                        break;
                    default:
                        state = vnhvax.pqbjke(138);
                        continue;
                }
                break;
            }
            if (applyMask)
            {
                seed ^= (ulong)vnhvdv.yspvfk(177);
            }
            ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(178);
            int step = vnhvab.lptpwz(124);
            while (true)
            {
                step ^= vnhvdv.yspvfk(1097);
                switch (step)
                {
                    case -148:
                        step = -3;
                        break;
                    case -147:
                        if (string.Concat(hash.ToString(), vnhvdu.yspvfh(7338)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            return ValidationStage12.Run(seed, key, context, out message);
                        }
                        step = -1;
                        break;
                    case -146:
                        message = string.Format(vnhvdu.yspvfh(7407), seed);
                        step = vnhvax.pqbjke(142);
                        break;
                    case -145:
                        hash = remainder.ToString(vnhvdu.yspvfh(7373)).GetHashCode();
                        step = -4;
                        break;
                    case -144:
                        message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
                        step = -32;
                        break;
                    case -143:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        step = vnhvab.lptpwz(124);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Last step shown here. Instead of another step, it hands off to a different method, passing
    /// the same arguments.
    /// </summary>
    internal static class ValidationStage12
    {
        internal static bool Run(ulong seed, string key, vnhvbw context, out string message)
        {
            int hash = default;
            message = null;
            seed %= (ulong)(long)vnhvdv.yspvfk(179);
            bool applyMask = false;
            int state = vnhvdv.yspvfk(5);
            while (true)
            {
                state ^= vnhvdv.yspvfk(1101);
                switch (state)
                {
                    case 144:
                        if (seed % (ulong)(long)vnhvdv.yspvfk(181) >= (ulong)(long)vnhvdv.yspvfk(32))
                        {
                            break;
                        }
                        state = 0;
                        continue;
                    case 145:
                        if (seed >= (ulong)(long)vnhvdv.yspvfk(180))
                        {
                            // A seed at or above the threshold leaves this chain through that
                            // method, and its result and message become the result of the whole
                            // chain.
                            return vnhurq.sfchiq(seed, key, context, out message);
                        }
                        state = 3;
                        continue;
                    case 146:
                        state = 1;
                        continue;
                    case 147:
                        applyMask = true;
                        break;
                    default:
                        state = vnhvdv.yspvfk(5);
                        continue;
                }
                break;
            }
            if (applyMask)
            {
                seed ^= (ulong)vnhvdv.yspvfk(182);
            }
            ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(183);
            int step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(106);
            while (true)
            {
                step ^= vnhvdv.yspvfk(1099);
                switch (step)
                {
                    case -144:
                        message = string.Format(vnhvdu.yspvfh(7385), seed);
                        step = -2;
                        break;
                    case -143:
                        step = -3;
                        break;
                    case -142:
                        message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
                        step = -7;
                        break;
                    case -141:
                        if (string.Concat(hash.ToString(), vnhvdu.yspvfh(7479)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            // When the length test passes, the hand-off goes to the same method as
                            // the threshold branch above.
                            return vnhurq.sfchiq(seed, key, context, out message);
                        }
                        step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(111);
                        break;
                    case -140:
                        hash = remainder.ToString(vnhvdu.yspvfh(7472)).GetHashCode();
                        step = -1;
                        break;
                    case -139:
                        // This return is the only exit of this step that does not call further
                        // code.
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(106);
                        break;
                }
            }
        }
    }
}
