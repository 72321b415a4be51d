/*
 * Passes a seed, key, name and assembly through a chain of static generic steps. Each step reduces
 * the ulong seed by a modulus from hkocwy.eudxrm, may XOR it, and tests a string length against a
 * threshold. On a hit the step sets result and returns; otherwise it passes the changed seed and
 * the other arguments to the next class. hkoabb mixes the clock into the seed and keeps a flag
 * that stays set before it hands off to hkoaeu, and hkoabc starts a second chain (hkoabd, then
 * hkoabe, then onward) that turns any exception into a LicensingException.
 */
using System;
using System.Linq;
using System.Reflection;

namespace IronXL.Extensions
{ 
    internal static class hkoaat<T> where T : hknzzi, new()
    {
        /// <summary>
        /// Start of the first chain, which runs hkoaat, hkoaau and onward. Only seed changes from
        /// step to step; key, name and assembly are forwarded as given until hkoabb reads key and
        /// name.
        /// </summary>
        internal static bool wkhdsm(ulong seed, string key, string name, Assembly assembly, out string result)
        { 
            // Reducing first bounds the seed below the modulus, so the range test and remainders
            // below work on a small value. A zero modulus would throw DivideByZeroException.
            seed %= (ulong)hkocwy.eudxrm(2762);
            if (seed < (ulong)hkocwy.eudxrm(2763))
            { 
                // The XOR runs only when this remainder is under the small bound, so it can move
                // seed outside the range just tested. All later steps, including the next class,
                // see the XORed value.
                if (seed % (ulong)hkocwy.eudxrm(2764) < (ulong)hkocwy.eudxrm(8))
                { 
                    seed ^= (ulong)hkocwy.eudxrm(2765);
                }
                
                ulong remainder = seed % (ulong)hkocwy.eudxrm(2766);
                // The remainder is formatted and the text is hashed. On .NET Core, string hashes
                // are randomized per process, so this value and the length test below can differ
                // from one run to the next for the same seed.
                int hash = remainder.ToString(hkocxb.eudxrw("ezefxu|hmgUS", 63502)).GetHashCode();
                
                // Count over ToArray is the character count of the joined string. An int's text is
                // one to eleven characters, a leading minus included, and the fixed suffix adds to
                // that before it is compared with hkocwy.eudxrm(4).
                if (Enumerable.Count(Enumerable.ToArray((string.Concat(hash.ToString(), hkocxb.eudxrw("{futty}WB", 57678))))) < hkocwy.eudxrm(4))
                { 
                    // result is assigned here only on the early-exit path. Every other path
                    // receives it through the next step's out parameter.
                    result = string.Format(hkocxb.eudxrw("~nkzaf{QJ-", 58221), seed);
                    
                    // The return value is whether hkocwy.eudxrm(1) is nonzero, not a literal.
                    return hkocwy.eudxrm(1) != 0;
                }
            }
            
            // The next step gets the reduced and possibly XORed seed, not the caller's original
            // value.
            return hkoaau<T>.vnxfdu(seed, key, name, assembly, out result);
        }
    }

    internal static class hkoaau<T> where T : hknzzi, new()
    {
        /// <summary>
        /// Reached from hkoaat. Same steps as wkhdsm with its own moduli, bounds and format
        /// strings.
        /// </summary>
        internal static bool vnxfdu(ulong seed, string key, string name, Assembly assembly, out string result)
        { 
            seed %= (ulong)hkocwy.eudxrm(2767);
            if (seed < (ulong)hkocwy.eudxrm(2768))
            { 
                if (seed % (ulong)hkocwy.eudxrm(2769) < (ulong)hkocwy.eudxrm(26))
                { 
                    seed ^= (ulong)hkocwy.eudxrm(2770);
                }
                
                ulong remainder = seed % (ulong)hkocwy.eudxrm(2771);
                int hash = remainder.ToString(hkocxb.eudxrw("jemavw|4-*~+|", 60967)).GetHashCode();
                
                if (Enumerable.Count(Enumerable.ToArray((string.Concat(hash.ToString(), hkocxb.eudxrw("nccbjr||7&", 61117))))) < hkocwy.eudxrm(4))
                { 
                    result = string.Format(hkocxb.eudxrw("ugbhzb}I>;", 57813), seed);
                    
                    return hkocwy.eudxrm(1) != 0;
                }
            }
            
            // Passes the seed on after this step's reduction.
            return hkoaav<T>.phhymx(seed, key, name, assembly, out result);
        }
    }

    internal static class hkoaaw<T> where T : hknzzi, new()
    {
        /// <summary>
        /// Same steps as wkhdsm with its own constants. A hit here also ends the chain with result
        /// set from the formatted seed.
        /// </summary>
        internal static bool nxyobn(ulong seed, string key, string name, Assembly assembly, out string result)
        { 
            seed %= (ulong)hkocwy.eudxrm(2777);
            if (seed < (ulong)hkocwy.eudxrm(2778))
            { 
                if (seed % (ulong)hkocwy.eudxrm(2779) < (ulong)hkocwy.eudxrm(29))
                { 
                    seed ^= (ulong)hkocwy.eudxrm(2780);
                }
                
                ulong remainder = seed % (ulong)hkocwy.eudxrm(2781);
                int hash = remainder.ToString(hkocxb.eudxrw("bacmlb{4*~7", 63628)).GetHashCode();
                
                if (Enumerable.Count(Enumerable.ToArray((string.Concat(hash.ToString(), hkocxb.eudxrw("gid{bm8<}", 61082))))) < hkocwy.eudxrm(4))
                { 
                    result = string.Format(hkocxb.eudxrw("|lseeb.0/203 21", 61063), seed);
                    
                    return hkocwy.eudxrm(1) != 0;
                }
            }
            
            return hkoaax<T>.giubrf(seed, key, name, assembly, out result);
        }
    }

    internal static class hkoaax<T> where T : hknzzi, new()
    {
        /// <summary>
        /// Reached from hkoaaw. Same shape, with its own constants.
        /// </summary>
        internal static bool giubrf(ulong seed, string key, string name, Assembly assembly, out string result)
        { 
            seed %= (ulong)hkocwy.eudxrm(2782);
            if (seed < (ulong)hkocwy.eudxrm(2783))
            { 
                if (seed % (ulong)hkocwy.eudxrm(2784) < (ulong)hkocwy.eudxrm(3))
                { 
                    seed ^= (ulong)hkocwy.eudxrm(2785);
                }
                
                ulong remainder = seed % (ulong)hkocwy.eudxrm(2574);
                int hash = remainder.ToString(hkocxb.eudxrw(")(*,/?", 58120)).GetHashCode();
                
                if (Enumerable.Count(Enumerable.ToArray((string.Concat(hash.ToString(), hkocxb.eudxrw("()*,<", 59638))))) < hkocwy.eudxrm(4))
                { 
                    result = string.Format(hkocxb.eudxrw(")((*,*(", 61860), seed);
                    
                    return hkocwy.eudxrm(1) != 0;
                }
            }
            
            return hkoaay<T>.yviavv(seed, key, name, assembly, out result);
        }
    }

    internal static class hkoaay<T> where T : hknzzi, new()
    {
        /// <summary>
        /// Reached from hkoaax. Same shape, with its own constants.
        /// </summary>
        internal static bool yviavv(ulong seed, string key, string name, Assembly assembly, out string result)
        { 
            seed %= (ulong)hkocwy.eudxrm(2786);
            if (seed < (ulong)hkocwy.eudxrm(2787))
            { 
                if (seed % (ulong)hkocwy.eudxrm(2788) < (ulong)hkocwy.eudxrm(29))
                { 
                    seed ^= (ulong)hkocwy.eudxrm(2722);
                }
                
                ulong remainder = seed % (ulong)hkocwy.eudxrm(2789);
                int hash = remainder.ToString(hkocxb.eudxrw("(&%|&z", 62989)).GetHashCode();
                
                if (Enumerable.Count(Enumerable.ToArray((string.Concat(hash.ToString(), hkocxb.eudxrw("/)y{8:", 58343))))) < hkocwy.eudxrm(4))
                { 
                    result = string.Format(hkocxb.eudxrw("~xtzx9;0?", 59277), seed);
                    
                    return hkocwy.eudxrm(1) != 0;
                }
            }
            
            return hkoaaz<T>.jqkocy(seed, key, name, assembly, out result);
        }
    }

    internal static class hkoaaz<T> where T : hknzzi, new()
    {
        /// <summary>
        /// Reached from hkoaay. The seed arriving here is the previous step's reduced value,
        /// possibly XORed, and it is reduced again by this step's own modulus.
        /// </summary>
        internal static bool jqkocy(ulong seed, string key, string name, Assembly assembly, out string result)
        { 
            seed %= (ulong)hkocwy.eudxrm(1988);
            
            if (seed < (ulong)hkocwy.eudxrm(2790))
            { 
                if (seed % (ulong)hkocwy.eudxrm(2791) < (ulong)hkocwy.eudxrm(28))
                { 
                    seed ^= (ulong)hkocwy.eudxrm(2792);
                }
                
                ulong remainder = seed % (ulong)hkocwy.eudxrm(2793);
                int hash = remainder.ToString(hkocxb.eudxrw("dg}dfWB7;", 62018)).GetHashCode();
                
                if (Enumerable.Count(Enumerable.ToArray((string.Concat(hash.ToString(), hkocxb.eudxrw("}en{nnC.", 63121))))) < hkocwy.eudxrm(4))
                { 
                    result = string.Format(hkocxb.eudxrw("AAN1>-", 59022), seed);
                    
                    return hkocwy.eudxrm(1) != 0;
                }
            }
            
            return hkoaba<T>.prnjbs(seed, key, name, assembly, out result);
        }
    }

    internal static class hkoaba<T> where T : hknzzi, new()
    { 
        /// <summary>
        /// Reached from hkoaaz. This is the last step of the modulus pattern before hkoabb, which
        /// works differently.
        /// </summary>
        internal static bool prnjbs(ulong seed, string key, string name, Assembly assembly, out string result)
        { 
            seed %= (ulong)hkocwy.eudxrm(2794);
            if (seed < (ulong)hkocwy.eudxrm(2795))
            { 
                if (seed % (ulong)hkocwy.eudxrm(2563) < (ulong)hkocwy.eudxrm(5))
                { 
                    seed ^= (ulong)hkocwy.eudxrm(2796);
                }
                
                ulong remainder = seed % (ulong)hkocwy.eudxrm(2797);
                int hash = remainder.ToString(hkocxb.eudxrw("#,/-7e", 60846)).GetHashCode();

                if (Enumerable.Count(Enumerable.ToArray((string.Concat(hash.ToString(), hkocxb.eudxrw(")|,.;z", 58384))))) < hkocwy.eudxrm(4))
                { 
                    result = string.Format(hkocxb.eudxrw("XSHSQ=70", 57714), seed);
                    
                    return hkocwy.eudxrm(1) != 0;
                }
            }
            
            return hkoabb<T>.xdtuxe(seed, key, name, assembly, out result);
        }
    }

    internal static class hkoabb<T> where T : hknzzi, new()
    { 
        /// <summary>
        /// Static fields of a generic class exist once per closed type, so each T has its own flag.
        /// Once true it is never cleared, and every later call for that T skips the comparison.
        /// Access is not synchronized.
        /// </summary>
        internal static bool isMatched;

        internal static bool xdtuxe(ulong seed, string key, string name, Assembly assembly, out string result)
        { 
            // DateTime.Now.Millisecond adds 0 to 999, so the same input seed yields different
            // values on different calls. The round trip through long wraps in the default
            // unchecked context instead of failing.
            long adjusted = (long)seed + DateTime.Now.Millisecond;
            seed = (ulong)adjusted;

            // The array size and every slot index come from hkocwy.eudxrm, so the order of seed,
            // fixed texts, key and name in the joined string depends on those values.
            // string.Concat treats any null slot as empty.
            string[] parts = new string[hkocwy.eudxrm(2)];
            parts[hkocwy.eudxrm(1)] = seed.ToString();
            parts[hkocwy.eudxrm(0)] = hkocxb.eudxrw("xutjvhWB7;", 60232);
            parts[hkocwy.eudxrm(3)] = key;
            parts[hkocwy.eudxrm(4)] = name;
            parts[hkocwy.eudxrm(5)] = hkocxb.eudxrw("||xqrugxv{|{WQ53", 60081);
            string expected = string.Concat(parts);

            if (isMatched == false)
            { 
                // Compares the joined text with the seed formatted through a numeric format
                // string. A single match is stored, so it persists for this T.
                isMatched = expected == seed.ToString(hkocxb.eudxrw("~hnjhWB7;", 58361));
            }
            
            if (isMatched)
            { 
                // On a match, result is name plus a fixed suffix, and the return value is whether
                // hkocwy.eudxrm(0) is nonzero.
                result = name + hkocxb.eudxrw("LTKRW_0*-", 63309);

                return hkocwy.eudxrm(0) != 0;
            }
            
            // Without a match, control moves to hkoaeu, which takes no seed.
            return hkoaeu<T>.fanytt(key, name, assembly, out result);
        }
    }

    internal static class hkoabc<T>
where T : hknzzi, new()
    { 
        /// <summary>
        /// Public entry to the second chain. It starts from a fixed seed taken from hkocwy.eudxrm
        /// rather than a caller value.
        /// </summary>
        public static bool ynfsnk(string key, string name, Assembly assembly)
        { 
            try
            { 
                return hkoabd<T>.lwbjtb((ulong)hkocwy.eudxrm(2798), key);
            }
            
            catch (Exception exception)
            { 
                // A null message becomes empty so that Trim cannot throw. The trimmed text is
                // handed to LicensingException.Throw.
                string message = exception.Message;
                
                if (message == null)
                { 
                    message = "";
                }
                
                TorteNo.Exceptions.LicensingException.Throw(message.Trim());
            }
            
            // Runs only if LicensingException.Throw returns normally. It also gives the method a
            // throw on every path, as C# requires for a bool method.
            throw new Exception(hkocxb.eudxrw("8603-645*9.>0.80<83, )62)85/(5>.(,:))-=", 63306));
        }
    }

    internal static class hkoabd<T>
where T : hknzzi, new()
    { 
        /// <summary>
        /// Same pattern as the first chain, but it takes only seed and key and yields a bare bool
        /// with no result string.
        /// </summary>
        internal static bool lwbjtb(ulong seed, string key)
        { 
            seed %= (ulong)hkocwy.eudxrm(2799);

            // Casting both sides to decimal compares true values, so a negative bound makes the
            // test false. Elsewhere the cast to ulong would wrap a negative bound to a huge
            // number.
            if ((decimal)seed < hkocwy.eudxrm(296))
            { 
                ulong remainder = seed % (ulong)hkocwy.eudxrm(247);
                long limit = hkocwy.eudxrm(128);
                
                // limit is held as long and cast to ulong only for this comparison.
                if (remainder < (ulong)limit)
                { 
                    seed ^= (ulong)hkocwy.eudxrm(2800);
                }

                ulong check = seed % (ulong)hkocwy.eudxrm(2801);

                // Counts the characters of the formatted remainder plus a fixed suffix. No string
                // hash is involved, so per-process hash randomization does not affect the outcome.
                if (Enumerable.Count(Enumerable.ToArray((string.Concat(check.ToString(hkocxb.eudxrw("093210)&#+$;", 61094)), hkocxb.eudxrw("}SSR_^YNInche^fU", 59365))))) < hkocwy.eudxrm(4))
                { 
                    // Returns whether hkocwy.eudxrm(1) is nonzero and ends the chain.
                    return hkocwy.eudxrm(1) != 0;
                }
            }

            // Hands the reduced and possibly XORed seed, along with key, to hkoabe.
            return hkoabe<T>.qugsop(seed, key);
        }
    }

    internal static class hkoabe<T>
where T : hknzzi, new()
    { 
        /// <summary>
        /// Same steps as lwbjtb with its own constants. On a miss it continues to hkoabf.
        /// </summary>
        internal static bool qugsop(ulong seed, string key)
        { 
            seed %= (ulong)hkocwy.eudxrm(2802);

            // As in lwbjtb, the decimal comparison keeps a negative bound from wrapping.
            if ((decimal)seed < hkocwy.eudxrm(220))
            { 
                ulong remainder = seed % (ulong)hkocwy.eudxrm(193);
                long limit = hkocwy.eudxrm(164);
                
                if (remainder < (ulong)limit)
                { 
                    seed ^= (ulong)hkocwy.eudxrm(2803);
                }

                ulong check = seed % (ulong)hkocwy.eudxrm(2804);

                // Like lwbjtb's test, this depends only on the formatted remainder and a fixed
                // suffix, not on a hash.
                if (Enumerable.Count(Enumerable.ToArray((string.Concat(check.ToString(hkocxb.eudxrw("ijYg]\\U]kkl", 59976)), hkocxb.eudxrw("78;:2l%&#'", 60194))))) < hkocwy.eudxrm(4))
                { 
                    return hkocwy.eudxrm(1) != 0;
                }
            }

            return hkoabf<T>.uoptxi(seed, key);
        }
    }
}
