/*
 * Carries an entry's namespace, name, the property being changed and its proposed new value to
 * handlers, which can veto the change through the Cancel flag inherited from CancelEventArgs.
 */
namespace AlleNo.Extensions
{
    internal sealed class EntryChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        private readonly string entryName;

        private readonly string entryNamespace;

        private readonly string propertyName;

        private readonly object newValue;

        /// <summary>
        /// The cancel argument becomes the starting value of Cancel in the base class. The other
        /// data is readonly, so Cancel is the only thing a handler can alter.
        /// </summary>
        public EntryChangingEventArgs(string entryNamespace, string entryName, string propertyName, object newValue, bool cancel) : base(cancel)
        {
            this.entryNamespace = entryNamespace;
            this.entryName = entryName;
            this.propertyName = propertyName;
            this.newValue = newValue;
        }

        public object NewValue
        {
            get
            {
                return this.newValue;
            }
        }

        public string EntryName
        {
            get
            {
                return this.entryName;
            }
        }

        public string EntryNamespace
        {
            get
            {
                return this.entryNamespace;
            }
        }

        public string PropertyName
        {
            get
            {
                return this.propertyName;
            }
        }
    }
}
