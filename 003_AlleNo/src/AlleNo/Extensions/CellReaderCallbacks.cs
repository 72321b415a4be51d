namespace AlleNo.Extensions
{
    /// <summary>
    /// Callbacks used while reading cells
    /// </summary>
    internal abstract class CellReaderCallbacks
    {
        /// <summary>
        /// On EachCell event handler
        /// </summary>
        public delegate bool EachCellHandler(qqyofe[] cells);

        /// <summary>
        /// On Result event handler
        /// </summary>
        public delegate void ResultHandler();


        /// <summary>
        /// Invokes the OnResult event handler.
        /// </summary>
        public abstract void InvokeResult();

        /// <summary>
        /// EachCell event
        /// </summary>
        public EachCellHandler EachCell;

        /// <summary>
        /// Result event
        /// </summary>
        public ResultHandler OnResult;
    }
}
