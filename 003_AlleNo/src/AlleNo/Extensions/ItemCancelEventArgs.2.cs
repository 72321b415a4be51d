/*
 * Event data for a cancellable action on one item, carrying its category, name, text and value,
 * all fixed at construction.
 */
using System.ComponentModel;

namespace AlleNo.Extensions
{
    internal sealed class ItemCancelEventArgs : CancelEventArgs
    {
        /// <summary>
        /// The cancel argument sets the starting value of the inherited Cancel property, which
        /// handlers may change.
        /// </summary>
        public ItemCancelEventArgs(string category, string name, string text, object value, bool cancel) : base(cancel)
        {
            this.category = category;
            this.name = name;
            this.text = text;
            this.value = value;
        }

        public object Value
        {
            get
            {
                return this.value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
        }

        public string Category
        {
            get
            {
                return this.category;
            }
        }

        public string Text
        {
            get
            {
                return this.text;
            }
        }

        private string name;

        private string category;

        private string text;

        private object value;
    }
}
