/*
 * Models a container of handle-backed items, the items themselves, and an exception type for
 * handle errors. The container must be given a source and holds an item list, a property bag, an
 * optional handle and a provider. A visitor walk reaches the container first, then each item in
 * list order. Each item keeps a fixed handle and a required container, and it writes its text
 * through the provider it gets from qqdarj.
 */
namespace IronXL.Extensions
{
    using System;
    using System.Collections.Generic;

    internal sealed class HandleContainer : hknzyi, hknzxj, hknzyp, IDisposable
    {
        public HandleContainer(hknzxo source)
        {
            // A null source is rejected here, so ybivhu never returns null.
            if(source == null)
            {
                throw new ArgumentNullException(hkocxb.eudxrw("", 59931));
            }
            _source = source;
        }

        public IEnumerable<HandleItem> ybivhv => _items;

        public IDictionary<string, object> ybivhs => _properties;

        public System.Nullable<nint> ybivhr
        {
            get
            {
                return _handle;
            }
            private set
            {
                _handle = value;
            }
        }

        public hknzxt ybivht
        {
            get
            {
                return _provider;
            }
            private set
            {
                _provider = value;
            }
        }

        public hknzxo ybivhu => _source;

        /// <summary>
        /// Each item is visited after the container, in list order. A null visitor is skipped for
        /// the container but still passed to each item, which checks it again.
        /// </summary>
        public void tltmqy<o>(hknzyo<o> visitor)
        {
            if(visitor != null)
            {
                visitor.rglstx(this);
            }
            foreach(HandleItem i in ybivhv)
            {
                i.tltmqy<o>(visitor);
            }
        }

        /// <summary>
        /// Only the container's handle is cleared. Items, properties and provider are left as they
        /// are, and a second call just sets null again.
        /// </summary>
        public void Dispose()
        {
            ybivhr = null;
        }

        private System.Nullable<nint> _handle;

        private hknzxt _provider;

        private readonly hknzxo _source;

        private readonly List<HandleItem> _items = new List<HandleItem>();

        private readonly Dictionary<string, object> _properties = new Dictionary<string, object>();
    }

    internal sealed partial class HandleItem : hknzxj, hknzyp
    {
        public HandleItem(nint handle, hknzyi container)
        {
            // The handle is stored before the container check, but a null container still makes
            // construction fail.
            _handle = new nint?(handle);
            bool flag = container == null;
            if(flag)
            {
                throw new ArgumentNullException(hkocxb.eudxrw("", 62788));
            }
            _container = container;
        }

        public nint? ybivhr => _handle;

        public hknzyi auyuim => _container;

        public IDictionary<string, object> ybivhs => _properties;

        public hknzxt ybivht
        {
            get
            {
                return _provider;
            }
            private set
            {
                _provider = value;
            }
        }

        /// <summary>
        /// Reading goes through the mmnvey extension and writing goes through WriteText, so this
        /// property keeps no value of its own.
        /// </summary>
        public string auyuin
        {
            get
            {
                return this.mmnvey();
            }
            set
            {
                this.WriteText(value);
            }
        }

        public int auyuio
        {
            get
            {
                return _index;
            }
            // The index defaults to 0 until internal code assigns it.
            internal set
            {
                _index = value;
            }
        }

        /// <summary>
        /// qqdarj must have set the provider first. ybivhr.Value always has a value because the
        /// constructor wraps a non-null handle.
        /// </summary>
        private void WriteText(string value)
        {
            ybivht.rfurqz(ybivhr.Value, hkocxb.eudxrw("", 61027), value);
        }

        /// <summary>
        /// Within this class, this is the only place the item's provider is set, because the setter
        /// is private.
        /// </summary>
        public void qqdarj(hknzym context)
        {
            ybivht = context.tmbkmi;
        }

        public void tltmqy<o>(hknzyo<o> visitor)
        {
            if(visitor != null)
            {
                visitor.rglstx(this);
            }
        }

        private readonly nint? _handle;

        private readonly hknzyi _container;

        private hknzxt _provider;

        private int _index;

        private readonly Dictionary<string, object> _properties = new Dictionary<string, object>();
    }


    internal sealed class HandleException : ApplicationException
    {
        public HandleException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
