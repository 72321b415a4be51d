/*
 * Dispatches licence-key and exception notifications to delegates that callers supply, and adds
 * two helpers: an index lookup into a static int table and a 32-bit string hash.
 * _ExtensionLicenseManager holds one delegate field for each kind of notification, plus one
 * multicast event. Each On... method reads its delegate once, wraps the inputs in an event-args
 * object, invokes the delegate and returns the handled flag that the handler left in that object.
 * When no delegate is attached, each method returns its preset result without building any args.
 * Timeout is a stored setting that none of the dispatch methods read.
 */
using System;
using System.Threading;

namespace IronXL.Extensions
{
    internal static class _StrIdMgr
    {
        private static int[] _StrIds;

        /// <summary>
        /// Returns the table entry at the given index as stored; an index outside the array throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static int GetId(int index)
        {
            return _StrIds[index];
        }
    }

    internal sealed class _StrIdGetter
    {
        /// <summary>
        /// Builds the hash by folding each visited character in with XOR and then a multiply. A
        /// null text returns 0 rather than the seed used for every other input.
        /// </summary>
        internal static uint ComputeHash(string text)
        {
            uint hash = 0;
            if (text == null)
            {
                return hash;
            }

            hash = (uint)hkocwy.eudxrm(53);
            // unchecked lets the multiply wrap modulo 2^32 instead of throwing OverflowException
            // when the project is built with overflow checking turned on.
            unchecked
            {
                for (var idx = hkocwy.eudxrm(1); idx < text.Length; idx += hkocwy.eudxrm(0))
                {
                    hash = (text[idx] ^ hash) * (uint)hkocwy.eudxrm(54);
                }
            }
            return hash;
        }
    }

    internal sealed class _ExtensionLicenseManager
    {
        /// <summary>
        /// Backing store for ExtensionKeyValidationEvent. Only the add and remove accessors write
        /// it, and OnExtensionKeyValidation reads it.
        /// </summary>
        private EventHandler<_ExtensionKeyValidationEventArgs> keyValidationHandlers;
        public _ExtensionKeyValidationEventHandler KeyValidationHandler;
        public _ExtensionKeyHandler KeyHandler;
        public _ExtensionKeyCheckEventHandler KeyCheckHandler;
        public _ExtensionExceptionHandler ExceptionHandler;
        public _ExtensionLicEvtWhnExceptionOccurredEvtHndlr ExceptionOccurredHandler;

        public event EventHandler<_ExtensionKeyValidationEventArgs> ExtensionKeyValidationEvent
        {
            add
            {
                // Lock-free subscribe: read the current list, combine it with the new handler, and
                // publish the result only if the field still holds what was read. If another
                // thread changed it meanwhile, CompareExchange returns that newer value and the
                // loop retries on it.
                EventHandler<_ExtensionKeyValidationEventArgs> oldValue, newValue = keyValidationHandlers;
                do
                {
                    oldValue = newValue;
                    newValue = Interlocked.CompareExchange(
                        ref keyValidationHandlers, (EventHandler<_ExtensionKeyValidationEventArgs>)Delegate.Combine(oldValue, value), oldValue);
                }
                while (oldValue != newValue);
            }
            remove
            {
                // Uses the same retry loop as add, with Delegate.Remove. Removing a handler that
                // isn't subscribed yields the same list.
                EventHandler<_ExtensionKeyValidationEventArgs> oldValue, newValue = keyValidationHandlers;
                do
                {
                    oldValue = newValue;
                    newValue = Interlocked.CompareExchange(
                        ref keyValidationHandlers, (EventHandler<_ExtensionKeyValidationEventArgs>)Delegate.Remove(oldValue, value), oldValue);
                }
                while (oldValue != newValue);
            }
        }

        public bool OnException(string message, Exception exception)
        {
            bool isHandled = hkocwy.eudxrm(1) != 0;
            // Copying the field to a local means that a concurrent reset to null after the check
            // can't cause a NullReferenceException at the call.
            _ExtensionExceptionHandler threadSafeHandlerCopy = ExceptionHandler;
            if (threadSafeHandlerCopy == null)
            {
                return isHandled;
            }

            var licSdkEx = new _ExtensionLicenseExceptionEventArgs(message, exception);
            threadSafeHandlerCopy(this, licSdkEx);
            isHandled = licSdkEx.IsExceptionHandled;
            return isHandled;
        }

        public bool OnExceptionOccurred(string message, Exception exception)
        {
            _ExtensionLicEvtWhnExceptionOccurredEvtHndlr copyOflicExcHndlr = ExceptionOccurredHandler;
            // Unlike the other dispatchers, this one takes its no-handler result from the null
            // check itself, so it returns false.
            bool isHandled = copyOflicExcHndlr != null;
            if (!isHandled)
            {
                return isHandled;
            }

            var licSdkEx = new _ExtensionLicenseExceptionEventArgs(message, exception);
            copyOflicExcHndlr(this, licSdkEx);
            isHandled = licSdkEx.IsExceptionHandled;
            return isHandled;
        }

        public bool OnKeyValidation(string key)
        {
            bool isHandled = hkocwy.eudxrm(0) != 0;
            _ExtensionKeyValidationEventHandler copyOflicManlw = KeyValidationHandler;
            if (copyOflicManlw == null)
            {
                return isHandled;
            }

            var licInfo = new _ExtensionKeyEventArgs(key);
            copyOflicManlw(this, licInfo);
            // The handler reports its decision by setting IsKeyHandled on the args it received,
            // and that value becomes the return value.
            isHandled = licInfo.IsKeyHandled;
            return isHandled;
        }

        public bool OnKeyCheck(string key)
        {
            bool isHandled = hkocwy.eudxrm(0) != 0;
            _ExtensionKeyCheckEventHandler threadSafeHandlerCopy = KeyCheckHandler;
            if (threadSafeHandlerCopy == null)
            {
                return isHandled;
            }

            var licInfo = new _ExtensionKeyEventArgs(key);
            threadSafeHandlerCopy(this, licInfo);
            isHandled = licInfo.IsKeyHandled;
            return isHandled;
        }

        public bool OnExtensionKeyValidation(string key, bool isValid)
        {
            bool isHandled = hkocwy.eudxrm(0) != 0;
            EventHandler<_ExtensionKeyValidationEventArgs> threadSafeHandlerCopy = keyValidationHandlers;
            if (threadSafeHandlerCopy == null)
            {
                return isHandled;
            }

            var checkEventArgs = new _ExtensionKeyValidationEventArgs(key, isValid);
            // With several subscribers, all of them get this same args object in subscription
            // order, so the returned flag is its state after the last one has run.
            threadSafeHandlerCopy(this, checkEventArgs);
            isHandled = checkEventArgs.IsKeyHandled;
            return isHandled;
        }

        public TimeSpan Timeout
        {
            get
            {
                return timeout;
            }
            set
            {
                timeout = value;
            }
        }
        /// <summary>
        /// The setter stores any TimeSpan without range checks, including zero or negative values.
        /// </summary>
        private TimeSpan timeout = TimeSpan.FromSeconds(hkocwy.eudxrp(9));
    }
}
