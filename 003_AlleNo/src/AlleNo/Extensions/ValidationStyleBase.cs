/*
 * Holds a validation kind and a mode, both settable after construction, and has subclasses build a
 * settings object through CreateSettings.
 */
namespace AlleNo.Extensions
{
    internal abstract class ValidationStyleBase : pympqp
    {
        protected ValidationStyleBase(pympog owner, pymprt source)
            : base(owner, source)
        {
        }

        public pympqu ValidationKind
        {
            get
            {
                return validationKind;
            }
            set
            {
                validationKind = value;
            }
        }

        public pympql Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }

        /// <summary>
        /// Every concrete subclass must supply this, since the base class has no default
        /// implementation.
        /// </summary>
        public abstract pympsa CreateSettings();

        private pympqu validationKind;

        private pympql mode;
    }
}
