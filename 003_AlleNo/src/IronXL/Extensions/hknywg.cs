/*
 * Fluent extension methods that fill in an hknzas descriptor and then use it to create, key,
 * check, load or save an hknyvp package. Each descriptor method rejects a null receiver, changes
 * one part of the descriptor and returns the same instance typed as T, so calls can be chained
 * without casts. That part is one of the string lists xdhnyb and xdhnyc, the plain string and date
 * fields, the publisher and product objects, or the property, attachment and section lists.
 * Setters for a single kind of section go through GetOrAddSection, which reuses the first section
 * of that type. On the package side, tbbjeq builds a package through a reflected factory and hands
 * it the descriptor, the key methods store icjdqa before calling qedfyz or qedfza, and the file
 * methods pass a FileStream that is closed when they return.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace IronXL.Extensions
{
    /// <summary>
    /// Holds only static extension methods and no state of its own; everything they change lives on
    /// the descriptor or package passed in.
    /// </summary>
    internal static class hknywg
        {
        /// <summary>
        /// Resets xdhnyb so that it holds exactly one entry, the name string of type hknyym that
        /// nameof produces; identifiers added earlier are dropped, so this must run before tbbjdh
        /// or tbbjdi, not after.
        /// </summary>
        public static T tbbjdg<T>(this T descriptor) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }

            descriptor.xdhnyb.Clear();
            descriptor.xdhnyb.Add(nameof(hknyym));

            return descriptor;
        }

        /// <summary>
        /// Adds the assembly's full name to xdhnyb and, when the assembly carries an
        /// AssemblyProductAttribute, replaces xdhnya with a new hknzay built from its product,
        /// file-version and description attributes.
        /// </summary>
        public static T tbbjdh<T>(this T descriptor, Assembly assembly) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (assembly == null) {
                throw new ArgumentNullException(nameof(assembly)); }

            // The full name is appended before the product check, so an assembly without a product
            // attribute still contributes its name and leaves xdhnya untouched.
            descriptor.xdhnyb.Add(assembly.FullName);

            AssemblyProductAttribute[] products = (AssemblyProductAttribute[]) assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), inherit: true);
            if (products == null || products.Length == 0) {
                return descriptor; }

            // A fresh object is assigned rather than the existing one being edited, so jsbkwl and
            // jsbkwk values set earlier through tbbjdq are not carried over.
            hknzay product = new hknzay();

            // Only the first attribute of each kind is read; a missing file-version or description
            // attribute leaves that field at the new object's default.
            product.Name = products[0].Product;

            AssemblyFileVersionAttribute[] versions = (AssemblyFileVersionAttribute[]) assembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), inherit: true);
            if (versions != null && versions.Length != 0) {
                product.jsbkwj = versions[0].Version; }

            AssemblyDescriptionAttribute[] descriptions = (AssemblyDescriptionAttribute[]) assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), inherit: true);
            if (descriptions != null && descriptions.Length != 0) {
                product.jsbkwm = descriptions[0].Description; }

            descriptor.xdhnya = product;

            return descriptor;
        }

        /// <summary>
        /// Parses text with hknzbb.yulvsg and adds the tacdmy value of the result to xdhnyb; text
        /// is not checked here before it is parsed.
        /// </summary>
        public static T tbbjdi<T>(this T descriptor, string text) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }

            var parsed = hknzbb.yulvsg(text);
            descriptor.xdhnyb.Add(parsed.tacdmy);

            return descriptor;
        }

        /// <summary>
        /// Stores the string in xdhnxu as given; tbbjdk writes the same field, so whichever of the
        /// two runs last wins.
        /// </summary>
        public static T tbbjdj<T>(this T descriptor, string value) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (value == null) {
                throw new ArgumentNullException(nameof(value)); }

            descriptor.xdhnxu = value;

            return descriptor;
        }

        /// <summary>
        /// Fills xdhnxu from hknyvl.Create with the prefix and its length plus two. For prefix "AB"
        /// the second argument is 4, and for the default empty prefix it is 2, the same value that
        /// GetOrAddSection and tbbjdw pass.
        /// </summary>
        public static T tbbjdk<T>(this T descriptor, string prefix = "") where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (prefix == null) {
                throw new ArgumentNullException(nameof(prefix)); }

            descriptor.xdhnxu = hknyvl.Create(prefix, prefix.Length + 2);

            return descriptor;
        }

        /// <summary>
        /// Null is rejected, but an empty string is stored as given.
        /// </summary>
        public static T tbbjdl<T>(this T descriptor, string value) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (value == null) {
                throw new ArgumentNullException(nameof(value)); }

            descriptor.xdhnxv = value;

            return descriptor;
        }

        /// <summary>
        /// This and the next two setters each write one nullable date field; passing null clears a
        /// date set earlier rather than leaving it in place.
        /// </summary>
        public static T tbbjdm<T>(this T descriptor, DateTime? date) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }

            descriptor.xdhnxw = date;

            return descriptor;
        }

        public static T tbbjdn<T>(this T descriptor, DateTime? date) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }

            descriptor.xdhnxx = date;

            return descriptor;
        }

        public static T tbbjdo<T>(this T descriptor, DateTime? date) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }

            descriptor.xdhnxy = date;

            return descriptor;
        }

        /// <summary>
        /// Edits the publisher already in xdhnxz, creating one only if none exists. All four
        /// optional fields are overwritten, so a call with only a name resets cgxvdx, cgxvdv,
        /// cgxvdw and cgxvdy to null.
        /// </summary>
        public static T tbbjdp<T>(this T descriptor, string name, string version = null, string address = null, string description = null, byte[] image = null) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (name == null) {
                throw new ArgumentNullException(nameof(name)); }

            hknzau publisher = descriptor.xdhnxz;
            if (publisher == null) {
                publisher = new hknzau();
                descriptor.xdhnxz = publisher; }

            publisher.Name = name;
            publisher.cgxvdx = version;
            publisher.cgxvdv = address;
            publisher.cgxvdw = description;
            publisher.cgxvdy = image;

            return descriptor;
        }

        /// <summary>
        /// Same pattern for the product in xdhnya: the object is reused if present, and all four
        /// optional values are written even when null, so values from tbbjdh or an earlier call are
        /// replaced.
        /// </summary>
        public static T tbbjdq<T>(this T descriptor, string name, string version = null, string description = null, string owner = null, string notes = null) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (name == null) {
                throw new ArgumentNullException(nameof(name)); }

            hknzay product = descriptor.xdhnya;
            if (product == null) {
                product = new hknzay();
                descriptor.xdhnya = product; }

            product.Name = name;
            product.jsbkwj = version;
            product.jsbkwm = description;
            product.jsbkwl = owner;
            product.jsbkwk = notes;

            return descriptor;
        }

        /// <summary>
        /// Resets xdhnyc to exactly one entry, the name string of type hknyyj.
        /// </summary>
        public static T tbbjdr<T>(this T descriptor) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }

            descriptor.xdhnyc.Clear();
            descriptor.xdhnyc.Add(nameof(hknyyj));

            return descriptor;
        }

        /// <summary>
        /// Removes the entry equal to the name of hknyyh from xdhnyc, then appends each value not
        /// yet present. With xdhnyc holding "hknyyh" and values ("a", "b", "a"), the result is "a",
        /// "b", because the second "a" fails the Contains check once the first has been added.
        /// </summary>
        public static T tbbjds<T>(this T descriptor, params string[] values) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (values == null) {
                throw new ArgumentNullException(nameof(values)); }

            descriptor.xdhnyc.Remove(nameof(hknyyh));

            for (int index = 0; index < values.Length; index++) {
                string value = values[index];
                if (descriptor.xdhnyc.Contains(value)) {
                    continue;
                }

                descriptor.xdhnyc.Add(value);
            }

            return descriptor;
        }

        /// <summary>
        /// Adds one property; an existing property with the same name, compared by ordinal
        /// case-sensitive string equality, makes it throw InvalidOperationException with the list
        /// unchanged. A null value is accepted.
        /// </summary>
        public static T tbbjdt<T>(this T descriptor, string name, string value) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (name == null) {
                throw new ArgumentNullException(nameof(name)); }

            var existing = descriptor.xdhnye.FirstOrDefault(property => property.Name == name);
            if (existing != null) {
                throw new InvalidOperationException(); }

            descriptor.xdhnye.Add(new hknzan(name, value));

            return descriptor;
        }

        /// <summary>
        /// Entries are checked and added one at a time. If the third key clashes with an existing
        /// property, the first two are already in the list when InvalidOperationException is
        /// thrown.
        /// </summary>
        public static T tbbjdu<T>(this T descriptor, IDictionary<string, string> properties) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (properties == null) {
                throw new ArgumentNullException(nameof(properties)); }

            foreach (var pair in properties) {
                if (descriptor.xdhnye.FirstOrDefault(property => property.Name == pair.Key) != null) {
                    throw new InvalidOperationException(); }

                descriptor.xdhnye.Add(new hknzan(pair.Key, pair.Value)); }

            return descriptor;
        }

        /// <summary>
        /// Each element is checked against the list as it stands, including elements added earlier
        /// in this call, so two entries with the same Name in one array throw on the second.
        /// </summary>
        public static T tbbjdv<T>(this T descriptor, params hknzan[] properties) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (properties == null) {
                throw new ArgumentNullException(nameof(properties)); }

            for (int index = 0; index < properties.Length; index++) {
                var property = properties[index];
                if (descriptor.xdhnye.FirstOrDefault(existing => existing.Name == property.Name) != null) {
                    throw new InvalidOperationException(); }

                descriptor.xdhnye.Add(property); }

            return descriptor;
        }

        /// <summary>
        /// An attachment of the same name already present throws InvalidOperationException before
        /// anything is built. Otherwise a new hknzam gets the content type, bytes, thumbnail, date
        /// and an ukjdfo from hknyvl.Create("", 2), and is appended.
        /// </summary>
        public static T tbbjdw<T>(this T descriptor, string name, string contentType, byte[] content, DateTime? date = null, byte[] thumbnail = null) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (name == null) {
                throw new ArgumentNullException(nameof(name)); }

            var attachment = descriptor.xdhnyd.FirstOrDefault(existing => existing.Name == name);
            if (attachment != null) {
                throw new InvalidOperationException(); }

            attachment = new hknzam(name);
            attachment.pxjcns = contentType;
            attachment.pxjcnt = content;
            attachment.pxjcnu = thumbnail;
            attachment.ukjdfo = hknyvl.Create("", 2);
            attachment.ukjdfp = date;

            descriptor.xdhnyd.Add(attachment);

            return descriptor;
        }

        /// <summary>
        /// Appends a caller-built attachment as it stands. The name-uniqueness rule of tbbjdw is
        /// kept, but ukjdfo is not set here.
        /// </summary>
        public static T tbbjdx<T>(this T descriptor, hknzam attachment) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (attachment == null) {
                throw new ArgumentNullException(nameof(attachment)); }

            var existing = descriptor.xdhnyd.FirstOrDefault(item => item.Name == attachment.Name);
            if (existing != null) {
                throw new InvalidOperationException(); }

            descriptor.xdhnyd.Add(attachment);

            return descriptor;
        }

        /// <summary>
        /// As in tbbjdv, attachments are added one by one, so a clash partway through leaves the
        /// earlier ones in place.
        /// </summary>
        public static T tbbjdy<T>(this T descriptor, params hknzam[] attachments) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (attachments == null) {
                throw new ArgumentNullException(nameof(attachments)); }

            for (int index = 0; index < attachments.Length; index++) {
                var attachment = attachments[index];
                if (descriptor.xdhnyd.FirstOrDefault(existing => existing.Name == attachment.Name) != null) {
                    throw new InvalidOperationException(); }

                descriptor.xdhnyd.Add(attachment); }

            return descriptor;
        }

        /// <summary>
        /// Sections are matched only by Name and a clash throws ArgumentException rather than
        /// InvalidOperationException. GetOrAddSection matches by type instead, so a section added
        /// here is the one the typed setters edit if it is the first of its type in xdhnyf.
        /// </summary>
        public static T tbbjdz<T>(this T descriptor, params hknyyh[] sections) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (sections == null) {
                throw new ArgumentNullException(nameof(sections)); }

            for (int index = 0; index < sections.Length; index++) {
                var section = sections[index];
                if (descriptor.xdhnyf.FirstOrDefault(existing => existing.Name == section.Name) != null) {
                    throw new ArgumentException(); }

                descriptor.xdhnyf.Add(section); }

            return descriptor;
        }

        /// <summary>
        /// Writes key, value and date into the single hknyyj section, creating it on first use. A
        /// later call overwrites all three, and value defaults to an empty string rather than null.
        /// </summary>
        public static T tbbjea<T>(this T descriptor, string key, string value = "", DateTime? date = null) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (key == null) {
                throw new ArgumentNullException(nameof(key)); }

            var section = GetOrAddSection<hknyyj>(descriptor);
            section.hexawe = key;
            section.hexawd = value;
            section.ukjdfp = date;

            return descriptor;
        }

        /// <summary>
        /// A lifted comparison makes count &lt; 0 false for null, so null passes the check and
        /// leaves gldyuk and the section list untouched. Zero is stored, and negative values throw.
        /// </summary>
        public static T tbbjeb<T>(this T descriptor, int? count) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (count < 0) {
                throw new ArgumentOutOfRangeException(nameof(count)); }

            if (count != null) {
                GetOrAddSection<hknyym>(descriptor).gldyuk = count; }

            return descriptor;
        }

        /// <summary>
        /// Null leaves gldyuo as it was and creates no section. There is no range check, so a
        /// negative duration is stored.
        /// </summary>
        public static T tbbjec<T>(this T descriptor, TimeSpan? duration) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }

            if (duration != null) {
                GetOrAddSection<hknyym>(descriptor).gldyuo = duration; }

            return descriptor;
        }

        /// <summary>
        /// Unlike tbbjeb, zero is rejected: count 0 makes 0 &lt; 1 true and throws, while null
        /// skips both the check and the write.
        /// </summary>
        public static T tbbjed<T>(this T descriptor, int? count) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (count < 1) {
                throw new ArgumentOutOfRangeException(nameof(count)); }

            if (count != null) {
                GetOrAddSection<hknyym>(descriptor).gldyul = count; }

            return descriptor;
        }

        /// <summary>
        /// Same rule as tbbjed, applied to gldyum: values from 1 upward are stored, and null
        /// changes nothing.
        /// </summary>
        public static T tbbjee<T>(this T descriptor, int? count) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (count < 1) {
                throw new ArgumentOutOfRangeException(nameof(count)); }

            if (count != null) {
                GetOrAddSection<hknyym>(descriptor).gldyum = count; }

            return descriptor;
        }

        /// <summary>
        /// Stores value in csjojy of the hknyyl section, creating the section on the first call.
        /// </summary>
        public static T tbbjef<T>(this T descriptor, string value) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (value == null) {
                throw new ArgumentNullException(nameof(value)); }

            GetOrAddSection<hknyyl>(descriptor).csjojy = value;

            return descriptor;
        }

        /// <summary>
        /// tbbjeg, tbbjeh and tbbjei all write into the same hknyyn section.
        /// </summary>
        public static T tbbjeg<T>(this T descriptor, string value) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (value == null) {
                throw new ArgumentNullException(nameof(value)); }

            GetOrAddSection<hknyyn>(descriptor).ymkayu = value;

            return descriptor;
        }

        /// <summary>
        /// Sets ymkayw to true; none of these methods sets it back to false.
        /// </summary>
        public static T tbbjeh<T>(this T descriptor) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }

            GetOrAddSection<hknyyn>(descriptor).ymkayw = true;

            return descriptor;
        }

        public static T tbbjei<T>(this T descriptor, params string[] values) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (values == null) {
                throw new ArgumentNullException(nameof(values)); }

            // The section is fetched or created before the length check, so an empty call still
            // adds an hknyyn section but leaves ymkayv as it was.
            var section = GetOrAddSection<hknyyn>(descriptor);
            if (values.Length != 0) {
                // Values are joined with semicolons, so ("a", "b") stores "a;b"; a semicolon
                // inside a value is not escaped.
                section.ymkayv = string.Join(";", values); }

            return descriptor;
        }

        /// <summary>
        /// Overwrites target from source. The four scalar fields are assigned directly, while
        /// publisher, product, properties and attachments go through their constructors that take
        /// another instance, and sections go through hknyza.coonyq. A null publisher or product in
        /// source becomes null in target, and xdhnyc is not copied, so it keeps the target's
        /// entries.
        /// </summary>
        public static T tbbjej<T>(this T target, T source) where T : hknzas {
            if (target == null) {
                throw new ArgumentNullException(nameof(target)); }
            if (source == null) {
                throw new ArgumentNullException(nameof(source)); }

            target.xdhnxu = source.xdhnxu;
            target.xdhnxw = source.xdhnxw;
            target.xdhnxx = source.xdhnxx;
            target.xdhnxv = source.xdhnxv;

            var publisher = source.xdhnxz;
            if (publisher == null) {
                target.xdhnxz = null; }
            else {
                target.xdhnxz = new hknzau(source.xdhnxz); }

            // Each target list is cleared before refilling, so nothing the target held in xdhnyb,
            // xdhnye, xdhnyd or xdhnyf survives the copy.
            var identifiers = target.xdhnyb;
            identifiers.Clear();
            foreach (var identifier in source.xdhnyb) {
                target.xdhnyb.Add(identifier); }

            if (source.xdhnya == null) {
                target.xdhnya = null; }
            else {
                target.xdhnya = new hknzay(source.xdhnya); }

            target.xdhnye.Clear();
            foreach (var property in source.xdhnye) {
                target.xdhnye.Add(new hknzan(property)); }

            target.xdhnyd.Clear();
            foreach (var attachment in source.xdhnyd) {
                target.xdhnyd.Add(new hknzam(attachment)); }

            target.xdhnyf.Clear();
            foreach (var section in source.xdhnyf) {
                target.xdhnyf.Add(hknyza.coonyq(section)); }

            return target;
        }

        /// <summary>
        /// Writes both values into the hknyyk section; secondary defaults to null, so leaving it
        /// out clears a value set earlier.
        /// </summary>
        public static T tbbjek<T>(this T descriptor, string primary, string secondary = null) where T : hknzas {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }

            var section = GetOrAddSection<hknyyk>(descriptor);
            section.ogaajd = primary;
            section.ogaaje = secondary;

            return descriptor;
        }

        /// <summary>
        /// Only an hknyvx package is handled, by passing format to its wawcmt; any other hknyvp
        /// type throws ArgumentException.
        /// </summary>
        public static string tbbjel(this hknyvp package, string format = "") {
            if (package == null) {
                throw new ArgumentNullException(nameof(package)); }
            if (package is hknyvx) {
                return ((hknyvx) package).wawcmt(format); }

            throw new ArgumentException(nameof(package));
        }

        /// <summary>
        /// Creates a package for the descriptor through tbbjeq and stores the key in icjdqa before
        /// calling qedfyz, so qedfyz runs with the key already set.
        /// </summary>
        public static hknyvp tbbjem(this hknzas descriptor, hknywc key) {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }

            var package = tbbjeq(descriptor);
            package.icjdqa = key;
            package.qedfyz();

            return package;
        }

        /// <summary>
        /// Both strings must be non-null and non-empty. They are turned into a key by
        /// hknyuy.yajcoc, and the work continues in tbbjem.
        /// </summary>
        public static hknyvp tbbjen(this hknzas descriptor, string keyText, string password) {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (keyText == null) {
                throw new ArgumentNullException(nameof(keyText)); }
            if (keyText.Length == 0) {
                throw new ArgumentException(nameof(keyText)); }
            if (password == null) {
                throw new ArgumentNullException(nameof(password)); }
            if (password.Length == 0) {
                throw new ArgumentException(nameof(password)); }

            var key = hknyuy.yajcoc(keyText, password);
            return tbbjem(descriptor, key);
        }

        /// <summary>
        /// Creates a package as tbbjem does but calls qedfza instead, throwing ArgumentException
        /// when it returns false.
        /// </summary>
        public static hknyvp tbbjeo(this hknzas descriptor, hknywc key) {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }

            var package = tbbjeq(descriptor);
            package.icjdqa = key;

            if (!package.qedfza()) {
                throw new ArgumentException(); }

            return package;
        }

        /// <summary>
        /// Builds the key from keyText alone, passing null as the second argument to hknyuy.yajcoc,
        /// then hands over to tbbjeo.
        /// </summary>
        public static hknyvp tbbjep(this hknzas descriptor, string keyText) {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }
            if (keyText == null) {
                throw new ArgumentNullException(nameof(keyText)); }
            if (keyText.Length == 0) {
                throw new ArgumentException(nameof(keyText)); }

            var key = hknyuy.yajcoc(keyText, null);
            return tbbjeo(descriptor, key);
        }

        /// <summary>
        /// Closes hknyvo&lt;&gt; over the descriptor's runtime type, not T, so the factory lookup
        /// uses the exact derived type. A null result from hknywi.kytmnu.yewtlx throws
        /// InvalidOperationException.
        /// </summary>
        public static hknyvp tbbjeq(this hknzas descriptor) {
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }

            var genericFactoryType = typeof(hknyvo<>);
            var factoryType = genericFactoryType.MakeGenericType(descriptor.GetType());

            var factory = hknywi.kytmnu.yewtlx(factoryType);
            if (factory == null) {
                throw new InvalidOperationException(); }

            // GetInterfaceMap throws ArgumentException when the factory's type does not implement
            // hknyvn. The first method of the interface is then invoked with no arguments, so that
            // method must take none.
            var interfaceType = factory.GetType().GetInterfaceMap(typeof(hknyvn)).InterfaceType;
            if (interfaceType == null) {
                throw new InvalidOperationException(); }

            var createMethod = interfaceType.GetMethods().FirstOrDefault();
            if (createMethod == null) {
                throw new InvalidOperationException(); }

            // The result is cast to hknyvp and, when not null, given the descriptor through qedfyw
            // before it is returned.
            var package = (hknyvp) createMethod.Invoke(factory, null);
            if (package != null) {
                package.qedfyw(descriptor); }

            return package;
        }

        /// <summary>
        /// Calls qedfyw with the descriptor on an existing package and returns the package as its
        /// own type T.
        /// </summary>
        public static T tbbjer<T>(this T package, hknzas descriptor) where T : hknyvp {
            if (package == null) {
                throw new ArgumentNullException(nameof(package)); }
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }

            package.qedfyw(descriptor);

            return package;
        }

        /// <summary>
        /// Same shape as tbbjer, but calls qedfyx.
        /// </summary>
        public static T tbbjes<T>(this T package, hknzas descriptor) where T : hknyvp {
            if (package == null) {
                throw new ArgumentNullException(nameof(package)); }
            if (descriptor == null) {
                throw new ArgumentNullException(nameof(descriptor)); }

            package.qedfyx(descriptor);

            return package;
        }

        /// <summary>
        /// Replaces any key already on the package, then calls qedfyz.
        /// </summary>
        public static hknyvp tbbjet(this hknyvp package, hknywc key) {
            if (package == null) {
                throw new ArgumentNullException(nameof(package)); }
            if (key == null) {
                throw new ArgumentNullException(nameof(key)); }

            package.icjdqa = key;
            package.qedfyz();

            return package;
        }

        /// <summary>
        /// Same checks as tbbjen, but the derived key is stored on the package passed in rather
        /// than on a newly created one.
        /// </summary>
        public static hknyvp tbbjeu(this hknyvp package, string keyText, string password) {
            if (package == null) {
                throw new ArgumentNullException(nameof(package)); }
            if (keyText == null) {
                throw new ArgumentNullException(nameof(keyText)); }
            if (keyText.Length == 0) {
                throw new ArgumentException(nameof(keyText)); }
            if (password == null) {
                throw new ArgumentNullException(nameof(password)); }
            if (password.Length == 0) {
                throw new ArgumentException(nameof(password)); }

            package.icjdqa = hknyuy.yajcoc(keyText, password);
            package.qedfyz();

            return package;
        }

        /// <summary>
        /// Requires a key already in icjdqa, as the methods above set it. A missing key and a false
        /// result from qedfza both throw ArgumentException.
        /// </summary>
        public static hknyvp tbbjev(this hknyvp package) {
            if (package == null) {
                throw new ArgumentNullException(nameof(package)); }

            var key = package.icjdqa;
            if (key == null) {
                throw new ArgumentException(); }

            if (!package.qedfza()) {
                throw new ArgumentException(); }

            return package;
        }

        public static hknyvp tbbjew(this hknyvp package, string path) {
            if (package == null) {
                throw new ArgumentNullException(nameof(package)); }
            if (path == null) {
                throw new ArgumentNullException(nameof(path)); }

            // The file is opened read-only with FileShare.None, so opening fails while another
            // handle has it open. The stream is closed when the using block ends, even if qedfyu
            // throws.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None)) {
                package.qedfyu(stream);
            }

            return package;
        }

        public static T tbbjex<T>(this T package, string path) where T : hknyvp {
            if (package == null) {
                throw new ArgumentNullException(nameof(package)); }
            if (path == null) {
                throw new ArgumentNullException(nameof(path)); }

            // FileMode.Create makes a new file or truncates an existing one before qedfyv writes
            // to it, so a failed write can leave the old contents gone.
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None)) {
                package.qedfyv(stream);
            }

            return package;
        }

        /// <summary>
        /// Returns the first section in xdhnyf that is a TSection, derived types included because
        /// OfType matches them. Only when none exists is a new one created, given ukjdfo from
        /// hknyvl.Create("", 2) and appended, so repeated setters edit one shared section.
        /// </summary>
        private static TSection GetOrAddSection<TSection>(this hknzas descriptor) where TSection : hknyyh, new() {
            var section = descriptor.xdhnyf.OfType<TSection>().FirstOrDefault();
            if (section == null) {
                section = new TSection();
                section.ukjdfo = hknyvl.Create("", 2);
                descriptor.xdhnyf.Add(section);
            }

            return section;
        }
    }
}
