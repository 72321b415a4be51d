/*
 * Declares async iteration contracts: an enumerator is advanced with MoveNextAsync, read through
 * Current and released with DisposeAsync.
 */
using System.Threading;

namespace AlleNo.Extensions
{
    internal interface IAsyncDisposable
    {
        ValueTask DisposeAsync();
    }

    internal interface IAsyncEnumerable<out T>
    {
        IAsyncEnumerator<T> GetAsyncEnumerator(CancellationToken cancellationToken = default);
    }

    internal interface IAsyncEnumerator<out T> : IAsyncDisposable
    {
        ValueTask<bool> MoveNextAsync();

        T Current { get; }
    }
}
