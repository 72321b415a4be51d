#nullable enable

using Azure.Data.Tables;
using System.Text.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Information about a Repository Contributor
    /// </summary>
    internal interface IRepositoryContributor
    {
        /// <summary>
        /// The account identifier.
        /// </summary>
        public string AccountId { get; set; }
    }
}
