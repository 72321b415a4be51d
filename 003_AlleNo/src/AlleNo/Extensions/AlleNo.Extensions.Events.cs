/*
 * Raises optional callbacks with a message and reports whether a subscriber set the result flag on
 * the args object. Each bagk method copies one delegate field or the event to a local, builds a
 * fresh args object, invokes it with this instance as sender, and returns the flag read back from
 * that object. With no subscriber it returns a default instead. awslpm is a separate settable
 * TimeSpan backed by span.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class qqyotp
    {
        public System.TimeSpan awslpm
        {
            get
            {
                return span;
            }
            set
            {
                span = value;
            }
        }
        /// <summary>
        /// The initial interval is taken from qqytdz.bvtfwk, so it is set before any setter runs.
        /// </summary>
        private System.TimeSpan span = System.TimeSpan.FromSeconds(qqytdz.bvtfwk(63));
        public event EventHandler<qqyoxa> sfbsuk;
        public qqyoxc polnty;
        public qqyoxd polntz;
        public qqyoxe polnua;
        public qqyoxf polnub;
        public qqyoxg polnuc;

        public bool bagkbl(string message, System.Exception exception)
        {
            bool handled = qqytdz.bvtfwh(1) != 0;
            qqyoxf handler = polnub;
            // The handler is copied to a local first, so a subscriber removed by another thread
            // between the null test and the call cannot cause a null invocation.
            if (handler != null)
            {
                qqyoxb args = new qqyoxb(message, exception);
                handler(this, args);
                handled = args.fbtcbx;
            }
            return handled;
        }

        public bool bagkbm(string message, System.Exception exception)
        {
            qqyoxg handler = polnuc;
            if (handler == null)
            {
                // Unlike the other methods, the default here is a plain false rather than a value
                // from qqytdz.bvtfwh.
                return false;
            }
            qqyoxb args = new qqyoxb(message, exception);
            handler(this, args);
            return args.fbtcbx;
        }

        public bool bagkbn(string message)
        {
            bool handled = qqytdz.bvtfwh(0) != 0;
            qqyoxc handler = polnty;
            if (handler != null)
            {
                qqyowy args = new qqyowy(message);
                handler(this, args);
                handled = args.hfepwy;
            }
            return handled;
        }

        public bool bagkbo(string message)
        {
            bool handled = qqytdz.bvtfwh(0) != 0;
            qqyoxe handler = polnua;
            if (handler != null)
            {
                qqyowy args = new qqyowy(message);
                handler(this, args);
                handled = args.hfepwy;
            }
            return handled;
        }

        public bool bagkbp(string message, bool flag)
        {
            bool handled = qqytdz.bvtfwh(0) != 0;
            EventHandler<qqyoxa> handler = sfbsuk;
            if (handler != null)
            {
                qqyoxa args = new qqyoxa(message, flag);
                handler(this, args);
                handled = args.hfepwy;
            }
            return handled;
        }

        public qqyotp()
        {
        }
    }
}
