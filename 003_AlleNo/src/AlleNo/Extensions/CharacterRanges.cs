/*
 * Lazily builds and caches a fixed set of fkgoom instances, one per static property, each in its
 * own private static field. Each getter returns its field when it is non-null; otherwise it calls
 * a creation helper, which computes arguments from fkgozg.fmodpn keys, constructs the instance,
 * publishes it with Volatile.Write and returns what the field then holds. DefaultRange uses the
 * fkgoom constructor with two unconverted values, while each numbered RangeNNN uses fkgoom.Create
 * with two values cast to char. No lock guards the fields, so only the first read of a property
 * runs fmodpn and construction, unless threads race or creation throws.
 */
using System.Threading;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Holds no instance state. Every cached field starts as null because nothing here assigns it
    /// at declaration or in a static constructor, so nothing is built until its property is first
    /// read.
    /// </summary>
    internal static class CharacterRanges
    {
        /// <summary>
        /// Backing cache for DefaultRange. Null means the instance has not been created yet, and
        /// once CreateDefaultRange has stored an instance no code in this class sets the field back
        /// to null.
        /// </summary>
        private static fkgoom defaultRange;

        /// <summary>
        /// Exposes the one instance built with the fkgoom constructor rather than fkgoom.Create.
        /// All callers of this property share whichever object the field currently holds.
        /// </summary>
        public static fkgoom DefaultRange
        {
            get
            {
                // The ?? operator calls CreateDefaultRange only when defaultRange reads null, so
                // after a successful creation each read is just a field load and a null check. If
                // creation throws, the field stays null and the next read tries again.
                return defaultRange ?? CreateDefaultRange(ref defaultRange);
            }
        }

        /// <summary>
        /// Backing cache for Range001. Like every rangeNNN field, it is written only by CreateRange
        /// and stays null until Range001 is first read.
        /// </summary>
        private static fkgoom range001;

        public static fkgoom Range001
        {
            get
            {
                // Trace of the first read: range001 is null, so fmodpn(1) and then fmodpn(2260)
                // run left to right, each result is cast to char, and CreateRange stores and
                // returns the Create result. A second read finds range001 non-null and skips both
                // fmodpn calls. Key 1 is the key DefaultRange uses for both of its arguments, and
                // key 2260 also ends Range160.
                return range001 ?? CreateRange(ref range001, (char)fkgozg.fmodpn(1), (char)fkgozg.fmodpn(2260));
            }
        }

        /// <summary>
        /// NoInlining keeps the JIT from folding this creation path into the DefaultRange getter,
        /// so the getter stays a null check plus a call. The field is passed by ref, so the helper
        /// writes the caller's static slot directly instead of handing back a value for the getter
        /// to store.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static fkgoom CreateDefaultRange([fkgony] ref fkgoom range)
        {
            // Both constructor arguments come from the same key. So fmodpn(1) is called twice, and
            // both results go in without a char cast, unlike the numbered ranges. Volatile.Write
            // has release semantics: the stores that initialise the new object cannot be reordered
            // after the store that publishes its reference.
            Volatile.Write(ref range, new fkgoom(fkgozg.fmodpn(1), fkgozg.fmodpn(1)));
            // Reads the field back through the ref instead of returning the new object directly.
            // If another thread published its own instance between the write and this read, the
            // caller gets that other instance, so concurrent first readers can end up holding
            // different objects.
            return range;
        }

        /// <summary>
        /// Shared by every numbered Range property. Each getter passes its own backing field by ref
        /// together with two char values, so one helper serves all of them and only the arguments
        /// differ.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static fkgoom CreateRange([fkgony] ref fkgoom range, char first, char last)
        {
            // fkgoom.Create receives the two chars in the order the getter evaluated them, first
            // then last. If Create throws, Volatile.Write never runs, and the field stays null for
            // a later retry.
            Volatile.Write(ref range, fkgoom.Create(first, last));
            // Returns the field's current content rather than Create's result, so a racing
            // thread's later write can be what this call hands back.
            return range;
        }

        private static fkgoom range002;

        public static fkgoom Range002
        {
            get
            {
                // The explicit (char) cast is the only conversion between fmodpn's result and
                // Create. For an integral result outside 0 to 65535, the default unchecked context
                // keeps the low 16 bits instead of throwing. Range002's first key, 1, matches
                // Range001's first key.
                return range002 ?? CreateRange(ref range002, (char)fkgozg.fmodpn(1), (char)fkgozg.fmodpn(417));
            }
        }

        private static fkgoom range003;

        public static fkgoom Range003
        {
            get
            {
                // Range003 passes the larger key, 354, first and the smaller, 350, second. This
                // getter neither compares nor reorders the two chars before Create receives them.
                return range003 ?? CreateRange(ref range003, (char)fkgozg.fmodpn(354), (char)fkgozg.fmodpn(350));
            }
        }

        private static fkgoom range004;

        public static fkgoom Range004
        {
            get
            {
                // Range004 passes keys 1166 and 4553. Once range004 holds an instance, neither
                // fmodpn call happens again during the process's lifetime.
                return range004 ?? CreateRange(ref range004, (char)fkgozg.fmodpn(1166), (char)fkgozg.fmodpn(4553));
            }
        }

        private static fkgoom range005;

        public static fkgoom Range005
        {
            get
            {
                // C# evaluates arguments left to right. So for Range005 the ref to range005 is
                // taken, then fmodpn(1358) runs and is cast, then fmodpn(5262); CreateRange starts
                // only after both chars exist.
                return range005 ?? CreateRange(ref range005, (char)fkgozg.fmodpn(1358), (char)fkgozg.fmodpn(5262));
            }
        }

        private static fkgoom range006;

        public static fkgoom Range006
        {
            get
            {
                // Range006 takes the consecutive keys 5263 and 5264, and Range008 uses 5265 as its
                // last key. The chars are passed as they come out of the casts, with no check that
                // they differ or are ordered.
                return range006 ?? CreateRange(ref range006, (char)fkgozg.fmodpn(5263), (char)fkgozg.fmodpn(5264));
            }
        }

        private static fkgoom range007;

        public static fkgoom Range007
        {
            get
            {
                // Reading Range007 touches only range007. Each getter tests and fills its own
                // field, so the cache fills one property at a time in whatever order callers reach
                // them, and unread properties never call fmodpn.
                return range007 ?? CreateRange(ref range007, (char)fkgozg.fmodpn(3764), (char)fkgozg.fmodpn(4834));
            }
        }

        private static fkgoom range008;

        public static fkgoom Range008
        {
            get
            {
                // Range008 starts from key 3109, one below Range015's first key. Nothing links the
                // two properties, and each caches its own separate instance.
                return range008 ?? CreateRange(ref range008, (char)fkgozg.fmodpn(3109), (char)fkgozg.fmodpn(5265));
            }
        }

        private static fkgoom range009;

        public static fkgoom Range009
        {
            get
            {
                // Range009's last key, 2612, is lower than its first key, 5266, the same
                // descending key order seen in Range003. The getter forwards the chars unchanged
                // whatever their order.
                return range009 ?? CreateRange(ref range009, (char)fkgozg.fmodpn(5266), (char)fkgozg.fmodpn(2612));
            }
        }

        private static fkgoom range010;

        public static fkgoom Range010
        {
            get
            {
                // For Range010, keys 1022 and 4258 feed Create. If fmodpn or Create throws here,
                // CreateRange never reaches Volatile.Write, range010 stays null, and the exception
                // propagates out of the getter to the caller.
                return range010 ?? CreateRange(ref range010, (char)fkgozg.fmodpn(1022), (char)fkgozg.fmodpn(4258));
            }
        }

        private static fkgoom range011;

        public static fkgoom Range011
        {
            get
            {
                // The getter must pass ref range011, the same field its ?? reads. Passing another
                // field would store the instance in that other slot and leave range011 null, so
                // every read of Range011 would rebuild it.
                return range011 ?? CreateRange(ref range011, (char)fkgozg.fmodpn(1942), (char)fkgozg.fmodpn(5267));
            }
        }

        /// <summary>
        /// Static fields keep their instances reachable while the class is loaded. Nothing here
        /// clears range012 or any other cache once it is set.
        /// </summary>
        private static fkgoom range012;

        public static fkgoom Range012
        {
            get
            {
                return range012 ?? CreateRange(ref range012, (char)fkgozg.fmodpn(5268), (char)fkgozg.fmodpn(5269));
            }
        }

        private static fkgoom range013;

        public static fkgoom Range013
        {
            get
            {
                return range013 ?? CreateRange(ref range013, (char)fkgozg.fmodpn(5270), (char)fkgozg.fmodpn(4868));
            }
        }

        private static fkgoom range014;

        public static fkgoom Range014
        {
            get
            {
                // Range014 begins at key 3099, near the 3109 and 3110 that start Range008 and
                // Range015. Each of these calls is independent and shares no cached value.
                return range014 ?? CreateRange(ref range014, (char)fkgozg.fmodpn(3099), (char)fkgozg.fmodpn(5271));
            }
        }

        private static fkgoom range015;

        public static fkgoom Range015
        {
            get
            {
                // Range015's first key, 3110, directly follows Range008's 3109. Its last key,
                // 5272, belongs to the run of higher keys its neighbours use.
                return range015 ?? CreateRange(ref range015, (char)fkgozg.fmodpn(3110), (char)fkgozg.fmodpn(5272));
            }
        }

        private static fkgoom range016;

        public static fkgoom Range016
        {
            get
            {
                return range016 ?? CreateRange(ref range016, (char)fkgozg.fmodpn(5273), (char)fkgozg.fmodpn(5274));
            }
        }

        private static fkgoom range017;

        public static fkgoom Range017
        {
            get
            {
                return range017 ?? CreateRange(ref range017, (char)fkgozg.fmodpn(5275), (char)fkgozg.fmodpn(5276));
            }
        }

        private static fkgoom range018;

        public static fkgoom Range018
        {
            get
            {
                // Range018 ends on key 3601 and Range025 starts on 3602. Each still makes its own
                // fmodpn calls and its own CreateRange call.
                return range018 ?? CreateRange(ref range018, (char)fkgozg.fmodpn(5277), (char)fkgozg.fmodpn(3601));
            }
        }

        private static fkgoom range019;

        public static fkgoom Range019
        {
            get
            {
                // Range019's first key, 2247, is one below Range073's first key, 2248. The keys
                // are plain int literals, so editing one affects only this getter.
                return range019 ?? CreateRange(ref range019, (char)fkgozg.fmodpn(2247), (char)fkgozg.fmodpn(5278));
            }
        }

        /// <summary>
        /// Written through CreateRange's ref parameter with a release-ordered store. The getter's
        /// read of range020 is an ordinary field read.
        /// </summary>
        private static fkgoom range020;

        public static fkgoom Range020
        {
            get
            {
                return range020 ?? CreateRange(ref range020, (char)fkgozg.fmodpn(4924), (char)fkgozg.fmodpn(5279));
            }
        }

        private static fkgoom range021;

        public static fkgoom Range021
        {
            get
            {
                return range021 ?? CreateRange(ref range021, (char)fkgozg.fmodpn(5280), (char)fkgozg.fmodpn(5281));
            }
        }

        private static fkgoom range022;

        public static fkgoom Range022
        {
            get
            {
                return range022 ?? CreateRange(ref range022, (char)fkgozg.fmodpn(5282), (char)fkgozg.fmodpn(5283));
            }
        }

        private static fkgoom range023;

        public static fkgoom Range023
        {
            get
            {
                // Range023's first key, 3723, sits with Range027 (3722), Range031 (3721) and
                // Range033 (3720). Their last keys are 5284, 5260, 5295 and 5298.
                return range023 ?? CreateRange(ref range023, (char)fkgozg.fmodpn(3723), (char)fkgozg.fmodpn(5284));
            }
        }

        private static fkgoom range024;

        public static fkgoom Range024
        {
            get
            {
                return range024 ?? CreateRange(ref range024, (char)fkgozg.fmodpn(5285), (char)fkgozg.fmodpn(5286));
            }
        }

        private static fkgoom range025;

        public static fkgoom Range025
        {
            get
            {
                return range025 ?? CreateRange(ref range025, (char)fkgozg.fmodpn(3602), (char)fkgozg.fmodpn(5287));
            }
        }

        private static fkgoom range026;

        public static fkgoom Range026
        {
            get
            {
                return range026 ?? CreateRange(ref range026, (char)fkgozg.fmodpn(5288), (char)fkgozg.fmodpn(5289));
            }
        }

        private static fkgoom range027;

        public static fkgoom Range027
        {
            get
            {
                // Range027 runs from 3722 to 5260, a key below the 5263 used by Range006. The
                // (char) casts run before CreateRange and are recomputed only while range027 is
                // null.
                return range027 ?? CreateRange(ref range027, (char)fkgozg.fmodpn(3722), (char)fkgozg.fmodpn(5260));
            }
        }

        private static fkgoom range028;

        public static fkgoom Range028
        {
            get
            {
                return range028 ?? CreateRange(ref range028, (char)fkgozg.fmodpn(5290), (char)fkgozg.fmodpn(5291));
            }
        }

        private static fkgoom range029;

        public static fkgoom Range029
        {
            get
            {
                // Range029 starts at key 3431 and Range050 at 3432. The first read costs two
                // fmodpn calls plus one fkgoom.Create; later reads cost only the null test.
                return range029 ?? CreateRange(ref range029, (char)fkgozg.fmodpn(3431), (char)fkgozg.fmodpn(5292));
            }
        }

        private static fkgoom range030;

        public static fkgoom Range030
        {
            get
            {
                return range030 ?? CreateRange(ref range030, (char)fkgozg.fmodpn(5293), (char)fkgozg.fmodpn(5294));
            }
        }

        private static fkgoom range031;

        public static fkgoom Range031
        {
            get
            {
                // Range031 passes 3721 and 5295. Two threads that both see range031 as null will
                // both call fmodpn and Create, and whichever Volatile.Write lands last decides
                // what the field keeps.
                return range031 ?? CreateRange(ref range031, (char)fkgozg.fmodpn(3721), (char)fkgozg.fmodpn(5295));
            }
        }

        private static fkgoom range032;

        public static fkgoom Range032
        {
            get
            {
                return range032 ?? CreateRange(ref range032, (char)fkgozg.fmodpn(5296), (char)fkgozg.fmodpn(5297));
            }
        }

        private static fkgoom range033;

        public static fkgoom Range033
        {
            get
            {
                // Range033 uses 3720 and 5298. After such a race, a thread that read back its own
                // instance before the other write keeps an object different from the one finally
                // cached.
                return range033 ?? CreateRange(ref range033, (char)fkgozg.fmodpn(3720), (char)fkgozg.fmodpn(5298));
            }
        }

        private static fkgoom range034;

        public static fkgoom Range034
        {
            get
            {
                return range034 ?? CreateRange(ref range034, (char)fkgozg.fmodpn(5299), (char)fkgozg.fmodpn(5300));
            }
        }

        private static fkgoom range035;

        public static fkgoom Range035
        {
            get
            {
                // Range035 reads keys 3710 and 4402. Range092 starts at the nearby key 3712, but
                // the two getters never read each other's fields.
                return range035 ?? CreateRange(ref range035, (char)fkgozg.fmodpn(3710), (char)fkgozg.fmodpn(4402));
            }
        }

        private static fkgoom range036;

        public static fkgoom Range036
        {
            get
            {
                // Range036's first key, 959, is among the smallest first keys here. The call shape
                // is unchanged, so its chars still pass straight from the casts into CreateRange.
                return range036 ?? CreateRange(ref range036, (char)fkgozg.fmodpn(959), (char)fkgozg.fmodpn(5301));
            }
        }

        private static fkgoom range037;

        public static fkgoom Range037
        {
            get
            {
                return range037 ?? CreateRange(ref range037, (char)fkgozg.fmodpn(5302), (char)fkgozg.fmodpn(5303));
            }
        }

        private static fkgoom range038;

        public static fkgoom Range038
        {
            get
            {
                return range038 ?? CreateRange(ref range038, (char)fkgozg.fmodpn(5076), (char)fkgozg.fmodpn(5304));
            }
        }

        private static fkgoom range039;

        public static fkgoom Range039
        {
            get
            {
                return range039 ?? CreateRange(ref range039, (char)fkgozg.fmodpn(5305), (char)fkgozg.fmodpn(5306));
            }
        }

        private static fkgoom range040;

        /// <summary>
        /// Like every numbered property, Range040 has only a getter, so callers cannot replace the
        /// cached instance. The only writer of range040 is CreateRange.
        /// </summary>
        public static fkgoom Range040
        {
            get
            {
                return range040 ?? CreateRange(ref range040, (char)fkgozg.fmodpn(5307), (char)fkgozg.fmodpn(5308));
            }
        }

        private static fkgoom range041;

        public static fkgoom Range041
        {
            get
            {
                return range041 ?? CreateRange(ref range041, (char)fkgozg.fmodpn(5309), (char)fkgozg.fmodpn(3381));
            }
        }

        private static fkgoom range042;

        public static fkgoom Range042
        {
            get
            {
                return range042 ?? CreateRange(ref range042, (char)fkgozg.fmodpn(5310), (char)fkgozg.fmodpn(5311));
            }
        }

        private static fkgoom range043;

        public static fkgoom Range043
        {
            get
            {
                return range043 ?? CreateRange(ref range043, (char)fkgozg.fmodpn(5312), (char)fkgozg.fmodpn(5313));
            }
        }

        private static fkgoom range044;

        public static fkgoom Range044
        {
            get
            {
                return range044 ?? CreateRange(ref range044, (char)fkgozg.fmodpn(5314), (char)fkgozg.fmodpn(5315));
            }
        }

        private static fkgoom range045;

        public static fkgoom Range045
        {
            get
            {
                // Range045 draws keys 5316 and 5317. A new range needs its own field plus a getter
                // of this same shape that passes the new field by ref with its two keys.
                return range045 ?? CreateRange(ref range045, (char)fkgozg.fmodpn(5316), (char)fkgozg.fmodpn(5317));
            }
        }

        private static fkgoom range046;

        public static fkgoom Range046
        {
            get
            {
                return range046 ?? CreateRange(ref range046, (char)fkgozg.fmodpn(5318), (char)fkgozg.fmodpn(5319));
            }
        }

        private static fkgoom range047;

        public static fkgoom Range047
        {
            get
            {
                return range047 ?? CreateRange(ref range047, (char)fkgozg.fmodpn(5320), (char)fkgozg.fmodpn(5321));
            }
        }

        private static fkgoom range048;

        public static fkgoom Range048
        {
            get
            {
                return range048 ?? CreateRange(ref range048, (char)fkgozg.fmodpn(5322), (char)fkgozg.fmodpn(5323));
            }
        }

        private static fkgoom range049;

        public static fkgoom Range049
        {
            get
            {
                return range049 ?? CreateRange(ref range049, (char)fkgozg.fmodpn(5324), (char)fkgozg.fmodpn(5325));
            }
        }

        private static fkgoom range050;

        public static fkgoom Range050
        {
            get
            {
                // Range050's first key, 3432, sits next to Range029's 3431. Its last key, 5326,
                // falls in the run of higher keys its neighbours use.
                return range050 ?? CreateRange(ref range050, (char)fkgozg.fmodpn(3432), (char)fkgozg.fmodpn(5326));
            }
        }

        private static fkgoom range051;

        public static fkgoom Range051
        {
            get
            {
                return range051 ?? CreateRange(ref range051, (char)fkgozg.fmodpn(5327), (char)fkgozg.fmodpn(5328));
            }
        }

        private static fkgoom range052;

        public static fkgoom Range052
        {
            get
            {
                return range052 ?? CreateRange(ref range052, (char)fkgozg.fmodpn(5329), (char)fkgozg.fmodpn(5330));
            }
        }

        private static fkgoom range053;

        public static fkgoom Range053
        {
            get
            {
                return range053 ?? CreateRange(ref range053, (char)fkgozg.fmodpn(5331), (char)fkgozg.fmodpn(5332));
            }
        }

        private static fkgoom range054;

        public static fkgoom Range054
        {
            get
            {
                return range054 ?? CreateRange(ref range054, (char)fkgozg.fmodpn(5333), (char)fkgozg.fmodpn(5334));
            }
        }

        /// <summary>
        /// Its null default is the only signal that Range055 has not been built. Assigning it in an
        /// initializer would move the fmodpn calls and Create into static initialisation instead of
        /// the first read.
        /// </summary>
        private static fkgoom range055;

        public static fkgoom Range055
        {
            get
            {
                return range055 ?? CreateRange(ref range055, (char)fkgozg.fmodpn(5335), (char)fkgozg.fmodpn(5336));
            }
        }

        private static fkgoom range056;

        public static fkgoom Range056
        {
            get
            {
                return range056 ?? CreateRange(ref range056, (char)fkgozg.fmodpn(5337), (char)fkgozg.fmodpn(5338));
            }
        }

        private static fkgoom range057;

        public static fkgoom Range057
        {
            get
            {
                return range057 ?? CreateRange(ref range057, (char)fkgozg.fmodpn(5339), (char)fkgozg.fmodpn(5340));
            }
        }

        private static fkgoom range058;

        public static fkgoom Range058
        {
            get
            {
                return range058 ?? CreateRange(ref range058, (char)fkgozg.fmodpn(5341), (char)fkgozg.fmodpn(5342));
            }
        }

        private static fkgoom range059;

        public static fkgoom Range059
        {
            get
            {
                return range059 ?? CreateRange(ref range059, (char)fkgozg.fmodpn(5343), (char)fkgozg.fmodpn(5344));
            }
        }

        private static fkgoom range060;

        public static fkgoom Range060
        {
            get
            {
                // Range060 passes keys 5345 and 5346. The returned fkgoom is the shared cached
                // object, so any state a caller changes through it, if fkgoom allows that, is seen
                // by every later reader.
                return range060 ?? CreateRange(ref range060, (char)fkgozg.fmodpn(5345), (char)fkgozg.fmodpn(5346));
            }
        }

        private static fkgoom range061;

        public static fkgoom Range061
        {
            get
            {
                return range061 ?? CreateRange(ref range061, (char)fkgozg.fmodpn(5347), (char)fkgozg.fmodpn(5348));
            }
        }

        private static fkgoom range062;

        public static fkgoom Range062
        {
            get
            {
                return range062 ?? CreateRange(ref range062, (char)fkgozg.fmodpn(5349), (char)fkgozg.fmodpn(5350));
            }
        }

        private static fkgoom range063;

        public static fkgoom Range063
        {
            get
            {
                return range063 ?? CreateRange(ref range063, (char)fkgozg.fmodpn(5351), (char)fkgozg.fmodpn(5352));
            }
        }

        private static fkgoom range064;

        public static fkgoom Range064
        {
            get
            {
                return range064 ?? CreateRange(ref range064, (char)fkgozg.fmodpn(5353), (char)fkgozg.fmodpn(5354));
            }
        }

        private static fkgoom range065;

        public static fkgoom Range065
        {
            get
            {
                // Range065 pairs 5355 with the much lower key 3988 as its last argument. The order
                // reaches fkgoom.Create unchanged.
                return range065 ?? CreateRange(ref range065, (char)fkgozg.fmodpn(5355), (char)fkgozg.fmodpn(3988));
            }
        }

        private static fkgoom range066;

        public static fkgoom Range066
        {
            get
            {
                return range066 ?? CreateRange(ref range066, (char)fkgozg.fmodpn(5356), (char)fkgozg.fmodpn(5357));
            }
        }

        private static fkgoom range067;

        public static fkgoom Range067
        {
            get
            {
                return range067 ?? CreateRange(ref range067, (char)fkgozg.fmodpn(5358), (char)fkgozg.fmodpn(5359));
            }
        }

        private static fkgoom range068;

        public static fkgoom Range068
        {
            get
            {
                return range068 ?? CreateRange(ref range068, (char)fkgozg.fmodpn(5360), (char)fkgozg.fmodpn(5361));
            }
        }

        private static fkgoom range069;

        public static fkgoom Range069
        {
            get
            {
                return range069 ?? CreateRange(ref range069, (char)fkgozg.fmodpn(5362), (char)fkgozg.fmodpn(5363));
            }
        }

        private static fkgoom range070;

        public static fkgoom Range070
        {
            get
            {
                // Range070 uses 5364 and 5365. No lock is taken on this path, so the first read
                // pays no synchronisation beyond the Volatile.Write in CreateRange.
                return range070 ?? CreateRange(ref range070, (char)fkgozg.fmodpn(5364), (char)fkgozg.fmodpn(5365));
            }
        }

        private static fkgoom range071;

        public static fkgoom Range071
        {
            get
            {
                return range071 ?? CreateRange(ref range071, (char)fkgozg.fmodpn(5366), (char)fkgozg.fmodpn(5367));
            }
        }

        private static fkgoom range072;

        public static fkgoom Range072
        {
            get
            {
                // Range072 ends on key 3090, below its first key, 5368. Like the other getters, it
                // leaves any validation of the pair to fkgoom.Create.
                return range072 ?? CreateRange(ref range072, (char)fkgozg.fmodpn(5368), (char)fkgozg.fmodpn(3090));
            }
        }

        private static fkgoom range073;

        public static fkgoom Range073
        {
            get
            {
                // Range073 opens with 2248, next to Range019's 2247. It closes with 5014, one
                // below the 5015 that ends Range153.
                return range073 ?? CreateRange(ref range073, (char)fkgozg.fmodpn(2248), (char)fkgozg.fmodpn(5014));
            }
        }

        private static fkgoom range074;

        public static fkgoom Range074
        {
            get
            {
                return range074 ?? CreateRange(ref range074, (char)fkgozg.fmodpn(5369), (char)fkgozg.fmodpn(5370));
            }
        }

        private static fkgoom range075;

        public static fkgoom Range075
        {
            get
            {
                return range075 ?? CreateRange(ref range075, (char)fkgozg.fmodpn(5371), (char)fkgozg.fmodpn(5372));
            }
        }

        private static fkgoom range076;

        public static fkgoom Range076
        {
            get
            {
                return range076 ?? CreateRange(ref range076, (char)fkgozg.fmodpn(5373), (char)fkgozg.fmodpn(5374));
            }
        }

        private static fkgoom range077;

        public static fkgoom Range077
        {
            get
            {
                return range077 ?? CreateRange(ref range077, (char)fkgozg.fmodpn(5375), (char)fkgozg.fmodpn(5376));
            }
        }

        private static fkgoom range078;

        public static fkgoom Range078
        {
            get
            {
                return range078 ?? CreateRange(ref range078, (char)fkgozg.fmodpn(5377), (char)fkgozg.fmodpn(5378));
            }
        }

        private static fkgoom range079;

        public static fkgoom Range079
        {
            get
            {
                return range079 ?? CreateRange(ref range079, (char)fkgozg.fmodpn(5379), (char)fkgozg.fmodpn(5380));
            }
        }

        private static fkgoom range080;

        public static fkgoom Range080
        {
            get
            {
                // Range080 uses 5381 and 5382. Its first read and a first read of any other
                // property can run at the same time without interacting, since each touches a
                // different field.
                return range080 ?? CreateRange(ref range080, (char)fkgozg.fmodpn(5381), (char)fkgozg.fmodpn(5382));
            }
        }

        private static fkgoom range081;

        public static fkgoom Range081
        {
            get
            {
                return range081 ?? CreateRange(ref range081, (char)fkgozg.fmodpn(5383), (char)fkgozg.fmodpn(5384));
            }
        }

        private static fkgoom range082;

        public static fkgoom Range082
        {
            get
            {
                // Range082's first key, 1885, is among the smaller first keys. The last key is
                // 5385, and both go through the same (char) cast as the other numbered ranges.
                return range082 ?? CreateRange(ref range082, (char)fkgozg.fmodpn(1885), (char)fkgozg.fmodpn(5385));
            }
        }

        private static fkgoom range083;

        public static fkgoom Range083
        {
            get
            {
                return range083 ?? CreateRange(ref range083, (char)fkgozg.fmodpn(5386), (char)fkgozg.fmodpn(5387));
            }
        }

        private static fkgoom range084;

        public static fkgoom Range084
        {
            get
            {
                return range084 ?? CreateRange(ref range084, (char)fkgozg.fmodpn(5388), (char)fkgozg.fmodpn(5389));
            }
        }

        private static fkgoom range085;

        public static fkgoom Range085
        {
            get
            {
                return range085 ?? CreateRange(ref range085, (char)fkgozg.fmodpn(5390), (char)fkgozg.fmodpn(5391));
            }
        }

        private static fkgoom range086;

        public static fkgoom Range086
        {
            get
            {
                return range086 ?? CreateRange(ref range086, (char)fkgozg.fmodpn(5392), (char)fkgozg.fmodpn(5393));
            }
        }

        private static fkgoom range087;

        public static fkgoom Range087
        {
            get
            {
                return range087 ?? CreateRange(ref range087, (char)fkgozg.fmodpn(5394), (char)fkgozg.fmodpn(5395));
            }
        }

        private static fkgoom range088;

        public static fkgoom Range088
        {
            get
            {
                return range088 ?? CreateRange(ref range088, (char)fkgozg.fmodpn(5396), (char)fkgozg.fmodpn(5397));
            }
        }

        private static fkgoom range089;

        public static fkgoom Range089
        {
            get
            {
                return range089 ?? CreateRange(ref range089, (char)fkgozg.fmodpn(5398), (char)fkgozg.fmodpn(5399));
            }
        }

        /// <summary>
        /// Cache for Range090. It is written once per completed CreateRange call, so it changes
        /// more than once only when several first reads overlap.
        /// </summary>
        private static fkgoom range090;

        public static fkgoom Range090
        {
            get
            {
                return range090 ?? CreateRange(ref range090, (char)fkgozg.fmodpn(5400), (char)fkgozg.fmodpn(5401));
            }
        }

        private static fkgoom range091;

        public static fkgoom Range091
        {
            get
            {
                return range091 ?? CreateRange(ref range091, (char)fkgozg.fmodpn(5402), (char)fkgozg.fmodpn(5403));
            }
        }

        private static fkgoom range092;

        public static fkgoom Range092
        {
            get
            {
                // Range092 passes 3712 and 5404. The ?? short-circuits, so when range092 is
                // non-null, neither fmodpn call nor CreateRange is evaluated.
                return range092 ?? CreateRange(ref range092, (char)fkgozg.fmodpn(3712), (char)fkgozg.fmodpn(5404));
            }
        }

        private static fkgoom range093;

        public static fkgoom Range093
        {
            get
            {
                return range093 ?? CreateRange(ref range093, (char)fkgozg.fmodpn(5405), (char)fkgozg.fmodpn(5406));
            }
        }

        private static fkgoom range094;

        public static fkgoom Range094
        {
            get
            {
                return range094 ?? CreateRange(ref range094, (char)fkgozg.fmodpn(5407), (char)fkgozg.fmodpn(5408));
            }
        }

        private static fkgoom range095;

        public static fkgoom Range095
        {
            get
            {
                // Range095 runs from key 5248, below the 5260 that ends Range027, to 5409. The
                // getter treats the pair exactly as the others do.
                return range095 ?? CreateRange(ref range095, (char)fkgozg.fmodpn(5248), (char)fkgozg.fmodpn(5409));
            }
        }

        private static fkgoom range096;

        public static fkgoom Range096
        {
            get
            {
                return range096 ?? CreateRange(ref range096, (char)fkgozg.fmodpn(5410), (char)fkgozg.fmodpn(5411));
            }
        }

        private static fkgoom range097;

        public static fkgoom Range097
        {
            get
            {
                return range097 ?? CreateRange(ref range097, (char)fkgozg.fmodpn(5412), (char)fkgozg.fmodpn(5413));
            }
        }

        private static fkgoom range098;

        public static fkgoom Range098
        {
            get
            {
                return range098 ?? CreateRange(ref range098, (char)fkgozg.fmodpn(5414), (char)fkgozg.fmodpn(5415));
            }
        }

        private static fkgoom range099;

        public static fkgoom Range099
        {
            get
            {
                return range099 ?? CreateRange(ref range099, (char)fkgozg.fmodpn(5416), (char)fkgozg.fmodpn(5417));
            }
        }

        private static fkgoom range100;

        public static fkgoom Range100
        {
            get
            {
                // Range100 passes 5418 and 5419. The properties' three-digit numbering has no
                // effect on behaviour, which depends only on the field and the two keys in each
                // getter.
                return range100 ?? CreateRange(ref range100, (char)fkgozg.fmodpn(5418), (char)fkgozg.fmodpn(5419));
            }
        }

        private static fkgoom range101;

        public static fkgoom Range101
        {
            get
            {
                return range101 ?? CreateRange(ref range101, (char)fkgozg.fmodpn(5420), (char)fkgozg.fmodpn(5421));
            }
        }

        private static fkgoom range102;

        public static fkgoom Range102
        {
            get
            {
                return range102 ?? CreateRange(ref range102, (char)fkgozg.fmodpn(5422), (char)fkgozg.fmodpn(5423));
            }
        }

        private static fkgoom range103;

        public static fkgoom Range103
        {
            get
            {
                return range103 ?? CreateRange(ref range103, (char)fkgozg.fmodpn(5424), (char)fkgozg.fmodpn(5425));
            }
        }

        private static fkgoom range104;

        public static fkgoom Range104
        {
            get
            {
                return range104 ?? CreateRange(ref range104, (char)fkgozg.fmodpn(5426), (char)fkgozg.fmodpn(5427));
            }
        }

        private static fkgoom range105;

        public static fkgoom Range105
        {
            get
            {
                // Range105 reads keys 5428 and 5429. Because CreateRange is shared, any change to
                // how it publishes or returns applies to Range105 and every other numbered range
                // at once.
                return range105 ?? CreateRange(ref range105, (char)fkgozg.fmodpn(5428), (char)fkgozg.fmodpn(5429));
            }
        }

        private static fkgoom range106;

        public static fkgoom Range106
        {
            get
            {
                return range106 ?? CreateRange(ref range106, (char)fkgozg.fmodpn(5430), (char)fkgozg.fmodpn(5431));
            }
        }

        private static fkgoom range107;

        public static fkgoom Range107
        {
            get
            {
                return range107 ?? CreateRange(ref range107, (char)fkgozg.fmodpn(5432), (char)fkgozg.fmodpn(5433));
            }
        }

        private static fkgoom range108;

        public static fkgoom Range108
        {
            get
            {
                // Range108's first key, 3408, is lower than its last, 5434. Once range108 is set,
                // every later call returns that same reference.
                return range108 ?? CreateRange(ref range108, (char)fkgozg.fmodpn(3408), (char)fkgozg.fmodpn(5434));
            }
        }

        private static fkgoom range109;

        public static fkgoom Range109
        {
            get
            {
                // Range109 uses the consecutive keys 4975 and 4976, and Range110 starts on 4977.
                // These neighbouring keys are still evaluated separately by each getter.
                return range109 ?? CreateRange(ref range109, (char)fkgozg.fmodpn(4975), (char)fkgozg.fmodpn(4976));
            }
        }

        private static fkgoom range110;

        public static fkgoom Range110
        {
            get
            {
                // Range110 opens with 4977 and ends on the lower key 3976. A caller that only ever
                // reads Range110 never builds Range109 or Range111.
                return range110 ?? CreateRange(ref range110, (char)fkgozg.fmodpn(4977), (char)fkgozg.fmodpn(3976));
            }
        }

        private static fkgoom range111;

        public static fkgoom Range111
        {
            get
            {
                return range111 ?? CreateRange(ref range111, (char)fkgozg.fmodpn(5435), (char)fkgozg.fmodpn(5436));
            }
        }

        private static fkgoom range112;

        public static fkgoom Range112
        {
            get
            {
                return range112 ?? CreateRange(ref range112, (char)fkgozg.fmodpn(5437), (char)fkgozg.fmodpn(5438));
            }
        }

        private static fkgoom range113;

        public static fkgoom Range113
        {
            get
            {
                return range113 ?? CreateRange(ref range113, (char)fkgozg.fmodpn(5439), (char)fkgozg.fmodpn(5440));
            }
        }

        private static fkgoom range114;

        public static fkgoom Range114
        {
            get
            {
                return range114 ?? CreateRange(ref range114, (char)fkgozg.fmodpn(5441), (char)fkgozg.fmodpn(5442));
            }
        }

        private static fkgoom range115;

        public static fkgoom Range115
        {
            get
            {
                return range115 ?? CreateRange(ref range115, (char)fkgozg.fmodpn(5443), (char)fkgozg.fmodpn(5444));
            }
        }

        private static fkgoom range116;

        public static fkgoom Range116
        {
            get
            {
                return range116 ?? CreateRange(ref range116, (char)fkgozg.fmodpn(5445), (char)fkgozg.fmodpn(5446));
            }
        }

        private static fkgoom range117;

        public static fkgoom Range117
        {
            get
            {
                return range117 ?? CreateRange(ref range117, (char)fkgozg.fmodpn(5447), (char)fkgozg.fmodpn(5448));
            }
        }

        private static fkgoom range118;

        public static fkgoom Range118
        {
            get
            {
                return range118 ?? CreateRange(ref range118, (char)fkgozg.fmodpn(5449), (char)fkgozg.fmodpn(5450));
            }
        }

        private static fkgoom range119;

        public static fkgoom Range119
        {
            get
            {
                // Range119 uses 4982 and 4983, Range121 uses 4980 and 4981, and Range148 starts at
                // 4978. Keys in this small block are spread over properties that are not adjacent.
                return range119 ?? CreateRange(ref range119, (char)fkgozg.fmodpn(4982), (char)fkgozg.fmodpn(4983));
            }
        }

        private static fkgoom range120;

        public static fkgoom Range120
        {
            get
            {
                return range120 ?? CreateRange(ref range120, (char)fkgozg.fmodpn(5451), (char)fkgozg.fmodpn(5452));
            }
        }

        private static fkgoom range121;

        public static fkgoom Range121
        {
            get
            {
                // Range121 reads 4980 then 4981. It shares no field or cached value with Range119,
                // despite the neighbouring keys.
                return range121 ?? CreateRange(ref range121, (char)fkgozg.fmodpn(4980), (char)fkgozg.fmodpn(4981));
            }
        }

        private static fkgoom range122;

        public static fkgoom Range122
        {
            get
            {
                // Range122 runs from 3350 to 5453. Its first read follows the same trace as
                // Range001, with range122 in place of range001.
                return range122 ?? CreateRange(ref range122, (char)fkgozg.fmodpn(3350), (char)fkgozg.fmodpn(5453));
            }
        }

        private static fkgoom range123;

        public static fkgoom Range123
        {
            get
            {
                return range123 ?? CreateRange(ref range123, (char)fkgozg.fmodpn(5454), (char)fkgozg.fmodpn(5455));
            }
        }

        private static fkgoom range124;

        public static fkgoom Range124
        {
            get
            {
                return range124 ?? CreateRange(ref range124, (char)fkgozg.fmodpn(5456), (char)fkgozg.fmodpn(5457));
            }
        }

        private static fkgoom range125;

        public static fkgoom Range125
        {
            get
            {
                return range125 ?? CreateRange(ref range125, (char)fkgozg.fmodpn(5458), (char)fkgozg.fmodpn(5459));
            }
        }

        private static fkgoom range126;

        public static fkgoom Range126
        {
            get
            {
                return range126 ?? CreateRange(ref range126, (char)fkgozg.fmodpn(5460), (char)fkgozg.fmodpn(5461));
            }
        }

        private static fkgoom range127;

        public static fkgoom Range127
        {
            get
            {
                return range127 ?? CreateRange(ref range127, (char)fkgozg.fmodpn(5462), (char)fkgozg.fmodpn(5463));
            }
        }

        private static fkgoom range128;

        public static fkgoom Range128
        {
            get
            {
                return range128 ?? CreateRange(ref range128, (char)fkgozg.fmodpn(5464), (char)fkgozg.fmodpn(5465));
            }
        }

        private static fkgoom range129;

        public static fkgoom Range129
        {
            get
            {
                return range129 ?? CreateRange(ref range129, (char)fkgozg.fmodpn(5466), (char)fkgozg.fmodpn(5467));
            }
        }

        private static fkgoom range130;

        public static fkgoom Range130
        {
            get
            {
                // Range130 passes 5468 and 5469. A thread that sees range130 as null does not wait
                // for another thread's creation; it builds its own.
                return range130 ?? CreateRange(ref range130, (char)fkgozg.fmodpn(5468), (char)fkgozg.fmodpn(5469));
            }
        }

        private static fkgoom range131;

        public static fkgoom Range131
        {
            get
            {
                return range131 ?? CreateRange(ref range131, (char)fkgozg.fmodpn(5470), (char)fkgozg.fmodpn(5471));
            }
        }

        private static fkgoom range132;

        public static fkgoom Range132
        {
            get
            {
                return range132 ?? CreateRange(ref range132, (char)fkgozg.fmodpn(5472), (char)fkgozg.fmodpn(5473));
            }
        }

        private static fkgoom range133;

        public static fkgoom Range133
        {
            get
            {
                return range133 ?? CreateRange(ref range133, (char)fkgozg.fmodpn(5474), (char)fkgozg.fmodpn(5475));
            }
        }

        private static fkgoom range134;

        public static fkgoom Range134
        {
            get
            {
                return range134 ?? CreateRange(ref range134, (char)fkgozg.fmodpn(5476), (char)fkgozg.fmodpn(5477));
            }
        }

        private static fkgoom range135;

        public static fkgoom Range135
        {
            get
            {
                return range135 ?? CreateRange(ref range135, (char)fkgozg.fmodpn(5478), (char)fkgozg.fmodpn(5479));
            }
        }

        private static fkgoom range136;

        public static fkgoom Range136
        {
            get
            {
                return range136 ?? CreateRange(ref range136, (char)fkgozg.fmodpn(5480), (char)fkgozg.fmodpn(5481));
            }
        }

        private static fkgoom range137;

        public static fkgoom Range137
        {
            get
            {
                return range137 ?? CreateRange(ref range137, (char)fkgozg.fmodpn(5482), (char)fkgozg.fmodpn(5483));
            }
        }

        private static fkgoom range138;

        public static fkgoom Range138
        {
            get
            {
                return range138 ?? CreateRange(ref range138, (char)fkgozg.fmodpn(5484), (char)fkgozg.fmodpn(5485));
            }
        }

        private static fkgoom range139;

        public static fkgoom Range139
        {
            get
            {
                return range139 ?? CreateRange(ref range139, (char)fkgozg.fmodpn(5486), (char)fkgozg.fmodpn(5487));
            }
        }

        /// <summary>
        /// Cached instance for Range140. It lives as long as the loaded class, since no member here
        /// writes null back.
        /// </summary>
        private static fkgoom range140;

        public static fkgoom Range140
        {
            get
            {
                return range140 ?? CreateRange(ref range140, (char)fkgozg.fmodpn(5488), (char)fkgozg.fmodpn(5489));
            }
        }

        private static fkgoom range141;

        public static fkgoom Range141
        {
            get
            {
                return range141 ?? CreateRange(ref range141, (char)fkgozg.fmodpn(5490), (char)fkgozg.fmodpn(5491));
            }
        }

        private static fkgoom range142;

        public static fkgoom Range142
        {
            get
            {
                return range142 ?? CreateRange(ref range142, (char)fkgozg.fmodpn(5492), (char)fkgozg.fmodpn(5493));
            }
        }

        private static fkgoom range143;

        public static fkgoom Range143
        {
            get
            {
                return range143 ?? CreateRange(ref range143, (char)fkgozg.fmodpn(5494), (char)fkgozg.fmodpn(5495));
            }
        }

        private static fkgoom range144;

        public static fkgoom Range144
        {
            get
            {
                return range144 ?? CreateRange(ref range144, (char)fkgozg.fmodpn(5496), (char)fkgozg.fmodpn(5497));
            }
        }

        private static fkgoom range145;

        public static fkgoom Range145
        {
            get
            {
                return range145 ?? CreateRange(ref range145, (char)fkgozg.fmodpn(5498), (char)fkgozg.fmodpn(5499));
            }
        }

        private static fkgoom range146;

        public static fkgoom Range146
        {
            get
            {
                return range146 ?? CreateRange(ref range146, (char)fkgozg.fmodpn(5500), (char)fkgozg.fmodpn(5501));
            }
        }

        private static fkgoom range147;

        public static fkgoom Range147
        {
            get
            {
                return range147 ?? CreateRange(ref range147, (char)fkgozg.fmodpn(5502), (char)fkgozg.fmodpn(5503));
            }
        }

        private static fkgoom range148;

        public static fkgoom Range148
        {
            get
            {
                // Range148's first key, 4978, falls in the block used by Range109 through
                // Range121. Its last key, 5504, continues the higher run.
                return range148 ?? CreateRange(ref range148, (char)fkgozg.fmodpn(4978), (char)fkgozg.fmodpn(5504));
            }
        }

        private static fkgoom range149;

        public static fkgoom Range149
        {
            get
            {
                return range149 ?? CreateRange(ref range149, (char)fkgozg.fmodpn(5505), (char)fkgozg.fmodpn(5506));
            }
        }

        private static fkgoom range150;

        public static fkgoom Range150
        {
            get
            {
                // Range150 uses the consecutive keys 4995 and 4996. As with every range, the chars
                // reach Create in first-then-last order.
                return range150 ?? CreateRange(ref range150, (char)fkgozg.fmodpn(4995), (char)fkgozg.fmodpn(4996));
            }
        }

        private static fkgoom range151;

        public static fkgoom Range151
        {
            get
            {
                return range151 ?? CreateRange(ref range151, (char)fkgozg.fmodpn(5507), (char)fkgozg.fmodpn(5508));
            }
        }

        private static fkgoom range152;

        public static fkgoom Range152
        {
            get
            {
                // Range152 ends on 4002, lower than its first key, 5509. The getter forwards them
                // without swapping.
                return range152 ?? CreateRange(ref range152, (char)fkgozg.fmodpn(5509), (char)fkgozg.fmodpn(4002));
            }
        }

        private static fkgoom range153;

        public static fkgoom Range153
        {
            get
            {
                // Range153 passes 3656 and 5015, its last key coming right after Range073's 5014.
                // Each getter still builds and caches its own object.
                return range153 ?? CreateRange(ref range153, (char)fkgozg.fmodpn(3656), (char)fkgozg.fmodpn(5015));
            }
        }

        private static fkgoom range154;

        public static fkgoom Range154
        {
            get
            {
                // Range154 runs from 4967 to 5510. If a key call or Create fails, range154 stays
                // null and the next read of Range154 repeats the whole creation.
                return range154 ?? CreateRange(ref range154, (char)fkgozg.fmodpn(4967), (char)fkgozg.fmodpn(5510));
            }
        }

        private static fkgoom range155;

        public static fkgoom Range155
        {
            get
            {
                return range155 ?? CreateRange(ref range155, (char)fkgozg.fmodpn(5511), (char)fkgozg.fmodpn(5512));
            }
        }

        private static fkgoom range156;

        public static fkgoom Range156
        {
            get
            {
                // Range156 reads 4934 and 4953, two keys no other getter in this class passes.
                return range156 ?? CreateRange(ref range156, (char)fkgozg.fmodpn(4934), (char)fkgozg.fmodpn(4953));
            }
        }

        private static fkgoom range157;

        public static fkgoom Range157
        {
            get
            {
                return range157 ?? CreateRange(ref range157, (char)fkgozg.fmodpn(5513), (char)fkgozg.fmodpn(5514));
            }
        }

        private static fkgoom range158;

        public static fkgoom Range158
        {
            get
            {
                // Range158 ends on key 3441, below its first key, 5515. CreateRange receives the
                // chars in exactly the order written.
                return range158 ?? CreateRange(ref range158, (char)fkgozg.fmodpn(5515), (char)fkgozg.fmodpn(3441));
            }
        }

        private static fkgoom range159;

        public static fkgoom Range159
        {
            get
            {
                // Range159 pairs 2358 with 5516, the highest key passed anywhere in this class.
                return range159 ?? CreateRange(ref range159, (char)fkgozg.fmodpn(2358), (char)fkgozg.fmodpn(5516));
            }
        }

        private static fkgoom range160;

        public static fkgoom Range160
        {
            get
            {
                // Range160, the last property, ends on key 2260, the same key that ends Range001.
                // Both getters call fmodpn(2260) separately and cache their results in range160
                // and range001 respectively.
                return range160 ?? CreateRange(ref range160, (char)fkgozg.fmodpn(4605), (char)fkgozg.fmodpn(2260));
            }
        }
    }
}
