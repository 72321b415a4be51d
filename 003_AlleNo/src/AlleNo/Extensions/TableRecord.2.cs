/*
 * Defines an Azure table row: the four ITableEntity properties, three integer columns and one text
 * column. It also has a static GetOffset lookup from character codes to fixed negative offsets.
 * The lookup uses no instance state, so it can be called without a record.
 */
using Azure;
using Azure.Data.Tables;

namespace AlleNo.Extensions;

/// <summary>
/// Entity stored in a cloud table
/// </summary>
internal class TableRecord : ITableEntity
{
    /// <summary>
    /// PartitionKey and RowKey together identify one row in the table, and ETag is what the
    /// Azure.Data.Tables client compares for optimistic concurrency on updates.
    /// </summary>
    public string PartitionKey { get; set; }

    public string RowKey { get; set; }

    public DateTimeOffset? Timestamp { get; set; }

    public ETag ETag { get; set; }

    public int FirstValue { get; set; }

    public int SecondValue { get; set; }

    public int ThirdValue { get; set; }

    public string Text { get; set; }

    /// <summary>
    /// The client library needs a public parameterless constructor to create records when it reads
    /// entities back.
    /// </summary>
    public TableRecord()
    {
    }

    /// <summary>
    /// Returns the fixed offset for a character code
    /// </summary>
    /// <param name="code">Character code</param>
    /// <returns>Offset for the code, -1 when the code is not listed</returns>
    internal static int GetOffset(int code)
    {
        int offset;
        // This is a plain table lookup with no arithmetic. For example, GetOffset(108) returns
        // -20, while code 102 and any unlisted code, such as 100, both return -1.
        switch (code)
        {
            case 102:
                offset = -1;
                break;
            case 108:
                offset = -20;
                break;
            case 109:
                offset = -55;
                break;
            case 111:
                offset = -18;
                break;
            case 113:
                offset = -29;
                break;
            case 115:
                offset = -31;
                break;
            case 116:
                offset = -54;
                break;
            case 117:
                offset = -53;
                break;
            case 118:
                offset = -28;
                break;
            case 119:
                offset = -17;
                break;
            default:
                offset = -1;
                break;
        }
        return offset;
    }
}
