/*
 * Provides the parts of a provider model. ProviderBase is a named provider guarded against
 * repeated initialization, and it takes an optional description from configuration.
 * ProviderCollection holds those providers by name and can be switched to read-only.
 * ProviderLoader creates a host and a wrapped provider, registers the provider with the host and
 * then starts the provider with that host and the caller's arguments. ProviderWrapper passes
 * almost every call on to an inner provider, though a few members return their own fixed results.
 * The other types are small helpers: a disposable that does nothing, a file snapshot compared by
 * value, default setting lookups, a default activator and event data that carries a message.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Base type for named providers; Name is null until Initialize stores a validated name.
    /// </summary>
    internal abstract class ProviderBase
    {
        /// <summary>
        /// Stays null unless Initialize finds a description entry in the supplied config.
        /// </summary>
        private string _description;
        /// <summary>
        /// Read and written only inside the lock in Initialize; while it is set, any further
        /// Initialize call throws InvalidOperationException.
        /// </summary>
        private bool _initialized;
        private string _name;

        protected ProviderBase()
        {
        }
        public virtual string Name
        {
            get
            {
                return _name;
            }
        }
        public virtual string Description
        {
            get
            {
                // Falls back to Name when no description was configured or it was empty; for
                // example, a provider initialized as "Main" with no description entry reports
                // "Main".
                if (string.IsNullOrEmpty(_description))
                {
                    return Name;
                }
                return _description;
            }
        }
        public virtual void Initialize(string name, NameValueCollection config)
        {
            // Locking makes the check and the update of _initialized one step, so two threads
            // calling Initialize at the same time cannot both get past the check.
            lock (this)
            {
                if (_initialized)
                {
                    throw new InvalidOperationException(mafiva.wengtb);
                }
                _initialized = maflmq.lhgaqa(0) != 0;
            }
            // A null name gives ArgumentNullException and an empty name gives ArgumentException;
            // both exceptions name the same parameter key.
            if (name == null)
            {
                throw new ArgumentNullException(maflmp.lhgapx(951147));
            }
            if (name.Length == 0)
            {
                throw new ArgumentException(mafiva.wengtc, maflmp.lhgapx(951147));
            }
            _name = name;
            // A null config is allowed; the description then stays unset, and Description returns
            // Name.
            if (config != null)
            {
                _description = config[maflmp.lhgapx(951136)];
                // Once the entry is read, it is removed from config, so code that later processes
                // the remaining entries does not see it; removing a missing key does nothing.
                config.Remove(maflmp.lhgapx(951136));
            }
        }
    }
    /// <summary>
    /// Stores providers by name in a Hashtable and enumerates and copies the provider objects, not
    /// their names.
    /// </summary>
    internal class ProviderCollection : ICollection, IEnumerable
    {
        /// <summary>
        /// With the OrdinalIgnoreCase comparer, "Sql" and "SQL" are the same key, so adding both
        /// makes Hashtable.Add throw ArgumentException.
        /// </summary>
        private readonly Hashtable _providers = new Hashtable(maflmq.lhgaqa(22), StringComparer.OrdinalIgnoreCase);
        private bool _readOnly;

        public ProviderBase this[string name]
        {
            get
            {
                // An unknown name returns null instead of throwing: Hashtable returns null for a
                // missing key, and the as cast passes null through.
                return _providers[name] as ProviderBase;
            }
        }
        /// <summary>
        /// Yields the provider values; Hashtable gives them in no particular order.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _providers.Values.GetEnumerator();
        }
        public int Count
        {
            get
            {
                return _providers.Count;
            }
        }
        public bool IsSynchronized
        {
            get
            {
                return maflmq.lhgaqa(1) != 0;
            }
        }
        public object SyncRoot
        {
            get
            {
                // Code that locks on SyncRoot locks the collection object itself.
                return this;
            }
        }
        void ICollection.CopyTo(Array array, int index)
        {
            // Copies only the values, so the target array receives providers; the typed CopyTo
            // below casts this to ICollection and calls this method.
            _providers.Values.CopyTo(array, index);
        }
        /// <summary>
        /// Runs its checks in this order: read-only state, null provider, then the name check;
        /// after that Hashtable.Add throws ArgumentException if the name is already present in any
        /// letter case.
        /// </summary>
        public virtual void Add(ProviderBase provider)
        {
            if (_readOnly)
            {
                throw new NotSupportedException(mafiva.wengtd);
            }
            if (provider == null)
            {
                throw new ArgumentNullException(maflmp.lhgapx(951124));
            }
            if (provider.Name == null || provider.Name.Length < maflmq.lhgaqa(0))
            {
                throw new ArgumentException(mafiva.wengtc);
            }
            _providers.Add(provider.Name, provider);
        }
        public void Remove(string name)
        {
            if (_readOnly)
            {
                throw new NotSupportedException(mafiva.wengtd);
            }
            // Removing a name that is not present does nothing, the same as Hashtable.Remove.
            _providers.Remove(name);
        }
        /// <summary>
        /// Returns early if already read-only; otherwise sets the flag from the lookup result.
        /// While the flag is set, Add, Remove and Clear throw NotSupportedException, and no code
        /// shown clears it.
        /// </summary>
        public void SetReadOnly()
        {
            if (_readOnly)
            {
                return;
            }
            _readOnly = (maflmq.lhgaqa(0) != 0);
        }
        public void Clear()
        {
            if (_readOnly)
            {
                throw new NotSupportedException(mafiva.wengtd);
            }
            _providers.Clear();
        }
        public void CopyTo(ProviderBase[] array, int index)
        {
            ((ICollection)this).CopyTo(array, index);
        }
    }
    /// <summary>
    /// Dispose does nothing; ProviderWrapper.vquyri returns one of these so callers can use a using
    /// block when nothing needs releasing.
    /// </summary>
    internal sealed class NullDisposable : IDisposable
    {
        public void Dispose()
        {
        }
    }
    /// <summary>
    /// Creates a host and a provider as a pair and exposes both through the mafjdq interface.
    /// </summary>
    internal sealed class ProviderLoader : mafjdq
    {
        private mafjdv _provider;
        private mafjdy _host;

        void mafjdq.yxdgwj(Type providerType, params object[] args)
        {
            _host = new mafjef();
            // The cast throws InvalidCastException if providerType does not implement mafjdv; the
            // instance is then wrapped in mafizc, and that wrapper, not the raw instance, is what
            // gets stored and exposed.
            mafjdv instance = (mafjdv)mafjct.CreateInstance(providerType);
            _provider = new mafizc(instance);
            // The provider is registered with the host before wnoxvl runs, so the provider starts
            // with a host that already holds it.
            _host.jifchs(_provider, maflmq.lhgaqa(1) != 0);
            _provider.wnoxvl(_host, args);
        }

        /// <summary>
        /// This property and the host property below return null until yxdgwj has run.
        /// </summary>
        mafjdv mafjdq.ssofis
        {
            get
            {
                return _provider;
            }
        }
        mafjdy mafjdq.ssofit
        {
            get
            {
                return _host;
            }
        }
    }
    /// <summary>
    /// Holds no state; each property reads a static value from elsewhere at the time of the call,
    /// so every read gives the current value.
    /// </summary>
    internal sealed class DefaultSettings : mafjds
    {
        internal DefaultSettings()
        {
        }
        bool mafjds.ybqfdq
        {
            get
            {
                return mafiwz.gplkqn;
            }
        }
        bool mafjds.ybqfdr
        {
            get
            {
                return mafiwz.gplkqm;
            }
        }
        string mafjds.ybqfds
        {
            get
            {
                return mafiwc.volbly;
            }
        }
        string mafjds.ybqfdt
        {
            get
            {
                return mafiwb.aaptqo.aaptqr;
            }
        }
        string mafjds.ybqfdu
        {
            get
            {
                return mafiwb.aaptqo.aaptqy;
            }
        }
        string mafjds.ybqfdv
        {
            get
            {
                return mafiwb.aaptqo.aaptqz;
            }
        }
        string mafjds.ybqfdw
        {
            get
            {
                return mafiwb.aaptqo.aaptqt;
            }
        }
        string mafjds.ybqfdx
        {
            get
            {
                return mafiwb.aaptqo.aaptqs;
            }
        }
        string mafjds.ybqfdy
        {
            get
            {
                return mafiwb.aaptqo.aaptqw;
            }
        }
        string mafjds.ybqfdz
        {
            get
            {
                return mafiwb.aaptqo.aaptqv;
            }
        }
        string mafjds.ybqfea
        {
            get
            {
                return maflmp.lhgapx(951117);
            }
        }
    }
    /// <summary>
    /// Decorator that forwards every mafjdv member to InnerProvider, so a derived class overrides
    /// only the calls it wants to change.
    /// </summary>
    internal class ProviderWrapper : mafjdv, mafjdw
    {
        /// <summary>
        /// A derived class must set InnerProvider before any forwarding member runs; until then
        /// those calls throw NullReferenceException.
        /// </summary>
        private mafjdv _inner;

        protected ProviderWrapper()
        {
        }
        protected mafjdv InnerProvider
        {
            get
            {
                return _inner;
            }
            set
            {
                _inner = value;
            }
        }
        public virtual void wnoxvl(mafjdy host, params object[] args)
        {
            InnerProvider.wnoxvl(host, args);
        }
        public virtual void wnoxvm(ref string path, out string first, out string second, mafjdy host, params object[] args)
        {
            InnerProvider.wnoxvm(ref path, out first, out second, host, args);
        }
        public virtual bool vquyqe(string path)
        {
            return InnerProvider.vquyqe(path);
        }
        public virtual bool vquyqc(mafjdx item)
        {
            return InnerProvider.vquyqc(item);
        }
        public virtual void vquyqd(mafjdx item)
        {
            InnerProvider.vquyqd(item);
        }
        public virtual bool vquyqw(string path)
        {
            return InnerProvider.vquyqw(path);
        }
        public virtual string vquyqf(string path)
        {
            return InnerProvider.vquyqf(path);
        }
        public virtual string vquyqg(string path, string value)
        {
            return InnerProvider.vquyqg(path, value);
        }
        public virtual object vquyqh(string path)
        {
            return InnerProvider.vquyqh(path);
        }
        public virtual Stream wnoxvn(string path)
        {
            return InnerProvider.wnoxvn(path);
        }
        public virtual Stream wnoxvn(string path, bool flag)
        {
            return InnerProvider.wnoxvn(path, flag);
        }
        public virtual Stream wnoxvo(string path, string value, ref object state)
        {
            return InnerProvider.wnoxvo(path, value, ref state);
        }
        public virtual Stream wnoxvo(string path, string value, ref object state, bool flag)
        {
            return InnerProvider.wnoxvo(path, value, ref state, flag);
        }
        public virtual void wnoxvp(string path, bool flag, object state)
        {
            InnerProvider.wnoxvp(path, flag, state);
        }
        public virtual void wnoxvp(string path, bool flag, object state, bool option)
        {
            InnerProvider.wnoxvp(path, flag, state, option);
        }
        public virtual void vquyqm(string path)
        {
            InnerProvider.vquyqm(path);
        }
        public virtual bool vquyqv(string path)
        {
            return InnerProvider.vquyqv(path);
        }
        public virtual bool wyvjdy
        {
            get
            {
                return InnerProvider.wyvjdy;
            }
        }
        public virtual object vquyqx(string path, mafjeh context)
        {
            return InnerProvider.vquyqx(path, context);
        }
        public virtual void vquyqy(string path, mafjeh context)
        {
            InnerProvider.vquyqy(path, context);
        }
        public virtual bool wyvjdv
        {
            get
            {
                return InnerProvider.wyvjdv;
            }
        }
        public virtual bool wyvjdw
        {
            get
            {
                return InnerProvider.wyvjdw;
            }
        }
        public virtual bool wyvjdx
        {
            get
            {
                return InnerProvider.wyvjdx;
            }
        }
        public virtual bool vquyqz(string path)
        {
            return InnerProvider.vquyqz(path);
        }
        public virtual bool vquyqn(string path, mafiwm first, mafiwn second)
        {
            return InnerProvider.vquyqn(path, first, second);
        }
        public virtual void vquyqo(string path, mafiwm first, mafiwn second, mafjdp third)
        {
            InnerProvider.vquyqo(path, first, second, third);
        }
        public virtual string vquyra(string path, string value)
        {
            return InnerProvider.vquyra(path, value);
        }
        public virtual bool vquyrb(string path)
        {
            return InnerProvider.vquyrb(path);
        }
        public virtual bool vquyqp(string path, string value)
        {
            return InnerProvider.vquyqp(path, value);
        }
        public virtual bool vquyqq(string path, string value)
        {
            return InnerProvider.vquyqq(path, value);
        }
        public virtual object vquyqr(string path)
        {
            return InnerProvider.vquyqr(path);
        }
        public virtual object vquyqs(string path, string value)
        {
            return InnerProvider.vquyqs(path, value);
        }
        public virtual string vquyrc(string path, mafjaj first, mafjal second)
        {
            return InnerProvider.vquyrc(path, first, second);
        }
        public virtual string vquyrd(string path, mafjaj first, mafjal second)
        {
            return InnerProvider.vquyrd(path, first, second);
        }
        public virtual Type vquyre(string typeName, bool throwOnError)
        {
            return InnerProvider.vquyre(typeName, throwOnError);
        }
        public virtual string vquyrf(Type type)
        {
            return InnerProvider.vquyrf(type);
        }
        public virtual bool wyvjdz
        {
            get
            {
                return InnerProvider.wyvjdz;
            }
        }
        /// <summary>
        /// Treats the same inner object as a mafjdw; if the inner provider does not implement
        /// mafjdw, vquypz and the three properties after it throw InvalidCastException.
        /// </summary>
        private mafjdw InnerHost
        {
            get
            {
                return (mafjdw)(object)InnerProvider;
            }
        }
        public virtual void vquypz()
        {
            InnerHost.vquypz();
        }
        public virtual bool volbma
        {
            get
            {
                return InnerHost.volbma;
            }
        }
        public virtual bool volblz
        {
            get
            {
                return InnerHost.volblz;
            }
        }
        public virtual bool volbmb
        {
            get
            {
                return InnerHost.volbmb;
            }
        }
        /// <summary>
        /// From here to the end of the class, members do not forward; they return results built
        /// here, whatever the inner provider is.
        /// </summary>
        public virtual bool vquyrg(string path)
        {
            return maflmq.lhgaqa(0) != 0;
        }
        public virtual bool vquyrh(mafjdx item)
        {
            return maflmq.lhgaqa(0) != 0;
        }
        /// <summary>
        /// Returns a new NullDisposable on every call, so disposing the result has no effect.
        /// </summary>
        public virtual IDisposable vquyri()
        {
            return new NullDisposable();
        }
        /// <summary>
        /// Fills both out values locally: result is a new mafksl built from a null argument, and
        /// flag comes from the same fixed lookup used by the two methods above.
        /// </summary>
        public virtual void vquyrj(mafjdx item, out mafksl result, out bool flag)
        {
            result = new mafksl((mafksl)null);
            flag = maflmq.lhgaqa(0) != 0;
        }
    }
    /// <summary>
    /// Records a file's existence, length, creation time and last-write time so two snapshots can
    /// be compared.
    /// </summary>
    internal sealed class FileSnapshot
    {
        private readonly bool _exists;
        private readonly long _length;
        private readonly DateTime _creationTime;
        private readonly DateTime _lastWriteTime;
        internal FileSnapshot(bool exists, long length, DateTime creationTime, DateTime lastWriteTime)
        {
            _exists = exists;
            _length = length;
            _creationTime = creationTime;
            _lastWriteTime = lastWriteTime;
        }
        /// <summary>
        /// Two snapshots are equal only when all four fields match, so a snapshot with the same
        /// length and creation time but a later last-write time is not equal; null or any other
        /// type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            FileSnapshot other = obj as FileSnapshot;
            if (other == null)
            {
                return false;
            }
            if (_exists == other._exists && _length == other._length && _creationTime == other._creationTime)
            {
                return _lastWriteTime == other._lastWriteTime;
            }
            return false;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
    /// <summary>
    /// The constructor is private, so only code inside this class can create an instance.
    /// </summary>
    internal sealed class DefaultActivator : mafjdu
    {
        private DefaultActivator()
        {
        }
        mafiwl mafjdu.Create(Type type, params object[] args)
        {
            // Passes null as the first argument, together with the requested type and the caller's
            // arguments.
            return new mafiwl(null, type, args);
        }
        string mafjdu.yqlgls(string value, mafjdp context)
        {
            // Hands the value and context straight to mafivy.dnwrrw and returns its result.
            return mafivy.dnwrrw(value, context);
        }
    }
    /// <summary>
    /// Event data carrying one message string; Message has a public setter, so a handler can
    /// replace the text and later handlers given the same instance see the change.
    /// </summary>
    internal sealed class MessageEventArgs : EventArgs
    {
        private string _message;

        public MessageEventArgs(string message)
        {
            Message = message;
        }
        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }
    }
}
