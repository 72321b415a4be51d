/*
 * Runs a numeric value through eleven chained steps and then decides a boolean result, either
 * early from a step or from BuildCheckExit.Exit. Each BuildCheckStepN.Loop reduces
 * pointless_number by a remainder, may XOR it, and may return early after a length test on a
 * formatted string; otherwise it forwards the reduced value to the next step. Key and BuildTime
 * travel unchanged through every step and are first read in Exit. Exit mixes in the current
 * millisecond, updates the static _also_pointless flag, and either returns a fixed comparison
 * result or delegates to mafgzf.DeepCheckA(Key, BuildTime).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class BuildCheckStep1
    {
        /// <summary>
        /// Every BuildCheckStep class repeats this shape with its own divisors, thresholds, mask
        /// and format strings: reduce, optionally XOR, optionally return early, else hand the
        /// current value to the next step.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            // The remainder replaces the incoming value, so later steps only see what is left
            // after this division; for instance, 12345 taken modulo 100 would become 45.
            var NextTo = pointless_number % (ulong)(long)maflmq.lhgaqa(3939);
            pointless_number = NextTo;
            // The ulong is widened to decimal, which holds every ulong exactly, so this comparison
            // does not lose precision for large values.
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(368)))
            {
                // The XOR only happens when a second remainder falls below its threshold, and the
                // XORed value is the one forwarded to the next step if no early return happens.
                if (pointless_number % (ulong)(long)maflmq.lhgaqa(838) < (ulong)(long)maflmq.lhgaqa(653))
                    pointless_number ^= (ulong)maflmq.lhgaqa(3940);
                // Newer is a local probe value; it is only used for the length test below and does
                // not replace pointless_number.
                var Newer = pointless_number % (ulong)(long)maflmq.lhgaqa(3941);
                // The query only counts the characters of the formatted remainder joined to the
                // suffix from maflmp.lhgapx, so this is a string-length test; a short result ends
                // the chain here with the result of comparing maflmq.lhgaqa(1) with zero.
                if ((from xq in Newer.ToString(maflmp.lhgapx(519244)) + maflmp.lhgapx(519246) select xq).ToArray().Count() < maflmq.lhgaqa(6)) return maflmq.lhgaqa(1) != 0;
            }
            // Reached both when the range test on the remainder fails and when the length test
            // does not trigger, passing the possibly XORed value onward.
            return BuildCheckStep2.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildCheckStep2
    {
        /// <summary>
        /// Same shape as BuildCheckStep1 with its own constants; forwards to BuildCheckStep3.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            var NextTo = pointless_number % (ulong)(long)maflmq.lhgaqa(3942);
            pointless_number = NextTo;
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(329)))
            {
                if (pointless_number % (ulong)(long)maflmq.lhgaqa(672) < (ulong)(long)maflmq.lhgaqa(637))
                    pointless_number ^= (ulong)maflmq.lhgaqa(3943);
                var Newer = pointless_number % (ulong)(long)maflmq.lhgaqa(3944);
                if ((from xq in Newer.ToString(maflmp.lhgapx(519225)) + maflmp.lhgapx(519227) select xq).ToArray().Count() < maflmq.lhgaqa(6)) return maflmq.lhgaqa(1) != 0;
            }
            // Only this reduced value is forwarded; no result from the earlier step other than
            // pointless_number is carried along.
            return BuildCheckStep3.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildCheckStep3
    {
        /// <summary>
        /// Same shape as the earlier steps; forwards to BuildCheckStep4.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            var NextTo = pointless_number % (ulong)(long)maflmq.lhgaqa(3945);
            pointless_number = NextTo;
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(290)))
            {
                if (pointless_number % (ulong)(long)maflmq.lhgaqa(928) < (ulong)(long)maflmq.lhgaqa(8))
                    pointless_number ^= (ulong)maflmq.lhgaqa(3946);
                var Newer = pointless_number % (ulong)(long)maflmq.lhgaqa(3947);
                if ((from xq in Newer.ToString(maflmp.lhgapx(519206)) + maflmp.lhgapx(519200) select xq).ToArray().Count() < maflmq.lhgaqa(6)) return maflmq.lhgaqa(1) != 0;
            }
            return BuildCheckStep4.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildCheckStep4
    {
        /// <summary>
        /// Same shape as the earlier steps; forwards to BuildCheckStep5.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            var NextTo = pointless_number % (ulong)(long)maflmq.lhgaqa(3948);
            pointless_number = NextTo;
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(2191)))
            {
                if (pointless_number % (ulong)(long)maflmq.lhgaqa(3070) < (ulong)(long)maflmq.lhgaqa(557))
                    pointless_number ^= (ulong)maflmq.lhgaqa(3949);
                var Newer = pointless_number % (ulong)(long)maflmq.lhgaqa(3950);
                if ((from xq in Newer.ToString(maflmp.lhgapx(519187)) + maflmp.lhgapx(519181) select xq).ToArray().Count() < maflmq.lhgaqa(6)) return maflmq.lhgaqa(1) != 0;
            }
            return BuildCheckStep5.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildCheckStep5
    {
        /// <summary>
        /// Same shape as the earlier steps; forwards to BuildCheckStep6.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            var NextTo = pointless_number % (ulong)(long)maflmq.lhgaqa(3951);
            pointless_number = NextTo;
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(428)))
            {
                if (pointless_number % (ulong)(long)maflmq.lhgaqa(682) < (ulong)(long)maflmq.lhgaqa(3))
                    pointless_number ^= (ulong)maflmq.lhgaqa(3952);
                var Newer = pointless_number % (ulong)(long)maflmq.lhgaqa(3953);
                if ((from xq in Newer.ToString(maflmp.lhgapx(519679)) + maflmp.lhgapx(519673) select xq).ToArray().Count() < maflmq.lhgaqa(6)) return maflmq.lhgaqa(1) != 0;
            }
            return BuildCheckStep6.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildCheckStep6
    {
        /// <summary>
        /// Same shape as the earlier steps; forwards to BuildCheckStep7.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            var NextTo = pointless_number % (ulong)(long)maflmq.lhgaqa(3954);
            pointless_number = NextTo;
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(628)))
            {
                if (pointless_number % (ulong)(long)maflmq.lhgaqa(3514) < (ulong)(long)maflmq.lhgaqa(8))
                    pointless_number ^= (ulong)maflmq.lhgaqa(3955);
                var Newer = pointless_number % (ulong)(long)maflmq.lhgaqa(3956);
                if ((from xq in Newer.ToString(maflmp.lhgapx(519652)) + maflmp.lhgapx(519654) select xq).ToArray().Count() < maflmq.lhgaqa(6)) return maflmq.lhgaqa(1) != 0;
            }
            return BuildCheckStep7.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildCheckStep7
    {
        /// <summary>
        /// Same shape as the earlier steps; forwards to BuildCheckStep8.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            var NextTo = pointless_number % (ulong)(long)maflmq.lhgaqa(3957);
            pointless_number = NextTo;
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(373)))
            {
                if (pointless_number % (ulong)(long)maflmq.lhgaqa(2897) < (ulong)(long)maflmq.lhgaqa(7))
                    pointless_number ^= (ulong)maflmq.lhgaqa(3958);
                var Newer = pointless_number % (ulong)(long)maflmq.lhgaqa(3959);
                if ((from xq in Newer.ToString(maflmp.lhgapx(519633)) + maflmp.lhgapx(519635) select xq).ToArray().Count() < maflmq.lhgaqa(6)) return maflmq.lhgaqa(1) != 0;
            }
            return BuildCheckStep8.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildCheckStep8
    {
        /// <summary>
        /// Same shape as the earlier steps; forwards to BuildCheckStep9.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            var NextTo = pointless_number % (ulong)(long)maflmq.lhgaqa(3960);
            pointless_number = NextTo;
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(411)))
            {
                if (pointless_number % (ulong)(long)maflmq.lhgaqa(552) < (ulong)(long)maflmq.lhgaqa(3287))
                    pointless_number ^= (ulong)maflmq.lhgaqa(3961);
                var Newer = pointless_number % (ulong)(long)maflmq.lhgaqa(3962);
                if ((from xq in Newer.ToString(maflmp.lhgapx(519614)) + maflmp.lhgapx(519608) select xq).ToArray().Count() < maflmq.lhgaqa(6)) return maflmq.lhgaqa(1) != 0;
            }
            return BuildCheckStep9.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildCheckStep9
    {
        /// <summary>
        /// Same shape as the earlier steps; forwards to BuildCheckStep10.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            var NextTo = pointless_number % (ulong)(long)maflmq.lhgaqa(3963);
            pointless_number = NextTo;
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(303)))
            {
                if (pointless_number % (ulong)(long)maflmq.lhgaqa(3964) < (ulong)(long)maflmq.lhgaqa(2361))
                    pointless_number ^= (ulong)maflmq.lhgaqa(3965);
                var Newer = pointless_number % (ulong)(long)maflmq.lhgaqa(3966);
                if ((from xq in Newer.ToString(maflmp.lhgapx(519595)) + maflmp.lhgapx(519589) select xq).ToArray().Count() < maflmq.lhgaqa(6)) return maflmq.lhgaqa(1) != 0;
            }
            return BuildCheckStep10.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildCheckStep10
    {
        /// <summary>
        /// Same shape as the earlier steps; forwards to BuildCheckStep11.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            var NextTo = pointless_number % (ulong)(long)maflmq.lhgaqa(3967);
            pointless_number = NextTo;
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(371)))
            {
                if (pointless_number % (ulong)(long)maflmq.lhgaqa(3476) < (ulong)(long)maflmq.lhgaqa(3052))
                    pointless_number ^= (ulong)maflmq.lhgaqa(3968);
                var Newer = pointless_number % (ulong)(long)maflmq.lhgaqa(3969);
                if ((from xq in Newer.ToString(maflmp.lhgapx(519568)) + maflmp.lhgapx(519570) select xq).ToArray().Count() < maflmq.lhgaqa(6)) return maflmq.lhgaqa(1) != 0;
            }
            return BuildCheckStep11.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildCheckStep11
    {
        /// <summary>
        /// Last reducing step; instead of another step it hands the value to BuildCheckExit.Exit.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            var NextTo = pointless_number % (ulong)(long)maflmq.lhgaqa(645);
            pointless_number = NextTo;
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(362)))
            {
                if (pointless_number % (ulong)(long)maflmq.lhgaqa(3157) < (ulong)(long)maflmq.lhgaqa(3557))
                    pointless_number ^= (ulong)maflmq.lhgaqa(3970);
                var Newer = pointless_number % (ulong)(long)maflmq.lhgaqa(3971);
                if ((from xq in Newer.ToString(maflmp.lhgapx(519549)) + maflmp.lhgapx(519551) select xq).ToArray().Count() < maflmq.lhgaqa(6)) return maflmq.lhgaqa(1) != 0;
            }
            // Only path out of the chain that reaches the Key and BuildTime arguments.
            return BuildCheckExit.Exit(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildCheckExit
    {
        /// <summary>
        /// Static, so one value is shared by every call in the process; it starts false and the
        /// shown code only ever sets it by OR-ing, so once true it stays true.
        /// </summary>
        internal static bool _also_pointless = false;

        /// <summary>
        /// Final stage of the chain: its result is either a fixed comparison when the flag is set
        /// or whatever mafgzf.DeepCheckA returns.
        /// </summary>
        internal static bool Exit(ulong pointless_number, string Key, DateTime BuildTime)
        {
            // Adding DateTime.Now.Millisecond (0 to 999) makes the value depend on when the call
            // happens, so two calls with the same input can differ here; for instance 500 at
            // millisecond 250 becomes 750.
            long n = (long)pointless_number + DateTime.Now.Millisecond;
            pointless_number = (ulong)n;
            // Builds a string from the value's decimal digits followed by a formatted part that
            // embeds Key and the value's hash code.
            var Checking_Key = pointless_number.ToString() + string.Format(maflmp.lhgapx(519529), Key, pointless_number.GetHashCode());
            // The flag only turns true if this string equals the value formatted with another
            // format string; because of the OR, a single match affects every later call.
            BuildCheckExit._also_pointless = (BuildCheckExit._also_pointless) || (Checking_Key == pointless_number.ToString(maflmp.lhgapx(519515)));
            // Checked after the update, so a flag set by this very call or by any earlier call
            // takes this branch.
            if (_also_pointless)
            {
                string.Format(maflmp.lhgapx(519509), pointless_number.GetHashCode());
                // Returns the result of comparing maflmq.lhgaqa(0) with zero without calling
                // mafgzf.DeepCheckA.
                return maflmq.lhgaqa(0) != 0;
            }

            // Key and BuildTime arrive here exactly as the caller of BuildCheckStep1 supplied
            // them.
            return mafgzf.DeepCheckA(Key, BuildTime);
        }
    }
}
