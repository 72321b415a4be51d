using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Extension for a node that holds a model reference and an inner node.
    /// </summary>
    internal sealed class qqypzj : qqypzv
    {
        private readonly qqypzr innerNode;

        private readonly qqypyt extension;

        public qqypzr ovpptn => innerNode;

        /// <summary>
        /// Returns null when sycmsn is not a qqyqap.
        /// </summary>
        public qqyqap ovppto => sycmsn as qqyqap;

        public qqypyt ovpptp => extension;

        /// <summary>
        /// The inner node and the extension are fixed at construction and cannot be replaced.
        /// </summary>
        public qqypzj(qqyqap area, qqypyt nodeExtension, qqypzr inner)
            : base(qqypxm.wwxbuyn, area)
        {
            extension = nodeExtension;
            innerNode = inner;
        }
    }
}
