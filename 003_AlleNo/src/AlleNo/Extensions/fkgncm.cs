/*
 * Wraps an fkgnjn delegate, optionally bound to one target type, so wxypjb can test whether a
 * given type applies and wxypjc can then pass a value to the delegate.
 */
using System;
namespace AlleNo.Extensions
{
    internal sealed class fkgncm : fkgneb
    {
        private readonly fkgnjn action;
        private readonly Type targetType;
        /// <summary>
        /// Chains to the internal constructor first, so a null action is rejected before targetType
        /// is checked.
        /// </summary>
        public fkgncm(Type targetType, fkgnjn action) : this(action)
        {
            if (targetType == null)
            {
                throw new ArgumentNullException(fkgozf.fmodpk(956623));
            }
            this.targetType = targetType;
        }
        internal fkgncm(fkgnjn action)
        {
            if (action == null)
            {
                throw new ArgumentNullException(fkgozf.fmodpk(956626));
            }
            // A null targetType makes wxypjb accept any type other than null.
            this.targetType = null;
            this.action = action;
        }
        public override bool wxypjb(Type type)
        {
            // For a type that differs from targetType, the match holds only when no target type
            // was set.
            if (type != this.targetType)
            {
                return this.targetType == null;
            }
            return fkgozg.fmodpn(0) != 0;
        }
        public override void wxypjc(object value)
        {
            this.action(value);
        }
    }
}
