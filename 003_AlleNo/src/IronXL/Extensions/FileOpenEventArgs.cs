using System;

namespace IronXL.Extensions
{
    /// <summary>
    /// The data transfer progress event arguments.
    /// </summary>
    internal sealed class PacketsReceivedEventArgs : EventArgs
    {
        private string _name;
        private long _totalBytes;
        private long _bytesReceived;
        /// <summary>
        /// Backs Abort; it starts false.
        /// </summary>
        private bool _isRequestingUserInput;

        /// <summary>
        ///   Initializes a new instance of the <see cref="PacketsReceivedEventArgs"/> class.
        /// </summary>
        /// <param name="name">
        ///   The name of the file opened.
        /// </param>
        /// <param name="Receive">
        ///   The bytes received so far.
        /// </param>
        /// <param name="received">
        ///   The total bytes.
        /// </param>
        public PacketsReceivedEventArgs(string name, long Receive, long received)
        {
            this._isRequestingUserInput = false;
            this._name = name;
            // The third argument is the total and the second the bytes received so far, so (name,
            // 512, 2048) gives 25 percent.
            this._totalBytes = received;
            this._bytesReceived = Receive;
        }

        /// <summary>
        /// Gets the name of the file opened.
        /// </summary>
        public string Name => this._name;

        /// <summary>
        /// True if the opening should be aborted, otherwise False.
        /// </summary>
        public bool Abort
        {
            get => this._isRequestingUserInput;
            set => this._isRequestingUserInput = value;
        }

        /// <summary>
        /// Returns the percentage of the data transferred from a server
        /// </summary>
        public float ProgressPercentage
        {
            get
            {
                // A total of zero or less gives 0 rather than dividing by zero; otherwise 512 /
                // 2048 * 100 = 25.
                if (_totalBytes > 0)
                    return ((float)_bytesReceived / _totalBytes) * 100;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Bytes received from server
        /// </summary>
        public long BytesReceived
        {
            get
            {
                return this._bytesReceived;
            }
        }

        /// <summary>
        /// Returns the total bytes returned from server while requesting
        /// </summary>
        public long TotalBytes
        {
            get
            {
                return this._totalBytes;
            }
        }
    }


    /// <summary>
    /// The file open event arguments.
    /// </summary>
    internal sealed class FileOpenEventArgs : IsSupportedEventArgs
    {
        /// <summary>
        ///   Initializes a new instance of the <see cref="FileOpenEventArgs"/> class.
        /// </summary>
        /// <param name="name">
        ///   The name of the file opened.
        /// </param>
        /// <param name="canBeInteractive">
        ///   The can be interactive.
        /// </param>
        public FileOpenEventArgs(string name, bool canBeInteractive)
            : base(name)
        {
            // Set only here; the property has no setter, while Name and Handled come from
            // IsSupportedEventArgs.
            this.CanBeInteractive = canBeInteractive;
        }

        /// <summary>
        /// True if the file can be opened in interactive mode, False if expect to read in one go.
        /// </summary>
        public bool CanBeInteractive { get; }
    }
}
