/*
 * Holds a named string value with an optional id and tells attached listeners whenever any of its
 * three properties is read. Listeners are kept in a private list that Attach and Detach edit. Each
 * getter calls Notify before returning, passing the property name and the current name, and Notify
 * forwards these to every listener's Update in attachment order. Setters and constructors change
 * values without notifying anyone.
 */
using System;
using System.Collections.Generic;

namespace Babel.Licensing
{
    internal class Field : IObservableObject
    {
        private string id;
        private string name;
        private string value;

        /// <inheritdoc />
        public virtual IEnumerable<IObjectListener> Listeners
        {
            get
            {
                // Returns the live list rather than a copy, so callers see later Attach and Detach
                // calls.
                return listeners;
            }
        }

        public virtual string Id
        {
            get
            {
                // All three getters pass the name field as the second argument, so reading Id of a
                // field named "color" sends ("Id", "color") to each listener.
                Notify(nameof(Id), this.name);
                return id;
            }
            set
            {
                id = value;
            }
        }

        public virtual string Name
        {
            get
            {
                Notify(nameof(Name), this.name);
                return name;
            }
            set
            {
                name = value;
            }
        }

        public virtual string Value
        {
            get
            {
                Notify(nameof(Value), this.name);
                return value;
            }
            set
            {
                this.value = value;
            }
        }

        private readonly List<IObjectListener> listeners = new List<IObjectListener>();

        /// <summary>
        /// Leaves id, name and value null.
        /// </summary>
        protected Field()
        {
        }

        public Field(string name, string value)
            : this()
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            this.name = name;
            this.value = value;
        }

        /// <summary>
        /// Value stays null until it is set.
        /// </summary>
        public Field(string name)
            : this()
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            this.name = name;
        }

        /// <summary>
        /// Copies the three values but not the listeners, so the copy starts with the empty list
        /// from the field initializer.
        /// </summary>
        public Field(Field other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }
            id = other.id;
            name = other.name;
            value = other.value;
        }

        /// <inheritdoc />
        public virtual void Attach(IObjectListener listener)
        {
            if (listener == null)
            {
                throw new ArgumentNullException("listener");
            }
            // Duplicates are allowed, so a listener attached twice gets two Update calls per read.
            listeners.Add(listener);
        }

        /// <inheritdoc />
        public virtual void Detach(IObjectListener listener)
        {
            if (listener == null)
            {
                throw new ArgumentNullException("listener");
            }
            // Removes one occurrence, and detaching a listener that is not attached does nothing.
            listeners.Remove(listener);
        }

        /// <inheritdoc />
        public virtual void Notify(params object[] args)
        {
            // Attaching or detaching from inside Update changes the list during this loop, which
            // makes the List enumerator throw InvalidOperationException.
            foreach (var listener in listeners)
            {
                listener.Update(this, args);
            }
        }
    }
}
