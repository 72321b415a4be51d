/*
 * Checks a key against a product's build time by threading a number through seventeen chained
 * stages. BuildTimeKeyCheck.ValidateKey seeds the chain with maflmq.lhgaqa(4144) and the product's
 * BuildTime, and turns any exception raised anywhere in the chain into a LicensingException for
 * that product. Each stage reduces the number by its own looked-up modulus. When the result is
 * below a looked-up threshold, the stage may XOR it and then tests the length of a formatted
 * index. A short enough text returns the bool from maflmq.lhgaqa(1); otherwise the number moves on
 * to the next stage. BuildTimeCheckStage17 hands off to mafgyx.Loop, and the stages here only
 * forward Key and BuildTime without reading them.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{
    internal static class BuildTimeKeyCheck
    {
        /// <summary>
        /// Returns whatever the stage chain returns. The product is used only to read its BuildTime
        /// and to name it in the exception.
        /// </summary>
        public static bool ValidateKey(string key, mafgsj product)
        {
            try
            {
                // The seed is a fixed lookup and no stage here reads the key or build time, so the
                // path through these stages depends only on lookups until mafgyx.Loop is reached.
                return BuildTimeCheckStage1.Loop((ulong)maflmq.lhgaqa(4144), key, product.BuildTime);
            }
            catch (Exception ex)
            {
                // A null exception message becomes an empty string and surrounding whitespace is
                // trimmed. The original exception is not passed to the new one.
                throw new LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }

    internal static class BuildTimeCheckStage1
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            // Reduces the number below this stage's modulus. A lookup of 0 throws
            // DivideByZeroException, which ValidateKey rewraps.
            pointless_number %= (ulong)maflmq.lhgaqa(4145);
            // The decimal comparison keeps a negative threshold negative, so if the lookup is
            // negative no ulong passes and the stage forwards at once. A plain cast to ulong would
            // instead wrap that threshold to a value near 2^64.
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(419)))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(2262) < (ulong)maflmq.lhgaqa(34))
                {
                    // The XOR can push the number past this stage's modulus. The next stage's own
                    // modulus bounds it again.
                    pointless_number ^= (ulong)maflmq.lhgaqa(4146);
                }

                ulong pointless_index = pointless_number % (ulong)maflmq.lhgaqa(4147);
                // Counts the characters of the index, formatted with a looked-up format, plus a
                // looked-up suffix. For example, a three-character index and a two-character
                // suffix count as 5, which returns early if maflmq.lhgaqa(6) is above 5.
                if ($"{pointless_index.ToString(maflmp.lhgapx(497372))}{maflmp.lhgapx(497374)}".ToArray().Count() < maflmq.lhgaqa(6))
                {
                    // This is an early result: the chain stops here and mafgyx.Loop is not
                    // reached.
                    return maflmq.lhgaqa(1) != 0;
                }
            }

            // The number is passed on as modified by this stage, so every later stage's outcome
            // depends on each earlier one.
            return BuildTimeCheckStage2.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildTimeCheckStage2
    {
        /// <summary>
        /// Repeats the steps of BuildTimeCheckStage1 with its own lookups, starting from the number
        /// after stage 1's modulus and possible XOR.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number %= (ulong)maflmq.lhgaqa(4148);
            // Uses the same threshold lookup as BuildTimeCheckStage5, but each is compared against
            // the number after its own stage's modulus.
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(329)))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(3215) < (ulong)maflmq.lhgaqa(411))
                {
                    pointless_number ^= (ulong)maflmq.lhgaqa(4149);
                }

                ulong pointless_index = pointless_number % (ulong)maflmq.lhgaqa(4150);
                // ToString with a null or empty format falls back to the general format. In that
                // case the count is the index's decimal digit count plus the suffix length.
                if ($"{pointless_index.ToString(maflmp.lhgapx(497353))}{maflmp.lhgapx(497355)}".ToArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }

            return BuildTimeCheckStage3.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildTimeCheckStage3
    {
        /// <summary>
        /// Follows the same pattern with different lookup indices only, so changing this stage
        /// means changing only its own lookups.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number %= (ulong)maflmq.lhgaqa(4151);
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(320)))
            {
                // Only numbers whose remainder by this divisor falls below the bound are XORed.
                // All others reach the index step unchanged.
                if (pointless_number % (ulong)maflmq.lhgaqa(3449) < (ulong)maflmq.lhgaqa(886))
                {
                    pointless_number ^= (ulong)maflmq.lhgaqa(4152);
                }

                ulong pointless_index = pointless_number % (ulong)maflmq.lhgaqa(4153);
                if ($"{pointless_index.ToString(maflmp.lhgapx(497334))}{maflmp.lhgapx(497328)}".ToArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }

            return BuildTimeCheckStage4.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildTimeCheckStage4
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number %= (ulong)maflmq.lhgaqa(4154);
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(324)))
            {
                // Both operands of this remainder test are lookups. A zero divisor throws here
                // once the threshold test has passed.
                if (pointless_number % (ulong)maflmq.lhgaqa(3380) < (ulong)maflmq.lhgaqa(27))
                {
                    pointless_number ^= (ulong)maflmq.lhgaqa(4155);
                }

                ulong pointless_index = pointless_number % (ulong)maflmq.lhgaqa(4156);
                // A long enough text means the number falls through to stage 5 unchanged except
                // for this stage's modulus and possible XOR.
                if ($"{pointless_index.ToString(maflmp.lhgapx(497315))}{maflmp.lhgapx(497309)}".ToArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }

            return BuildTimeCheckStage5.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildTimeCheckStage5
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number %= (ulong)maflmq.lhgaqa(4157);
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(329)))
            {
                // If the lookup bound exceeds every possible remainder, the XOR applies to each
                // number that passed the threshold test.
                if (pointless_number % (ulong)maflmq.lhgaqa(301) < (ulong)maflmq.lhgaqa(375))
                {
                    pointless_number ^= (ulong)maflmq.lhgaqa(4158);
                }

                ulong pointless_index = pointless_number % (ulong)maflmq.lhgaqa(3098);
                if ($"{pointless_index.ToString(maflmp.lhgapx(497288))}{maflmp.lhgapx(497290)}".ToArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }

            return BuildTimeCheckStage6.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildTimeCheckStage6
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number %= (ulong)maflmq.lhgaqa(4159);
            // The threshold test uses the number just reduced by this stage's modulus, not the
            // value stage 5 received.
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(31)))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(28) < (ulong)maflmq.lhgaqa(24))
                {
                    pointless_number ^= (ulong)maflmq.lhgaqa(4160);
                }

                ulong pointless_index = pointless_number % (ulong)maflmq.lhgaqa(4161);
                if ($"{pointless_index.ToString(maflmp.lhgapx(497268))}{maflmp.lhgapx(497270)}".ToArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }

            return BuildTimeCheckStage7.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildTimeCheckStage7
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number %= (ulong)maflmq.lhgaqa(4162);
            // Numbers at or above this threshold skip the XOR and the length test and go straight
            // on to stage 8.
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(375)))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(838) < (ulong)maflmq.lhgaqa(429))
                {
                    pointless_number ^= (ulong)maflmq.lhgaqa(4163);
                }

                ulong pointless_index = pointless_number % (ulong)maflmq.lhgaqa(4164);
                if ($"{pointless_index.ToString(maflmp.lhgapx(497249))}{maflmp.lhgapx(497251)}".ToArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }

            return BuildTimeCheckStage8.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildTimeCheckStage8
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number %= (ulong)maflmq.lhgaqa(2527);
            // The threshold lookup here is also used by stages 10 and 15.
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(361)))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(381) < (ulong)maflmq.lhgaqa(869))
                {
                    pointless_number ^= (ulong)maflmq.lhgaqa(4165);
                }

                ulong pointless_index = pointless_number % (ulong)maflmq.lhgaqa(4166);
                if ($"{pointless_index.ToString(maflmp.lhgapx(497230))}{maflmp.lhgapx(497224)}".ToArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }

            return BuildTimeCheckStage9.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildTimeCheckStage9
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number %= (ulong)maflmq.lhgaqa(4167);
            // As in every stage, this early-return test is reached only when the number is below
            // the stage's threshold.
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(436)))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(697) < (ulong)maflmq.lhgaqa(3474))
                {
                    pointless_number ^= (ulong)maflmq.lhgaqa(4168);
                }

                ulong pointless_index = pointless_number % (ulong)maflmq.lhgaqa(4169);
                if ($"{pointless_index.ToString(maflmp.lhgapx(497211))}{maflmp.lhgapx(497205)}".ToArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }

            return BuildTimeCheckStage10.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildTimeCheckStage10
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number %= (ulong)maflmq.lhgaqa(4170);
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(361)))
            {
                // The XOR key lookup differs from that of every other stage in this chain.
                if (pointless_number % (ulong)maflmq.lhgaqa(512) < (ulong)maflmq.lhgaqa(408))
                {
                    pointless_number ^= (ulong)maflmq.lhgaqa(4171);
                }

                ulong pointless_index = pointless_number % (ulong)maflmq.lhgaqa(4172);
                if ($"{pointless_index.ToString(maflmp.lhgapx(497184))}{maflmp.lhgapx(497186)}".ToArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }

            return BuildTimeCheckStage11.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildTimeCheckStage11
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number %= (ulong)maflmq.lhgaqa(4173);
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(424)))
            {
                // A zero divisor lookup in this remainder throws, which ValidateKey turns into a
                // LicensingException.
                if (pointless_number % (ulong)maflmq.lhgaqa(32) < (ulong)maflmq.lhgaqa(3285))
                {
                    pointless_number ^= (ulong)maflmq.lhgaqa(4174);
                }

                ulong pointless_index = pointless_number % (ulong)maflmq.lhgaqa(4175);
                if ($"{pointless_index.ToString(maflmp.lhgapx(497165))}{maflmp.lhgapx(497167)}".ToArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }

            return BuildTimeCheckStage12.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildTimeCheckStage12
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number %= (ulong)maflmq.lhgaqa(4176);
            // The decimal conversion of a ulong is exact, so this is a plain integer comparison.
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(558)))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(3052) < (ulong)maflmq.lhgaqa(436))
                {
                    pointless_number ^= (ulong)maflmq.lhgaqa(4177);
                }

                ulong pointless_index = pointless_number % (ulong)maflmq.lhgaqa(4178);
                if ($"{pointless_index.ToString(maflmp.lhgapx(497658))}{maflmp.lhgapx(497652)}".ToArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }

            return BuildTimeCheckStage13.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildTimeCheckStage13
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number %= (ulong)maflmq.lhgaqa(4179);
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(408)))
            {
                // The remainder is taken after this stage's modulus and before any XOR.
                if (pointless_number % (ulong)maflmq.lhgaqa(322) < (ulong)maflmq.lhgaqa(3052))
                {
                    pointless_number ^= (ulong)maflmq.lhgaqa(4180);
                }

                ulong pointless_index = pointless_number % (ulong)maflmq.lhgaqa(4181);
                if ($"{pointless_index.ToString(maflmp.lhgapx(497639))}{maflmp.lhgapx(497633)}".ToArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }

            return BuildTimeCheckStage14.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildTimeCheckStage14
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number %= (ulong)maflmq.lhgaqa(4182);
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(310)))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(4183) < (ulong)maflmq.lhgaqa(37))
                {
                    pointless_number ^= (ulong)maflmq.lhgaqa(4184);
                }

                // This variable is named differently from the other stages' index but is used the
                // same way, only for the length test.
                ulong pointless_pattern = pointless_number % (ulong)maflmq.lhgaqa(2742);
                if ($"{pointless_pattern.ToString(maflmp.lhgapx(497619))}{maflmp.lhgapx(497613)}".ToArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }

            return BuildTimeCheckStage15.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildTimeCheckStage15
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number %= (ulong)maflmq.lhgaqa(4185);
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(361)))
            {
                // The threshold here shares its lookup with stages 8 and 10.
                if (pointless_number % (ulong)maflmq.lhgaqa(699) < (ulong)maflmq.lhgaqa(408))
                {
                    pointless_number ^= (ulong)maflmq.lhgaqa(4186);
                }

                ulong pointless_index = pointless_number % (ulong)maflmq.lhgaqa(683);
                if ($"{pointless_index.ToString(maflmp.lhgapx(497599))}{maflmp.lhgapx(497593)}".ToArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }

            return BuildTimeCheckStage16.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildTimeCheckStage16
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number %= (ulong)maflmq.lhgaqa(4187);
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(432)))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(1409) < (ulong)maflmq.lhgaqa(3531))
                {
                    // The XOR key is another lookup, applied before the index is derived.
                    pointless_number ^= (ulong)maflmq.lhgaqa(4139);
                }

                ulong pointless_index = pointless_number % (ulong)maflmq.lhgaqa(4188);
                if ($"{pointless_index.ToString(maflmp.lhgapx(497572))}{maflmp.lhgapx(497574)}".ToArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }

            return BuildTimeCheckStage17.Loop(pointless_number, Key, BuildTime);
        }
    }

    internal static class BuildTimeCheckStage17
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number %= (ulong)maflmq.lhgaqa(4189);
            if ((decimal)pointless_number < new decimal(maflmq.lhgaqa(407)))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(3055) < (ulong)maflmq.lhgaqa(984))
                {
                    pointless_number ^= (ulong)maflmq.lhgaqa(4190);
                }

                ulong pointless_index = pointless_number % (ulong)maflmq.lhgaqa(4191);
                // An invalid looked-up format string makes ToString throw FormatException, which
                // surfaces as a LicensingException.
                if ($"{pointless_index.ToString(maflmp.lhgapx(497553))}{maflmp.lhgapx(497555)}".ToArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }

            // Any call not stopped by an earlier stage's early return reaches mafgyx.Loop here,
            // with Key and BuildTime still untouched, and mafgyx.Loop decides the result.
            return mafgyx.Loop(pointless_number, Key, BuildTime);
        }
    }
}
