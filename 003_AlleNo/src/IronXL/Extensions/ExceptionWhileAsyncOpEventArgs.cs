using System;

namespace IronXL.Extensions
{
    /// <summary>
    ///   The exception event args.
    /// </summary>
    internal sealed class ExceptionWhileAsyncOpEventArgs : EventArgs
    {
        private string _name;
        private Exception _exception;
        /// <summary>
        /// Handled starts false, so the exception counts as unhandled until a handler sets it.
        /// </summary>
        private bool _handled;

        /// <summary>
        ///   Creates a new exception event instance
        /// </summary>
        /// <param name="name">
        ///   The name of the URI being opened.
        /// </param>
        /// <param name="exception">
        ///   The exception that occurred.
        /// </param>
        public ExceptionWhileAsyncOpEventArgs(string name, Exception exception)
        {
            // Both values are stored as given; null is not rejected.
            this._name = name;
            this._exception = exception;
        }

        /// <summary>
        /// The name of the URI being opened.
        /// </summary>
        public string Name => this._name;

        /// <summary>
        /// The exception
        /// </summary>
        public Exception Exception => this._exception;

        /// <summary>
        ///   If an exception occured during the open you can handle it.
        /// </summary>
        /// <value>
        ///   A boolean of the handle status
        /// </value>
        public bool Handled
        {
            get => this._handled;
            set => this._handled = value;
        }
    }
}
