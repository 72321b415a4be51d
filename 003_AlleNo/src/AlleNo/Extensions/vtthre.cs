/*
 * Passes a ulong seed, a key, a vtthwh context and an out message through one link of a chain of
 * checks. First the seed is reduced modulo a table value. Then a small state machine decides
 * whether to hand the seed straight on, keep it, or XOR-scramble it. If the seed is not handed
 * straight on, a second state machine either returns false here or lets the seed go on to
 * vtthrf.hotpwh. Every constant comes from vtthyg.xmfnpt or vtthyf.xmfnpq, so the branch taken
 * depends on those tables.
 */
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vtthre
    {
        /// <summary>
        /// The result is either false from the inner loop's final case or whatever the next link
        /// returns. When the call is forwarded, the callee's out value replaces any message set
        /// here.
        /// </summary>
        internal static bool aesyyr(ulong seed, string key, vtthwh context, out string message)
        {
            message = null;
            int hash = 0;
            // The seed is reduced before any test, so each comparison below sees a value under the
            // table modulus. For example, a seed of 0 stays 0.
            seed %= (ulong)vtthyg.xmfnpt(729);
            bool passOn = false;
            bool scramble = false;
            bool settled = false;
            int outerState = vtthyg.xmfnpt(14);
            // Each pass XORs the state with a mask before switching. The case labels are therefore
            // post-XOR values, while assignments such as outerState = 8 are pre-XOR values. An
            // unmatched state falls to default and restarts from the initial value.
            while (!settled)
            {
                outerState ^= vtthyg.xmfnpt(36);
                switch (outerState)
                {
                case 81:
                    // Seeds at or above this threshold skip the inner loop and go straight to the
                    // next link unchanged.
                    if (seed >= (ulong)vtthyg.xmfnpt(730))
                    {
                        passOn = true;
                        settled = true;
                    }
                    else
                    {
                        outerState = 8;
                    }
                    break;
                case 82:
                    // When this test passes, the loop settles without scrambling, so the inner
                    // loop works on the reduced seed as it is.
                    if (seed % (ulong)vtthyg.xmfnpt(731) >= (ulong)vtthyg.xmfnpt(14))
                    {
                        settled = true;
                    }
                    else
                    {
                        outerState = vtthyg.xmfnpt(16);
                    }
                    break;
                case 83:
                    outerState = 9;
                    break;
                case 84:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    outerState = vtthyg.xmfnpt(14);
                    break;
                }
            }
            // This runs only when the outer loop did not choose to pass the seed on. It ends
            // either by returning false or by setting passOn, which leads to the forwarding call.
            if (!passOn)
            {
                if (scramble)
                {
                    // The scramble is applied before the remainder is taken, so it changes the
                    // remainder, the hash and the forwarded seed.
                    seed ^= (ulong)vtthyg.xmfnpt(732);
                }
                ulong remainder = seed % (ulong)vtthyg.xmfnpt(733);
                int innerState = vtthyg.xmfnpt(55);
                while (!passOn)
                {
                    innerState ^= vtthyg.xmfnpt(1083);
                    switch (innerState)
                    {
                    case 91:
                        // string.GetHashCode can differ between processes on runtimes that
                        // randomize string hashing, so the length test in case 92 need not give
                        // the same outcome on every run.
                        hash = remainder.ToString(vtthyf.xmfnpq(30430)).GetHashCode();
                        innerState = 8;
                        break;
                    case 92:
                        // This counts the characters of the hash's decimal text plus a table
                        // string. An int prints as 1 to 11 characters; for example, -2147483648
                        // has 11. If hash is still 0, the count is 1 plus that string's length.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(30408))) >= vtthyg.xmfnpt(6))
                        {
                            passOn = true;
                        }
                        else
                        {
                            innerState = vtthyg.xmfnpt(48);
                        }
                        break;
                    case 93:
                        // After this formatting, message holds text containing the current seed.
                        // It keeps that text if this method later returns false itself.
                        message = string.Format(vtthyf.xmfnpq(30387), seed);
                        innerState = 10;
                        break;
                    case 94:
                        message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                        innerState = 52;
                        break;
                    case 95:
                        innerState = 11;
                        break;
                    case 96:
                        // This returns a table-derived boolean without calling the next link. The
                        // message holds null or the formatted text.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        innerState = vtthyg.xmfnpt(55);
                        break;
                    }
                }
            }
            // The seed passed on is the reduced value, XOR-scrambled if case 84 ran. The key and
            // context go through untouched.
            return vtthrf.hotpwh(seed, key, context, out message);
        }
    }
}
