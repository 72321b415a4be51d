using System;
using System.Linq;
using AlleNo.Extensions;
using static AlleNo.Extensions.tvelgg;
namespace AlleNo.Extensions
{
    internal static class tvelds
    {
        /// <summary>
        /// Stage that may run the loop and then forwards to tveldt.wlpdol.
        /// </summary>
        internal static bool njigoz(ulong seed, string licenseKey, tvelgg context)
        {
            string text = null;
            seed %= (ulong)tvelid.vlqgvg(968);
            // Only seeds below this bound run the loop.
            if ((decimal)seed < tvelid.vlqgvg(58))
            {
                // When taken, this XOR changes both remainder and the seed handed on.
                if (seed % (ulong)tvelid.vlqgvg(27) < (ulong)tvelid.vlqgvg(969))
                {
                    seed ^= (ulong)tvelid.vlqgvg(970);
                }
                ulong remainder = seed % (ulong)tvelid.vlqgvg(971);
                int check = tvelid.vlqgvg(39);
                int state = -5;
                bool passed = false;
                // continue in either switch moves to the next pass. Only a break reaches the
                // updates below.
                while (!passed)
                {
                    state ^= tvelid.vlqgvg(512);
                    switch (state)
                    {
                        case -86:
                            check = tvelid.vlqgvg(39);
                            state = -5;
                            continue;
                        case -85:
                            state = tvekvf.hhxiko(69);
                            continue;
                        case -84:
                            // check's labels are its values after the bottom XOR.
                            switch (check)
                            {
                                case 85:
                                    // Until this case runs, text is null, and concatenation treats
                                    // null as empty.
                                    text = remainder.ToString(tvelic.vlqgvd(6978));
                                    check = 9;
                                    break;
                                case 86:
                                    check = 8;
                                    break;
                                case 87:
                                    // Compares the character count of the combined string against
                                    // the threshold.
                                    if (Enumerable.Count(Enumerable.ToArray(text + tvelic.vlqgvd(6988))) >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    check = tvelid.vlqgvg(4);
                                    break;
                                case 88:
                                    // Ends the chain early with this result.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    state = -4;
                                    continue;
                            }
                            break;
                        case -83:
                            break;
                        default:
                            state = IronXL.WorkSheet.odpxkg(56);
                            continue;
                    }
                    // Runs only after the outer switch breaks.
                    check ^= tvelid.vlqgvg(37);
                    state = IronXL.WorkSheet.odpxkg(56);
                }
            }
            return tveldt.wlpdol(seed, licenseKey, context);
        }
    }
}
