/*
 * Runs caller-supplied callbacks and returns a boolean that a handler can set on the argument
 * object it receives. Each trpam method copies one delegate into a local and returns a default
 * when that delegate is null. Otherwise it builds an args object from its inputs, invokes the
 * delegate with this instance as sender, and returns the flag read back from args. The ueirmq
 * event keeps its subscribers in a private field that is updated atomically, and trpamz raises it.
 */
using System;
using System.Threading;
using gfvgtt;
using gfvgxu;
using gfvgyv;

namespace AlleNo.Extensions
{
    internal sealed class gfvgrv
    {
        private EventHandler<gfvguz> eventHandlers;
        /// <summary>
        /// Assigning one of these public fields replaces the previous handler instead of combining
        /// with it, unlike subscribing to ueirmq.
        /// </summary>
        public gfvgvb lxiljw;
        public gfvgvc lxiljx;
        public gfvgvd lxiljy;
        public gfvgve lxiljz;
        public gfvgvf lxilka;
        private TimeSpan timeSpan = TimeSpan.FromSeconds(gfviii.cnjjhz(9));

        public event EventHandler<gfvguz> ueirmq
        {
            add
            {
                // Combine builds a new delegate, and CompareExchange stores it only if the field
                // still equals the snapshot; otherwise the loop retries with the newer value, so
                // concurrent subscriptions are not lost.
                EventHandler<gfvguz> current = this.eventHandlers;
                EventHandler<gfvguz> original;
                do
                {
                    original = current;
                    EventHandler<gfvguz> combined = (EventHandler<gfvguz>)Delegate.Combine(original, value);
                    current = Interlocked.CompareExchange<EventHandler<gfvguz>>(ref this.eventHandlers, combined, original);
                }
                while (current != original);
            }
            remove
            {
                EventHandler<gfvguz> current = this.eventHandlers;
                EventHandler<gfvguz> original;
                do
                {
                    original = current;
                    // Remove yields null once the last handler goes, and trpamz then returns its
                    // default.
                    EventHandler<gfvguz> removed = (EventHandler<gfvguz>)Delegate.Remove(original, value);
                    current = Interlocked.CompareExchange<EventHandler<gfvguz>>(ref this.eventHandlers, removed, original);
                }
                while (current != original);
            }
        }

        public bool trpamv(string text, Exception error)
        {
            bool flag = gfviii.cnjjhw(1) != 0;
            // The local copy keeps a concurrent reassignment from causing a null invocation after
            // the check.
            gfvgve handler = this.lxiljz;
            if (handler == null)
                return flag;
            gfvgva args = new gfvgva(text, error);
            handler.Invoke((object) this, args);
            // If the field holds a combined delegate, every handler shares this args object, so
            // the last one to set xijxnu decides the result.
            flag = args.xijxnu;
            return flag;
        }

        public bool trpamw(string text, Exception error)
        {
            gfvgvf handler = this.lxilka;
            // With no handler this returns false, not a value from gfviii.
            if (handler == null)
                return false;
            gfvgva args = new gfvgva(text, error);
            handler.Invoke((object) this, args);
            return args.xijxnu;
        }

        public bool trpamx(string text)
        {
            bool flag = gfviii.cnjjhw(0) != 0;
            gfvgvb handler = this.lxiljw;
            if (handler == null)
                return flag;
            gfvgux args = new gfvgux(text);
            handler.Invoke((object) this, args);
            flag = args.nshgnj;
            return flag;
        }

        public bool trpamy(string text)
        {
            bool flag = gfviii.cnjjhw(0) != 0;
            gfvgvd handler = this.lxiljy;
            if (handler == null)
                return flag;
            gfvgux args = new gfvgux(text);
            handler.Invoke((object) this, args);
            flag = args.nshgnj;
            return flag;
        }

        public bool trpamz(string text, bool value)
        {
            bool flag = gfviii.cnjjhw(0) != 0;
            EventHandler<gfvguz> handler = this.eventHandlers;
            if (handler == null)
                return flag;
            gfvguz args = new gfvguz(text, value);
            handler.Invoke((object) this, args);
            flag = args.nshgnj;
            return flag;
        }

        /// <summary>
        /// No validation is done, so zero or negative durations are stored as given.
        /// </summary>
        public TimeSpan biocrh
        {
            get
            {
                return this.timeSpan;
            }
            set
            {
                this.timeSpan = value;
            }
        }
    }
}
