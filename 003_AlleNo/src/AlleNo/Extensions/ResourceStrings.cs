/*
 * Looks up localized message strings and formats them. Every MessageNN property passes a key from
 * qqytdy.bvtfwe to GetResourceString, which reads it through a lazily created ResourceManager
 * bound to FxResources.System.Formats.Asn1.SR. The Format overloads and GetResourceString share
 * one switch, UsingResourceKeys. When it is set, lookups return the key itself and Format joins
 * the format string and its arguments with a separator instead of substituting placeholders. When
 * it is clear, ResourceManager.GetString and string.Format do the work. Nothing is cached except
 * the ResourceManager, so each property read performs a fresh lookup.
 */
using System;
using System.Resources;
namespace AlleNo.Extensions
{
    internal static class ResourceStrings
    {
        /// <summary>
        /// Readonly with no initializer here, so whatever value it holds is fixed for the life of
        /// the type; every lookup and format path branches on it.
        /// </summary>
        private static readonly bool useResourceKeys;
        /// <summary>
        /// Lazily filled cache behind the ResourceManager property. It is not locked, so racing
        /// threads may each create a manager, and the last one stored wins.
        /// </summary>
        private static ResourceManager resourceManager;
        private static bool UsingResourceKeys()
        {
            return ResourceStrings.useResourceKeys;
        }
        /// <summary>
        /// Returns null when the resource is absent: GetString returns null for an unknown key, and
        /// a MissingManifestResourceException is caught and left with result still null. The only
        /// exception absorbed is MissingManifestResourceException; any other exception from
        /// GetString propagates.
        /// </summary>
        internal static string GetResourceString(string key)
        {
            if (ResourceStrings.UsingResourceKeys())
            {
                return key;
            }
            string result = null;
            try
            {
                result = ResourceStrings.ResourceManager.GetString(key);
            }
            catch (MissingManifestResourceException)
            {
            }
            return result;
        }
        /// <summary>
        /// Falls back to defaultString both when the lookup found nothing and when it returned the
        /// key itself. The second case covers resource-key mode, so, for example, key "A" with
        /// default "B" yields "B" there rather than "A".
        /// </summary>
        internal static string GetResourceString(string key, string defaultString)
        {
            string text = ResourceStrings.GetResourceString(key);
            if (key == text || text == null)
            {
                return defaultString;
            }
            return text;
        }
        /// <summary>
        /// In resource-key mode the output is the raw format string followed by the argument's
        /// text, joined by a separator from qqytdy.bvtfwe, so placeholders such as {0} are left
        /// unreplaced. Otherwise string.Format applies, which throws FormatException if the format
        /// refers to an index beyond arg0.
        /// </summary>
        internal static string Format(string format, object arg0)
        {
            if (ResourceStrings.UsingResourceKeys())
            {
                string separator = qqytdy.bvtfwe(980918);
                object[] values = new object[qqytdz.bvtfwh(5)];
                values[qqytdz.bvtfwh(1)] = format;
                values[qqytdz.bvtfwh(0)] = arg0;
                return string.Join(separator, values);
            }
            return string.Format(format, arg0);
        }
        /// <summary>
        /// Same scheme with two arguments. The array size and the slot order both come from
        /// qqytdz.bvtfwh, and string.Join writes the elements in array order.
        /// </summary>
        internal static string Format(string format, object arg0, object arg1)
        {
            if (ResourceStrings.UsingResourceKeys())
            {
                string separator = qqytdy.bvtfwe(980873);
                object[] values = new object[qqytdz.bvtfwh(6)];
                values[qqytdz.bvtfwh(1)] = format;
                values[qqytdz.bvtfwh(0)] = arg0;
                values[qqytdz.bvtfwh(5)] = arg1;
                return string.Join(separator, values);
            }
            return string.Format(format, arg0, arg1);
        }
        /// <summary>
        /// Three-argument form of the same scheme. In normal mode string.Format uses the current
        /// culture, unlike the IFormatProvider overloads further down.
        /// </summary>
        internal static string Format(string format, object arg0, object arg1, object arg2)
        {
            if (ResourceStrings.UsingResourceKeys())
            {
                string separator = qqytdy.bvtfwe(980876);
                object[] values = new object[qqytdz.bvtfwh(7)];
                values[qqytdz.bvtfwh(1)] = format;
                values[qqytdz.bvtfwh(0)] = arg0;
                values[qqytdz.bvtfwh(5)] = arg1;
                values[qqytdz.bvtfwh(6)] = arg2;
                return string.Join(separator, values);
            }
            return string.Format(format, arg0, arg1, arg2);
        }
        /// <summary>
        /// A null args array returns format untouched in either mode, so no FormatException can
        /// arise from a missing array. In resource-key mode the same separator goes between format
        /// and the first argument and between each pair of arguments.
        /// </summary>
        internal static string Format(string format, params object[] args)
        {
            if (args == null)
            {
                return format;
            }
            if (ResourceStrings.UsingResourceKeys())
            {
                return format + qqytdy.bvtfwe(980879) + string.Join(qqytdy.bvtfwe(980879), args);
            }
            return string.Format(format, args);
        }
        /// <summary>
        /// Provider-aware variant. In resource-key mode provider is ignored entirely and only the
        /// joined text is returned.
        /// </summary>
        internal static string Format(IFormatProvider provider, string format, object arg0)
        {
            if (ResourceStrings.UsingResourceKeys())
            {
                string separator = qqytdy.bvtfwe(980866);
                object[] values = new object[qqytdz.bvtfwh(5)];
                values[qqytdz.bvtfwh(1)] = format;
                values[qqytdz.bvtfwh(0)] = arg0;
                return string.Join(separator, values);
            }
            return string.Format(provider, format, arg0);
        }
        /// <summary>
        /// Two-argument provider variant. The provider only matters in normal mode, where
        /// string.Format uses it to render each argument.
        /// </summary>
        internal static string Format(IFormatProvider provider, string format, object arg0, object arg1)
        {
            if (ResourceStrings.UsingResourceKeys())
            {
                string separator = qqytdy.bvtfwe(980869);
                object[] values = new object[qqytdz.bvtfwh(6)];
                values[qqytdz.bvtfwh(1)] = format;
                values[qqytdz.bvtfwh(0)] = arg0;
                values[qqytdz.bvtfwh(5)] = arg1;
                return string.Join(separator, values);
            }
            return string.Format(provider, format, arg0, arg1);
        }
        /// <summary>
        /// Three-argument provider variant, with the same resource-key behaviour as the overloads
        /// above.
        /// </summary>
        internal static string Format(IFormatProvider provider, string format, object arg0, object arg1, object arg2)
        {
            if (ResourceStrings.UsingResourceKeys())
            {
                string separator = qqytdy.bvtfwe(980888);
                object[] values = new object[qqytdz.bvtfwh(7)];
                values[qqytdz.bvtfwh(1)] = format;
                values[qqytdz.bvtfwh(0)] = arg0;
                values[qqytdz.bvtfwh(5)] = arg1;
                values[qqytdz.bvtfwh(6)] = arg2;
                return string.Join(separator, values);
            }
            return string.Format(provider, format, arg0, arg1, arg2);
        }
        /// <summary>
        /// As with the non-provider params overload, null args returns format as is, before
        /// provider or mode are consulted.
        /// </summary>
        internal static string Format(IFormatProvider provider, string format, params object[] args)
        {
            if (args == null)
            {
                return format;
            }
            if (ResourceStrings.UsingResourceKeys())
            {
                return format + qqytdy.bvtfwe(980891) + string.Join(qqytdy.bvtfwe(980891), args);
            }
            return string.Format(provider, format, args);
        }
        /// <summary>
        /// ResourceManager(Type) uses the type's full name as the resource base name and looks in
        /// that type's assembly, so the manifest resource must sit beside
        /// FxResources.System.Formats.Asn1.SR.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                ResourceManager manager = ResourceStrings.resourceManager;
                if (manager == null)
                {
                    manager = new ResourceManager(typeof(global::FxResources.System.Formats.Asn1.SR));
                    ResourceStrings.resourceManager = manager;
                }
                return manager;
            }
        }
        /// <summary>
        /// Each MessageNN property reads its key anew on every access. It yields null when the
        /// resource is missing, or the key itself in resource-key mode.
        /// </summary>
        internal static string Message01
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(980894));
            }
        }
        internal static string Message02
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(980987));
            }
        }
        internal static string Message03
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(978984));
            }
        }
        internal static string Message04
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(978968));
            }
        }
        internal static string Message05
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979041));
            }
        }
        internal static string Message06
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979032));
            }
        }
        internal static string Message07
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979131));
            }
        }
        internal static string Message08
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979099));
            }
        }
        internal static string Message09
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979193));
            }
        }
        /// <summary>
        /// Like the others, the key for this message comes from qqytdy.bvtfwe; callers that need a
        /// guaranteed non-null text should use the two-argument GetResourceString instead.
        /// </summary>
        internal static string Message10
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979143));
            }
        }
        internal static string Message11
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979238));
            }
        }
        internal static string Message12
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979224));
            }
        }
        internal static string Message13
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979301));
            }
        }
        internal static string Message14
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979278));
            }
        }
        internal static string Message15
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979385));
            }
        }
        internal static string Message16
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979353));
            }
        }
        internal static string Message17
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979439));
            }
        }
        internal static string Message18
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979420));
            }
        }
        internal static string Message19
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979465));
            }
        }
        /// <summary>
        /// Results reflect the current UI culture at the moment of the read, since
        /// ResourceManager.GetString without a culture argument uses it.
        /// </summary>
        internal static string Message20
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979561));
            }
        }
        internal static string Message21
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979520));
            }
        }
        internal static string Message22
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979645));
            }
        }
        internal static string Message23
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979690));
            }
        }
        internal static string Message24
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979655));
            }
        }
        internal static string Message25
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979747));
            }
        }
        internal static string Message26
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979737));
            }
        }
        internal static string Message27
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979826));
            }
        }
        internal static string Message28
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979792));
            }
        }
        internal static string Message29
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979849));
            }
        }
        internal static string Message30
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979940));
            }
        }
        internal static string Message31
        {
            get
            {
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(979908));
            }
        }
        internal static string Message32
        {
            get
            {
                // The last lookup follows the same rules: no caching, and null instead of an
                // exception when the manifest resource cannot be found.
                return ResourceStrings.GetResourceString(qqytdy.bvtfwe(982049));
            }
        }
    }
}
