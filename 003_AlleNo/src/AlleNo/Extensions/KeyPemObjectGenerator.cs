/*
 * Turns a key-parameter object into a gfvgaz that pairs a type label with encoded key bytes.
 * yeemne uses the key's dpjbyk flag to pick one of two paths. One path encodes the whole
 * parameters through gfvgap.eqjgjl under a fixed label. The other runs a state loop that calls
 * CreatePublicKeyInfo for the bytes and a key-type prefix, then appends a fixed suffix to form the
 * label. CreatePublicKeyInfo picks the prefix by comparing the key's algorithm identifier with
 * three known identifiers. MapCode and MapCodeExtended are static integer mappings that share no
 * state with the key field.
 */
using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Creates PEM objects from asymmetric key parameters.
    /// </summary>
    internal sealed class KeyPemObjectGenerator : gfvgba
    {
        /// <summary>
        /// Set once by the constructor and only read afterwards, so every call of yeemne encodes
        /// this same object.
        /// </summary>
        private gfvgbt keyParameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyPemObjectGenerator"/> class.
        /// </summary>
        /// <param name="key">The key parameters to encode.</param>
        public KeyPemObjectGenerator(gfvgbt key)
        {
            // No null check is made here; a null key fails later, when yeemne reads its dpjbyk
            // flag.
            this.keyParameters = key;
        }

        /// <summary>
        /// Returns the PEM object holding the DER encoded key.
        /// </summary>
        /// <returns>The <see cref="gfvgaz"/> instance holding the PEM type and the encoded key.</returns>
        public gfvgaz yeemne()
        {
            // All three start as default so they count as assigned before the state loop. pemType
            // and content are filled inside the loop and returned together, and keyType only gets
            // a value through CreatePublicKeyInfo's out parameter.
            string pemType = default;
            byte[] content = default;
            string keyType = default;

            int branch;
            // The dpjbyk flag alone decides the path: branch takes one of two looked-up values by
            // the flag, and its comparison with zero below selects the direct encoding or the
            // state loop.
            if (keyParameters.dpjbyk)
            {
                branch = gfviii.cnjjhw(1);
            }
            else
            {
                branch = gfviii.cnjjhw(0);
            }
            if (branch != 0)
            {
                // The direct path does no algorithm check, so CreatePublicKeyInfo and its
                // ArgumentException are never reached from it.
                pemType = gfvgif.fmuscf(gfviil.cnjjig("", 63201), gfviii.cnjjhw(565));
                content = gfvgap.eqjgjl(keyParameters).wehpii();
                return new gfvgaz(pemType, content);
            }

            // In the state loop, step names the case that runs next. route and dispatch are
            // recomputed by XOR with looked-up values to choose the following step, and state
            // selects which action case 5 performs. The while has no break, so the return inside
            // case 5 is its only way out.
            int state = gfvfzj.esenmu(gfviii.cnjjhw(45));
            int route = gfviii.cnjjhw(33);
            int dispatch = 0;
            int step = 0;
            while (true)
            {
                switch (step)
                {
                    case 0:
                        route ^= gfviii.cnjjhw(282);
                        step = 1;
                        break;
                    case 1:
                        dispatch = gfvfzj.esenmu(gfviii.cnjjhw(60));
                        step = 2;
                        break;
                    case 2:
                        dispatch ^= gfviii.cnjjhw(292);
                        // The difference between dispatch and the looked-up offset sends control
                        // to step 3, 4 or 0; any other difference goes back to step 1 to load a
                        // fresh dispatch value.
                        switch (dispatch - gfviii.cnjjhw(282))
                        {
                            case 0:
                                step = 3;
                                break;
                            case 1:
                                step = 4;
                                break;
                            case 2:
                                step = 0;
                                break;
                            default:
                                step = 1;
                                break;
                        }
                        break;
                    case 3:
                        // Offset 0 resets state and route to their starting values and restarts at
                        // step 0. Offset 1 moves to the action step and offset 2 to step 6. Any
                        // other offset rewrites dispatch and repeats step 2.
                        switch (route - gfviii.cnjjhw(287))
                        {
                            case 0:
                                state = gfvfzj.esenmu(gfviii.cnjjhw(45));
                                route = gfviii.cnjjhw(33);
                                step = 0;
                                break;
                            case 1:
                                step = 5;
                                break;
                            case 2:
                                step = 6;
                                break;
                            default:
                                dispatch = gfviii.cnjjhw(4);
                                step = 2;
                                break;
                        }
                        break;
                    case 4:
                        route = gfvfyf.qqjcnw(gfviii.cnjjhw(182));
                        dispatch = gfviii.cnjjhw(5);
                        step = 2;
                        break;
                    case 5:
                        switch (state + gfviii.cnjjhw(291))
                        {
                            case 0:
                                // This step must run before the label step, because keyType is
                                // only assigned here. If the label were built first, the null
                                // keyType would concatenate as an empty string and the label would
                                // hold just the suffix.
                                content = CreatePublicKeyInfo(keyParameters, out keyType);
                                state = gfviii.cnjjhw(83);
                                step = 6;
                                break;
                            case 1:
                                // The label is the prefix handed back by CreatePublicKeyInfo
                                // followed by a fixed suffix string.
                                pemType = keyType + gfvgif.fmuscf(gfviil.cnjjig("", 63241), gfviii.cnjjhw(564));
                                state = gfviii.cnjjhw(63);
                                step = 6;
                                break;
                            case 2:
                                // Returns the label and bytes gathered by the earlier actions.
                                return new gfvgaz(pemType, content);
                            default:
                                route = gfviii.cnjjhw(26);
                                step = 0;
                                break;
                        }
                        break;
                    case 6:
                        // Case 6 XORs state with a fixed looked-up value, then hands control to
                        // case 4, which reloads route and dispatch before case 5 is reached again.
                        state ^= gfviii.cnjjhw(290);
                        step = 4;
                        break;
                }
            }
        }

        /// <summary>
        /// Converts key through gfvgbj.yankuo into a gfvghu, reads its algorithm identifier, and
        /// returns the encoded bytes of its gqfsfe field. keyType is assigned on every path that
        /// returns, as an out parameter must be.
        /// </summary>
        private byte[] CreatePublicKeyInfo(gfvgbt key, out string keyType)
        {
            gfvghu info = gfvgbj.yankuo(key);
            gfvgfs algorithm = info.gqfsfd.gymlxk;
            int notFirst;
            // The comparison with gfvght.lmjkdc comes first; its result alone decides whether
            // keyType gets the first prefix or the other two identifiers are checked.
            if (algorithm.Equals(gfvght.lmjkdc))
            {
                notFirst = 0;
            }
            else
            {
                notFirst = 1;
            }
            if (((notFirst != 0 ? gfviii.cnjjhw(0) : gfviii.cnjjhw(1)) == 0 ? 0 : 1) == 0)
            {
                keyType = gfvgif.fmuscf(gfviil.cnjjig("", 57632), gfviii.cnjjhw(566));
            }
            else
            {
                int notSecond;
                // Inside this branch there are only two outcomes: the ArgumentException, or
                // keyType set to the second prefix at the end of the branch.
                if (algorithm.Equals(gfvghy.ppdweq))
                {
                    notSecond = 0;
                }
                else
                {
                    notSecond = 1;
                }
                if (((notSecond != 0 ? gfviii.cnjjhw(1) : gfviii.cnjjhw(0)) == 0 ? 0 : 1) == 0)
                {
                    int notThird;
                    if (algorithm.Equals(gfvghh.gbwltb))
                    {
                        notThird = 0;
                    }
                    else
                    {
                        notThird = 1;
                    }
                    if (((notThird != 0 ? gfviii.cnjjhw(0) : gfviii.cnjjhw(1)) == 0 ? 0 : 1) != 0)
                    {
                        // The message ends with the key's runtime type name, so the rejected key
                        // class shows in the exception; nothing is encoded on this path.
                        throw new ArgumentException(gfvgif.fmuscf(gfviil.cnjjig("", 59775), gfviii.cnjjhw(568)) + key.GetType().FullName);
                    }
                }
                keyType = gfvgif.fmuscf(gfviil.cnjjig("", 63588), gfviii.cnjjhw(567));
            }
            // The returned bytes come from info's gqfsfe field via wehpig, not from the algorithm
            // identifier read above.
            return info.gqfsfe.wehpig();
        }

        /// <summary>
        /// A pure mapping from one integer code to another. Nothing is cached: every result is
        /// recomputed from looked-up values on each call.
        /// </summary>
        internal static int MapCode(int code)
        {
            // The case is chosen by code minus a fixed computed offset. For example, a code equal
            // to that offset plus 12 returns the case 12 expression.
            switch (code - (~-(-gfviii.cnjjhw(569) >> gfviii.cnjjhw(3)) << gfviii.cnjjhw(0)))
            {
                case 0:
                    return (-(gfviii.cnjjhw(570) << gfviii.cnjjhw(5)) << gfviii.cnjjhw(6)) - gfviii.cnjjhw(571) + gfviii.cnjjhw(572);
                case 12:
                    return -(gfviii.cnjjhw(573) - gfviii.cnjjhw(574)) - gfviii.cnjjhw(575) >> gfviii.cnjjhw(23);
                case 10:
                    return (~gfviii.cnjjhw(576) << gfviii.cnjjhw(5) >> gfviii.cnjjhw(4)) + gfviii.cnjjhw(577);
                case 15:
                    return -~gfviii.cnjjhw(578) + gfviii.cnjjhw(579);
                case 11:
                    return gfviii.cnjjhw(580) - gfviii.cnjjhw(581) ^ gfviii.cnjjhw(582);
                case 7:
                    return -(-gfviii.cnjjhw(583) >> gfviii.cnjjhw(0)) - gfviii.cnjjhw(584);
                case 16:
                    return ~(gfviii.cnjjhw(585) ^ gfviii.cnjjhw(586)) >> gfviii.cnjjhw(4);
                case 8:
                    return -(gfviii.cnjjhw(587) ^ gfviii.cnjjhw(588));
                case 13:
                    return -(gfviii.cnjjhw(589) + gfviii.cnjjhw(590) - gfviii.cnjjhw(591)) ^ gfviii.cnjjhw(592);
                default:
                    // Any difference outside 0, 7, 8, 10, 11, 12, 13, 15 and 16, including
                    // negative ones, ends here.
                    return ~(gfviii.cnjjhw(593) + gfviii.cnjjhw(594));
            }
        }

        /// <summary>
        /// Maps an integer code to another integer through a state loop. outer, inner and dispatch
        /// start from helper lookups on other types and are changed by XOR. code itself only
        /// matters once the loop reaches the switch on outer, and every exit from the while is a
        /// return.
        /// </summary>
        internal static int MapCodeExtended(int code)
        {
            int outer = 0;
            int inner = 0;
            int dispatch = 0;
            int step = 0;
            while (true)
            {
                switch (step)
                {
                    case 0:
                        outer = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(52);
                        inner = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(87);
                        step = 1;
                        break;
                    case 1:
                        inner ^= gfviii.cnjjhw(151);
                        step = 2;
                        break;
                    case 2:
                        dispatch = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(24);
                        step = 3;
                        break;
                    case 3:
                        dispatch ^= gfviii.cnjjhw(158);
                        // The value of dispatch + 83 picks the next step. 2 reloads dispatch and
                        // stays in step 3, 3 goes back to step 1, and any value outside 0 to 3
                        // falls back to step 2.
                        switch (dispatch + 83)
                        {
                            case 0:
                                step = 4;
                                break;
                            case 1:
                                step = 5;
                                break;
                            case 2:
                                dispatch = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
                                break;
                            case 3:
                                step = 1;
                                break;
                            default:
                                step = 2;
                                break;
                        }
                        break;
                    case 4:
                        inner = gfvgvm.ctkeum(41);
                        dispatch = -30;
                        step = 3;
                        break;
                    case 5:
                        // -86 resets inner and returns to step 1, -85 reaches the tests on code,
                        // -84 restarts at step 0, and -83 goes to step 6. Any other value sets
                        // dispatch to -1 and returns to step 3.
                        switch (inner)
                        {
                            case -86:
                                inner = -28;
                                step = 1;
                                break;
                            case -85:
                                switch (outer)
                                {
                                    case -77:
                                        // code is compared by its difference from an offset.
                                        // Differences 0, 2, 3 and 5 have results of their own, and
                                        // 1 and 4 share the common fallback expression. Any other
                                        // difference changes outer and continues through step 6.
                                        switch (code - (gfviii.cnjjhw(602) ^ gfviii.cnjjhw(603)))
                                        {
                                            case 5:
                                                return -~gfviii.cnjjhw(165);
                                            case 3:
                                                return -gfviii.cnjjhw(623) + gfviii.cnjjhw(624);
                                            case 0:
                                                return (~(-gfviii.cnjjhw(625) - gfviii.cnjjhw(626)) ^ gfviii.cnjjhw(627)) + gfviii.cnjjhw(628);
                                            case 2:
                                                return ~gfviii.cnjjhw(629) >> gfviii.cnjjhw(4) ^ gfviii.cnjjhw(630);
                                            case 1:
                                            case 4:
                                                // This expression recurs in several branches and at
                                                // case -73; it is the shared result for codes that
                                                // have no value of their own.
                                                return ~(-(gfviii.cnjjhw(638) + gfviii.cnjjhw(639)) >> gfviii.cnjjhw(9));
                                            default:
                                                outer = -27;
                                                step = 6;
                                                break;
                                        }
                                        break;
                                    case -76:
                                        outer = -26;
                                        step = 6;
                                        break;
                                    case -75:
                                        // Codes at or below the threshold do not return yet: outer
                                        // changes and the loop runs on through step 6. Above the
                                        // threshold, two exact values have their own results and
                                        // every other code gets the shared fallback.
                                        if (code <= (gfviii.cnjjhw(595) - gfviii.cnjjhw(596) ^ gfviii.cnjjhw(597)))
                                        {
                                            outer = -28;
                                            step = 6;
                                        }
                                        else if (code == (((gfviii.cnjjhw(604) >> gfviii.cnjjhw(4)) + gfviii.cnjjhw(605) ^ gfviii.cnjjhw(606)) >> gfviii.cnjjhw(23)))
                                        {
                                            return (gfviii.cnjjhw(633) ^ gfviii.cnjjhw(634)) + gfviii.cnjjhw(635);
                                        }
                                        else if (code == gfviii.cnjjhw(607) + gfviii.cnjjhw(608) - gfviii.cnjjhw(609) + gfviii.cnjjhw(610))
                                        {
                                            return (-gfviii.cnjjhw(636) ^ gfviii.cnjjhw(637)) >> gfviii.cnjjhw(6);
                                        }
                                        else
                                        {
                                            return ~(-(gfviii.cnjjhw(638) + gfviii.cnjjhw(639)) >> gfviii.cnjjhw(9));
                                        }
                                        // Reached only after the first branch above, since the
                                        // other branches return.
                                        break;
                                    case -74:
                                        // Differences 0, 3, 4, 6 and 8 map to their own results,
                                        // and 1, 2, 5 and 7 map to the shared fallback. Any other
                                        // difference reloads outer from a helper and continues via
                                        // step 6.
                                        switch (code - ((~((gfviii.cnjjhw(598) ^ gfviii.cnjjhw(599)) - gfviii.cnjjhw(600)) ^ gfviii.cnjjhw(601)) >> gfviii.cnjjhw(6)))
                                        {
                                            case 0:
                                                return ~gfviii.cnjjhw(611) + gfviii.cnjjhw(612) - gfviii.cnjjhw(613) ^ gfviii.cnjjhw(614);
                                            case 3:
                                                return ~(~gfviii.cnjjhw(615) >> gfviii.cnjjhw(0) ^ gfviii.cnjjhw(616)) + gfviii.cnjjhw(617);
                                            case 4:
                                                return ~(gfviii.cnjjhw(618) + gfviii.cnjjhw(619)) - gfviii.cnjjhw(620);
                                            case 8:
                                                return gfviii.cnjjhw(621) - gfviii.cnjjhw(622) << gfviii.cnjjhw(5);
                                            case 6:
                                                return -(gfviii.cnjjhw(631) >> gfviii.cnjjhw(5)) + gfviii.cnjjhw(632) >> gfviii.cnjjhw(9);
                                            case 1:
                                            case 2:
                                            case 5:
                                            case 7:
                                                return ~(-(gfviii.cnjjhw(638) + gfviii.cnjjhw(639)) >> gfviii.cnjjhw(9));
                                            default:
                                                outer = Org.BouncyCastle.Math.EC.Endo.EndoPreCompInfo.ljaltt(85);
                                                step = 6;
                                                break;
                                        }
                                        break;
                                    case -73:
                                        return ~(-(gfviii.cnjjhw(638) + gfviii.cnjjhw(639)) >> gfviii.cnjjhw(9));
                                    default:
                                        inner = -30;
                                        step = 1;
                                        break;
                                }
                                break;
                            case -84:
                                step = 0;
                                break;
                            case -83:
                                step = 6;
                                break;
                            default:
                                dispatch = -1;
                                step = 3;
                                break;
                        }
                        break;
                    case 6:
                        // Step 6 changes outer by XOR and passes to step 4, which reloads inner
                        // and dispatch before the dispatch and selection steps run again.
                        outer ^= gfviii.cnjjhw(158);
                        step = 4;
                        break;
                }
            }
        }
    }
}
