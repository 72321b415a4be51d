/*
 * Defines an abstract mafhyd subtype that pairs a fixed mafhxz origin with a changeable mafhzv
 * state and mafhzu link. Origin can only be given through the four-argument constructor.
 */
namespace AlleNo.Extensions
{
    internal abstract class LinkedElementBase : mafhyd
    {
        private readonly mafhxz origin;
        private mafhzv state;
        private mafhzu link;

        /// <summary>
        /// Leaves origin at its default for good, since the field is readonly.
        /// </summary>
        protected LinkedElementBase(mafhvu context, mafhzh kind)
          : base(context, kind)
        {
        }

        protected LinkedElementBase(mafhvu context, mafhzh kind, mafhxz origin, mafhzu link)
          : this(context, kind)
        {
            this.origin = origin;
            // Assigns through the Link setter; State is not set here and keeps its default.
            this.Link = link;
        }

        public mafhxz Origin
        {
            get
            {
                return this.origin;
            }
        }

        public mafhzv State
        {
            get
            {
                return this.state;
            }
            set
            {
                this.state = value;
            }
        }

        public mafhzu Link
        {
            get
            {
                return this.link;
            }
            set
            {
                this.link = value;
            }
        }
    }
}
