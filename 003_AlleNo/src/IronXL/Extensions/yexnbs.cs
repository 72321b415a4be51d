/*
 * Resolves a string id to a result object, with a pluggable resolver, storage and backend, plus
 * two events as fallbacks. Get runs the id through a sub-base bound to a private ResolveContext
 * and picks a storage. It checks a key hashed from the id against that storage, then tries each
 * candidate in turn with the backend until one succeeds. ResolveContext sends each lookup to the
 * owner's Resolver first. When that gives nothing, it falls back to base behaviour, to a
 * backend-based build, or to raising the owner's events so handlers can supply the value.
 */
using System;
using System.Collections.Generic;


namespace IronXL.Extensions
{
    internal sealed class yexnbs : yexmwq, yexmwr
    {
        private yexmxb backend;

        public event EventHandler<yexmvo> DocumentCreated;

        protected void onDocumentCreated(yexmvo e)
        {
            // The handler is copied to a local before the null check, so an unsubscribe on another
            // thread between the check and the call cannot cause a null invocation.
            EventHandler<yexmvo> eventHandler = DocumentCreated;
            EventHandler<yexmvo> eventHandler2 = eventHandler;
            if (eventHandler2 == null)
            {
                return;
            }
            eventHandler2(this, e);
        }

        internal void Raise(yexmvo e)
        {
            onDocumentCreated(e);
        }

        public event EventHandler<yexmvp> SettingsRead;

        protected void onSettingsRead(yexmvp e)
        {
            EventHandler<yexmvp> eventHandler = SettingsRead;
            EventHandler<yexmvp> eventHandler2 = eventHandler;
            if (eventHandler2 == null)
            {
                return;
            }
            eventHandler2(this, e);
        }

        internal void Raise(yexmvp e)
        {
            onSettingsRead(e);
        }

        public yexmxk Resolver
        {
            get;
            set;
        }

        public yexmxm Storage
        {
            get;
            set;
        }

        public yexmxb Backend
        {
            // Lazily falls back to a shared default backend the first time it is read while unset;
            // assigning null makes the next read pick the default again.
            get
            {
                if (backend == null)
                {
                    backend = yexmxv.llpcrl.asdqym;
                }
                return backend;
            }
            set
            {
                backend = value;
            }
        }

        /// <summary>
        /// Any exception from Get, including the ArgumentNullException for a null path, is
        /// swallowed and reported as false.
        /// </summary>
        public bool CanGet(string path, Type dataClass = null, object userData = null)
        {
            try
            {
                return Get(path, dataClass, userData) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public yexnbo Get(string id, Type dataClass = null, object userData = null)
        {
            if (object.ReferenceEquals(id, null))
            {
                throw new ArgumentNullException("id");
            }
            yexnbu subBase = new yexnbu(new ResolveContext(this, dataClass, userData));
            subBase.xcmqhq(id);
            // A Storage assigned beforehand takes precedence; otherwise the one the sub-base
            // produced while processing the id is used.
            yexmxm storage = Storage;
            if (storage == null)
            {
                storage = subBase.pexjsm;
            }
            if (object.ReferenceEquals(storage, null))
            {
                throw yexmwj.cwjwbs.zhi(null);
            }
            Storage = subBase.pexjsm;
            yexnbw hasher = new yexnbw();
            byte[] key = hasher.aktbal(id);
            // The hashed id key must be accepted by the chosen storage before any candidate is
            // tried.
            if (!storage.uunpna(key, subBase.pexjsm))
            {
                throw yexmwj.cwjwbp.zhi(null);
            }
            yexnas.mydaky(storage, dataClass);
            yexmxb loader = Backend;
            List<yexmwi> list = new List<yexmwi>();
            // Candidates are tried in order and the first that succeeds is returned at once;
            // failures are collected only to build the exception if none succeeds.
            foreach (yexnbo item in yexnbr.cwiihg(subBase.pexjsm, dataClass))
            {
                yexmwi yexmwi = yexnas.mydaky(item, loader, dataClass, userData);
                if (yexmwi.zhj())
                {
                    return item;
                }
                list.Add(yexmwi);
            }
            // One failure rethrows its own error, several are combined into one exception, and an
            // empty candidate list throws a separate error.
            if (list.Count == 1)
            {
                throw list[0].zhi(null);
            }
            if (list.Count > 1)
            {
                throw yexnas.mydaky(list);
            }
            throw yexmwj.cwjwbl.zhi(null);
        }

        private sealed class ResolveContext : yexmzs, yexnbt, yexmxk, yexmxj, yexmxi
        {
            private yexnbs owner;
            private Type dataClass;
            private object userData;

            public ResolveContext(yexnbs owner, Type dataClass, object userData)
            {
                if (owner == null)
                {
                    throw new ArgumentNullException(nameof(owner));
                }
                this.owner = owner;
                this.userData = userData;
                this.dataClass = dataClass;
            }

            /// <summary>
            /// Lookup order is the owner's Resolver, then this context's single-argument lookup,
            /// then, only when a data class was given, a backend-based build from typeName; null is
            /// returned if all three yield nothing.
            /// </summary>
            public yexmzr ygepye(string name, string typeName)
            {
                yexmxk resolver = owner.Resolver;
                yexmzr result = resolver != null ? resolver.ygepye(name) : null;
                if (result == null)
                {
                    result = ygepye(name);
                }
                if (result == null && dataClass != null)
                {
                    return yexnax.kuvpiy(typeName, owner.Backend, dataClass, userData);
                }
                return result;
            }

            public override yexmwm xlaopk(string name)
            {
                yexmxk resolver = owner.Resolver;
                if (resolver != null)
                {
                    return resolver.xlaopk(name);
                }
                return base.xlaopk(name);
            }

            public override yexmwn xlaopl(string name)
            {
                yexmxk resolver = owner.Resolver;
                if (resolver != null)
                {
                    return resolver.xlaopl(name);
                }
                return base.xlaopl(name);
            }

            public override yexmzr ygepyf(string name)
            {
                // The result is whatever a DocumentCreated handler stored on the event args before
                // Raise returned.
                yexmvo e = new yexmvo(name);
                owner.Raise(e);
                return e.pyosrj;
            }

            public override yexmxm ygepyg(string name)
            {
                yexmxm result = null;
                yexmxk resolver = owner.Resolver;
                if (resolver != null)
                {
                    result = resolver.xlaopj(name);
                }
                // SettingsRead is raised only when no Resolver is set or the Resolver returned
                // null.
                if (result == null)
                {
                    yexmvp e = new yexmvp(name);
                    owner.Raise(e);
                    result = e.nhvoah;
                }
                return result;
            }
        }
    }
}
