/*
 * Holds hknyyh items keyed by Name, and its lookup returns null for an unknown name instead of
 * throwing.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace IronXL.Extensions
{
    internal sealed class hknzbe : KeyedCollection<string, hknyyh>
    {
        public hknyyh qhehpb(string name)
        {
            // KeyedCollection creates its dictionary lazily, so an empty collection returns null
            // here.
            IDictionary<string, hknyyh> dictionary = Dictionary;
            if (dictionary == null)
            {
                return null;
            }

            hknyyh a;
            if (Dictionary.TryGetValue(name, out a))
            {
                return a;
            }

            return null;
        }

        /// <summary>
        /// Adding two items with the same Name throws ArgumentException.
        /// </summary>
        protected override string GetKeyForItem(hknyyh item)
        {
            return item.Name;
        }
    }
}
