/*
 * Wraps a list of PlacedImage objects as a read-only view and rejects a null list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;

namespace IronXL.Extensions
{
    internal sealed class PlacedImageCollection
    {
        private IList<PlacedImage> items;
        public PlacedImageCollection(IList<PlacedImage> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException(hkocxb.eudxrw("", 57693));
            }

            // ReadOnlyCollection wraps the list without copying it. Later changes to the caller's
            // list still show through Items, but Items itself cannot be used to add or remove.
            Items = new ReadOnlyCollection<PlacedImage>(items);
        }
        public IList<PlacedImage> Items
        {
            get
            {
                return items;
            }
            private set
            {
                items = value;
            }
        }
    }
}
