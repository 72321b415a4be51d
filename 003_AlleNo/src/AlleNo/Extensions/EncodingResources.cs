/*
 * Looks up localized message strings for the code page encoding support from a lazily created
 * ResourceManager and formats them with arguments. Each ResourceNNN property passes a number to
 * StringDecoder.bvtfwe to get a key, then hands that key to GetResourceString, which reads the
 * shared ResourceManager and returns null if the resources cannot be found. The Format overloads
 * normally run string.Format on a format string the caller has already fetched. When
 * usingResourceKeys is set, they instead join the format and its arguments with a separator string
 * from bvtfwe, so the output still holds the key and every value. The flag and the manager are the
 * only shared state, and the manager is created on first use.
 */
using System;
using System.Resources;
using StringDecoder = AlleNo.qqytdy;

namespace AlleNo.Extensions
{
    /// <summary>Provides the resource strings of the code page encoding support.</summary>
    internal static class EncodingResources
    {
        #region Fields

        /// <summary>
        /// When true, GetResourceString returns keys unchanged without touching the
        /// ResourceManager, and Format joins its pieces instead of filling placeholders. As a
        /// static readonly field with no initializer here, it can be set only during this type's
        /// static initialization and then stays fixed.
        /// </summary>
        private static readonly bool usingResourceKeys;

        /// <summary>
        /// Backing field for the ResourceManager property. It is null until that property first
        /// runs, so other code must read the property, not this field, to get a usable manager.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceManager;

        #endregion

        #region Methods

        /// <summary>
        /// Every lookup and every Format overload checks this single accessor, so the key-mode
        /// decision is made in one place.
        /// </summary>
        private static bool UsingResourceKeys()
        {
            return usingResourceKeys;
        }

        internal static string GetResourceString(string resourceKey)
        {
            // In key mode the key itself comes back, even when the resources hold a value for it.
            if (UsingResourceKeys())
            {
                return resourceKey;
            }

            // It stays null if GetString throws below, so a missing resource file and a missing
            // key give the same null result to the caller.
            string resourceString = null;
            try
            {
                // ResourceManager.GetString returns null for a key that is absent from the
                // resource set. It throws MissingManifestResourceException when no resources for
                // the type's base name can be found in the assembly, which is caught and ignored
                // here.
                resourceString = ResourceManager.GetString(resourceKey);
            }
            catch (MissingManifestResourceException)
            {
            }

            return resourceString;
        }

        /// <summary>
        /// Gives callers a non-null fallback in place of the one-argument lookup's possible null.
        /// </summary>
        internal static string GetResourceString(string resourceKey, string defaultString)
        {
            string a;
            // The default wins in two cases: the lookup gave null, or it gave back the key itself,
            // as it does in key mode. For example, with key mode on and key "K", GetResourceString
            // returns "K", which equals resourceKey, so defaultString is returned. A stored value
            // that differs from its key is returned as is.
            return (a = GetResourceString(resourceKey)) == null || resourceKey == a ? defaultString : a;
        }

        internal static string Format(string resourceFormat, object p1)
        {
            // In key mode the result is resourceFormat, then the separator from bvtfwe(1000134),
            // then p1.ToString(), so the result still shows the key and value even when the text
            // has no placeholders. Otherwise string.Format fills {0} and throws FormatException if
            // the format string is malformed.
            return UsingResourceKeys()
                ? string.Join(StringDecoder.bvtfwe(1000134), new object[] { resourceFormat, p1 })
                : string.Format(resourceFormat, p1);
        }

        internal static string Format(string resourceFormat, object p1, object p2)
        {
            // Same rule as the one-argument overload, with p1 and p2 in order after the format and
            // a separator from bvtfwe(1000153) between the three pieces.
            return UsingResourceKeys()
                ? string.Join(StringDecoder.bvtfwe(1000153), new object[] { resourceFormat, p1, p2 })
                : string.Format(resourceFormat, p1, p2);
        }

        internal static string Format(string resourceFormat, object p1, object p2, object p3)
        {
            // Same pattern for three values, with the separator taken from bvtfwe(1000156).
            return UsingResourceKeys()
                ? string.Join(StringDecoder.bvtfwe(1000156), new object[] { resourceFormat, p1, p2, p3 })
                : string.Format(resourceFormat, p1, p2, p3);
        }

        internal static string Format(string resourceFormat, params object[] args)
        {
            // A null args array returns resourceFormat untouched in both modes, before any Format
            // or Join call can run. In key mode the separator from bvtfwe(1000159) goes between
            // the format and the first value and also between each pair of values. For example,
            // format F and args {1, 2} give F, separator, 1, separator, 2. An empty array in key
            // mode gives F followed by one separator.
            return args == null
                ? resourceFormat
                : UsingResourceKeys()
                    ? resourceFormat + StringDecoder.bvtfwe(1000159) + string.Join(StringDecoder.bvtfwe(1000159), args)
                    : string.Format(resourceFormat, args);
        }

        internal static string Format(IFormatProvider provider, string resourceFormat, object p1)
        {
            // The provider only affects the string.Format branch. In key mode it is ignored, and
            // values are turned into text by string.Join through their own ToString.
            return UsingResourceKeys()
                ? string.Join(StringDecoder.bvtfwe(1000146), new object[] { resourceFormat, p1 })
                : string.Format(provider, resourceFormat, p1);
        }

        internal static string Format(IFormatProvider provider, string resourceFormat, object p1, object p2)
        {
            // Same as the non-provider two-value overload, except that the key-mode separator
            // comes from bvtfwe(1000149) and the provider controls culture formatting in the
            // normal branch.
            return UsingResourceKeys()
                ? string.Join(StringDecoder.bvtfwe(1000149), new object[] { resourceFormat, p1, p2 })
                : string.Format(provider, resourceFormat, p1, p2);
        }

        internal static string Format(IFormatProvider provider, string resourceFormat, object p1, object p2, object p3)
        {
            // Three-value provider form, with its key-mode separator from bvtfwe(1000232).
            return UsingResourceKeys()
                ? string.Join(StringDecoder.bvtfwe(1000232), new object[] { resourceFormat, p1, p2, p3 })
                : string.Format(provider, resourceFormat, p1, p2, p3);
        }

        internal static string Format(IFormatProvider provider, string resourceFormat, params object[] args)
        {
            // Follows the params overload without a provider: null args returns the format
            // unchanged, and key mode puts the separator from bvtfwe(1000235) before and between
            // the values. Only the normal branch passes the provider to string.Format.
            return args == null
                ? resourceFormat
                : UsingResourceKeys()
                    ? resourceFormat + StringDecoder.bvtfwe(1000235) + string.Join(StringDecoder.bvtfwe(1000235), args)
                    : string.Format(provider, resourceFormat, args);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Created on the first read and kept in resourceManager after that. The Type constructor
        /// takes its base name from the full name of FxResources.System.Text.Encoding.CodePages.SR
        /// and searches that type's assembly, so the resource file must match that name or lookups
        /// throw the exception that GetResourceString catches.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager => resourceManager ?? (resourceManager =
            new global::System.Resources.ResourceManager(typeof(global::FxResources.System.Text.Encoding.CodePages
                .SR)));

        /// <summary>
        /// Each property repeats the bvtfwe call and the lookup on every read, and nothing is
        /// cached in this class. A missing key or resource file gives null, not an empty string.
        /// </summary>
        internal static string Resource001 => GetResourceString(StringDecoder.bvtfwe(1000238));

        internal static string Resource002 => GetResourceString(StringDecoder.bvtfwe(1000241));

        internal static string Resource003 => GetResourceString(StringDecoder.bvtfwe(1000210));

        internal static string Resource004 => GetResourceString(StringDecoder.bvtfwe(1000304));

        internal static string Resource005 => GetResourceString(StringDecoder.bvtfwe(1000276));

        internal static string Resource006 => GetResourceString(StringDecoder.bvtfwe(1000368));

        internal static string Resource007 => GetResourceString(StringDecoder.bvtfwe(1000425));

        internal static string Resource008 => GetResourceString(StringDecoder.bvtfwe(1000397));

        internal static string Resource009 => GetResourceString(StringDecoder.bvtfwe(1002533));

        internal static string Resource010 => GetResourceString(StringDecoder.bvtfwe(1002526));

        internal static string Resource011 => GetResourceString(StringDecoder.bvtfwe(1002614));

        internal static string Resource012 => GetResourceString(StringDecoder.bvtfwe(1002583));

        internal static string Resource013 => GetResourceString(StringDecoder.bvtfwe(1002674));

        internal static string Resource014 => GetResourceString(StringDecoder.bvtfwe(1002642));

        internal static string Resource015 => GetResourceString(StringDecoder.bvtfwe(1002747));

        internal static string Resource016 => GetResourceString(StringDecoder.bvtfwe(1002713));

        internal static string Resource017 => GetResourceString(StringDecoder.bvtfwe(1002786));

        /// <summary>
        /// The numbers passed to bvtfwe do not rise with the property names. Only the key string
        /// returned for a number decides which resource is read, so reordering these lines does not
        /// change any result.
        /// </summary>
        internal static string Resource018 => GetResourceString(StringDecoder.bvtfwe(1002766));

        internal static string Resource019 => GetResourceString(StringDecoder.bvtfwe(1002770));

        internal static string Resource020 => GetResourceString(StringDecoder.bvtfwe(1002855));

        internal static string Resource021 => GetResourceString(StringDecoder.bvtfwe(1002828));

        internal static string Resource022 => GetResourceString(StringDecoder.bvtfwe(1002833));

        internal static string Resource023 => GetResourceString(StringDecoder.bvtfwe(1002918));

        internal static string Resource024 => GetResourceString(StringDecoder.bvtfwe(1002891));

        internal static string Resource025 => GetResourceString(StringDecoder.bvtfwe(1002896));

        internal static string Resource026 => GetResourceString(StringDecoder.bvtfwe(1002981));

        internal static string Resource027 => GetResourceString(StringDecoder.bvtfwe(1002954));

        internal static string Resource028 => GetResourceString(StringDecoder.bvtfwe(1002975));

        internal static string Resource029 => GetResourceString(StringDecoder.bvtfwe(1003044));

        internal static string Resource030 => GetResourceString(StringDecoder.bvtfwe(1003017));

        internal static string Resource031 => GetResourceString(StringDecoder.bvtfwe(1003038));

        internal static string Resource032 => GetResourceString(StringDecoder.bvtfwe(1003107));

        internal static string Resource033 => GetResourceString(StringDecoder.bvtfwe(1003080));

        internal static string Resource034 => GetResourceString(StringDecoder.bvtfwe(1003101));

        internal static string Resource035 => GetResourceString(StringDecoder.bvtfwe(1003170));

        internal static string Resource036 => GetResourceString(StringDecoder.bvtfwe(1003191));

        internal static string Resource037 => GetResourceString(StringDecoder.bvtfwe(1003164));

        internal static string Resource038 => GetResourceString(StringDecoder.bvtfwe(1003233));

        internal static string Resource039 => GetResourceString(StringDecoder.bvtfwe(1003254));

        internal static string Resource040 => GetResourceString(StringDecoder.bvtfwe(1003227));

        internal static string Resource041 => GetResourceString(StringDecoder.bvtfwe(1003296));

        internal static string Resource042 => GetResourceString(StringDecoder.bvtfwe(1003317));

        internal static string Resource043 => GetResourceString(StringDecoder.bvtfwe(1003290));

        internal static string Resource044 => GetResourceString(StringDecoder.bvtfwe(1003375));

        internal static string Resource045 => GetResourceString(StringDecoder.bvtfwe(1003380));

        internal static string Resource046 => GetResourceString(StringDecoder.bvtfwe(1003354));

        internal static string Resource047 => GetResourceString(StringDecoder.bvtfwe(1003424));

        internal static string Resource048 => GetResourceString(StringDecoder.bvtfwe(1003446));

        internal static string Resource049 => GetResourceString(StringDecoder.bvtfwe(1003420));

        internal static string Resource050 => GetResourceString(StringDecoder.bvtfwe(1003490));

        internal static string Resource051 => GetResourceString(StringDecoder.bvtfwe(1003464));

        internal static string Resource052 => GetResourceString(StringDecoder.bvtfwe(1003486));

        /// <summary>
        /// This block uses a lower number range than the properties above it. As everywhere in this
        /// list, changing a number changes which key is looked up, not just the property's
        /// position.
        /// </summary>
        internal static string Resource053 => GetResourceString(StringDecoder.bvtfwe(1001508));

        internal static string Resource054 => GetResourceString(StringDecoder.bvtfwe(1001482));

        internal static string Resource055 => GetResourceString(StringDecoder.bvtfwe(1001488));

        internal static string Resource056 => GetResourceString(StringDecoder.bvtfwe(1001574));

        internal static string Resource057 => GetResourceString(StringDecoder.bvtfwe(1001548));

        internal static string Resource058 => GetResourceString(StringDecoder.bvtfwe(1001554));

        internal static string Resource059 => GetResourceString(StringDecoder.bvtfwe(1001656));

        internal static string Resource060 => GetResourceString(StringDecoder.bvtfwe(1001614));

        internal static string Resource061 => GetResourceString(StringDecoder.bvtfwe(1001620));

        internal static string Resource062 => GetResourceString(StringDecoder.bvtfwe(1001722));

        internal static string Resource063 => GetResourceString(StringDecoder.bvtfwe(1001664));

        internal static string Resource064 => GetResourceString(StringDecoder.bvtfwe(1001686));

        internal static string Resource065 => GetResourceString(StringDecoder.bvtfwe(1001788));

        internal static string Resource066 => GetResourceString(StringDecoder.bvtfwe(1001730));

        internal static string Resource067 => GetResourceString(StringDecoder.bvtfwe(1001832));

        internal static string Resource068 => GetResourceString(StringDecoder.bvtfwe(1001855));

        internal static string Resource069 => GetResourceString(StringDecoder.bvtfwe(1001798));

        internal static string Resource070 => GetResourceString(StringDecoder.bvtfwe(1001901));

        internal static string Resource071 => GetResourceString(StringDecoder.bvtfwe(1001908));

        internal static string Resource072 => GetResourceString(StringDecoder.bvtfwe(1001883));

        internal static string Resource073 => GetResourceString(StringDecoder.bvtfwe(1001954));

        internal static string Resource074 => GetResourceString(StringDecoder.bvtfwe(1001929));

        internal static string Resource075 => GetResourceString(StringDecoder.bvtfwe(1001936));

        internal static string Resource076 => GetResourceString(StringDecoder.bvtfwe(1002023));

        internal static string Resource077 => GetResourceString(StringDecoder.bvtfwe(1001998));

        internal static string Resource078 => GetResourceString(StringDecoder.bvtfwe(1002005));

        internal static string Resource079 => GetResourceString(StringDecoder.bvtfwe(1002108));

        internal static string Resource080 => GetResourceString(StringDecoder.bvtfwe(1002051));

        internal static string Resource081 => GetResourceString(StringDecoder.bvtfwe(1002154));

        internal static string Resource082 => GetResourceString(StringDecoder.bvtfwe(1002161));

        internal static string Resource083 => GetResourceString(StringDecoder.bvtfwe(1002136));

        internal static string Resource084 => GetResourceString(StringDecoder.bvtfwe(1002223));

        internal static string Resource085 => GetResourceString(StringDecoder.bvtfwe(1002230));

        internal static string Resource086 => GetResourceString(StringDecoder.bvtfwe(1002205));

        internal static string Resource087 => GetResourceString(StringDecoder.bvtfwe(1002276));

        internal static string Resource088 => GetResourceString(StringDecoder.bvtfwe(1002251));

        internal static string Resource089 => GetResourceString(StringDecoder.bvtfwe(1002258));

        internal static string Resource090 => GetResourceString(StringDecoder.bvtfwe(1002361));

        internal static string Resource091 => GetResourceString(StringDecoder.bvtfwe(1002304));

        internal static string Resource092 => GetResourceString(StringDecoder.bvtfwe(1002327));

        internal static string Resource093 => GetResourceString(StringDecoder.bvtfwe(1002430));

        internal static string Resource094 => GetResourceString(StringDecoder.bvtfwe(1002373));

        internal static string Resource095 => GetResourceString(StringDecoder.bvtfwe(1002476));

        internal static string Resource096 => GetResourceString(StringDecoder.bvtfwe(1002483));

        internal static string Resource097 => GetResourceString(StringDecoder.bvtfwe(1002458));

        /// <summary>
        /// From here on the numbers move to a higher range again. Each property still goes through
        /// the same one-argument GetResourceString, so key mode returns the key string itself
        /// instead of text.
        /// </summary>
        internal static string Resource098 => GetResourceString(StringDecoder.bvtfwe(1012769));

        internal static string Resource099 => GetResourceString(StringDecoder.bvtfwe(1012744));

        internal static string Resource100 => GetResourceString(StringDecoder.bvtfwe(1012767));

        internal static string Resource101 => GetResourceString(StringDecoder.bvtfwe(1012838));

        internal static string Resource102 => GetResourceString(StringDecoder.bvtfwe(1012813));

        internal static string Resource103 => GetResourceString(StringDecoder.bvtfwe(1012820));

        internal static string Resource104 => GetResourceString(StringDecoder.bvtfwe(1012923));

        internal static string Resource105 => GetResourceString(StringDecoder.bvtfwe(1012866));

        internal static string Resource106 => GetResourceString(StringDecoder.bvtfwe(1012969));

        internal static string Resource107 => GetResourceString(StringDecoder.bvtfwe(1012976));

        internal static string Resource108 => GetResourceString(StringDecoder.bvtfwe(1012935));

        internal static string Resource109 => GetResourceString(StringDecoder.bvtfwe(1013038));

        internal static string Resource110 => GetResourceString(StringDecoder.bvtfwe(1013045));

        internal static string Resource111 => GetResourceString(StringDecoder.bvtfwe(1013020));

        internal static string Resource112 => GetResourceString(StringDecoder.bvtfwe(1013091));

        internal static string Resource113 => GetResourceString(StringDecoder.bvtfwe(1013066));

        internal static string Resource114 => GetResourceString(StringDecoder.bvtfwe(1013073));

        internal static string Resource115 => GetResourceString(StringDecoder.bvtfwe(1013176));

        internal static string Resource116 => GetResourceString(StringDecoder.bvtfwe(1013135));

        internal static string Resource117 => GetResourceString(StringDecoder.bvtfwe(1013142));

        internal static string Resource118 => GetResourceString(StringDecoder.bvtfwe(1013245));

        internal static string Resource119 => GetResourceString(StringDecoder.bvtfwe(1013188));

        internal static string Resource120 => GetResourceString(StringDecoder.bvtfwe(1013291));

        internal static string Resource121 => GetResourceString(StringDecoder.bvtfwe(1013298));

        internal static string Resource122 => GetResourceString(StringDecoder.bvtfwe(1013273));

        internal static string Resource123 => GetResourceString(StringDecoder.bvtfwe(1013344));

        internal static string Resource124 => GetResourceString(StringDecoder.bvtfwe(1013367));

        internal static string Resource125 => GetResourceString(StringDecoder.bvtfwe(1013342));

        internal static string Resource126 => GetResourceString(StringDecoder.bvtfwe(1013413));

        internal static string Resource127 => GetResourceString(StringDecoder.bvtfwe(1013388));

        internal static string Resource128 => GetResourceString(StringDecoder.bvtfwe(1013395));

        internal static string Resource129 => GetResourceString(StringDecoder.bvtfwe(1013498));

        internal static string Resource130 => GetResourceString(StringDecoder.bvtfwe(1013441));

        internal static string Resource131 => GetResourceString(StringDecoder.bvtfwe(1013544));

        internal static string Resource132 => GetResourceString(StringDecoder.bvtfwe(1013567));

        internal static string Resource133 => GetResourceString(StringDecoder.bvtfwe(1013510));

        internal static string Resource134 => GetResourceString(StringDecoder.bvtfwe(1013613));

        internal static string Resource135 => GetResourceString(StringDecoder.bvtfwe(1013620));

        internal static string Resource136 => GetResourceString(StringDecoder.bvtfwe(1013595));

        internal static string Resource137 => GetResourceString(StringDecoder.bvtfwe(1013666));

        internal static string Resource138 => GetResourceString(StringDecoder.bvtfwe(1013641));

        internal static string Resource139 => GetResourceString(StringDecoder.bvtfwe(1013648));

        internal static string Resource140 => GetResourceString(StringDecoder.bvtfwe(1013735));

        internal static string Resource141 => GetResourceString(StringDecoder.bvtfwe(1013710));

        internal static string Resource142 => GetResourceString(StringDecoder.bvtfwe(1013717));

        /// <summary>
        /// Callers that need non-null text from any of these properties must check for null
        /// themselves, because these properties do not use the two-argument overload with a
        /// default.
        /// </summary>
        internal static string Resource143 => GetResourceString(StringDecoder.bvtfwe(1011772));

        internal static string Resource144 => GetResourceString(StringDecoder.bvtfwe(1011715));

        internal static string Resource145 => GetResourceString(StringDecoder.bvtfwe(1011818));

        internal static string Resource146 => GetResourceString(StringDecoder.bvtfwe(1011825));

        internal static string Resource147 => GetResourceString(StringDecoder.bvtfwe(1011800));

        internal static string Resource148 => GetResourceString(StringDecoder.bvtfwe(1011887));

        internal static string Resource149 => GetResourceString(StringDecoder.bvtfwe(1011894));

        internal static string Resource150 => GetResourceString(StringDecoder.bvtfwe(1011869));

        internal static string Resource151 => GetResourceString(StringDecoder.bvtfwe(1011940));

        internal static string Resource152 => GetResourceString(StringDecoder.bvtfwe(1011915));

        internal static string Resource153 => GetResourceString(StringDecoder.bvtfwe(1011922));

        internal static string Resource154 => GetResourceString(StringDecoder.bvtfwe(1012025));

        internal static string Resource155 => GetResourceString(StringDecoder.bvtfwe(1011968));

        internal static string Resource156 => GetResourceString(StringDecoder.bvtfwe(1011991));

        internal static string Resource157 => GetResourceString(StringDecoder.bvtfwe(1012094));

        /// <summary>
        /// This is the last property and follows the same pattern as all the others. A new message
        /// needs a property of the same shape with its own number for bvtfwe.
        /// </summary>
        internal static string Resource158 => GetResourceString(StringDecoder.bvtfwe(1012037));
        #endregion
    }
}
