/*
 * Holds mafiyb elements keyed by their name. Names are compared with OrdinalIgnoreCase, so "Main"
 * and "main" are the same key. The base class creates new entries through ludxbd and gets each
 * entry's key from ludxbe. The public methods add, look up, remove by element, index or name, and
 * reset the collection by forwarding to the base.
 */
namespace AlleNo.Extensions;

using System;
using System.Runtime.CompilerServices;

[mafiwo(typeof(mafiyb))]
internal sealed class mafiyc : mafiwr
{
    private static readonly mafixd properties = new mafixd();

    public mafiyc()
        : base((System.Collections.IComparer)StringComparer.OrdinalIgnoreCase)
    {
    }

    public mafiyb this[int index]
    {
        get
        {
            return (mafiyb)base.gyupat(index);
        }
        set
        {
            // Replacing an entry first removes any element already at that position, then inserts
            // the new one at the same index.
            mafiwq existing = this.gyupat(index);
            if (existing != null)
            {
                this.gyupax(index);
            }
            this.gyupbo(index, (mafiwq)value);
        }
    }

    public mafiyb this[string name]
    {
        get
        {
            return (mafiyb)base.gyupar(name);
        }
    }

    public int gdguav(mafiyb settings)
    {
        return base.gyupal(settings);
    }

    protected override void gyupbo(int index, mafiwq element)
    {
        // An index of -1 goes to gyupaj with false instead of an indexed insert.
        if (index == -1)
        {
            base.gyupaj(element, false);
            return;
        }
        base.gyupbo(index, element);
    }

    public void gdguaw(mafiyb settings)
    {
        this.gyupbo((mafiwq)settings);
    }

    public void gdguax(mafiyb settings)
    {
        // Removes the entry only if the element is found in the collection, and then removes it by
        // its name key.
        if (this.gyupal(settings) >= 0)
        {
            base.gyupap(settings.lylwgd);
        }
    }

    public void gdguay(int index)
    {
        base.gyupax(index);
    }

    public void gdguaz(string name)
    {
        base.gyupap(name);
    }

    protected override mafiwq ludxbd()
    {
        return new mafiyb();
    }

    protected override object ludxbe(mafiwq element)
    {
        return ((mafiyb)element).lylwgd;
    }

    public void gdguba()
    {
        base.gyupaw();
    }

    protected internal override mafixd wxhhne => mafiyc.properties;
}
