/*
 * Defines an abstract mafhyd subtype that keeps a settable mafhyi descriptor and mafhxz origin,
 * and leaves producing a mafhzo to subclasses through Resolve.
 */
namespace AlleNo.Extensions
{
    internal abstract class ResolvableElementBase : mafhyd
    {
        private mafhyi descriptor;
        private mafhxz origin;

        public abstract mafhzo Resolve();

        /// <summary>
        /// Only hands context and kind to the base, so Descriptor and Origin keep their default
        /// values until assigned.
        /// </summary>
        protected ResolvableElementBase(mafhvu context, mafhzh kind)
          : base(context, kind)
        {
        }

        public mafhyi Descriptor
        {
            get
            {
                return this.descriptor;
            }
            set
            {
                this.descriptor = value;
            }
        }

        public mafhxz Origin
        {
            get
            {
                return this.origin;
            }
            set
            {
                this.origin = value;
            }
        }
    }
}
