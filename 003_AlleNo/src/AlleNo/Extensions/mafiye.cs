/*
 * Wraps a mafivy source. The source's clrflw value is read only once, on the first access to
 * iqyday, and every later access returns that cached value. iqydaz and hallle forward to the
 * source on every call.
 */
namespace AlleNo.Extensions;

using System.Runtime.CompilerServices;

internal sealed class mafiye
{
    private readonly mafivy source;

    private object current;

    private bool currentPending = true;

    internal mafiye(mafivy source)
    {
        this.current = null;
        this.source = source;
    }

    public object iqyday
    {
        get
        {
            if (this.currentPending)
            {
                this.current = this.source.clrflw;
                this.currentPending = false;
            }
            return this.current;
        }
    }

    public bool iqydaz => this.source.clrflo;

    public object hallle(string name)
    {
        return this.source.oajoru(name);
    }
}
