/*
 * Holds licensing restrictions keyed by their Name, so adding two with the same name throws and
 * lookups by name go through the base class's key dictionary.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace AlleNo.Extensions
{
    internal sealed class RestrictionCollection
        : KeyedCollection<string, Babel.Licensing.Restriction>, ICollection<Babel.Licensing.Restriction>, IEnumerable<Babel.Licensing.Restriction>, IEnumerable
    {
        public Babel.Licensing.Restriction Find(string name)
        {
            // KeyedCollection creates this dictionary only when items are added, so it is null
            // while the collection is empty, and Find then returns null.
            if (Dictionary == null)
            {
                return null;
            }
            Babel.Licensing.Restriction result;
            if (Dictionary.TryGetValue(name, out result))
            {
                return result;
            }
            return null;
        }

        protected override string GetKeyForItem(Babel.Licensing.Restriction restriction)
        {
            return restriction.Name;
        }
    }
}
