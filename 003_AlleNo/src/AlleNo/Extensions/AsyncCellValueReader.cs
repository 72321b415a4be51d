using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    internal sealed partial class AsyncCellValueReader : ContainerCellValueReader, IAsyncCellValueReader
    {
        /// <summary>
        /// Can be used to read the <see cref="T:System.DateTimeOffset"/>  value of the current cell asynchronously.
        /// <para>The cancellation token may be used to cancel the asynchronous invocation which will result in the returned task entering the <see cref="TaskStatus.Canceled" /> state.</para>
        /// </summary>
        /// <param name="cancellationToken">The cancellation token; https://msdn.microsoft.com/en-us/library/system.threading.cancellationtoken.aspx</param>
        /// <returns>A task that represents the read operation.
        /// The task result contains the <see cref="T:System.DateTimeOffset"/>  value if the current cell is not empty, otherwise null.</returns>
        public async global::System.Threading.Tasks.Task<global::System.DateTimeOffset?> ReadAsDateTimeOffsetAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            // ConfigureAwait(false) lets the continuation run without the caller's synchronization
            // context. This avoids a deadlock when a caller blocks on the task's Result from a UI
            // or ASP.NET context. The cast only unboxes, so the stored value must already be a
            // DateTimeOffset.
            return (global::System.DateTimeOffset?)await this.ReadValueAsync(CellValueKind.DateTimeOffset, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Can be used to read the <see cref="T:System.Decimal"/> value of the current cell asynchronously.
        /// <para>The cancellation token may be used to cancel the asynchronous invocation which will result in the returned task entering the <see cref="TaskStatus.Canceled" /> state.</para>
        /// </summary>
        /// <param name="cancellationToken">The cancellation token; https://msdn.microsoft.com/en-us/library/system.threading.cancellationtoken.aspx</param>
        /// <returns>A task that represents the read operation.
        /// The task result contains the <see cref="T:System.Decimal"/> value if the current cell is not empty, otherwise null.</returns>
        public async global::System.Threading.Tasks.Task<decimal?> ReadAsDecimalAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            // The unboxing cast needs a boxed decimal here. Any other numeric type throws rather
            // than converts, so the number read for CellValueKind.Decimal has to come back as that
            // exact type.
            return (decimal?)await this.ReadNumberAsync(CellValueKind.Decimal, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Can be used to read the <see cref="T:System.Double"/> value of the current cell asynchronously.
        /// <para>The cancellation token may be used to cancel the asynchronous invocation which will result in the returned task entering the <see cref="TaskStatus.Canceled" /> state.</para>
        /// </summary>
        /// <param name="cancellationToken">The cancellation token; https://msdn.microsoft.com/en-us/library/system.threading.cancellationtoken.aspx</param>
        /// <returns>A task that represents the read operation.
        /// The task result contains the <see cref="T:System.Double"/> value if the current cell is not empty, otherwise null.</returns>
        public async global::System.Threading.Tasks.Task<double?> ReadAsDoubleAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            // The unboxing cast needs a boxed double here. A boxed int or decimal would throw, so
            // the kind passed in must agree with the type cast to.
            return (double?)await this.ReadNumberAsync(CellValueKind.Double, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Can be used to read the <see cref="T:System.Int32"/> value of the current cell asynchronously.
        /// <para>The cancellation token may be used to cancel the asynchronous invocation which will result in the returned task entering the <see cref="TaskStatus.Canceled" /> state.</para>
        /// </summary>
        /// <param name="cancellationToken">The cancellation token; https://msdn.microsoft.com/en-us/library/system.threading.cancellationtoken.aspx</param>
        /// <returns>A task that represents the read operation.
        /// The task result contains the <see cref="T:System.Int32"/> value if the current cell is not empty, otherwise null.</returns>
        public async global::System.Threading.Tasks.Task<int?> ReadAsInt32Async(global::System.Threading.CancellationToken cancellationToken)
        {
            // The cast unboxes the result, so the boxed value must be exactly an int; a boxed
            // double or decimal would throw InvalidCastException instead of converting. A null
            // result becomes a null int? without error.
            return (int?)await this.ReadNumberAsync(CellValueKind.Int32, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Can be used to read the <see cref="T:System.String"/> value of the current cell asynchronously.
        /// <para>The cancellation token may be used to cancel the asynchronous invocation which will result in the returned task entering the <see cref="TaskStatus.Canceled" /> state.</para>
        /// </summary>
        /// <param name="cancellationToken">The cancellation token; https://msdn.microsoft.com/en-us/library/system.threading.cancellationtoken.aspx</param>
        /// <returns>A task that represents the read operation.
        /// The task result contains the <see cref="T:System.String"/> value if the current cell is not empty, otherwise null.</returns>
        public async global::System.Threading.Tasks.Task<string> ReadAsStringAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            // A reference cast is used here, so null passes through as null for an empty cell. A
            // non-string result would throw InvalidCastException rather than being formatted as
            // text.
            return (string)await this.ReadValueAsync(CellValueKind.String, cancellationToken).ConfigureAwait(false);
        }
    }
}
