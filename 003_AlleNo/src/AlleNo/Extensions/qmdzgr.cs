/*
 * Makes a read-only snapshot of another qmdzia. The constructor copies each property once into
 * readonly fields, and the getters return those copies. The one change is rkqsef, which is
 * replaced by a string from qmdzjw. The source's own rkqsef is kept and exposed as lpovis.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions;

internal class qmdzgr : qmdzia
{
    private readonly Assembly sourceAssembly;

    private readonly DateTime timestamp;

    private readonly string fixedKey;

    private readonly string sourceKey;

    private readonly string detailA;

    private readonly string detailB;

    private readonly string detailC;

    private readonly string detailD;

    private readonly string detailE;

    private readonly string detailF;

    public Assembly rkqsed
    {
        get
        {
            return sourceAssembly;
        }
    }

    public DateTime rkqsee
    {
        get
        {
            return timestamp;
        }
    }

    public string rkqsef
    {
        get
        {
            return fixedKey;
        }
    }

    public string lpovis
    {
        get
        {
            return sourceKey;
        }
    }

    public string rkqseg
    {
        get
        {
            return detailA;
        }
    }

    public string rkqseh
    {
        get
        {
            return detailB;
        }
    }

    public string rkqsei
    {
        get
        {
            return detailC;
        }
    }

    public string rkqsej
    {
        get
        {
            return detailD;
        }
    }

    public string rkqsek
    {
        get
        {
            return detailE;
        }
    }

    public string rkqsel
    {
        get
        {
            return detailF;
        }
    }

    public qmdzgr(qmdzia source)
    {
        sourceAssembly = source.rkqsed;
        // Read only once, here. A source such as qmdzgs, whose rkqsee returns the current time on
        // every read, is frozen at the moment of construction.
        timestamp = source.rkqsee;
        fixedKey = qmdzjw.akundb(4897);
        // The source's own key is kept here, because fixedKey holds a replacement value.
        sourceKey = source.rkqsef;
        detailA = source.rkqseg;
        detailB = source.rkqseh;
        detailC = source.rkqsei;
        detailD = source.rkqsej;
        detailE = source.rkqsek;
        detailF = source.rkqsel;
    }
}
