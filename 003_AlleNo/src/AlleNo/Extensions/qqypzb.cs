using System.Collections.Generic;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Class in charge of managing the extensions of all parsed formulas.
    /// </summary>
    internal static class qqypzb
    {
        /// <summary>
        /// Dictionary with the extensions of all parsed formulas.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<ExtensionKey, qqypyx> extensions = new System.Collections.Generic.Dictionary<ExtensionKey, qqypyx>();

        /// <summary>
        /// Retrieves the extension of a parsed formula that matches the requested state.
        /// </summary>
        /// <param name="context">Current formula being parsed.</param>
        /// <param name="model">Model used to parse the formula.</param>
        /// <param name="state">State the extension must match.</param>
        public static qqypyx reemug(qqypwf context, qqypyr model, qqypza state)
        {
            // The key compares context and model by reference, so a different but equal instance
            // misses and yields null.
            if (!extensions.TryGetValue(new ExtensionKey(context, model), out var value))
            {
                return null;
            }
            // A hit returns the first entry in the chain whose state bits overlap the requested
            // state, or null if none do.
            return FindByState(value, state);
        }

        /// <summary>
        /// Stores extension information for a recently parsed formula.
        /// </summary>
        /// <param name="model">Refers to the model used to parse the formula.</param>
        /// <param name="extension">Root of the AST to be compiled.</param>
        public static void reemuh(qqypyr model, qqypyx extension)
        {
            // The model must be assigned before Store, because the cache key is built from pxlqzv
            // and pxlqzw.
            extension.pxlqzw = model;
            Store(extension);
        }

        /// <summary>
        /// Proceeds to store the extensions of an already formed formula in an internal storage.
        /// </summary>
        /// <param name="extension">Extension whose context together with 'pxlqzw' creates a unique identifier.</param>
        private static void Store(qqypyx extension)
        {
            qqypyy node_kind = extension.caxlig();
            // Extensions of kinds vwwmmr and vwwmmv are never cached, so reemug cannot return
            // them.
            if (node_kind == qqypyy.vwwmmr || node_kind == qqypyy.vwwmmv)
            {
                return;
            }
            if (extensions.TryGetValue(new ExtensionKey(extension.pxlqzv, extension.pxlqzw), out var value))
            {
                // Walks to the tail so later extensions for the same key are appended, and
                // FindByState prefers earlier ones; the cost grows with chain length.
                while (value.pxlqzy != null)
                {
                    value = value.pxlqzy;
                }
                value.pxlqzy = extension;
                return;
            }
            // The first extension stored for a key becomes the head of its chain.
            extensions.Add(new ExtensionKey(extension.pxlqzv, extension.pxlqzw), extension);
        }

        /// <summary>
        /// Retrieves the first extension in the chain that matches the given state.
        /// </summary>
        /// <param name="extension">Contains the information that will be filtered.</param>
        /// <param name="state">State of a <see cref="T:AlleNo.Extensions.qqypza" /> node.</param>
        private static qqypyx FindByState(qqypyx extension, qqypza state)
        {
            while (extension != null)
            {
                // A state with several bits set matches any extension sharing at least one bit; a
                // zero state never matches.
                if ((state & extension.caxlii()) != 0)
                {
                    return extension;
                }
                extension = extension.pxlqzy;
            }
            return null;
        }

        [qqypva]
        private struct ExtensionKey : System.IEquatable<ExtensionKey>
        {
            private readonly qqypwf context;

            private readonly qqypyr model;

            public ExtensionKey(qqypwf context, qqypyr model)
            {
                this.context = context;
                this.model = model;
            }

            /// <summary>
            /// Both members are compared by reference, not by their Equals overrides.
            /// </summary>
            public bool Equals(ExtensionKey other)
            {
                if (object.ReferenceEquals(context, other.context))
                {
                    return object.ReferenceEquals(model, other.model);
                }
                return false;
            }

            public override int GetHashCode()
            {
                // Hashing calls members on both fields, so neither context nor model may be null
                // when used as a key.
                return context.GetHashCode() ^ model.GetHashCode();
            }
        }
    }
}
