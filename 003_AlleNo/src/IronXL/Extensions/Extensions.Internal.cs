using System;
using System.Threading;
using System.Threading.Tasks;

#pragma warning disable CC0063
#pragma warning disable CC0069
#pragma warning disable CC0121
#pragma warning disable CC0064
#pragma warning disable CC0079
#pragma warning disable RCS1214
#pragma warning disable CC0068
#pragma warning disable 1591
#pragma warning disable IDE1006

namespace IronXL.Extensions
{
    internal sealed partial class CellInternal : CellInternalBase, ICellInternal
    {
        /// <summary>
        /// Asynchronously gets a <see cref="DateTimeOffset"/> instance from a cell's value.
        /// </summary>
        /// <returns>The value of this cell as a DateTimeOffset object,
        /// <c>null</c> if the value cannot be represented as a DateTimeOffset instance.</returns>
        public async Task<DateTimeOffset?> GetDateTimeOffsetValueAsync(CancellationToken cancellationToken)
        {
            // ConfigureAwait(false) is enough because only the cast runs after the await and it
            // needs no captured context. A null result becomes a null DateTimeOffset?.
            return (DateTimeOffset?)(await GetValueAsync(CellValueType.DateTimeOffset, cancellationToken).ConfigureAwait(false));
        }

        /// <summary>
        /// Asynchronously gets the decimal value of this cell.
        /// </summary>
        /// <returns>The value of this cell as a decimal number, <c>null</c> if the value
        /// cannot be represented as a decimal number.</returns>
        public async Task<decimal?> GetDecimalValueAsync(CancellationToken cancellationToken)
        {
            // Decimal, double and int reads share the numeric path, with the requested type
            // telling it what to return. This cast needs a boxed decimal or null.
            return (decimal?)(await GetNumericValueAsync(CellValueType.Decimal, cancellationToken).ConfigureAwait(false));
        }

        /// <summary>
        /// Asynchronously gets the double value of a cell.
        /// </summary>
        /// <param name="cancellationToken">A cancellation token to cancel asynchronous operation.</param>
        /// <returns>
        /// The double.
        /// </returns>
        public async Task<double?> GetDoubleValueAsync(System.Threading.CancellationToken cancellationToken)
        {
            // The cast unboxes, so it works only if the numeric read returns null or a boxed
            // double. A boxed decimal or int here throws InvalidCastException rather than
            // converting.
            return (double?)(await GetNumericValueAsync(CellValueType.Double, cancellationToken).ConfigureAwait(false));
        }

        /// <summary>
        /// Asynchronously gets the integer value of a cell.
        /// </summary>
        /// <param name="cancellationToken">A cancellation token to cancel asynchronous operation.</param>
        /// <returns>
        /// The int.
        /// </returns>
        public async Task<int?> GetIntValueAsync(System.Threading.CancellationToken cancellationToken)
        {
            // Unboxing to int? does not narrow. A boxed double such as 3.0 throws instead of
            // becoming 3, so the read must already return an int for CellValueType.Int.
            return (int?)(await GetNumericValueAsync(CellValueType.Int, cancellationToken).ConfigureAwait(false));
        }

        /// <summary>
        /// Asynchronously get the string value of a cell.
        /// </summary>
        /// <param name="cancellationToken">A cancellation token to cancel asynchronous operation.</param>
        /// <returns>
        /// The string.
        /// </returns>
        public async Task<string> GetStringValueAsync(System.Threading.CancellationToken cancellationToken)
        {
            // A reference cast: null passes through, and any non-string result throws.
            return (string)(await GetValueAsync(CellValueType.String, cancellationToken).ConfigureAwait(false));
        }
    }
}
