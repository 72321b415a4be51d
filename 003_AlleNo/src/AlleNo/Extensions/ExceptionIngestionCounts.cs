namespace AlleNo.Extensions
{
    /// <summary>
    /// Counters kept for an ingested exception.
    /// </summary>
    internal struct ExceptionIngestionCounts
    {
        /// <summary>
        /// How many times this exception has been ingested.
        /// </summary>
        public int IngestedCount;

        /// <summary>
        /// How many times the exception has occured.
        /// </summary>
        public int OccurrenceCount;
    }
}
