using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents a basic area in a parsed formula, serves as the base for the other classes that manage the extensions of the nodes they contain areas.
    /// </summary>
    internal abstract class qqypze : qqypyx
    {
        /// <summary>
        /// Portion of a parsed formula containing the information of the area related to the node.
        /// </summary>
        protected qqyqaz pxlqyh;
    }
}
