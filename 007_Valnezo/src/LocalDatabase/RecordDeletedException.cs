/*
 * Exception with the three standard constructors, thrown by DatabaseTable.Id when a record already
 * marked as deleted is changed.
 */
using System;

namespace Valnezo.LocalDatabase
{
    public class RecordDeletedException : Exception
    {
        public RecordDeletedException() : base() { }
        public RecordDeletedException(string message) : base(message) { }
        public RecordDeletedException(string message, Exception inner) : base(message, inner) { }
    }
}
