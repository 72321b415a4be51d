/*
 * Runs the first link of a void chain that passes through aetyek, aetyel and on to aetyes. The
 * seed is reduced, and a state loop picks a route. Route 3, or a length test on a hash of the
 * remainder, hands the seed, key and product to aetyek.yxrllx. Nothing is returned or stored, so a
 * call's only effect is whether the next link runs and with which seed. Route 1 XORs the seed
 * before the hash stage.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class aetyej
    {
        internal static void dvdexi(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            unchecked
            {
                // A zero divisor from aetypt.alufbp(273) throws DivideByZeroException here, before
                // any routing.
                seed %= (ulong)aetypt.alufbp(273);
                int route = 0;
                // The start value comes from aetyoz.njjicp and is XORed with aetypt.alufbp(1090)
                // on each pass, so the literals set in the cases are mixed again before matching;
                // a miss restarts from that start value.
                int state = aetyoz.njjicp(69);
                while (route == 0)
                {
                    state ^= aetypt.alufbp(1090);
                    switch (state)
                    {
                        case -83:
                            state = -16;
                            break;
                        case -82:
                            if (seed % (ulong)aetypt.alufbp(122) >= (ulong)aetypt.alufbp(8))
                                route = 2;
                            else
                                state = aetypn.gekdxu(83);
                            break;
                        case -81:
                            if (seed >= (ulong)aetypt.alufbp(274))
                                route = 3;
                            else
                                state = -13;
                            break;
                        case -80:
                            route = 1;
                            break;
                        default:
                            state = aetyoz.njjicp(69);
                            break;
                    }
                }
                if (route == 3)
                {
                    aetyek.yxrllx(seed, key, product);
                    return;
                }
                if (route == 1)
                    seed ^= (ulong)aetypt.alufbp(275);
                ulong remainder = seed % (ulong)aetypt.alufbp(276);
                // The step loop returns on one case and forwards on another; hash starts at 0, so
                // if the length test runs before the hashing case it measures "0" plus the suffix.
                int step = aetypt.alufbp(17);
                while (true)
                {
                    step ^= aetypt.alufbp(38);
                    switch (step)
                    {
                        case 93:
                            step = 5;
                            break;
                        case 94:
                            if (Enumerable.ToArray(hash.ToString() + aetyps.alufbm(25753)).Count() >= aetypt.alufbp(6))
                            {
                                aetyek.yxrllx(seed, key, product);
                                return;
                            }
                            step = 56;
                            break;
                        case 95:
                            hash = remainder.ToString(aetyps.alufbm(25777)).GetHashCode();
                            step = 6;
                            break;
                        case 96:
                            return;
                        default:
                            step = aetypt.alufbp(17);
                            break;
                    }
                }
            }
        }
    }
}
