/*
 * Provides a named provider base class that can be initialized only once, and a keyed collection
 * of such providers whose names match case-insensitively and which can be frozen against further
 * changes. fkgnka wraps an inner fkgnki object and forwards nearly every call to it, so a subclass
 * only overrides the members it wants to change. The other types are small helpers: a Dispose that
 * does nothing (returned by the wrapper), an immutable record of four values compared by value, a
 * class that answers fkgnkf from static values, a factory, and event arguments holding one string.
 */
using System;
using System.Collections;
using System.Collections.Specialized;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Base for named providers: the name is set once through wbamgj, and xjihme falls back to that
    /// name when no description was configured.
    /// </summary>
    internal abstract class fkgnjv
    {
        string description;
        bool initialized;
        string providerName;

        public virtual string Name
        {
            get { return providerName; }
        }

        public virtual string xjihme
        {
            // A null or empty description gives the provider name, so a provider named "a" with no
            // description reports "a".
            get { return string.IsNullOrEmpty(description) ? Name : description; }
        }

        /// <summary>
        /// The initialized flag is set before the name is checked, so a call that then throws for a
        /// null or empty name still uses up the one allowed call, and any later call throws
        /// InvalidOperationException.
        /// </summary>
        public virtual void wbamgj(string name, NameValueCollection config)
        {
            // Locking makes the test and the set of the flag one step, so two threads cannot both
            // pass the first call.
            lock (this)
            {
                if (!initialized)
                    initialized = true;
                else
                    throw new InvalidOperationException(fkgnbn.nbxnyr);
            }

            if (name == null)
                throw new ArgumentNullException("name");
            if (name.Length == 0)
                throw new ArgumentException(fkgnbn.nbxnys, "name");

            providerName = name;

            if (config != null)
            {
                // A missing "description" key reads as null, which leaves xjihme returning Name.
                this.description = config["description"];
                // The key is removed from the caller's collection, so a later reader of config no
                // longer sees it.
                config.Remove("description");
            }
        }
    }

    /// <summary>
    /// Holds providers keyed by Name; lnksdu freezes it, after which Add, lnksdt and lnksdv throw
    /// NotSupportedException.
    /// </summary>
    class fkgnjw : ICollection, IEnumerable
    {
        private readonly Hashtable providers;
        private bool readOnly;

        public fkgnjw()
        {
            // OrdinalIgnoreCase makes "Sql" and "SQL" the same key, both for lookup and for the
            // duplicate check in Add.
            providers = new Hashtable(22, StringComparer.OrdinalIgnoreCase);
        }

        public fkgnjv this[string name]
        {
            // An unknown name gives null rather than an exception.
            get { return providers[name] as fkgnjv; }
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates the provider objects in hash table order, not in the order they were
            // added.
            return providers.Values.GetEnumerator();
        }

        public int Count
        {
            get { return providers.Count; }
        }

        public bool IsSynchronized
        {
            get { return true; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            providers.Values.CopyTo(array, index);
        }

        /// <summary>
        /// The read-only check runs first, so a frozen collection rejects even a null provider with
        /// NotSupportedException. A name that differs only in case from an existing key makes
        /// Hashtable.Add throw ArgumentException.
        /// </summary>
        public virtual void Add(fkgnjv provider)
        {
            if (readOnly)
                throw new NotSupportedException(fkgnbn.nbxnyt);

            if (provider == null)
                throw new ArgumentNullException("provider");

            if (provider.Name == null || provider.Name.Length < 1)
                throw new ArgumentException(fkgnbn.nbxnys);

            providers.Add(provider.Name, provider);
        }

        /// <summary>
        /// Removing a name that is not present does nothing.
        /// </summary>
        public void lnksdt(string name)
        {
            if (readOnly)
                throw new NotSupportedException(fkgnbn.nbxnyt);

            providers.Remove(name);
        }

        /// <summary>
        /// Calling this again is harmless. No code here clears readOnly, so the freeze cannot be
        /// undone.
        /// </summary>
        public void lnksdu()
        {
            if (readOnly)
                return;
            readOnly = true;
        }

        public void lnksdv()
        {
            if (readOnly)
                throw new NotSupportedException(fkgnbn.nbxnyt);

            providers.Clear();
        }

        /// <summary>
        /// Copies through ICollection.CopyTo, so the elements follow hash table order, and an array
        /// too small from index onward throws.
        /// </summary>
        public void lnksdw(fkgnjv[] array, int index)
        {
            ((ICollection) this).CopyTo(array, index);
        }
    }

    /// <summary>
    /// Its Dispose does nothing. fkgnka.qrfakf returns a new one, so callers can wrap work in a
    /// using block even when there is nothing to release.
    /// </summary>
    sealed class fkgnjx : IDisposable
    {
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Exposes its two fields only through explicit fkgnkd members, so they can be read only
    /// through that interface.
    /// </summary>
    sealed class fkgnjy : fkgnkd
    {
        fkgnki service;
        fkgnkl descriptor;

        fkgnki fkgnkd.lnjndj
        {
            get { return service; }
        }

        fkgnkl fkgnkd.lnjndk
        {
            get { return descriptor; }
        }
    }

    /// <summary>
    /// Answers every fkgnkf member by reading a static value held elsewhere, so each instance
    /// reports the same values.
    /// </summary>
    sealed class fkgnjz : fkgnkf
    {
        internal fkgnjz()
        {
        }

        bool fkgnkf.utxulx
        {
            get { return fkgndm.skpcje; }
        }

        bool fkgnkf.utxuly
        {
            get { return fkgndm.skpcjd; }
        }

        string fkgnkf.utxulz
        {
            get { return fkgncp.ppwqrx; }
        }

        string fkgnkf.utxuma
        {
            get { return fkgnco.cebeuv.cebeuy; }
        }

        string fkgnkf.utxumb
        {
            get { return fkgnco.cebeuv.cebevf; }
        }

        string fkgnkf.utxumc
        {
            get { return fkgnco.cebeuv.cebevg; }
        }

        string fkgnkf.utxumd
        {
            get { return fkgnco.cebeuv.cebeva; }
        }

        string fkgnkf.utxume
        {
            get { return fkgnco.cebeuv.cebeuz; }
        }

        string fkgnkf.utxumf
        {
            get { return fkgnco.cebeuv.cebevd; }
        }

        string fkgnkf.utxumg
        {
            get { return fkgnco.cebeuv.cebevc; }
        }

        /// <summary>
        /// The fixed namespace that the XML Namespaces standard binds to the xml prefix.
        /// </summary>
        string fkgnkf.utxumh
        {
            get { return "http://www.w3.org/XML/1998/namespace"; }
        }
    }

    /// <summary>
    /// Forwards each fkgnki and fkgnkj member to the inner object in fthwxx, except the four
    /// methods at the end, which give fixed answers. A subclass must set fthwxx before any
    /// forwarded call, or that call throws NullReferenceException.
    /// </summary>
    class fkgnka : fkgnki, fkgnkj
    {
        fkgnki inner;

        protected fkgnka()
        {
        }

        /// <summary>
        /// Protected, so only subclasses can replace the object that calls are forwarded to.
        /// </summary>
        protected fkgnki fthwxx
        {
            get { return inner; }
            set { inner = value; }
        }

        public virtual void xigayz(fkgnkl target, params object[] args)
        {
            fthwxx.xigayz(target, args);
        }

        /// <summary>
        /// The ref and out arguments are passed straight through, so whatever the inner object
        /// assigns reaches the caller.
        /// </summary>
        public virtual void xigaza(ref string value, out string first, out string second, fkgnkl target, params object[] args)
        {
            fthwxx.xigaza(ref value, out first, out second, target, args);
        }

        public virtual bool wvhvmz(string value)
        {
            return fthwxx.wvhvmz(value);
        }

        public virtual bool usnjgc(fkgnkk item)
        {
            return fthwxx.usnjgc(item);
        }

        public virtual void usnjgd(fkgnkk item)
        {
            fthwxx.usnjgd(item);
        }

        public virtual bool qrfajt(string value)
        {
            return fthwxx.qrfajt(value);
        }

        public virtual string usnjgf(string value)
        {
            return fthwxx.usnjgf(value);
        }

        public virtual string usnjgg(string first, string second)
        {
            return fthwxx.usnjgg(first, second);
        }

        public virtual object wvhvna(string value)
        {
            return fthwxx.wvhvna(value);
        }

        public virtual System.IO.Stream xigazb(string value)
        {
            return fthwxx.xigazb(value);
        }

        public virtual System.IO.Stream xigazb(string value, bool flag)
        {
            return fthwxx.xigazb(value, flag);
        }

        public virtual System.IO.Stream xigazc(string first, string second, ref object state)
        {
            return fthwxx.xigazc(first, second, ref state);
        }

        public virtual System.IO.Stream xigazc(string first, string second, ref object state, bool flag)
        {
            return fthwxx.xigazc(first, second, ref state, flag);
        }

        public virtual void xigazd(string value, bool flag, object state)
        {
            fthwxx.xigazd(value, flag, state);
        }

        public virtual void xigazd(string value, bool flag, object state, bool secondFlag)
        {
            fthwxx.xigazd(value, flag, state, secondFlag);
        }

        public virtual void wvhvnd(string value)
        {
            fthwxx.wvhvnd(value);
        }

        public virtual bool wvhvnf(string value)
        {
            return fthwxx.wvhvnf(value);
        }

        public virtual bool raicpt
        {
            get { return fthwxx.raicpt; }
        }

        public virtual object qrfaju(string value, fkgnku options)
        {
            return fthwxx.qrfaju(value, options);
        }

        public virtual void qrfajv(string value, fkgnku options)
        {
            fthwxx.qrfajv(value, options);
        }

        public virtual bool raicpq
        {
            get { return fthwxx.raicpq; }
        }

        public virtual bool raicpr
        {
            get { return fthwxx.raicpr; }
        }

        public virtual bool raicps
        {
            get { return fthwxx.raicps; }
        }

        public virtual bool qrfajw(string value)
        {
            return fthwxx.qrfajw(value);
        }

        public virtual bool usnjgl(string value, fkgncz primary, fkgnda secondary)
        {
            return fthwxx.usnjgl(value, primary, secondary);
        }

        public virtual void usnjgm(string value, fkgncz primary, fkgnda secondary, fkgnkc options)
        {
            fthwxx.usnjgm(value, primary, secondary, options);
        }

        public virtual string qrfajx(string first, string second)
        {
            return fthwxx.qrfajx(first, second);
        }

        public virtual bool qrfajy(string value)
        {
            return fthwxx.qrfajy(value);
        }

        public virtual bool usnjgn(string first, string second)
        {
            return fthwxx.usnjgn(first, second);
        }

        public virtual bool usnjgo(string first, string second)
        {
            return fthwxx.usnjgo(first, second);
        }

        public virtual object usnjgp(string value)
        {
            return fthwxx.usnjgp(value);
        }

        public virtual object usnjgq(string first, string second)
        {
            return fthwxx.usnjgq(first, second);
        }

        public virtual string qrfajz(string value, fkgngw primary, fkgngy secondary)
        {
            return fthwxx.qrfajz(value, primary, secondary);
        }

        public virtual string qrfaka(string value, fkgngw primary, fkgngy secondary)
        {
            return fthwxx.qrfaka(value, primary, secondary);
        }

        public virtual Type qrfakb(string value, bool flag)
        {
            return fthwxx.qrfakb(value, flag);
        }

        public virtual string qrfakc(Type type)
        {
            return fthwxx.qrfakc(type);
        }

        public virtual bool raicpu
        {
            get { return fthwxx.raicpu; }
        }

        /// <summary>
        /// The cast happens on each use. If the inner object does not implement fkgnkj, only the
        /// members that go through here throw InvalidCastException, while the fkgnki members keep
        /// working.
        /// </summary>
        fkgnkj innerExtended
        {
            get { return (fkgnkj) fthwxx; }
        }

        public virtual void usnjfz()
        {
            innerExtended.usnjfz();
        }

        public virtual bool wggiqp
        {
            get { return innerExtended.wggiqp; }
        }

        public virtual bool wggiqo
        {
            get { return innerExtended.wggiqo; }
        }

        public virtual bool wggiqq
        {
            get { return innerExtended.wggiqq; }
        }

        /// <summary>
        /// These four methods do not forward. They return false, a new no-op disposable, or an
        /// empty result unless a subclass overrides them.
        /// </summary>
        public virtual bool qrfakd(string value)
        {
            return false;
        }

        public virtual bool qrfake(fkgnkk item)
        {
            return false;
        }

        public virtual IDisposable qrfakf()
        {
            return new fkgnjx();
        }

        public virtual void qrfakg(fkgnkk item, out fkgoep result, out bool flag)
        {
            // The cast to fkgoep selects the constructor overload that takes a fkgoep, which is
            // given null.
            result = new fkgoep((fkgoep)null);
            flag = false;
        }
    }

    /// <summary>
    /// Immutable record of an exists flag, a length and two timestamps. Equals compares all four
    /// fields.
    /// </summary>
    sealed class fkgnkb
    {
        private readonly bool exists;
        private readonly long length;
        private readonly DateTime created;
        private readonly DateTime modified;

        internal fkgnkb(bool exists, long length, DateTime created, DateTime modified)
        {
            this.exists = exists;
            this.length = length;
            this.created = created;
            this.modified = modified;
        }

        /// <summary>
        /// Equal only when all four fields match. For example, two instances that differ only in
        /// modified are unequal. DateTime equality compares ticks, so two times with the same ticks
        /// but different Kind still match. A null argument or an object of another type gives
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as fkgnkb;
            if (!ReferenceEquals(other, null) && exists == other.exists)
                if (length == other.length)
                    if (created == other.created)
                        if (modified == other.modified)
                            return true;
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    sealed class fkgnko : fkgnkh
    {
        /// <summary>
        /// The private constructor allows instances to be created only from inside this class.
        /// </summary>
        private fkgnko()
        {
        }

        fkgncy fkgnkh.Create(Type type, params object[] args)
        {
            // Passes null as the first constructor argument, with the requested type and arguments
            // after it.
            return new fkgncy(null, type, args);
        }

        string fkgnkh.nlbhdw(string value, fkgnkc options)
        {
            // Delegates entirely to fkgncl.jvjumz with the same value and options.
            return fkgncl.jvjumz(value, options);
        }
    }

    /// <summary>
    /// Event data carrying one string. The constructor stores the value through goyohn, so handlers
    /// can read it and also replace it.
    /// </summary>
    sealed class fkgnkp : EventArgs
    {
        string text;

        public fkgnkp(string value)
        {
            this.goyohn = value;
        }

        public string goyohn
        {
            get { return text; }
            set { text = value; }
        }
    }
}
