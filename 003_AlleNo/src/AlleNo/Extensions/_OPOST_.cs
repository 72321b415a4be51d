/*
 * Azure Table Storage entity carrying the ITableEntity key, timestamp and concurrency fields, plus
 * three integer columns and one string column for the table client to store.
 */
using Azure.Data.Tables;

namespace AlleNo.Extensions;

using PartitionKey = System.String;
using RowKey = System.String;
using ETag = System.Nullable<System.DateTimeOffset>;


class _OPOST_ : ITableEntity
{
    // required theese come with the interface
    public PartitionKey PartitionKey { get; set; }
    public RowKey RowKey { get; set; }
    public ETag Timestamp { get; set; }    
    /// <summary>
    /// Fully qualified because the local ETag alias names a nullable DateTimeOffset, used for
    /// Timestamp above, not Azure's ETag type.
    /// </summary>
    public Azure.ETag ETag { get; set; }

    // setting these values
    public int rerpux { get; set; }   
    public int rerpuy { get; set; }      
    public int rerpuz { get; set; }       
    public string rerpva { get; set; }  
}
