/*
 * Builds a fixed set of TypeRegistry entries, each passing four values to the TypeExtensions base,
 * and indexes some of them by their second value. The static constructor creates a shared
 * dictionary and then constructs twenty-nine entries, each stored in its own public static field.
 * The instance constructor adds an entry to the dictionary only when it has a conversion type and
 * its key is not yet present. GetType reads that dictionary and returns null for keys with no
 * entry.
 */
namespace IronXL.Extensions
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Type extensions.
    /// </summary>
    internal sealed class TypeRegistry : TypeExtensions {
        
        /// <summary>
        /// Dictionary of type registry
        /// </summary>
        protected static Dictionary<string, TypeRegistry> registry;

        /// <summary>
        /// Each of these fields holds the instance built for it in the static constructor. The
        /// dictionary keeps its own reference, so replacing a field does not change what GetType
        /// returns.
        /// </summary>
        public static TypeRegistry Format01;

        public static TypeRegistry Format02;

        public static TypeRegistry Format03;

        public static TypeRegistry Format04;

        public static TypeRegistry Format05;

        public static TypeRegistry Format06;

        public static TypeRegistry Format07;

        public static TypeRegistry Format08;

        public static TypeRegistry Format09;

        public static TypeRegistry Format10;

        public static TypeRegistry Format11;

        public static TypeRegistry Format12;

        public static TypeRegistry Format13;

        public static TypeRegistry Format14;

        public static TypeRegistry Format15;

        public static TypeRegistry Format16;

        public static TypeRegistry Format17;

        public static TypeRegistry Format18;

        public static TypeRegistry Format19;

        public static TypeRegistry Format20;

        public static TypeRegistry Format21;

        public static TypeRegistry Format22;

        public static TypeRegistry Format23;

        public static TypeRegistry Format24;

        public static TypeRegistry Format25;

        public static TypeRegistry Format26;

        public static TypeRegistry Format27;

        public static TypeRegistry Format28;

        public static TypeRegistry Format29;

        /// <summary>
        /// Private constructor, called here only from the static constructor. It forwards all four
        /// values to the base first, then decides whether to index the new instance under MIMEType.
        /// </summary>
        TypeRegistry(string FileExtension,
        string MIMEType,
        string Category,
        Type conversionType)
        : base(FileExtension, MIMEType, Category, conversionType)
        {
            // A null conversionType leaves the entry unindexed, so entries such as Format01
            // through Format05 are reachable only through their fields.
            if (conversionType is null)
                return;
            // The first registration wins. A later entry with an equal key is skipped rather than
            // replacing the stored one or making Add throw. A null MIMEType would make ContainsKey
            // throw ArgumentNullException.
            if (!registry.ContainsKey(MIMEType))
                registry.Add(MIMEType, this);
        }

        /// <summary>
        /// Gets the registered entry for the specified key.
        /// </summary>
        /// <param name="MIMEType">The key the entry was registered under.</param>
        /// <returns>The registered entry, or null if none was registered for the key.</returns>
        public static TypeRegistry GetType(string MIMEType)
        {
            // Looks the key up in ContainsKey and again through the indexer, and default here is
            // null. A null argument throws ArgumentNullException rather than returning null.
            return registry.ContainsKey(MIMEType) ? registry[MIMEType] : default;
        }

        /// <summary>
        /// Runs once, before any static member is first used. Its order matters because every
        /// constructor call reads the registry.
        /// </summary>
        static TypeRegistry()
        {
            // Must run before any entry is built, since the instance constructor calls
            // registry.ContainsKey and would throw NullReferenceException on a null field.
            registry = new Dictionary<string,TypeRegistry>();
            Format01 = new TypeRegistry(StringDecoder.Decode("", 61058), StringDecoder.Decode("", 61352), StringDecoder.Decode("", 58311), null);
            Format02 = new TypeRegistry(StringDecoder.Decode("", 61587), StringDecoder.Decode("", 61352), StringDecoder.Decode("", 58311), null);
            Format03 = new TypeRegistry(StringDecoder.Decode("", 58516), StringDecoder.Decode("", 61352), StringDecoder.Decode("", 58311), null);
            Format04 = new TypeRegistry(StringDecoder.Decode("", 62151), StringDecoder.Decode("", 61352), StringDecoder.Decode("", 58311), null);
            Format05 = new TypeRegistry(StringDecoder.Decode("", 61696), StringDecoder.Decode("", 62724), StringDecoder.Decode("", 58573), null);
            // Format06 is the first entry with a handler type, so it is the first added to the
            // dictionary. Entries 06, 08, 09, 11, 12 and 16 each name their own handler type.
            Format06 = new TypeRegistry(StringDecoder.Decode("", 58550), StringDecoder.Decode("", 60669), StringDecoder.Decode("", 63263), typeof(Format06Handler));
            Format07 = new TypeRegistry(StringDecoder.Decode("", 61491), StringDecoder.Decode("", 60355), StringDecoder.Decode("", 63094), null);
            Format08 = new TypeRegistry(StringDecoder.Decode("", 58597), StringDecoder.Decode("", 62565), StringDecoder.Decode("", 61098), typeof(Format08Handler));
            Format09 = new TypeRegistry(StringDecoder.Decode("", 58823), StringDecoder.Decode("", 57574), StringDecoder.Decode("", 62661), typeof(Format09Handler));
            Format10 = new TypeRegistry(StringDecoder.Decode("", 63609), StringDecoder.Decode("", 60492), StringDecoder.Decode("", 60188), null);
            Format11 = new TypeRegistry(StringDecoder.Decode("", 59829), StringDecoder.Decode("", 62472), StringDecoder.Decode("", 57551), typeof(Format11Handler));
            Format12 = new TypeRegistry(StringDecoder.Decode("", 62995), StringDecoder.Decode("", 61006), StringDecoder.Decode("", 60147), typeof(Format12Handler));
            Format13 = new TypeRegistry(StringDecoder.Decode("", 61146), StringDecoder.Decode("", 57994), StringDecoder.Decode("", 58316), null);
            // Format14, Format15 and Format17 pass null for the first and third values and have no
            // handler type, so they are never indexed.
            Format14 = new TypeRegistry(null, StringDecoder.Decode("", 59059), null, null);
            Format15 = new TypeRegistry(null, StringDecoder.Decode("", 59124), null, null);
            Format16 = new TypeRegistry(StringDecoder.Decode("", 60534), StringDecoder.Decode("", 59645), StringDecoder.Decode("", 61378), typeof(Format16Handler));
            Format17 = new TypeRegistry(null, StringDecoder.Decode("", 63657), null, null);
            // Format18 through Format28 share SharedFormatHandler and pass the same decoding
            // arguments for their key. If those arguments give equal keys, only Format18 is
            // stored, and GetType returns it for that key.
            Format18 = new TypeRegistry(StringDecoder.Decode("", 58357), StringDecoder.Decode("", 61624), StringDecoder.Decode("", 61190), typeof(SharedFormatHandler));
            Format19 = new TypeRegistry(StringDecoder.Decode("", 60326), StringDecoder.Decode("", 61624), StringDecoder.Decode("", 63073), typeof(SharedFormatHandler));
            Format20 = new TypeRegistry(StringDecoder.Decode("", 57914), StringDecoder.Decode("", 61624), StringDecoder.Decode("", 59668), typeof(SharedFormatHandler));
            Format21 = new TypeRegistry(StringDecoder.Decode("", 63111), StringDecoder.Decode("", 61624), StringDecoder.Decode("", 58845), typeof(SharedFormatHandler));
            Format22 = new TypeRegistry(StringDecoder.Decode("", 59742), StringDecoder.Decode("", 61624), StringDecoder.Decode("", 60324), typeof(SharedFormatHandler));
            Format23 = new TypeRegistry(StringDecoder.Decode("", 61699), StringDecoder.Decode("", 61624), StringDecoder.Decode("", 61244), typeof(SharedFormatHandler));
            Format24 = new TypeRegistry(StringDecoder.Decode("", 62260), StringDecoder.Decode("", 61624), StringDecoder.Decode("", 60950), typeof(SharedFormatHandler));
            Format25 = new TypeRegistry(StringDecoder.Decode("", 59721), StringDecoder.Decode("", 61624), StringDecoder.Decode("", 59814), typeof(SharedFormatHandler));
            Format26 = new TypeRegistry(StringDecoder.Decode("", 63034), StringDecoder.Decode("", 61624), StringDecoder.Decode("", 58276), typeof(SharedFormatHandler));
            Format27 = new TypeRegistry(StringDecoder.Decode("", 63740), StringDecoder.Decode("", 61624), StringDecoder.Decode("", 61020), typeof(SharedFormatHandler));
            Format28 = new TypeRegistry(StringDecoder.Decode("", 62296), StringDecoder.Decode("", 61624), StringDecoder.Decode("", 62442), typeof(SharedFormatHandler));
            // Format29 uses that same key with no handler type, so the constructor returns before
            // touching the dictionary. A lookup for this key never yields Format29.
            Format29 = new TypeRegistry(null, StringDecoder.Decode("", 61624), null, null);
        }
    }
}
