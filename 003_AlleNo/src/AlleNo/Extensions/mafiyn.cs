/*
 * Implements IDisposable with a Dispose that does nothing. sxwbcm creates one instance on its
 * first call, keeps it in a volatile static field, and returns the stored instance on later calls.
 */
namespace AlleNo.Extensions;

using System;

internal sealed class mafiyn : IDisposable
{
    private static volatile IDisposable instance;

    public void Dispose()
    {
    }

    internal static IDisposable sxwbcm()
    {
        IDisposable current = mafiyn.instance;
        if (current == null)
        {
            current = new mafiyn();
            mafiyn.instance = current;
        }
        return current;
    }
}
