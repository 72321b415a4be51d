using Azure.Data.Tables;
using System;
using System.Collections.Generic;
using System.Text.Json;

#nullable enable

namespace AlleNo.Extensions
{
    /// <summary>
    /// Information about an application exception.
    /// </summary>
    internal interface IApplicationExceptionRecord : ITableEntity
    {
        /// <summary>
        /// The version of the exception.
        /// </summary>
        string Version { get; set; }

        /// <summary>
        /// The source reference of the exception.
        /// </summary>
        string SourceReference { get; set; }

        /// <summary>
        /// The exception type.
        /// </summary>
        public string ExceptionType { get; set; }

        /// <summary>
        /// The last seen timestamp.
        /// </summary>
        public int LastSeen { get; set; }

        /// <summary>
        /// The tags associated with the exception.
        /// </summary>
        public Dictionary<string, object> Tags { get; set; }
    }
}
