/*
 * Runs a fixed chain of twelve checks on a numeric seed, each step reducing the seed by a modulus,
 * possibly XOR-mixing it, and testing the character length of a hashed, formatted remainder. A
 * step that passes its test writes a message containing the seed and returns at once; otherwise it
 * hands the reduced seed, with the key and product unchanged, to the next step, and the twelfth
 * step hands off to kxedpx.fkvoee. The order matters because each step works on the seed as the
 * step before left it. Every modulus, threshold and format string comes from a lookup in kxeebk or
 * kxeebj rather than a literal.
 */
using System;
using System.Linq;
using IronXL;
using IronSoftware.Exceptions;
using IronSoftware.Drawing;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the chain; kxedpk.kbblof calls it with its starting seed.
    /// </summary>
    static class KeyCheckStep1
    {
        internal static bool Check(ulong seed, string key, kxedzo product, out string message)
        {
            // Reducing first bounds everything below, and the value passed on to KeyCheckStep2 is
            // this reduced, possibly XORed seed, not the caller's original.
            seed = seed % (ulong)kxeebk.xlhhvs(67);

            // Seeds at or above this threshold skip the test entirely and fall straight through to
            // the next step.
            if (seed < (ulong)kxeebk.xlhhvs(68))
            {
                // The XOR applies only to seeds whose residue falls below the second bound; it can
                // lift the seed above the modulus just applied, and the changed value is what the
                // remainder, the message and the next step all see.
                if ((seed % (ulong)kxeebk.xlhhvs(69)) < (ulong)kxeebk.xlhhvs(7)) seed = seed ^ (ulong)kxeebk.xlhhvs(70);

                // Taken from the seed after the optional XOR, so the XOR also changes which
                // remainder gets hashed.
                ulong remainder = seed % (ulong)kxeebk.xlhhvs(56);
                int hash;

                // The remainder is formatted with a looked-up format string and then hashed; on
                // runtimes that randomize string hashing this hash can differ between processes,
                // so the next test need not repeat its outcome from run to run.
                hash = remainder.ToString(kxeebj.xlhhvp(27883)).GetHashCode();

                // ToArray().Count() is just the length of the hash's decimal text plus a fixed
                // suffix. An int prints as 1 to 11 characters: -5 gives "-5", two characters,
                // while -2147483648 gives eleven, so the test turns on the hash's sign and
                // magnitude together with the suffix length.
                if ((hash.ToString() + kxeebj.xlhhvp(27862)).ToArray().Count() < kxeebk.xlhhvs(6))
                {
                    // The message embeds the seed after the XOR step, not the remainder.
                    message = string.Format(kxeebj.xlhhvp(27881), seed);

                    message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1));

                    // This early result comes only from the lookup for index 0; the key plays no
                    // part in it.
                    return kxeebk.xlhhvs(0) != 0;
                }
            }

            // On fall-through the message is assigned by the next step through its own out
            // parameter.
            return KeyCheckStep2.Check(seed, key, product, out message);
        }
    }

    /// <summary>
    /// Same pattern as KeyCheckStep1 with its own lookup indices; it receives the seed already
    /// reduced by step 1.
    /// </summary>
    static class KeyCheckStep2
    {
        internal static bool Check(ulong seed, string key, kxedzo product, out string message)
        {
            seed = seed % (ulong)kxeebk.xlhhvs(71);

            if (seed < (ulong)kxeebk.xlhhvs(72))
            {
                // The XOR bound here uses lookup index 38, the same one KeyCheckStep4 uses.
                if ((seed % (ulong)kxeebk.xlhhvs(73)) < (ulong)kxeebk.xlhhvs(38)) seed = seed ^ (ulong)kxeebk.xlhhvs(74);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(75);
                int hash;

                hash = remainder.ToString(kxeebj.xlhhvp(27822)).GetHashCode();

                if ((hash.ToString() + kxeebj.xlhhvp(27831)).ToArray().Count() < kxeebk.xlhhvs(6))
                {
                    message = string.Format(kxeebj.xlhhvp(27820), seed);

                    message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1));

                    return kxeebk.xlhhvs(0) != 0;
                }
            }

            return KeyCheckStep3.Check(seed, key, product, out message);
        }
    }

    /// <summary>
    /// Same pattern again; its threshold uses lookup index 77, the one KeyCheckStep7 also uses.
    /// </summary>
    static class KeyCheckStep3
    {
        internal static bool Check(ulong seed, string key, kxedzo product, out string message)
        {
            seed = seed % (ulong)kxeebk.xlhhvs(76);

            if (seed < (ulong)kxeebk.xlhhvs(77))
            {
                if ((seed % (ulong)kxeebk.xlhhvs(55)) < (ulong)kxeebk.xlhhvs(8)) seed = seed ^ (ulong)kxeebk.xlhhvs(78);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(11);
                int hash;

                hash = remainder.ToString(kxeebj.xlhhvp(28026)).GetHashCode();

                if ((hash.ToString() + kxeebj.xlhhvp(27779)).ToArray().Count() < kxeebk.xlhhvs(6))
                {
                    message = string.Format(kxeebj.xlhhvp(28024), seed);

                    message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1));

                    return kxeebk.xlhhvs(0) != 0;
                }
            }

            return KeyCheckStep4.Check(seed, key, product, out message);
        }
    }

    /// <summary>
    /// Fourth link, working on the seed left by the three earlier steps.
    /// </summary>
    static class KeyCheckStep4
    {
        internal static bool Check(ulong seed, string key, kxedzo product, out string message)
        {
            seed = seed % (ulong)kxeebk.xlhhvs(79);

            if (seed < (ulong)kxeebk.xlhhvs(80))
            {
                if ((seed % (ulong)kxeebk.xlhhvs(81)) < (ulong)kxeebk.xlhhvs(38)) seed = seed ^ (ulong)kxeebk.xlhhvs(82);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(83);
                int hash;

                hash = remainder.ToString(kxeebj.xlhhvp(27975)).GetHashCode();

                if ((hash.ToString() + kxeebj.xlhhvp(27980)).ToArray().Count() < kxeebk.xlhhvs(6))
                {
                    message = string.Format(kxeebj.xlhhvp(27973), seed);

                    message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1));

                    return kxeebk.xlhhvs(0) != 0;
                }
            }

            return KeyCheckStep5.Check(seed, key, product, out message);
        }
    }

    /// <summary>
    /// Fifth link; only the lookup indices differ from the earlier steps.
    /// </summary>
    static class KeyCheckStep5
    {
        internal static bool Check(ulong seed, string key, kxedzo product, out string message)
        {
            seed = seed % (ulong)kxeebk.xlhhvs(84);

            if (seed < (ulong)kxeebk.xlhhvs(85))
            {
                if ((seed % (ulong)kxeebk.xlhhvs(86)) < (ulong)kxeebk.xlhhvs(18)) seed = seed ^ (ulong)kxeebk.xlhhvs(87);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(88);
                int hash;

                hash = remainder.ToString(kxeebj.xlhhvp(27907)).GetHashCode();

                if ((hash.ToString() + kxeebj.xlhhvp(27912)).ToArray().Count() < kxeebk.xlhhvs(6))
                {
                    message = string.Format(kxeebj.xlhhvp(27928), seed);

                    message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1));

                    return kxeebk.xlhhvs(0) != 0;
                }
            }

            return KeyCheckStep6.Check(seed, key, product, out message);
        }
    }

    /// <summary>
    /// Sixth link; its XOR bound uses lookup index 8, as KeyCheckStep3 does.
    /// </summary>
    static class KeyCheckStep6
    {
        internal static bool Check(ulong seed, string key, kxedzo product, out string message)
        {
            seed = seed % (ulong)kxeebk.xlhhvs(89);

            if (seed < (ulong)kxeebk.xlhhvs(90))
            {
                if ((seed % (ulong)kxeebk.xlhhvs(91)) < (ulong)kxeebk.xlhhvs(8)) seed = seed ^ (ulong)kxeebk.xlhhvs(92);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(93);
                int hash;

                hash = remainder.ToString(kxeebj.xlhhvp(28090)).GetHashCode();

                if ((hash.ToString() + kxeebj.xlhhvp(28088)).ToArray().Count() < kxeebk.xlhhvs(6))
                {
                    message = string.Format(kxeebj.xlhhvp(28109), seed);

                    message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1));

                    return kxeebk.xlhhvs(0) != 0;
                }
            }

            return KeyCheckStep7.Check(seed, key, product, out message);
        }
    }

    /// <summary>
    /// Seventh link; the modulus differs from KeyCheckStep3, but the threshold check reuses index
    /// 77.
    /// </summary>
    static class KeyCheckStep7
    {
        internal static bool Check(ulong seed, string key, kxedzo product, out string message)
        {
            seed = seed % (ulong)kxeebk.xlhhvs(94);

            if (seed < (ulong)kxeebk.xlhhvs(77))
            {
                if ((seed % (ulong)kxeebk.xlhhvs(95)) < (ulong)kxeebk.xlhhvs(34)) seed = seed ^ (ulong)kxeebk.xlhhvs(96);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(97);
                int hash;

                hash = remainder.ToString(kxeebj.xlhhvp(25189)).GetHashCode();

                if ((hash.ToString() + kxeebj.xlhhvp(25196)).ToArray().Count() < kxeebk.xlhhvs(6))
                {
                    message = string.Format(kxeebj.xlhhvp(25215), seed);

                    message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1));

                    return kxeebk.xlhhvs(0) != 0;
                }
            }

            return KeyCheckStep8.Check(seed, key, product, out message);
        }
    }

    /// <summary>
    /// Eighth link; its XOR bound uses lookup index 45, shared with KeyCheckStep9.
    /// </summary>
    static class KeyCheckStep8
    {
        internal static bool Check(ulong seed, string key, kxedzo product, out string message)
        {
            seed = seed % (ulong)kxeebk.xlhhvs(98);

            if (seed < (ulong)kxeebk.xlhhvs(99))
            {
                if ((seed % (ulong)kxeebk.xlhhvs(100)) < (ulong)kxeebk.xlhhvs(45)) seed = seed ^ (ulong)kxeebk.xlhhvs(101);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(102);
                int hash;

                hash = remainder.ToString(kxeebj.xlhhvp(25144)).GetHashCode();

                if ((hash.ToString() + kxeebj.xlhhvp(25142)).ToArray().Count() < kxeebk.xlhhvs(6))
                {
                    message = string.Format(kxeebj.xlhhvp(25163), seed);

                    message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1));

                    return kxeebk.xlhhvs(0) != 0;
                }
            }

            return KeyCheckStep9.Check(seed, key, product, out message);
        }
    }

    /// <summary>
    /// Ninth link, same pattern, passing its reduced seed on to KeyCheckStep10.
    /// </summary>
    static class KeyCheckStep9
    {
        internal static bool Check(ulong seed, string key, kxedzo product, out string message)
        {
            seed = seed % (ulong)kxeebk.xlhhvs(103);

            if (seed < (ulong)kxeebk.xlhhvs(104))
            {
                if ((seed % (ulong)kxeebk.xlhhvs(105)) < (ulong)kxeebk.xlhhvs(45)) seed = seed ^ (ulong)kxeebk.xlhhvs(106);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(107);
                int hash;

                hash = remainder.ToString(kxeebj.xlhhvp(25110)).GetHashCode();

                if ((hash.ToString() + kxeebj.xlhhvp(25108)).ToArray().Count() < kxeebk.xlhhvs(6))
                {
                    message = string.Format(kxeebj.xlhhvp(25103), seed);

                    message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1));

                    return kxeebk.xlhhvs(0) != 0;
                }
            }

            return KeyCheckStep10.Check(seed, key, product, out message);
        }
    }

    /// <summary>
    /// Tenth link; its XOR bound uses lookup index 6, the same index as the length limit in every
    /// step.
    /// </summary>
    static class KeyCheckStep10
    {
        internal static bool Check(ulong seed, string key, kxedzo product, out string message)
        {
            seed = seed % (ulong)kxeebk.xlhhvs(108);

            if (seed < (ulong)kxeebk.xlhhvs(109))
            {
                // Index 6 also bounds the residue here, so both tests in this step share one
                // looked-up value.
                if ((seed % (ulong)kxeebk.xlhhvs(110)) < (ulong)kxeebk.xlhhvs(6)) seed = seed ^ (ulong)kxeebk.xlhhvs(111);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(112);
                int hash;

                hash = remainder.ToString(kxeebj.xlhhvp(25299)).GetHashCode();

                if ((hash.ToString() + kxeebj.xlhhvp(25297)).ToArray().Count() < kxeebk.xlhhvs(6))
                {
                    message = string.Format(kxeebj.xlhhvp(25314), seed);

                    message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1));

                    return kxeebk.xlhhvs(0) != 0;
                }
            }

            return KeyCheckStep11.Check(seed, key, product, out message);
        }
    }

    /// <summary>
    /// Eleventh link, same pattern, with its own modulus, threshold and format strings.
    /// </summary>
    static class KeyCheckStep11
    {
        internal static bool Check(ulong seed, string key, kxedzo product, out string message)
        {
            seed = seed % (ulong)kxeebk.xlhhvs(113);

            if (seed < (ulong)kxeebk.xlhhvs(114))
            {
                if ((seed % (ulong)kxeebk.xlhhvs(115)) < (ulong)kxeebk.xlhhvs(5)) seed = seed ^ (ulong)kxeebk.xlhhvs(116);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(117);
                int hash;

                hash = remainder.ToString(kxeebj.xlhhvp(27421)).GetHashCode();

                if ((hash.ToString() + kxeebj.xlhhvp(27400)).ToArray().Count() < kxeebk.xlhhvs(6))
                {
                    message = string.Format(kxeebj.xlhhvp(27419), seed);

                    message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1));

                    return kxeebk.xlhhvs(0) != 0;
                }
            }

            return KeyCheckStep12.Check(seed, key, product, out message);
        }
    }

    /// <summary>
    /// Last link of the chain; its XOR bound uses lookup index 34, as KeyCheckStep7 does.
    /// </summary>
    static class KeyCheckStep12
    {
        internal static bool Check(ulong seed, string key, kxedzo product, out string message)
        {
            seed = seed % (ulong)kxeebk.xlhhvs(118);

            if (seed < (ulong)kxeebk.xlhhvs(119))
            {
                if ((seed % (ulong)kxeebk.xlhhvs(120)) < (ulong)kxeebk.xlhhvs(34)) seed = seed ^ (ulong)kxeebk.xlhhvs(121);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(122);
                int hash;

                hash = remainder.ToString(kxeebj.xlhhvp(27627)).GetHashCode();

                if ((hash.ToString() + kxeebj.xlhhvp(27632)).ToArray().Count() < kxeebk.xlhhvs(6))
                {
                    message = string.Format(kxeebj.xlhhvp(27395), seed);

                    message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1));

                    return kxeebk.xlhhvs(0) != 0;
                }
            }

            // The seed, reduced by all twelve steps, goes to kxedpx.fkvoee, whose result and
            // message are returned unchanged.
            return kxedpx.fkvoee(seed, key, product, out message);
        }
    }
}
