/*
 * Defines a row for Azure Table Storage: the four interface properties identify and version the
 * row, and the three integer properties become stored columns. MapValue is a static lookup that
 * turns an input integer into a fixed output without touching any entity.
 */
using System;
using Azure;
using Azure.Data.Tables;
using cyplez.cypley;

namespace AlleNo.Extensions;

internal class LicenseUsageEntity : ITableEntity
{
    /// <summary>
    /// PartitionKey and RowKey together identify the row in its table, and ETag carries the version
    /// used for optimistic concurrency on updates.
    /// </summary>
    public string PartitionKey { get; set; }

    public string RowKey { get; set; }

    public DateTimeOffset? Timestamp { get; set; }

    public ETag ETag { get; set; }

    public int gpuomg { get; set; }

    public int gpuomh { get; set; }

    public int gpuomi { get; set; }

    /// <summary>
    /// Subtracts a fixed offset from the input and picks one of ten constant results by the
    /// difference; any difference without a case, including a negative one, gets the default
    /// result. The same input always gives the same output.
    /// </summary>
    internal static int MapValue(int value)
    {
        int num;
        int num2 = value;
        num = num2;
        int result;
        switch (num - unchecked(-~-693700294 ^ -693700238))
        {
            case 12:
                result = unchecked(-(16 >> 3));
                break;
            case 8:
                result = unchecked(-104590376 + -471465596 - -576055963);
                break;
            case 7:
                result = unchecked((1893721024 >> 4) - 118357804) >> 4;
                break;
            case 3:
                result = unchecked(~(~-474762090 ^ 146226600) - -352024239);
                break;
            case 0:
                result = ~unchecked(~(-1252719104 + 592782870) - 659936204);
                break;
            case 14:
                result = ~unchecked(-(1477961352 >> 3) - -184745173);
                break;
            case 1:
                result = unchecked(~-99711628 + -99711635);
                break;
            case 11:
                result = unchecked(-(~(634625021 ^ 32206048) ^ 89511178)) ^ -560800286;
                break;
            case 4:
                result = unchecked(-~(-1802450368 >> 3) - -225306292);
                break;
            case 6:
                result = ~(~~384 >> 4);
                break;
            default:
                result = unchecked(-(729741311 + -486745901 << 1) - -256841890 + 229148929);
                break;
        }
        return result;
    }
}
