/*
 * Chainable extension methods fill in the metadata, string lists, named properties, entries and
 * typed parts of a yexmwv instance, and then create, sign, check, read and write a yexmwz target
 * built from it. Each public method rejects a null first argument, mutates its receiver in place
 * and returns that same instance, so calls can be chained. The name-keyed lists uxnojq, uxnojp and
 * uxnojr refuse a second item whose name is already present. Typed parts are found or created once
 * per type through GetOrAddPart. The parameterless ekrgnw on yexmwv resolves a handler by
 * reflection and binds the package to the object that handler produces, and the certificate
 * overloads build on that step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
namespace IronXL.Extensions
{
    static internal class yexmxq
    {
        /// <summary>
        /// Resets uxnojn so it holds exactly one computed entry, discarding whatever was added
        /// before. Call it before the appending overloads, not after, or their additions are lost.
        /// </summary>
        public static T ekrgnw<T>(this T package) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72243), yexryu.qobowp(1359)));
            package.uxnojn.Clear();

            package.uxnojn.Add(yexnkv.crgplb(yexryt.qobowp(72153), yexryu.qobowp(1360)));

            return package;
        }

        /// <summary>
        /// Appends the assembly's full name to uxnojn. Only when the assembly carries an
        /// AssemblyProductAttribute does it go on to store a fresh yexmyc filled from the product,
        /// file version and description attributes. Without a product attribute the name is still
        /// appended and uxnojm is left as it was.
        /// </summary>
        public static T ekrgnw<T>(this T package, Assembly assembly) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72149), yexryu.qobowp(1361)));
            if (assembly == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72163), yexryu.qobowp(1362)));

            package.uxnojn.Add(assembly.FullName);

            AssemblyProductAttribute[] products = assembly.GetCustomAttributes<AssemblyProductAttribute>().ToArray();
            if (products == null || products.Length == 0) return package;

            // A new yexmyc is built instead of the existing uxnojm being updated. Values set
            // earlier through the name-and-four-strings overload, such as voclew and voclev, are
            // therefore discarded once this one is stored.
            yexmyc info = new yexmyc();
            info.Name = products[yexryu.qobowp(1)].Product;

            AssemblyFileVersionAttribute[] versions = assembly.GetCustomAttributes<AssemblyFileVersionAttribute>().ToArray();
            // File version and description are optional: when an attribute is absent, the matching
            // field on the new yexmyc is simply not assigned here.
            if (versions != null && versions.Length != 0)
                info.vocleu = versions[yexryu.qobowp(1)].Version;

            AssemblyDescriptionAttribute[] descriptions = assembly.GetCustomAttributes<AssemblyDescriptionAttribute>().ToArray();
            if (descriptions != null && descriptions.Length != 0)
                info.voclex = descriptions[yexryu.qobowp(1)].Description;

            package.uxnojm = info;
            return package;
        }

        /// <summary>
        /// Parses the string with yexnba.vaicej and appends the parsed object's cujkpr to uxnojn. A
        /// call with a single string argument binds to this overload rather than to the params or
        /// optional-parameter ones, because C# prefers a candidate that needs neither params
        /// expansion nor filled-in defaults.
        /// </summary>
        public static T ekrgnw<T>(this T package, string value) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72074), yexryu.qobowp(1363)));
            yexnba parsed = yexnba.vaicej(value);
            package.uxnojn.Add(parsed.cujkpr);
            return package;
        }

        /// <summary>
        /// Stores the raw string in uxnojg. ekrgny(string) writes the same field with a
        /// yexmwt.Create result instead, so whichever of the two runs last wins.
        /// </summary>
        public static T ekrgnx<T>(this T package, string value) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72080), yexryu.qobowp(1364)));
            if (value == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72126), yexryu.qobowp(1365)));
            package.uxnojg = value;
            return package;
        }

        /// <summary>
        /// Replaces uxnojg with the result of yexmwt.Create, called with the string and its length
        /// plus a computed offset. With the default empty string the length term is zero and only
        /// the offset remains. Null is rejected, but an empty string is accepted.
        /// </summary>
        public static T ekrgny<T>(this T package, string value = "") where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72119), yexryu.qobowp(1366)));
            if (value == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72029), yexryu.qobowp(1367)));
            package.uxnojg = yexmwt.Create(value, value.Length + yexryu.qobowp(2));
            return package;
        }

        /// <summary>
        /// Stores the string in uxnojh; null is rejected, an empty string is not.
        /// </summary>
        public static T ekrgnz<T>(this T package, string value) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72046), yexryu.qobowp(1368)));
            if (value == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72052), yexryu.qobowp(1369)));
            package.uxnojh = value;
            return package;
        }

        /// <summary>
        /// The three DateTime? setters write uxnoji, uxnojj and uxnojk respectively. Passing null
        /// clears the stored date rather than leaving it unchanged.
        /// </summary>
        public static T ekrgnw<T>(this T package, DateTime? date) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71947), yexryu.qobowp(1370)));
            package.uxnoji = date;
            return package;
        }

        public static T ekrgnx<T>(this T package, DateTime? date) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71953), yexryu.qobowp(1371)));
            package.uxnojj = date;
            return package;
        }

        public static T ekrgny<T>(this T package, DateTime? date) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71999), yexryu.qobowp(1372)));
            package.uxnojk = date;
            return package;
        }

        /// <summary>
        /// Reuses the existing uxnojl, creating and storing a new yexmxr only when it is null, then
        /// overwrites all five of its fields. Omitted optional arguments are written as null, so a
        /// call with just a name clears any bodsxz, bodsxx, bodsxy and bodsxw an earlier call had
        /// set.
        /// </summary>
        public static T ekrgnw<T>(this T package, string name, string first = null, string second = null, string third = null, byte[] data = null) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71877), yexryu.qobowp(1373)));
            if (name == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71891), yexryu.qobowp(1374)));
            yexmxr info = package.uxnojl;

            if (info == null)
            {
                info = new yexmxr();
                package.uxnojl = info;
            }
            info.Name = name;
            info.bodsxz = first;
            info.bodsxx = second;
            info.bodsxy = third;
            info.bodsxw = data;
            return package;
        }

        /// <summary>
        /// Same find-or-create pattern as the byte[] overload, applied to uxnojm and its yexmyc
        /// fields. The type of the last argument, string here and byte[] there, decides which of
        /// the two a five-argument call binds to. Unlike the Assembly overload, this one keeps the
        /// existing object and only overwrites its fields.
        /// </summary>
        public static T ekrgnw<T>(this T package, string name, string first = null, string second = null, string third = null, string fourth = null) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71910), yexryu.qobowp(1375)));
            if (name == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71820), yexryu.qobowp(1376)));
            yexmyc info = package.uxnojm;

            if (info == null)
            {
                info = new yexmyc();
                package.uxnojm = info;
            }
            info.Name = name;
            info.vocleu = first;
            info.voclex = second;
            info.voclew = third;
            info.voclev = fourth;
            return package;
        }

        /// <summary>
        /// Resets uxnojo to a single computed entry, mirroring what the parameterless ekrgnw does
        /// for uxnojn.
        /// </summary>
        public static T ekrgnx<T>(this T package) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71811), yexryu.qobowp(1377)));
            package.uxnojo.Clear();

            package.uxnojo.Add(yexnkv.crgplb(yexryt.qobowp(71849), yexryu.qobowp(1378)));

            return package;
        }

        /// <summary>
        /// Removes one computed entry from uxnojo, then appends each value not already present,
        /// keeping only the first occurrence of repeated values. For example, with uxnojo holding
        /// only the removed entry and values a, a, b, the result is a, b. An empty values array
        /// performs only the removal.
        /// </summary>
        public static T ekrgnw<T>(this T package, params string[] values) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71845), yexryu.qobowp(1379)));
            if (values == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71859), yexryu.qobowp(1380)));

            package.uxnojo.Remove(yexnkv.crgplb(yexryt.qobowp(71760), yexryu.qobowp(66)));

            foreach (string value in values)
            {
                if (!package.uxnojo.Contains(value))
                    package.uxnojo.Add(value);
            }
            return package;
        }

        /// <summary>
        /// Adds one yexmwn to uxnojq and fails with InvalidOperationException when a property of
        /// the same name already exists. Names are compared with string ==, so the check is
        /// case-sensitive. Two plain string arguments bind here rather than to the
        /// optional-parameter overloads.
        /// </summary>
        public static T ekrgnw<T>(this T package, string name, string value) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71788), yexryu.qobowp(1381)));
            if (name == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71802), yexryu.qobowp(1382)));
            yexmwn property = package.uxnojq.FirstOrDefault(p => p.Name == name);

            if (property != null) throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(71700), yexryu.qobowp(1383)));
            property = new yexmwn(name, value);
            package.uxnojq.Add(property);

            return package;
        }

        /// <summary>
        /// Adds each pair as a new yexmwn in enumeration order. The duplicate check runs per pair
        /// against uxnojq as it stands, so if the third pair clashes, the first two remain added
        /// when the exception is thrown.
        /// </summary>
        public static T ekrgnw<T>(this T package, IDictionary<string, string> values) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(73691), yexryu.qobowp(1384)));
            if (values == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(73697), yexryu.qobowp(1385)));

            foreach (KeyValuePair<string, string> pair in values)
            {
                if (package.uxnojq.FirstOrDefault(p => p.Name == pair.Key) != null) throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(73714), yexryu.qobowp(1386)));
                package.uxnojq.Add(new yexmwn(pair.Key, pair.Value));
            }
            return package;
        }

        /// <summary>
        /// Adds the caller's yexmwn objects themselves, not copies, under the same unique-name
        /// rule. A clash midway leaves the earlier items already added.
        /// </summary>
        public static T ekrgnw<T>(this T package, params yexmwn[] properties) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(73649), yexryu.qobowp(1387)));
            if (properties == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(73567), yexryu.qobowp(1388)));

            foreach (yexmwn property in properties)
            {
                if (package.uxnojq.FirstOrDefault(p => p.Name == property.Name) != null) throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(73576), yexryu.qobowp(1389)));
                package.uxnojq.Add(property);
            }
            return package;
        }

        /// <summary>
        /// Builds a yexmwm with the given name and appends it to uxnojp, refusing a name that is
        /// already present. toeikn is always set from a computed string and number, whatever
        /// arguments are passed. date and extra may be null.
        /// </summary>
        public static T ekrgnw<T>(this T package, string name, string text, byte[] data, DateTime? date = null, byte[] extra = null) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(73519), yexryu.qobowp(1272)));
            if (name == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(73525), yexryu.qobowp(92)));
            yexmwm entry = package.uxnojp.FirstOrDefault(p => p.Name == name);

            if (entry != null) throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(73431), yexryu.qobowp(1390)));
            entry = new yexmwm(name);
            entry.toeiko = date;
            entry.toeikn = yexmwt.Create(yexnkv.crgplb(yexryt.qobowp(73370), yexryu.qobowp(1391)), yexryu.qobowp(2));
            entry.qxbinw = text;
            entry.qxbinx = data;
            entry.qxbiny = extra;
            package.uxnojp.Add(entry);

            return package;
        }

        /// <summary>
        /// Appends one existing yexmwm under the unique-name rule. A single entry argument binds
        /// here rather than to the params overload.
        /// </summary>
        public static T ekrgnw<T>(this T package, yexmwm entry) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(73366), yexryu.qobowp(1392)));
            if (entry == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(73404), yexryu.qobowp(1393)));

            if (package.uxnojp.FirstOrDefault(p => p.Name == entry.Name) != null) throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(73290), yexryu.qobowp(1394)));
            package.uxnojp.Add(entry);

            return package;
        }

        /// <summary>
        /// Each entry is checked against uxnojp as it is at that moment. Two entries with the same
        /// name in one call therefore fail on the second, after the first has been added.
        /// </summary>
        public static T ekrgnw<T>(this T package, params yexmwm[] entries) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(73223), yexryu.qobowp(1395)));
            if (entries == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(73261), yexryu.qobowp(1396)));

            foreach (yexmwm entry in entries)
            {
                if (package.uxnojp.FirstOrDefault(p => p.Name == entry.Name) != null) throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(73268), yexryu.qobowp(1397)));
                package.uxnojp.Add(entry);
            }
            return package;
        }

        /// <summary>
        /// Appends parts to uxnojr under the unique-name rule, but a clash raises ArgumentException
        /// rather than InvalidOperationException. This path bypasses GetOrAddPart, so it can add a
        /// second part of a type for which GetOrAddPart later returns whichever comes first.
        /// </summary>
        public static T ekrgnw<T>(this T package, params yexmzr[] parts) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(73201), yexryu.qobowp(1398)));
            if (parts == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(73119), yexryu.qobowp(1399)));

            foreach (yexmzr part in parts)
            {
                if (package.uxnojr.FirstOrDefault(p => p.Name == part.Name) != null) throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(73146), yexryu.qobowp(1126)));
                package.uxnojr.Add(part);
            }
            return package;
        }

        /// <summary>
        /// Finds or creates the yexmzt part and overwrites its pdfkfy, pdfkfx and toeiko. second
        /// defaults to an empty string and date to null, so omitting them resets those fields.
        /// </summary>
        public static T ekrgnw<T>(this T package, string first, string second = "", DateTime? date = null) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72974), yexryu.qobowp(1400)));
            if (first == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72980), yexryu.qobowp(1401)));
            yexmzt part = package.GetOrAddPart<yexmzt>();

            part.pdfkfy = first;
            part.pdfkfx = second;
            part.toeiko = date;

            return package;
        }

        /// <summary>
        /// A null value passes the range check, because a lifted comparison with null yields false,
        /// and then nothing is set. A non-null value below the computed lower bound throws before
        /// any part is created. Only a non-null value makes sure a yexmzw part exists in uxnojr.
        /// </summary>
        public static T ekrgnw<T>(this T package, int? value) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72908), yexryu.qobowp(1402)));
            if (value < yexryu.qobowp(1)) throw new ArgumentOutOfRangeException(yexnkv.crgplb(yexryt.qobowp(72922), yexryu.qobowp(1403)));
            if (value.HasValue)
                package.GetOrAddPart<yexmzw>().bwdiwi = value;
            return package;
        }

        /// <summary>
        /// Writes the same bwdiwi member as the int? overload, with no range check. A null value
        /// neither creates nor touches the part.
        /// </summary>
        public static T ekrgnw<T>(this T package, TimeSpan? value) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72958), yexryu.qobowp(1404)));
            if (value.HasValue)
                package.GetOrAddPart<yexmzw>().bwdiwi = value;
            return package;
        }

        /// <summary>
        /// Same null-skipping pattern as the int? overload of ekrgnw, with its own computed lower
        /// bound, targeting bwdiwj.
        /// </summary>
        public static T ekrgnx<T>(this T package, int? value) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72836), yexryu.qobowp(1405)));
            if (value < yexryu.qobowp(0)) throw new ArgumentOutOfRangeException(yexnkv.crgplb(yexryt.qobowp(72850), yexryu.qobowp(1081)));
            if (value.HasValue)
                package.GetOrAddPart<yexmzw>().bwdiwj = value;
            return package;
        }

        /// <summary>
        /// Same pattern again, targeting bwdiwk.
        /// </summary>
        public static T ekrgny<T>(this T package, int? value) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72778), yexryu.qobowp(1406)));
            if (value < yexryu.qobowp(0)) throw new ArgumentOutOfRangeException(yexnkv.crgplb(yexryt.qobowp(72784), yexryu.qobowp(1407)));
            if (value.HasValue)
                package.GetOrAddPart<yexmzw>().bwdiwk = value;
            return package;
        }

        /// <summary>
        /// Finds or creates the yexmzv part and stores the string in kpcbqb. Null is rejected
        /// before the part is created.
        /// </summary>
        public static T ekrgoa<T>(this T package, string value) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72827), yexryu.qobowp(966)));
            if (value == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72705), yexryu.qobowp(1408)));
            package.GetOrAddPart<yexmzv>().kpcbqb = value;

            return package;
        }

        /// <summary>
        /// ekrgob and the parameterless ekrgny both write meddad on the yexmzx part: this one with
        /// the given string, the other with a bool? from a computed comparison. A later call
        /// overwrites an earlier one.
        /// </summary>
        public static T ekrgob<T>(this T package, string value) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(72739), yexryu.qobowp(1409)));
            if (value == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(70601), yexryu.qobowp(1410)));
            package.GetOrAddPart<yexmzx>().meddad = value;

            return package;
        }

        public static T ekrgny<T>(this T package) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(70617), yexryu.qobowp(1411)));
            package.GetOrAddPart<yexmzx>().meddad = new bool?(yexryu.qobowp(1) != 0);

            return package;
        }

        /// <summary>
        /// Always makes sure a yexmzx part exists, but writes meddae only for a non-empty array,
        /// joining the values with a computed separator. For values a and b the result is a, then
        /// the separator, then b. An empty array leaves any earlier meddae unchanged.
        /// </summary>
        public static T ekrgnx<T>(this T package, params string[] values) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(70631), yexryu.qobowp(1412)));
            if (values == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(70541), yexryu.qobowp(1413)));
            yexmzx part = package.GetOrAddPart<yexmzx>();

            if (values.Length != 0)
                part.meddae = string.Join(yexnkv.crgplb(yexryt.qobowp(70555), yexryu.qobowp(1000)), values);
            return package;
        }

        /// <summary>
        /// Replaces the package's state with the source's. Scalar fields are assigned directly.
        /// uxnojl and uxnojm become objects constructed from the source's, or null when the
        /// source's is null. Each list is cleared and refilled: uxnojn with the same strings,
        /// uxnojq and uxnojp with newly constructed items, and uxnojr with the results of
        /// yexnai.tsamcw. Existing content is replaced, not merged.
        /// </summary>
        public static T ekrgnw<T>(this T package, T source) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(70551), yexryu.qobowp(1414)));
            if ((object)source == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(70589), yexryu.qobowp(1415)));
            package.uxnojg = source.uxnojg;
            package.uxnoji = source.uxnoji;
            package.uxnojj = source.uxnojj;
            package.uxnojh = source.uxnojh;
            if (source.uxnojl == null)
            {
                package.uxnojl = null;
            }
            else
            {
                package.uxnojl = new yexmxr(source.uxnojl);
            }

            package.uxnojn.Clear();
            foreach (string value in source.uxnojn)
            {
                package.uxnojn.Add(value);
            }

            if (source.uxnojm == null)
            {
                package.uxnojm = null;
            }
            else
            {
                package.uxnojm = new yexmyc(source.uxnojm);
            }

            package.uxnojq.Clear();
            foreach (yexmwn property in source.uxnojq)
            {
                package.uxnojq.Add(new yexmwn(property));
            }

            package.uxnojp.Clear();
            foreach (yexmwm entry in source.uxnojp)
            {
                package.uxnojp.Add(new yexmwm(entry));
            }

            package.uxnojr.Clear();
            foreach (yexmzr part in source.uxnojr)
            {
                package.uxnojr.Add(yexnai.tsamcw<yexmzr>(part));
            }
            return package;
        }

        /// <summary>
        /// Finds or creates the yexmzu part and sets kdkvxn and kdkvxo. An omitted second argument
        /// stores null in kdkvxo.
        /// </summary>
        public static T ekrgnx<T>(this T package, string first, string second = null) where T : yexmwv
        {
            if ((object)package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(70477), yexryu.qobowp(594)));
            yexmzu part = package.GetOrAddPart<yexmzu>();

            part.kdkvxn = first;
            part.kdkvxo = second;

            return package;
        }

        /// <summary>
        /// When target is a yexmxh, delegates to ycntnm and returns its string. Any other yexmwz
        /// type is rejected with an ArgumentException that names the target parameter.
        /// </summary>
        public static string ekrgnw(this yexmwz target, string value = "")
        {
            if ((object)target == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(70491), yexryu.qobowp(1416)));
            if ((object)target is yexmxh) return ((yexmxh)(object)target).ycntnm(value);
            throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(70497), yexryu.qobowp(295)), yexnkv.crgplb(yexryt.qobowp(70491), yexryu.qobowp(1416)));
        }

        /// <summary>
        /// Creates a target from the package through the parameterless ekrgnw, stores the
        /// certificate in gfciqb and then calls pgjdjn. The order matters: the certificate must be
        /// in place before pgjdjn runs.
        /// </summary>
        public static yexmwz ekrgnw(this yexmwv package, yexmxm certificate)
        {
            if (package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(70399), yexryu.qobowp(1417)));

            yexmwz target = package.ekrgnw();
            target.gfciqb = certificate;
            target.pgjdjn();

            return target;
        }

        /// <summary>
        /// Rejects a null or empty path or password. It then loads a yexmvy through yexmvy.udppkm
        /// and hands it to the certificate overload, so the same create-then-pgjdjn sequence
        /// follows.
        /// </summary>
        public static yexmwz ekrgnw(this yexmwv package, string path, string password)
        {
            if (package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(70277), yexryu.qobowp(1418)));
            if (path == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(70291), yexryu.qobowp(1419)));
            if (path.Length == 0) throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(70291), yexryu.qobowp(1419)));
            if (password == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(70327), yexryu.qobowp(1420)));
            if (password.Length == 0) throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(70327), yexryu.qobowp(1420)));

            yexmvy certificate = yexmvy.udppkm(path, password);

            return package.ekrgnw((yexmxm)certificate);
        }

        /// <summary>
        /// Creates a target, stores the certificate and requires pgjdjo to return true, throwing
        /// ArgumentException otherwise. Unlike ekrgnw with a certificate, it never calls pgjdjn.
        /// </summary>
        public static yexmwz ekrgnx(this yexmwv package, yexmxm certificate)
        {
            if (package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(70228), yexryu.qobowp(1421)));

            yexmwz target = package.ekrgnw();

            target.gfciqb = certificate;
            if (!target.pgjdjo()) throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(70242), yexryu.qobowp(1422)));
            return target;
        }

        /// <summary>
        /// Loads the certificate with a null password and routes it to ekrgnx, so the path-only
        /// form ends in the pgjdjo check rather than in pgjdjn.
        /// </summary>
        public static yexmwz ekrgnw(this yexmwv package, string path)
        {
            if (package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(70198), yexryu.qobowp(1423)));
            if (path == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(70108), yexryu.qobowp(1424)));
            if (path.Length == 0) throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(70108), yexryu.qobowp(1424)));

            yexmvy certificate = yexmvy.udppkm(path, (string)null);

            return package.ekrgnx((yexmxm)certificate);
        }

        /// <summary>
        /// Closes yexmwy&lt;&gt; over the package's runtime type, not its static type, and asks
        /// yexmxv.llpcrl.ygxnbb for an instance. Each lookup that can come back empty throws
        /// InvalidOperationException immediately rather than failing later.
        /// </summary>
        public static yexmwz ekrgnw(this yexmwv package)
        {
            if (package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(70112), yexryu.qobowp(1009)));

            Type handlerType = typeof(yexmwy<>).MakeGenericType(new Type[] { package.GetType() });
            object handler = yexmxv.llpcrl.ygxnbb(handlerType);

            if (handler == null) throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(70030), yexryu.qobowp(1425)));
            // GetInterfaceMap throws ArgumentException when the handler's type does not implement
            // yexmwx. Otherwise InterfaceType is that interface, and the first method it reports
            // is invoked with no arguments.
            Type interfaceType = handler.GetType().GetInterfaceMap(typeof(yexmwx)).InterfaceType;

            if (interfaceType == null) throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(70011), yexryu.qobowp(960)));
            MethodInfo method = interfaceType.GetMethods().FirstOrDefault();

            if (method == null) throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(69713), yexryu.qobowp(1426)));
            // The invoked method's result is cast to yexmwz. pgjdjk binds the package to it only
            // when it is non-null, and a null result is returned as is.
            yexmwz target = (yexmwz)method.Invoke(handler, null);

            if (target != null) target.pgjdjk(package);
            return target;
        }

        /// <summary>
        /// ekrgnw and ekrgnx on a yexmwz target pass the package to pgjdjk and pgjdjl respectively.
        /// Both return the target typed as T for further chaining.
        /// </summary>
        public static T ekrgnw<T>(this T target, yexmwv package) where T : yexmwz
        {
            if ((object)target == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71627), yexryu.qobowp(1427)));
            if (package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71633), yexryu.qobowp(1428)));
            target.pgjdjk(package);
            return target;
        }

        public static T ekrgnx<T>(this T target, yexmwv package) where T : yexmwz
        {
            if ((object)target == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71679), yexryu.qobowp(982)));
            if (package == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71557), yexryu.qobowp(1429)));
            target.pgjdjl(package);
            return target;
        }

        /// <summary>
        /// Sets gfciqb on an existing target and runs pgjdjn. These are the same final steps as the
        /// package-based certificate overload, without creating a new target.
        /// </summary>
        public static yexmwz ekrgnw(this yexmwz target, yexmxm certificate)
        {
            if (target == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71571), yexryu.qobowp(1430)));
            if (certificate == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71609), yexryu.qobowp(1431)));

            target.gfciqb = certificate;
            target.pgjdjn();

            return target;
        }

        /// <summary>
        /// Loads the certificate from path and password after the same null and empty checks as the
        /// package-based overload, then stores it and runs pgjdjn.
        /// </summary>
        public static yexmwz ekrgnw(this yexmwz target, string path, string password)
        {
            if (target == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71488), yexryu.qobowp(1432)));
            if (path == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71534), yexryu.qobowp(1433)));
            if (path.Length == 0) throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(71534), yexryu.qobowp(1433)));
            if (password == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71538), yexryu.qobowp(1434)));
            if (password.Length == 0) throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(71538), yexryu.qobowp(1434)));

            target.gfciqb = yexmvy.udppkm(path, password);
            target.pgjdjn();

            return target;
        }

        /// <summary>
        /// Checks an existing target without changing it. gfciqb must already be set and pgjdjo
        /// must return true; otherwise ArgumentException is thrown.
        /// </summary>
        public static yexmwz ekrgnw(this yexmwz target)
        {
            if (target == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71443), yexryu.qobowp(1435)));
            if (target.gfciqb == null) throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(71481), yexryu.qobowp(1436)));
            if (!target.pgjdjo()) throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(71418), yexryu.qobowp(1437)));
            return target;
        }

        /// <summary>
        /// Opens path with FileMode, FileAccess and FileShare values taken from computed numbers
        /// and passes the stream to pgjdji. The using block disposes the stream whether pgjdji
        /// returns or throws.
        /// </summary>
        public static yexmwz zhl(this yexmwz target, string path)
        {
            if (target == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71246), yexryu.qobowp(1438)));
            if (path == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71252), yexryu.qobowp(1439)));

            using (FileStream stream = new FileStream(path, (FileMode)yexryu.qobowp(4), (FileAccess)yexryu.qobowp(0), (FileShare)yexryu.qobowp(1)))
            {
                target.pgjdji(stream);
            }
            return target;
        }

        /// <summary>
        /// Same pattern as zhl with its own computed mode and access, and pgjdjj as the consumer.
        /// The stream is closed before the target is returned, so pgjdjj must finish with it within
        /// the call.
        /// </summary>
        public static T ekrgoc<T>(this T target, string path) where T : yexmwz
        {
            if ((object)target == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71275), yexryu.qobowp(1440)));
            if (path == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(71281), yexryu.qobowp(1441)));

            using (FileStream stream = new FileStream(path, (FileMode)yexryu.qobowp(3), (FileAccess)yexryu.qobowp(3), (FileShare)yexryu.qobowp(1)))
            {
                target.pgjdjj(stream);
            }
            return target;
        }

        /// <summary>
        /// Returns the first part in uxnojr that is a TPart or a subtype of it. When there is none,
        /// it creates one, sets toeikn from a computed string and number, and appends it. It skips
        /// the unique-name check of the params-parts overload, and parts are appended in the order
        /// setters first need them.
        /// </summary>
        private static TPart GetOrAddPart<TPart>(this yexmwv package) where TPart : yexmzr, new()
        {
            TPart part = package.uxnojr.OfType<TPart>().FirstOrDefault();

            if (part == null)
            {
                part = new TPart();
                part.toeikn = yexmwt.Create(yexnkv.crgplb(yexryt.qobowp(71172), yexryu.qobowp(1442)), yexryu.qobowp(2));
                package.uxnojr.Add(part);
            }
            return part;
        }
    }
}
