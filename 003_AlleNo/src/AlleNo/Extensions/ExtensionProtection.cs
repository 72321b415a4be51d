/*
 * Builds two sets of shared Extension values once, when each class is initialized. In
 * ExtensionProtection, every field except the last two gets its text by decoding a stored string
 * with StringCipher and a key from CipherKeys. All of these except TOOLTIP put TOOLTIP's string
 * form in front of their own decoded suffix, so TOOLTIP serves as a common prefix.
 * ExtensionStreams decodes its four values separately, with no shared prefix. Callers only read
 * these static readonly fields, and nothing changes them after initialization.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// Abstract with only a protected constructor, so it cannot be created directly; its fields are
    /// reached through the type name.
    /// </summary>
    internal abstract class ExtensionProtection
    {
        /// <summary>
        /// Must remain the first field. Static initializers run in textual order, and every decoded
        /// field below reads TOOLTIP while building its own text.
        /// </summary>
        public static readonly Extension TOOLTIP = new Extension(StringCipher.Decode(EncodedStrings.Get(229893), CipherKeys.Get(155)));
        /// <summary>
        /// If TOOLTIP were still unassigned, TOOLTIP?.ToString() would yield null, and C#
        /// concatenation treats null as an empty string. Moving TOOLTIP below this line would
        /// therefore quietly build HYPERLINK from its suffix alone instead of failing. Each entry
        /// pairs its own encoded-string index with a key index, and changing either one changes the
        /// decoded text.
        /// </summary>
        public static readonly Extension HYPERLINK = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230113), CipherKeys.Get(2921)));
        public static readonly Extension UNDERLINE = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230104), CipherKeys.Get(2922)));
        public static readonly Extension TEXT = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230111), CipherKeys.Get(2923)));
        public static readonly Extension ICONSET = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230102), CipherKeys.Get(2924)));
        public static readonly Extension COLORSCALE = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230093), CipherKeys.Get(2925)));
        public static readonly Extension FILETYPE = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230084), CipherKeys.Get(364)));
        public static readonly Extension MESSAGE = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230075), CipherKeys.Get(2926)));
        public static readonly Extension TITLE = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230066), CipherKeys.Get(2927)));
        public static readonly Extension SIZE = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230057), CipherKeys.Get(2928)));
        public static readonly Extension CREATEFILE = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230048), CipherKeys.Get(1904)));
        public static readonly Extension CRON = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230042), CipherKeys.Get(2929)));
        public static readonly Extension FRAMETYPE = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230036), CipherKeys.Get(2930)));
        public static readonly Extension BLOCK = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230030), CipherKeys.Get(2931)));
        public static readonly Extension FORMTYPE = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230264), CipherKeys.Get(2932)));
        public static readonly Extension VALUE = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230258), CipherKeys.Get(1893)));
        public static readonly Extension DATETIME = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230252), CipherKeys.Get(2933)));
        public static readonly Extension CHAR = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230246), CipherKeys.Get(1876)));
        public static readonly Extension BOOLEAN = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230224), CipherKeys.Get(209)));
        public static readonly Extension STRING = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230218), CipherKeys.Get(2934)));
        public static readonly Extension NUMBER = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230212), CipherKeys.Get(1720)));
        public static readonly Extension HELP = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230206), CipherKeys.Get(2935)));
        public static readonly Extension FORM = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230184), CipherKeys.Get(2936)));
        public static readonly Extension OPERATION = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230178), CipherKeys.Get(2937)));
        public static readonly Extension COMMAND = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230172), CipherKeys.Get(2938)));
        public static readonly Extension ARGUMENTS = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230166), CipherKeys.Get(240)));
        public static readonly Extension UNIT = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230144), CipherKeys.Get(2939)));
        public static readonly Extension STYLE = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230394), CipherKeys.Get(2940)));
        public static readonly Extension ICONVALUE = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230388), CipherKeys.Get(2941)));
        public static readonly Extension COLORVALUE = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230382), CipherKeys.Get(2942)));
        public static readonly Extension COLOR = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230360), CipherKeys.Get(2510)));
        public static readonly Extension COUNTTEXT = new Extension(TOOLTIP?.ToString() + StringCipher.Decode(EncodedStrings.Get(230354), CipherKeys.Get(2943)));
        /// <summary>
        /// These two reuse instances already held by ExtensionDefaults rather than building new
        /// ones. They therefore get no TOOLTIP prefix here, and whatever text they carry comes from
        /// ExtensionDefaults.
        /// </summary>
        public static readonly Extension ARGUMENT = ExtensionDefaults.Argument;
        public static readonly Extension UNITS = ExtensionDefaults.Units;

        /// <summary>
        /// Protected so that only derived types can call it; the class holds no instance state.
        /// </summary>
        protected ExtensionProtection()
        {
        }
    }

    /// <summary>
    /// Follows the same constant-holder pattern as ExtensionProtection. Here each value is decoded
    /// from its own string and key alone, so no field depends on another and their order does not
    /// matter.
    /// </summary>
    internal abstract class ExtensionStreams
    {
        /// <summary>
        /// Decoding happens once, during type initialization, rather than on each read of the
        /// field.
        /// </summary>
        public static readonly Extension closeable = new Extension(StringCipher.Decode(EncodedStrings.Get(230348), CipherKeys.Get(2944)));
        public static readonly Extension readable = new Extension(StringCipher.Decode(EncodedStrings.Get(230281), CipherKeys.Get(1651)));
        public static readonly Extension writable = new Extension(StringCipher.Decode(EncodedStrings.Get(229456), CipherKeys.Get(2945)));
        public static readonly Extension seekable = new Extension(StringCipher.Decode(EncodedStrings.Get(229415), CipherKeys.Get(2946)));

        /// <summary>
        /// Protected for the same reason as in ExtensionProtection: the type is never instantiated
        /// on its own.
        /// </summary>
        protected ExtensionStreams()
        {
        }
    }
}
