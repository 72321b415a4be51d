/*
 * Holds DateTime values in a collection. Each value is wrapped in a mafiyg element and keyed by
 * the DateTime itself, so the same date and time given twice resolves to the same key.
 */
namespace AlleNo.Extensions;

using System;
using System.Runtime.CompilerServices;

[mafiwo(typeof(mafiyg))]
internal sealed class mafiyf : mafiwr
{
    private static readonly mafixd properties = new mafixd();

    protected internal override mafixd wxhhne => mafiyf.properties;

    public DateTime this[int index]
    {
        get
        {
            return ((mafiyg)base.gyupat(index)).oyxqcy;
        }
        set
        {
            // Setting an index removes the element already there, then inserts a new wrapper
            // holding the value at that index.
            mafiwq existing = this.gyupat(index);
            if (existing != null)
            {
                this.gyupax(index);
            }
            this.gyupbo(index, (mafiwq)new mafiyg(value));
        }
    }

    public object[] bkxikd => base.gyupau();

    public void dftbsg(DateTime value)
    {
        this.gyupbo((mafiwq)new mafiyg(value));
    }

    public void dftbsh(DateTime value)
    {
        // The DateTime is passed straight through as the key, because ludxbe keys each element by
        // its value.
        base.gyupap(value);
    }

    public void dftbsi()
    {
        base.gyupaw();
    }

    protected override mafiwq ludxbd()
    {
        return new mafiyg();
    }

    protected override object ludxbe(mafiwq element)
    {
        return ((mafiyg)element).oyxqcy;
    }
}
