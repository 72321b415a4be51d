/*
 * Wraps the basic Stream operations (read, write, seek, close and length) behind object-typed
 * parameters. Each method casts its argument to Stream and throws ArgumentException when the cast
 * fails, so callers can pass untyped handles and still get the usual Stream behaviour and return
 * values.
 */
using System.IO;

namespace AlleNo.Extensions;

internal sealed class fkgkca
{
    public int ovvwut(object bgeu, byte[] bgev, int bgew, int bgex)
    {
        if (bgeu is Stream stream)
        {
            return stream.Read(bgev, bgew, bgex);
        }
        throw new System.ArgumentException(fkgozf.fmodpk(199699));
    }

    public void ovvwuu(object bgey, byte[] bgez, int bgfa, int bgfb)
    {
        if (bgey is Stream stream)
        {
            stream.Write(bgez, bgfa, bgfb);
            return;
        }
        throw new System.ArgumentException(fkgozf.fmodpk(199738));
    }

    public long ovvwuv(object bgfc, long bgfd, SeekOrigin bgfe)
    {
        // An offset of -1 returns -1 before the type check, so a non-Stream argument does not
        // throw in that case.
        if (bgfd == -1L)
        {
            return -1L;
        }
        if (bgfc is Stream stream)
        {
            return stream.Seek(bgfd, bgfe);
        }
        throw new System.ArgumentException(fkgozf.fmodpk(199778));
    }

    public void ovvwuw(object bgff)
    {
        if (bgff is Stream stream)
        {
            stream.Close();
            return;
        }
        throw new System.ArgumentException(fkgozf.fmodpk(197515));
    }

    public long ovvwux(object bgfg)
    {
        if (bgfg is Stream stream)
        {
            return stream.Length;
        }
        throw new System.ArgumentException(fkgozf.fmodpk(197550));
    }
}
