/*
 * Defines a configuration element with one DateTime property named value, which defaults to
 * DateTime.MinValue. A value given to the constructor is not written right away; it is held until
 * xykmlv runs.
 */
namespace AlleNo.Extensions;

using System;

internal sealed class mafiyg : mafiwq
{
    private static readonly mafixb valueProperty = new mafixb("value", typeof(DateTime), DateTime.MinValue, mafixe.joigfc);

    private static readonly mafixd properties;

    private readonly DateTime initialValue;

    /// <summary>
    /// Set only by the DateTime constructor. The parameterless constructor leaves it false, so
    /// xykmlv writes nothing for elements created that way.
    /// </summary>
    private bool initialValuePending;

    static mafiyg()
    {
        properties = new mafixd();
        properties.qbwdom(valueProperty);
    }

    public mafiyg()
    {
    }

    public mafiyg(DateTime value)
    {
        this.initialValuePending = true;
        this.initialValue = value;
    }

    protected internal override mafixd wxhhne => mafiyg.properties;

    [mafixc("value", yqbjdp = true)]
    public DateTime oyxqcy
    {
        get
        {
            return (DateTime)base[mafiyg.valueProperty];
        }
        set
        {
            base[mafiyg.valueProperty] = value;
        }
    }

    protected internal override void xykmlv()
    {
        // Runs the base step first, then copies the held value into the property store exactly
        // once; clearing the flag stops a later call from overwriting a changed value.
        base.xykmlv();
        if (this.initialValuePending)
        {
            this.initialValuePending = false;
            this.oyxqcy = this.initialValue;
        }
    }
}
