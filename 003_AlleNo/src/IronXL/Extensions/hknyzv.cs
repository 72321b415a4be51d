/*
 * Loads a file and returns the first candidate object from it that passes validation, falling back
 * through configurable resolver, loader and output shims. A caller sets the optional resolver,
 * loader and output properties, then calls xnysbs, or xnysbr for a yes/no answer. xnysbs wraps the
 * owner in a RedirectShim, picks and caches a loader, feeds it the encoded file name, and tests
 * each candidate in turn. The RedirectShim answers lookups through the owner's resolver first and,
 * for two kinds of lookup, asks event subscribers when the resolver gives nothing.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
    /// <summary>
    /// The loader chosen on the first call is stored in umacgy, so later calls reuse it even if
    /// they pass a different type.
    /// </summary>
    sealed class hknyzv : hknyvi, hknyvj
    {
        #region Fields used to manage properties

        private hknywa resolverShim = default;
        private hknywc loaderShim = default;
        private hknyvr outputShim = default;
        #endregion

        #region Events that extend this shim

        public event EventHandler<hknyuo> uytmhl;
        /// <summary>
        /// Copying the delegate into a local first means a handler removed by another thread
        /// between the null check and the call cannot cause a null invocation.
        /// </summary>
        protected void xnysbt(hknyuo args)
        {
            EventHandler<hknyuo> eh = uytmhl;
            if (eh != null)
            {
                eh(this, args);
            }
        }
        /// <summary>
        /// Gives code in the assembly, such as RedirectShim, a way to raise uytmhl; subscribers
        /// answer by setting rckjsw on the args.
        /// </summary>
        internal void xnysbp(hknyuo args)
        {
            this.xnysbt(args);
        }
        public event EventHandler<hknyup> uhnvgp;
        protected void xnysbu(hknyup args)
        {
            EventHandler<hknyup> eh = uhnvgp;
            if (eh != null)
            {
                eh(this, args);
            }
        }
        /// <summary>
        /// Raises uhnvgp; subscribers answer by setting oxpsfs on the args.
        /// </summary>
        internal void xnysbq(hknyup args)
        {
            this.xnysbu(args);
        }
        #endregion

        #region Properties implemented by this Shim
        public hknywa umacgx
        {
            get
            {
                return (this.resolverShim);
            }
            set
            {
                this.resolverShim = value;
            }
        }
        public hknywc umacgy
        {
            get
            {
                return (this.loaderShim);
            }
            set
            {
                this.loaderShim = value;
            }
        }
        public hknyvr umacgz
        {
            get
            {
                // Falls back to the shared hknywi.kytmnu.iblrft and stores it, so later reads
                // return the same instance unless a setter replaces it.
                return (this.outputShim ?? (this.outputShim = hknywi.kytmnu.iblrft));
            }
            set
            {
                this.outputShim = value;
            }
        }
        #endregion

        #region Functions and actions implemented by this Shim

        /// <summary>
        /// Swallows every exception from xnysbs, so a false result does not say whether loading
        /// failed or nothing was found.
        /// </summary>
        public bool xnysbr(string filename, System.Type type = default(System.Type), System.Object parameter = default(System.Object))
        {
            try
            {
                return (this.xnysbs(filename, type, parameter) != null);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public hknyzr xnysbs(string filename, System.Type type = default(System.Type), System.Object parameter = default(System.Object))
        {
            hknywc shim;
            if ((filename == null))
            {
                throw new System.ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("۴ۡ۠", 58242), hkocwy.eudxrm(1270)));
            }
            // The context gets a RedirectShim so that lookups made while loading go back through
            // this object's resolver and events.
            hknyzx context = new hknyzx(new hknyzv.RedirectShim(
                        this, type, parameter));
            context.yuxufd(filename);
            shim = this.umacgy;
            if ((shim == null))
            {
                hknyvb resolved;
                // With no loader set, one is looked up by type; if none is found, the context's
                // own loader is used instead.
                resolved = hknzaj.pmdkyt(type);
                if ((resolved == null))
                {
                    shim = context.ckupll;
                }
                else
                {
                    shim = resolved;
                    // When the context's loader is an hknyva, it is kept but takes wxvxuq from the
                    // resolved loader.
                    if ((context.ckupll is hknyva))
                    {
                        ((hknyva)(context.ckupll)).wxvxuq = resolved.wxvxuq;
                        shim = context.ckupll;
                    }
                }
                if ((shim == null))
                {
                    throw hknzal.wpybpx.nsbuix(null);
                }
                // Caching here means this selection runs only while umacgy is null.
                this.umacgy = shim;
            }
            hknzaj.pmdkys(shim);
            hknyzz encoder = new hknyzz();
            byte[] data = encoder.bknxer(filename);
            if ((shim.yajcor(data, context.ckuplm) == false))
            {
                throw hknzal.wpybpu.nsbuix(null);
            }
            hknyvr output = this.umacgz;
            System.Collections.Generic.List<hknzak> failures = new System.Collections.Generic.List<hknzak>();
            // Candidates are tried in order and the first one whose check succeeds is returned;
            // the rest are not checked.
            foreach (hknyzr candidate in hknyzu.hqifti(context.ckuplo, type))
            {
                hknzak result = hknzaj.pmdkyo(candidate, output, type, parameter);
                if ((result.nsbuiw() == true))
                {
                    return (candidate);
                }
                failures.Add(result);
            }
            // One failure rethrows that failure's own exception, several are combined by pmdkyr,
            // and no candidates at all throws wpybpq.
            if ((failures.Count == 1))
            {
                throw failures[0].nsbuix(null);
            }
            if ((failures.Count > 1))
            {
                throw hknzaj.pmdkyr(failures);
            }
            throw hknzal.wpybpq.nsbuix(null);
        }
        #endregion

        #region Shim managment Code

        /// <summary>
        /// Constructor
        /// </summary>
        public hknyzv()
        {
        }

        /// <summary>
        /// Proxies lookups for one xnysbs call, keeping the target type and parameter of that call.
        /// </summary>
        private sealed class RedirectShim : hknyyi, hknyzw, hknywa, hknyvz, hknyvy
        {
            #region Proxies the hidden elements to this class

            private hknyzv owner;
            private System.Type targetType;
            private System.Object argument;
            #endregion

            /// <summary>
            /// Constructor
            /// </summary>
            public RedirectShim(hknyzv inst, System.Type type, System.Object parameter)
            {
                if ((inst == null))
                {
                    throw new System.ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("۪ۧ۵", 60096), hkocwy.eudxrm(1271)));
                }
                this.owner = inst;
                this.targetType = type;
                this.argument = parameter;
            }
            #region Redirected methods

            /// <summary>
            /// Tries the owner's resolver, then the single-argument lookup on this object; only
            /// when both return null does it build a fallback from fallbackName, and only if a
            /// target type was given.
            /// </summary>
            public hknyyh xlqdri(string name, string fallbackName)
            {
                var resolver = owner.umacgx;
                hknyyh fromResolver;
                if ((resolver != null))
                {
                    fromResolver = resolver.xlqdri(name);
                }
                else
                {
                    fromResolver = null;
                }
                hknyyh found;
                found = fromResolver;
                if ((found == null))
                {
                    found = this.xlqdri(name);
                }
                hknyyh result;
                result = found;
                if ((result == null))
                {
                    if (targetType == null)
                    {
                        return null;
                    }
                    return hknyvg.iismpc(fallbackName, owner.umacgz, targetType,
                                           argument);
                }
                return result;
            }
            /// <summary>
            /// The owner's resolver, when set, replaces the base lookup entirely, even if it
            /// returns null.
            /// </summary>
            public override hknzam xlqdrj(string name)
            {
                var resolver = owner.umacgx;
                if ((resolver != null))
                {
                    return resolver.xlqdrj(name);
                }
                return base.xlqdrj(name);
            }
            /// <summary>
            /// Same rule as xlqdrj: a set resolver fully overrides the base behaviour.
            /// </summary>
            public override hknzan xlqdrk(string name)
            {
                var resolver = owner.umacgx;
                if ((resolver != null))
                {
                    return resolver.xlqdrk(name);
                }
                return base.xlqdrk(name);
            }
            /// <summary>
            /// Answered only by uytmhl subscribers; with none subscribed, the result is whatever
            /// rckjsw holds on new args.
            /// </summary>
            public override hknyyh xlqdrl(string name)
            {
                hknyuo args = new hknyuo(name);
                owner.xnysbp(args);
                return args.rckjsw;
            }
            /// <summary>
            /// The uhnvgp event is raised only when there is no resolver or its wjfklt returns
            /// null, so a resolver answer always wins over subscribers.
            /// </summary>
            public override hknywc xlqdrm(string name)
            {
                hknywc result = null;
                var resolver = owner.umacgx;
                hknywc fromResolver;
                if ((resolver != null))
                {
                    fromResolver = resolver.wjfklt(name);
                }
                else
                {
                    fromResolver = null;
                }
                hknywc found;
                found = fromResolver;
                if ((found == null))
                {
                    hknyup args = new hknyup(name);
                    owner.xnysbq(args);
                    var fromEvent = args.oxpsfs;
                    found = fromEvent;
                }
                result = found;
                return result;
            }
            #endregion
        }
        #endregion
    }
}
