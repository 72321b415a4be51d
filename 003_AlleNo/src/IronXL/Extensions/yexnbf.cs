/*
 * Holds a non-null yexmxo and answers a yes/no question about a path by passing it to
 * yexmwp.gncxuj; any exception from that call is reported as false.
 */
using System;

namespace IronXL.Extensions;

internal sealed class yexnbf
{
    private readonly yexmxo source;

    public yexnbf(yexmxo source)
    {
        if (source == null)
        {
            throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(75484), yexryu.qobowp(1430)));
        }

        this.source = source;
    }

    public bool lrjoju(string path)
    {
        try
        {
            return yexmwp.gncxuj(path);
        }
        catch (Exception)
        {
        }

        return false;
    }
}
