/*
 * Thirteen static classes form a chain of key checks, each with an Evaluate that takes a ulong
 * key, a string and an imdkez value and yields a bool and an out message. Each Evaluate reduces
 * the key by a modulus and runs a first switch loop whose state is XORed with a mask on every
 * pass; that loop may return the next class's Evaluate with the same arguments, or fall through.
 * On falling through, the method may XOR the key, takes a remainder, and runs a second XOR-driven
 * loop that formats the message, hashes the remainder, and either forwards or returns a local
 * bool. Moduli, thresholds, XOR masks and format strings are looked up through imdkgw.cmwfsg and
 * imdkgv.cmwfsd, so which branches run is not fixed by this file. KeyCheckStep13 ends the chain by
 * forwarding to imdkah.rdbvgs.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Nothing in this file calls KeyCheckStep01, while it calls KeyCheckStep02, and each later
    /// class calls only the one after it, so a key that keeps being forwarded visits the steps in
    /// numeric order.
    /// </summary>
    internal static class KeyCheckStep01
    {
        /// <summary>
        /// The result comes one of two ways: whatever KeyCheckStep02 returns, with message then set
        /// by that call, or the local return in the second loop, with message holding what this
        /// method last assigned. The text and context arguments are handed on unchanged.
        /// </summary>
        internal static bool Evaluate(ulong key, string text, imdkez context, out string message)
        {
            // C# requires an out parameter to be assigned on every path; null remains if a return
            // is reached before the formatting case runs.
            message = null;
            int hash = 0;
            // The int from cmwfsg is cast to ulong before the modulo. A zero would make % throw
            // DivideByZeroException. A negative int sign-extends, so -1 becomes
            // 18446744073709551615, and almost any key would come through unchanged.
            key %= (ulong)imdkgw.cmwfsg(696);
            bool mix = false;
            bool leave = false;
            // The state is XORed with cmwfsg(1083) before each switch. A label is therefore
            // reached when the previous assignment XOR the mask equals it, so the literals
            // assigned inside the cases are not the labels they lead to.
            int state = imdkgw.cmwfsg(0);
            while (!leave)
            {
                state ^= imdkgw.cmwfsg(1083);
                switch (state)
                {
                    case 100:
                        // The key's remainder under cmwfsg(698) is compared with cmwfsg(5). At or
                        // above that bound, the loop ends with mix still false. Below it, the next
                        // pass takes the case that 1 XOR the mask selects.
                        if (key % (ulong)imdkgw.cmwfsg(698) >= (ulong)imdkgw.cmwfsg(5))
                            leave = true;
                        else
                            state = 1;
                        break;
                    case 101:
                        state = 3;
                        break;
                    case 102:
                        // This forward happens before any mixing, so KeyCheckStep02 receives the
                        // key as reduced at the top. Because the key is already below cmwfsg(696),
                        // this test can only succeed when cmwfsg(697) is smaller than that
                        // modulus.
                        if (key >= (ulong)imdkgw.cmwfsg(697))
                            return KeyCheckStep02.Evaluate(key, text, context, out message);
                        state = imdkgw.cmwfsg(5);
                        break;
                    case 103:
                        // This is the only place mix becomes true, and mix is what makes the XOR
                        // after the loop happen.
                        mix = true;
                        leave = true;
                        break;
                    default:
                        // Any unmatched state is reset to the start value, which the next XOR
                        // turns back into the first case.
                        state = imdkgw.cmwfsg(0);
                        break;
                }
            }

            // The XOR comes after the loop and before the remainder, so the remainder, the
            // formatted message and any forward from the second loop all see the mixed key.
            if (mix)
                key ^= (ulong)imdkgw.cmwfsg(699);
            // The remainder is fixed here and read only by the hashing case.
            ulong remainder = key % (ulong)imdkgw.cmwfsg(700);
            // The second loop has its own start value and mask and no exit flag, so it leaves only
            // through a return.
            int step = imdkgi.jqxexv(86);
            while (true)
            {
                step ^= imdkgw.cmwfsg(828);
                switch (step)
                {
                    case -99:
                        // The only format argument is the key, in its reduced and possibly mixed
                        // form.
                        message = string.Format(imdkgv.cmwfsd(12079), key);
                        step = -59;
                        break;
                    case -98:
                        // ToArray().Count() gives the character count of the concatenation: the
                        // hash's decimal text plus the suffix. A hash of -1234 contributes five
                        // characters, the minus sign included. Reaching cmwfsg(6) forwards the key
                        // as it stands after any mixing.
                        if (string.Concat(hash.ToString(), imdkgv.cmwfsd(12062)).ToArray().Count() >= imdkgw.cmwfsg(6))
                            return KeyCheckStep02.Evaluate(key, text, context, out message);
                        step = imdkeg.abirrp(66);
                        break;
                    case -97:
                        step = -6;
                        break;
                    case -96:
                        message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                        step = -57;
                        break;
                    case -95:
                        // The remainder is formatted with a cmwfsd format string and hashed with
                        // string.GetHashCode. On .NET Core and later that hash is randomized per
                        // process, so hash, and the length test that reads it, can differ between
                        // runs.
                        hash = remainder.ToString(imdkgv.cmwfsd(12039)).GetHashCode();
                        step = -5;
                        break;
                    case -94:
                        // The local result is true exactly when cmwfsg(0) is nonzero.
                        return imdkgw.cmwfsg(0) != 0;
                    default:
                        step = imdkgi.jqxexv(86);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Within this file, KeyCheckStep02 is entered only from KeyCheckStep01, and both of its loops
    /// can forward to KeyCheckStep03.
    /// </summary>
    internal static class KeyCheckStep02
    {
        internal static bool Evaluate(ulong key, string text, imdkez context, out string message)
        {
            message = null;
            int hash = 0;
            // This modulus is applied on top of the previous step's. A key forwarded from
            // KeyCheckStep01's first loop therefore ends up below both moduli.
            key %= (ulong)imdkgw.cmwfsg(701);
            bool mix = false;
            bool leave = false;
            // The start state comes from imdkgi.jqxexv(88) and the mask is cmwfsg(1084); the
            // default case returns to this same start.
            int state = imdkgi.jqxexv(88);
            while (!leave)
            {
                state ^= imdkgw.cmwfsg(1084);
                switch (state)
                {
                    case -97:
                        state = -11;
                        break;
                    case -96:
                        // As in the first step, the threshold is tested against the reduced key
                        // before any mixing.
                        if (key >= (ulong)imdkgw.cmwfsg(702))
                            return KeyCheckStep03.Evaluate(key, text, context, out message);
                        state = -53;
                        break;
                    case -95:
                        // Leaving through this test skips the mix. The modulus is cmwfsg(703) and
                        // the bound is cmwfsg(40).
                        if (key % (ulong)imdkgw.cmwfsg(703) >= (ulong)imdkgw.cmwfsg(40))
                            leave = true;
                        else
                            state = -56;
                        break;
                    case -94:
                        mix = true;
                        leave = true;
                        break;
                    default:
                        state = imdkgi.jqxexv(88);
                        break;
                }
            }

            // XOR is not bounded by the modulus just applied: a key of 5 XORed with 8 gives 13,
            // which exceeds a modulus of 8. A mixed key can therefore be larger than the reduction
            // suggests.
            if (mix)
                key ^= (ulong)imdkgw.cmwfsg(704);
            // This remainder uses cmwfsg(705), a different modulus from the reduction at the top.
            ulong remainder = key % (ulong)imdkgw.cmwfsg(705);
            int step = imdkeg.abirrp(58);
            while (true)
            {
                step ^= imdkgw.cmwfsg(554);
                switch (step)
                {
                    case -105:
                        step = -11;
                        break;
                    case -104:
                        // hash changes only when this case runs. If the length test runs first, it
                        // reads the initial 0, whose text is the single character "0".
                        hash = remainder.ToString(imdkgv.cmwfsd(11516)).GetHashCode();
                        step = -5;
                        break;
                    case -103:
                        // A forward from here passes the key with this step's mix applied, unlike
                        // the first-loop forward, which passes the unmixed key.
                        if (string.Concat(hash.ToString(), imdkgv.cmwfsd(11490)).ToArray().Count() >= imdkgw.cmwfsg(6))
                            return KeyCheckStep03.Evaluate(key, text, context, out message);
                        step = imdkeg.abirrp(66);
                        break;
                    case -102:
                        // The formatted text replaces the null set at the start.
                        message = string.Format(imdkgv.cmwfsd(11499), key);
                        step = -7;
                        break;
                    case -101:
                        message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                        step = -2;
                        break;
                    case -100:
                        // message carries formatted text here only if the formatting case ran
                        // earlier in this loop.
                        return imdkgw.cmwfsg(0) != 0;
                    default:
                        step = imdkeg.abirrp(58);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// KeyCheckStep03 is the third link and forwards to KeyCheckStep04.
    /// </summary>
    internal static class KeyCheckStep03
    {
        internal static bool Evaluate(ulong key, string text, imdkez context, out string message)
        {
            message = null;
            int hash = 0;
            // Each step applies its own modulus, so across the chain the key only shrinks or stays
            // the same, except where a mix XOR is applied.
            key %= (ulong)imdkgw.cmwfsg(706);
            bool mix = false;
            bool leave = false;
            // The start value cmwfsg(30) is paired with mask cmwfsg(47).
            int state = imdkgw.cmwfsg(30);
            while (!leave)
            {
                state ^= imdkgw.cmwfsg(47);
                switch (state)
                {
                    case 99:
                        // The key is forwarded to KeyCheckStep04 when the reduced key reaches
                        // cmwfsg(707).
                        if (key >= (ulong)imdkgw.cmwfsg(707))
                            return KeyCheckStep04.Evaluate(key, text, context, out message);
                        state = 1;
                        break;
                    case 100:
                        // This case sets state to cmwfsg(0) rather than the start value
                        // cmwfsg(30), so the next pass selects cmwfsg(0) XOR the mask.
                        state = imdkgw.cmwfsg(0);
                        break;
                    case 101:
                        // This loop-ending test uses cmwfsg(111) as modulus and cmwfsg(34) as
                        // bound.
                        if (key % (ulong)imdkgw.cmwfsg(111) >= (ulong)imdkgw.cmwfsg(34))
                            leave = true;
                        else
                            state = 2;
                        break;
                    case 102:
                        mix = true;
                        leave = true;
                        break;
                    default:
                        state = imdkgw.cmwfsg(30);
                        break;
                }
            }

            // The mix value for this step is cmwfsg(708).
            if (mix)
                key ^= (ulong)imdkgw.cmwfsg(708);
            // The remainder modulus here is cmwfsg(635).
            ulong remainder = key % (ulong)imdkgw.cmwfsg(635);
            // The source order of the cases says nothing about their run order, which follows the
            // XOR chain starting from imdkex.qgkxlg(73) with mask cmwfsg(200).
            int step = imdkex.qgkxlg(73);
            while (true)
            {
                step ^= imdkgw.cmwfsg(200);
                switch (step)
                {
                    case -98:
                        hash = remainder.ToString(imdkgv.cmwfsd(11441)).GetHashCode();
                        step = -59;
                        break;
                    case -97:
                        // The message is formatted from the key after any mix.
                        message = string.Format(imdkgv.cmwfsd(11447), key);
                        step = -57;
                        break;
                    case -96:
                        message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                        step = imdkgi.jqxexv(86);
                        break;
                    case -95:
                        step = -58;
                        break;
                    case -94:
                        // Text formatted earlier does not survive a forward, because
                        // KeyCheckStep04 sets its out parameter, the same variable, to null first.
                        if (string.Concat(hash.ToString(), imdkgv.cmwfsd(11430)).ToArray().Count() >= imdkgw.cmwfsg(6))
                            return KeyCheckStep04.Evaluate(key, text, context, out message);
                        step = -8;
                        break;
                    case -93:
                        // This return is used when the length test fails and the chain of states
                        // reaches this case.
                        return imdkgw.cmwfsg(0) != 0;
                    default:
                        step = imdkex.qgkxlg(73);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// KeyCheckStep04 is the fourth link and forwards to KeyCheckStep05.
    /// </summary>
    internal static class KeyCheckStep04
    {
        internal static bool Evaluate(ulong key, string text, imdkez context, out string message)
        {
            message = null;
            int hash = 0;
            // The key is reduced by cmwfsg(709).
            key %= (ulong)imdkgw.cmwfsg(709);
            bool mix = false;
            bool leave = false;
            // The seed imdkex.qgkxlg(73) is the same call that seeds KeyCheckStep03's second loop.
            // The mask cmwfsg(828) is the one KeyCheckStep01's second loop uses.
            int state = imdkex.qgkxlg(73);
            while (!leave)
            {
                state ^= imdkgw.cmwfsg(828);
                switch (state)
                {
                    case -101:
                        // This case only moves the state on and does no other work.
                        state = -2;
                        break;
                    case -100:
                        // The threshold for forwarding to KeyCheckStep05 is cmwfsg(710).
                        if (key >= (ulong)imdkgw.cmwfsg(710))
                            return KeyCheckStep05.Evaluate(key, text, context, out message);
                        state = -8;
                        break;
                    case -99:
                        // This test reuses cmwfsg(40) as its bound, the same bound KeyCheckStep02
                        // uses, with cmwfsg(711) as modulus.
                        if (key % (ulong)imdkgw.cmwfsg(711) >= (ulong)imdkgw.cmwfsg(40))
                            leave = true;
                        else
                            state = imdkeg.abirrp(62);
                        break;
                    case -98:
                        mix = true;
                        leave = true;
                        break;
                    default:
                        state = imdkex.qgkxlg(73);
                        break;
                }
            }

            // The mix value cmwfsg(712) is also the forwarding threshold in KeyCheckStep05, so
            // editing that table entry affects both steps.
            if (mix)
                key ^= (ulong)imdkgw.cmwfsg(712);
            ulong remainder = key % (ulong)imdkgw.cmwfsg(713);
            // The second loop starts at cmwfsg(48) with mask cmwfsg(1084), the first-loop mask of
            // KeyCheckStep02.
            int step = imdkgw.cmwfsg(48);
            while (true)
            {
                step ^= imdkgw.cmwfsg(1084);
                switch (step)
                {
                    case 101:
                        // The remainder under cmwfsg(713) is hashed here.
                        hash = remainder.ToString(imdkgv.cmwfsd(11399)).GetHashCode();
                        step = 2;
                        break;
                    case 102:
                        step = 12;
                        break;
                    case 103:
                        message = string.Format(imdkgv.cmwfsd(11397), key);
                        step = 3;
                        break;
                    case 104:
                        // A forward leaves this method at once, and the steps after it decide the
                        // result.
                        if (string.Concat(hash.ToString(), imdkgv.cmwfsd(11380)).ToArray().Count() >= imdkgw.cmwfsg(6))
                            return KeyCheckStep05.Evaluate(key, text, context, out message);
                        step = imdkgw.cmwfsg(33);
                        break;
                    case 105:
                        message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                        step = 0;
                        break;
                    case 106:
                        // This is the non-forwarding exit for KeyCheckStep04.
                        return imdkgw.cmwfsg(0) != 0;
                    default:
                        step = imdkgw.cmwfsg(48);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// KeyCheckStep05 is the fifth link and forwards to KeyCheckStep06.
    /// </summary>
    internal static class KeyCheckStep05
    {
        internal static bool Evaluate(ulong key, string text, imdkez context, out string message)
        {
            message = null;
            int hash = 0;
            // The key is reduced by cmwfsg(714).
            key %= (ulong)imdkgw.cmwfsg(714);
            bool mix = false;
            bool leave = false;
            // The first loop is seeded by imdkeg.abirrp(62) and XORed with cmwfsg(483).
            int state = imdkeg.abirrp(62);
            while (!leave)
            {
                state ^= imdkgw.cmwfsg(483);
                switch (state)
                {
                    case -104:
                        // The threshold cmwfsg(712) is the same value KeyCheckStep04 XORs into the
                        // key when mix is set.
                        if (key >= (ulong)imdkgw.cmwfsg(712))
                            return KeyCheckStep06.Evaluate(key, text, context, out message);
                        state = imdkeg.abirrp(58);
                        break;
                    case -103:
                        // The loop ends when the remainder under cmwfsg(715) reaches cmwfsg(4).
                        if (key % (ulong)imdkgw.cmwfsg(715) >= (ulong)imdkgw.cmwfsg(4))
                            leave = true;
                        else
                            state = -8;
                        break;
                    case -102:
                        state = -7;
                        break;
                    case -101:
                        mix = true;
                        leave = true;
                        break;
                    default:
                        state = imdkeg.abirrp(62);
                        break;
                }
            }

            // When mix is set, the key is XORed with cmwfsg(716).
            if (mix)
                key ^= (ulong)imdkgw.cmwfsg(716);
            ulong remainder = key % (ulong)imdkgw.cmwfsg(717);
            // The second loop starts from imdkeg.abirrp(66) with mask cmwfsg(1080).
            int step = imdkeg.abirrp(66);
            while (true)
            {
                step ^= imdkgw.cmwfsg(1080);
                switch (step)
                {
                    case -105:
                        step = -9;
                        break;
                    case -104:
                        hash = remainder.ToString(imdkgv.cmwfsd(11354)).GetHashCode();
                        step = -5;
                        break;
                    case -103:
                        // The message is formatted with the key after the cmwfsg(716) mix, if that
                        // mix was applied.
                        message = string.Format(imdkgv.cmwfsd(11352), key);
                        step = -6;
                        break;
                    case -102:
                        message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                        step = imdkex.qgkxlg(70);
                        break;
                    case -101:
                        // The forward goes to KeyCheckStep06 with the current key.
                        if (string.Concat(hash.ToString(), imdkgv.cmwfsd(11343)).ToArray().Count() >= imdkgw.cmwfsg(6))
                            return KeyCheckStep06.Evaluate(key, text, context, out message);
                        step = -7;
                        break;
                    case -100:
                        // The bool here depends only on cmwfsg(0), not on the key.
                        return imdkgw.cmwfsg(0) != 0;
                    default:
                        step = imdkeg.abirrp(66);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// KeyCheckStep06 is the sixth link and forwards to KeyCheckStep07.
    /// </summary>
    internal static class KeyCheckStep06
    {
        internal static bool Evaluate(ulong key, string text, imdkez context, out string message)
        {
            message = null;
            int hash = 0;
            // The key is reduced by cmwfsg(718).
            key %= (ulong)imdkgw.cmwfsg(718);
            bool mix = false;
            bool leave = false;
            // This step uses the same seed and mask pair as KeyCheckStep04's first loop.
            int state = imdkex.qgkxlg(73);
            while (!leave)
            {
                state ^= imdkgw.cmwfsg(828);
                switch (state)
                {
                    case -100:
                        // The key is forwarded when it reaches cmwfsg(719).
                        if (key >= (ulong)imdkgw.cmwfsg(719))
                            return KeyCheckStep07.Evaluate(key, text, context, out message);
                        state = imdkeg.abirrp(66);
                        break;
                    case -99:
                        // The test uses cmwfsg(720) as modulus and cmwfsg(49) as bound.
                        if (key % (ulong)imdkgw.cmwfsg(720) >= (ulong)imdkgw.cmwfsg(49))
                            leave = true;
                        else
                            state = -6;
                        break;
                    case -98:
                        state = -5;
                        break;
                    case -97:
                        mix = true;
                        leave = true;
                        break;
                    default:
                        state = imdkex.qgkxlg(73);
                        break;
                }
            }

            // When mix is set, the key is XORed with cmwfsg(721).
            if (mix)
                key ^= (ulong)imdkgw.cmwfsg(721);
            // The remainder is taken under cmwfsg(722).
            ulong remainder = key % (ulong)imdkgw.cmwfsg(722);
            // The second loop is seeded by cmwfsg(5), with mask cmwfsg(995).
            int step = imdkgw.cmwfsg(5);
            while (true)
            {
                step ^= imdkgw.cmwfsg(995);
                switch (step)
                {
                    case 104:
                        step = 0;
                        break;
                    case 105:
                        message = string.Format(imdkgv.cmwfsd(11310), key);
                        step = 3;
                        break;
                    case 106:
                        // The hash comes from the remainder text in the cmwfsd(11293) format.
                        hash = remainder.ToString(imdkgv.cmwfsd(11293)).GetHashCode();
                        step = imdkgw.cmwfsg(7);
                        break;
                    case 107:
                        message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                        step = 5;
                        break;
                    case 108:
                        // The same length rule applies here, with this step's own suffix string
                        // from cmwfsd.
                        if (string.Concat(hash.ToString(), imdkgv.cmwfsd(11267)).ToArray().Count() >= imdkgw.cmwfsg(6))
                            return KeyCheckStep07.Evaluate(key, text, context, out message);
                        step = 1;
                        break;
                    case 109:
                        // This is the local exit for KeyCheckStep06.
                        return imdkgw.cmwfsg(0) != 0;
                    default:
                        step = imdkgw.cmwfsg(5);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// KeyCheckStep07 is the seventh link and forwards to KeyCheckStep08.
    /// </summary>
    internal static class KeyCheckStep07
    {
        internal static bool Evaluate(ulong key, string text, imdkez context, out string message)
        {
            message = null;
            int hash = 0;
            // The key is reduced by cmwfsg(723).
            key %= (ulong)imdkgw.cmwfsg(723);
            bool mix = false;
            bool leave = false;
            // The seed imdkgi.jqxexv(100) is paired with cmwfsg(430), a mask no other step uses.
            int state = imdkgi.jqxexv(100);
            while (!leave)
            {
                state ^= imdkgw.cmwfsg(430);
                switch (state)
                {
                    case -96:
                        state = -55;
                        break;
                    case -95:
                        // The key is forwarded when it reaches cmwfsg(724).
                        if (key >= (ulong)imdkgw.cmwfsg(724))
                            return KeyCheckStep08.Evaluate(key, text, context, out message);
                        state = imdkgi.jqxexv(97);
                        break;
                    case -94:
                        // The loop-ending test takes the remainder under cmwfsg(653) and compares
                        // it with cmwfsg(40).
                        if (key % (ulong)imdkgw.cmwfsg(653) >= (ulong)imdkgw.cmwfsg(40))
                            leave = true;
                        else
                            state = -54;
                        break;
                    case -93:
                        mix = true;
                        leave = true;
                        break;
                    default:
                        state = imdkgi.jqxexv(100);
                        break;
                }
            }

            // The mix value for this step is cmwfsg(725).
            if (mix)
                key ^= (ulong)imdkgw.cmwfsg(725);
            // The remainder is taken under cmwfsg(615).
            ulong remainder = key % (ulong)imdkgw.cmwfsg(615);
            int step = imdkgw.cmwfsg(19);
            while (true)
            {
                // The mask cmwfsg(1083) is the first-loop mask of KeyCheckStep01.
                step ^= imdkgw.cmwfsg(1083);
                switch (step)
                {
                    case 106:
                        message = string.Format(imdkgv.cmwfsd(11746), key);
                        step = 10;
                        break;
                    case 107:
                        step = imdkgw.cmwfsg(33);
                        break;
                    case 108:
                        message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                        step = 9;
                        break;
                    case 109:
                        // A forward from here goes to KeyCheckStep08.
                        if (string.Concat(hash.ToString(), imdkgv.cmwfsd(11730)).ToArray().Count() >= imdkgw.cmwfsg(6))
                            return KeyCheckStep08.Evaluate(key, text, context, out message);
                        step = 12;
                        break;
                    case 110:
                        // The hash uses the cmwfsd(11739) format.
                        hash = remainder.ToString(imdkgv.cmwfsd(11739)).GetHashCode();
                        step = 11;
                        break;
                    case 111:
                        // This is the local exit for KeyCheckStep07.
                        return imdkgw.cmwfsg(0) != 0;
                    default:
                        step = imdkgw.cmwfsg(19);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// KeyCheckStep08 is the eighth link and forwards to KeyCheckStep09.
    /// </summary>
    internal static class KeyCheckStep08
    {
        internal static bool Evaluate(ulong key, string text, imdkez context, out string message)
        {
            message = null;
            int hash = 0;
            // The key is reduced by cmwfsg(726).
            key %= (ulong)imdkgw.cmwfsg(726);
            bool mix = false;
            bool leave = false;
            // The seed imdkeg.abirrp(58) is paired with mask cmwfsg(483), the same mask as
            // KeyCheckStep05's first loop.
            int state = imdkeg.abirrp(58);
            while (!leave)
            {
                state ^= imdkgw.cmwfsg(483);
                switch (state)
                {
                    case -104:
                        // The remainder under cmwfsg(728) is compared with cmwfsg(39).
                        if (key % (ulong)imdkgw.cmwfsg(728) >= (ulong)imdkgw.cmwfsg(39))
                            leave = true;
                        else
                            state = imdkeg.abirrp(66);
                        break;
                    case -103:
                        // The key is forwarded when it reaches cmwfsg(727).
                        if (key >= (ulong)imdkgw.cmwfsg(727))
                            return KeyCheckStep09.Evaluate(key, text, context, out message);
                        state = -5;
                        break;
                    case -102:
                        state = -7;
                        break;
                    case -101:
                        mix = true;
                        leave = true;
                        break;
                    default:
                        state = imdkeg.abirrp(58);
                        break;
                }
            }

            // The mix value for this step is cmwfsg(729).
            if (mix)
                key ^= (ulong)imdkgw.cmwfsg(729);
            // The remainder is taken under cmwfsg(730).
            ulong remainder = key % (ulong)imdkgw.cmwfsg(730);
            int step = imdkgw.cmwfsg(5);
            while (true)
            {
                // The second loop starts at cmwfsg(5) with mask cmwfsg(1084).
                step ^= imdkgw.cmwfsg(1084);
                switch (step)
                {
                    case 102:
                        // A forward from here goes to KeyCheckStep09.
                        if (string.Concat(hash.ToString(), imdkgv.cmwfsd(11707)).ToArray().Count() >= imdkgw.cmwfsg(6))
                            return KeyCheckStep09.Evaluate(key, text, context, out message);
                        step = 13;
                        break;
                    case 103:
                        message = string.Format(imdkgv.cmwfsd(11708), key);
                        step = imdkgw.cmwfsg(0);
                        break;
                    case 104:
                        // The hash uses the cmwfsd(11692) format.
                        hash = remainder.ToString(imdkgv.cmwfsd(11692)).GetHashCode();
                        step = 12;
                        break;
                    case 105:
                        step = 3;
                        break;
                    case 106:
                        message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                        step = 1;
                        break;
                    case 107:
                        // This is the local exit for KeyCheckStep08.
                        return imdkgw.cmwfsg(0) != 0;
                    default:
                        step = imdkgw.cmwfsg(5);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// KeyCheckStep09 is the ninth link and forwards to KeyCheckStep10.
    /// </summary>
    internal static class KeyCheckStep09
    {
        internal static bool Evaluate(ulong key, string text, imdkez context, out string message)
        {
            message = null;
            int hash = 0;
            // The key is reduced by cmwfsg(731).
            key %= (ulong)imdkgw.cmwfsg(731);
            bool mix = false;
            bool leave = false;
            // The seed imdkex.qgkxlg(67) is paired with mask cmwfsg(554).
            int state = imdkex.qgkxlg(67);
            while (!leave)
            {
                state ^= imdkgw.cmwfsg(554);
                switch (state)
                {
                    case -101:
                        state = imdkex.qgkxlg(73);
                        break;
                    case -100:
                        // The remainder under cmwfsg(733) is compared with cmwfsg(4).
                        if (key % (ulong)imdkgw.cmwfsg(733) >= (ulong)imdkgw.cmwfsg(4))
                            leave = true;
                        else
                            state = -4;
                        break;
                    case -99:
                        // The key is forwarded when it reaches cmwfsg(732).
                        if (key >= (ulong)imdkgw.cmwfsg(732))
                            return KeyCheckStep10.Evaluate(key, text, context, out message);
                        state = -2;
                        break;
                    case -98:
                        mix = true;
                        leave = true;
                        break;
                    default:
                        state = imdkex.qgkxlg(67);
                        break;
                }
            }

            // The mix value here is cmwfsg(470), whose index lies outside the run near 730 that
            // this step otherwise uses.
            if (mix)
                key ^= (ulong)imdkgw.cmwfsg(470);
            // The remainder is taken under cmwfsg(734).
            ulong remainder = key % (ulong)imdkgw.cmwfsg(734);
            int step = imdkgw.cmwfsg(30);
            while (true)
            {
                // The second loop starts at cmwfsg(30) with mask cmwfsg(1080).
                step ^= imdkgw.cmwfsg(1080);
                switch (step)
                {
                    case 101:
                        // A forward from here goes to KeyCheckStep10.
                        if (string.Concat(hash.ToString(), imdkgv.cmwfsd(11672)).ToArray().Count() >= imdkgw.cmwfsg(6))
                            return KeyCheckStep10.Evaluate(key, text, context, out message);
                        step = 6;
                        break;
                    case 102:
                        message = string.Format(imdkgv.cmwfsd(11658), key);
                        step = 8;
                        break;
                    case 103:
                        // The hash uses the cmwfsd(11641) format.
                        hash = remainder.ToString(imdkgv.cmwfsd(11641)).GetHashCode();
                        step = 5;
                        break;
                    case 104:
                        message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                        step = imdkgw.cmwfsg(34);
                        break;
                    case 105:
                        step = 9;
                        break;
                    case 106:
                        // This is the local exit for KeyCheckStep09.
                        return imdkgw.cmwfsg(0) != 0;
                    default:
                        step = imdkgw.cmwfsg(30);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// KeyCheckStep10 is the tenth link and forwards to KeyCheckStep11.
    /// </summary>
    internal static class KeyCheckStep10
    {
        internal static bool Evaluate(ulong key, string text, imdkez context, out string message)
        {
            message = null;
            int hash = 0;
            // The key is reduced by cmwfsg(735).
            key %= (ulong)imdkgw.cmwfsg(735);
            bool mix = false;
            bool leave = false;
            // The seed imdkeg.abirrp(68) is paired with mask cmwfsg(1080).
            int state = imdkeg.abirrp(68);
            while (!leave)
            {
                state ^= imdkgw.cmwfsg(1080);
                switch (state)
                {
                    case -106:
                        // The key is forwarded when it reaches cmwfsg(736).
                        if (key >= (ulong)imdkgw.cmwfsg(736))
                            return KeyCheckStep11.Evaluate(key, text, context, out message);
                        state = -9;
                        break;
                    case -105:
                        // The remainder under cmwfsg(737) is compared with cmwfsg(19).
                        if (key % (ulong)imdkgw.cmwfsg(737) >= (ulong)imdkgw.cmwfsg(19))
                            leave = true;
                        else
                            state = imdkex.qgkxlg(73);
                        break;
                    case -104:
                        state = -8;
                        break;
                    case -103:
                        mix = true;
                        leave = true;
                        break;
                    default:
                        state = imdkeg.abirrp(68);
                        break;
                }
            }

            // The mix value for this step is cmwfsg(738).
            if (mix)
                key ^= (ulong)imdkgw.cmwfsg(738);
            // The remainder is taken under cmwfsg(739).
            ulong remainder = key % (ulong)imdkgw.cmwfsg(739);
            int step = imdkeg.abirrp(62);
            while (true)
            {
                // The mask cmwfsg(1082) is used by no other loop in this chain.
                step ^= imdkgw.cmwfsg(1082);
                switch (step)
                {
                    case -103:
                        message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                        step = -1;
                        break;
                    case -102:
                        // The hash uses the cmwfsd(11647) format.
                        hash = remainder.ToString(imdkgv.cmwfsd(11647)).GetHashCode();
                        step = -4;
                        break;
                    case -101:
                        step = imdkeg.abirrp(58);
                        break;
                    case -100:
                        message = string.Format(imdkgv.cmwfsd(11622), key);
                        step = -8;
                        break;
                    case -99:
                        // A forward from here goes to KeyCheckStep11.
                        if (string.Concat(hash.ToString(), imdkgv.cmwfsd(11605)).ToArray().Count() >= imdkgw.cmwfsg(6))
                            return KeyCheckStep11.Evaluate(key, text, context, out message);
                        step = -3;
                        break;
                    case -98:
                        // This is the local exit for KeyCheckStep10.
                        return imdkgw.cmwfsg(0) != 0;
                    default:
                        step = imdkeg.abirrp(62);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// KeyCheckStep11 is the eleventh link and forwards to KeyCheckStep12.
    /// </summary>
    internal static class KeyCheckStep11
    {
        internal static bool Evaluate(ulong key, string text, imdkez context, out string message)
        {
            message = null;
            int hash = 0;
            // The key is reduced by cmwfsg(740).
            key %= (ulong)imdkgw.cmwfsg(740);
            bool mix = false;
            bool leave = false;
            // The start value cmwfsg(30) is paired with mask cmwfsg(200), the mask
            // KeyCheckStep03's second loop uses.
            int state = imdkgw.cmwfsg(30);
            while (!leave)
            {
                state ^= imdkgw.cmwfsg(200);
                switch (state)
                {
                    case 96:
                        // The key is forwarded when it reaches cmwfsg(741).
                        if (key >= (ulong)imdkgw.cmwfsg(741))
                            return KeyCheckStep12.Evaluate(key, text, context, out message);
                        state = 6;
                        break;
                    case 97:
                        // The remainder under cmwfsg(742) is compared with cmwfsg(8).
                        if (key % (ulong)imdkgw.cmwfsg(742) >= (ulong)imdkgw.cmwfsg(8))
                            leave = true;
                        else
                            state = imdkgw.cmwfsg(7);
                        break;
                    case 98:
                        state = 5;
                        break;
                    case 99:
                        mix = true;
                        leave = true;
                        break;
                    default:
                        state = imdkgw.cmwfsg(30);
                        break;
                }
            }

            // The mix value for this step is cmwfsg(743).
            if (mix)
                key ^= (ulong)imdkgw.cmwfsg(743);
            // The remainder is taken under cmwfsg(478).
            ulong remainder = key % (ulong)imdkgw.cmwfsg(478);
            int step = imdkeg.abirrp(63);
            while (true)
            {
                // The second loop is seeded by imdkeg.abirrp(63), with mask cmwfsg(995).
                step ^= imdkgw.cmwfsg(995);
                switch (step)
                {
                    case -102:
                        step = -14;
                        break;
                    case -101:
                        // A forward from here goes to KeyCheckStep12.
                        if (string.Concat(hash.ToString(), imdkgv.cmwfsd(11595)).ToArray().Count() >= imdkgw.cmwfsg(6))
                            return KeyCheckStep12.Evaluate(key, text, context, out message);
                        step = -11;
                        break;
                    case -100:
                        // The hash uses the cmwfsd(11596) format.
                        hash = remainder.ToString(imdkgv.cmwfsd(11596)).GetHashCode();
                        step = -13;
                        break;
                    case -99:
                        message = string.Format(imdkgv.cmwfsd(11568), key);
                        step = imdkeg.abirrp(68);
                        break;
                    case -98:
                        message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                        step = -9;
                        break;
                    case -97:
                        // This is the local exit for KeyCheckStep11.
                        return imdkgw.cmwfsg(0) != 0;
                    default:
                        step = imdkeg.abirrp(63);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// KeyCheckStep12 is the twelfth link and forwards to KeyCheckStep13.
    /// </summary>
    internal static class KeyCheckStep12
    {
        internal static bool Evaluate(ulong key, string text, imdkez context, out string message)
        {
            message = null;
            int hash = 0;
            // The key is reduced by cmwfsg(744).
            key %= (ulong)imdkgw.cmwfsg(744);
            bool mix = false;
            bool leave = false;
            // The seed imdkeg.abirrp(64) is paired with mask cmwfsg(1080).
            int state = imdkeg.abirrp(64);
            while (!leave)
            {
                state ^= imdkgw.cmwfsg(1080);
                switch (state)
                {
                    case -99:
                        state = -3;
                        break;
                    case -98:
                        // The key is forwarded when it reaches cmwfsg(745).
                        if (key >= (ulong)imdkgw.cmwfsg(745))
                            return KeyCheckStep13.Evaluate(key, text, context, out message);
                        state = -1;
                        break;
                    case -97:
                        // The remainder under cmwfsg(488) is compared with cmwfsg(4).
                        if (key % (ulong)imdkgw.cmwfsg(488) >= (ulong)imdkgw.cmwfsg(4))
                            leave = true;
                        else
                            state = imdkgi.jqxexv(103);
                        break;
                    case -96:
                        mix = true;
                        leave = true;
                        break;
                    default:
                        state = imdkeg.abirrp(64);
                        break;
                }
            }

            // The mix value for this step is cmwfsg(746).
            if (mix)
                key ^= (ulong)imdkgw.cmwfsg(746);
            // The remainder is taken under cmwfsg(502).
            ulong remainder = key % (ulong)imdkgw.cmwfsg(502);
            // The second loop is seeded by imdkgi.jqxexv(90), with mask cmwfsg(995).
            int step = imdkgi.jqxexv(90);
            while (true)
            {
                step ^= imdkgw.cmwfsg(995);
                switch (step)
                {
                    case -99:
                        step = imdkex.qgkxlg(76);
                        break;
                    case -98:
                        message = string.Format(imdkgv.cmwfsd(11560), key);
                        step = -56;
                        break;
                    case -97:
                        // A forward from here goes to KeyCheckStep13.
                        if (string.Concat(hash.ToString(), imdkgv.cmwfsd(11551)).ToArray().Count() >= imdkgw.cmwfsg(6))
                            return KeyCheckStep13.Evaluate(key, text, context, out message);
                        step = -10;
                        break;
                    case -96:
                        message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                        step = -54;
                        break;
                    case -95:
                        hash = remainder.ToString(imdkgv.cmwfsd(11529)).GetHashCode();
                        step = -9;
                        break;
                    case -94:
                        // This is the local exit for KeyCheckStep12.
                        return imdkgw.cmwfsg(0) != 0;
                    default:
                        step = imdkgi.jqxexv(90);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// KeyCheckStep13 is the last link: both of its forwards call imdkah.rdbvgs with the same four
    /// arguments instead of another KeyCheckStep class.
    /// </summary>
    internal static class KeyCheckStep13
    {
        internal static bool Evaluate(ulong key, string text, imdkez context, out string message)
        {
            message = null;
            int hash = 0;
            // The key is reduced by cmwfsg(747).
            key %= (ulong)imdkgw.cmwfsg(747);
            bool mix = false;
            bool leave = false;
            // The seed imdkex.qgkxlg(70) is paired with mask cmwfsg(1080).
            int state = imdkex.qgkxlg(70);
            while (!leave)
            {
                state ^= imdkgw.cmwfsg(1080);
                switch (state)
                {
                    case -102:
                        // The remainder under cmwfsg(749) is compared with cmwfsg(40).
                        if (key % (ulong)imdkgw.cmwfsg(749) >= (ulong)imdkgw.cmwfsg(40))
                            leave = true;
                        else
                            state = imdkeg.abirrp(60);
                        break;
                    case -101:
                        state = -5;
                        break;
                    case -100:
                        // When the reduced, unmixed key reaches cmwfsg(748), the result and
                        // message come from imdkah.rdbvgs.
                        if (key >= (ulong)imdkgw.cmwfsg(748))
                            return imdkah.rdbvgs(key, text, context, out message);
                        state = -6;
                        break;
                    case -99:
                        mix = true;
                        leave = true;
                        break;
                    default:
                        state = imdkex.qgkxlg(70);
                        break;
                }
            }

            // The mix value for this step is cmwfsg(750).
            if (mix)
                key ^= (ulong)imdkgw.cmwfsg(750);
            // The remainder is taken under cmwfsg(751).
            ulong remainder = key % (ulong)imdkgw.cmwfsg(751);
            int step = imdkgw.cmwfsg(34);
            while (true)
            {
                // The second loop starts at cmwfsg(34) with mask cmwfsg(554).
                step ^= imdkgw.cmwfsg(554);
                switch (step)
                {
                    case 100:
                        message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                        step = 11;
                        break;
                    case 101:
                        // A forward from here passes the possibly mixed key to imdkah.rdbvgs.
                        if (string.Concat(hash.ToString(), imdkgv.cmwfsd(12037)).ToArray().Count() >= imdkgw.cmwfsg(6))
                            return imdkah.rdbvgs(key, text, context, out message);
                        step = 5;
                        break;
                    case 102:
                        step = 4;
                        break;
                    case 103:
                        // This step's message format is cmwfsd(12046).
                        message = string.Format(imdkgv.cmwfsd(12046), key);
                        step = 6;
                        break;
                    case 104:
                        // The hash uses the cmwfsd(11518) format.
                        hash = remainder.ToString(imdkgv.cmwfsd(11518)).GetHashCode();
                        step = imdkgw.cmwfsg(30);
                        break;
                    case 105:
                        // This is the local exit for KeyCheckStep13, the end of the chain when no
                        // forward is taken.
                        return imdkgw.cmwfsg(0) != 0;
                    default:
                        step = imdkgw.cmwfsg(34);
                        break;
                }
            }
        }
    }
}
