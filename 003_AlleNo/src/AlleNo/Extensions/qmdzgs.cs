/*
 * Mutable qmdzia that holds a key given to the constructor plus six detail strings that start from
 * qmdzjw values. rkqsed is the assembly that defines qmdzgs. rkqsee returns the current UTC time
 * on every read, not a stored value. detailA through detailD have setters, while detailE and
 * detailF are readonly with getters only.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions;

internal class qmdzgs : qmdzia
{
    private string key;

    public Assembly rkqsed
    {
        get
        {
            return typeof(qmdzgs).Assembly;
        }
    }

    public DateTime rkqsee
    {
        get
        {
            return DateTime.UtcNow;
        }
    }

    public string rkqsef
    {
        get
        {
            return key;
        }
        set
        {
            key = value;
        }
    }

    public string rkqseg
    {
        get
        {
            return detailA;
        }
        set
        {
            detailA = value;
        }
    }

    public string rkqseh
    {
        get
        {
            return detailB;
        }
        set
        {
            detailB = value;
        }
    }

    public string rkqsei
    {
        get
        {
            return detailC;
        }
        set
        {
            detailC = value;
        }
    }

    public string rkqsej
    {
        get
        {
            return detailD;
        }
        set
        {
            detailD = value;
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

    /// <summary>
    /// These are only starting values: the setters may replace them, and qmdzgr copies whatever
    /// values are present when it is built.
    /// </summary>
    private string detailA = qmdzjw.akundb(31527);

    private string detailB = qmdzjw.akundb(31530);

    private string detailC = qmdzjw.akundb(31489);

    private string detailD = qmdzjw.akundb(31518);

    private readonly string detailE = qmdzjw.akundb(31602);

    private readonly string detailF = qmdzjw.akundb(1194);

    public qmdzgs(string licenseKey)
    {
        // The key is stored through the property setter. Field initializers have already run, so
        // the detail strings already hold their qmdzjw values.
        rkqsef = licenseKey;
    }
}
