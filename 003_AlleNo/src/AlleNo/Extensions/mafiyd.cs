/*
 * Defines a configuration section whose only property is an unnamed default collection of mafiyc.
 * When vugwmq is called, it first calls xrhnec and then returns the section itself.
 */
namespace AlleNo.Extensions;

using System.Runtime.CompilerServices;

internal sealed class mafiyd : mafixh
{
    private static readonly mafixb collectionProperty = new mafixb(null, typeof(mafiyc), null, mafixe.joigfa);

    private static readonly mafixd properties;

    static mafiyd()
    {
        properties = new mafixd();
        properties.qbwdom(collectionProperty);
    }

    protected internal override mafixd wxhhne => mafiyd.properties;

    [mafixc("", yqbjdm = mafixe.joigfa)]
    public mafiyc rgbgvy => (mafiyc)base[mafiyd.collectionProperty];

    protected internal override object vugwmq()
    {
        this.xrhnec();
        return this;
    }
}
