/*
 * Stores a configuration element as the raw outer XML of one child element and does not parse its
 * properties. Its property collection is empty; it is created on the first call and then shared by
 * all instances. Reading the XML marks the element modified. Writing returns the stored XML
 * whatever arguments are passed.
 */
namespace AlleNo.Extensions;

using System.Configuration;
using System.Xml;

internal sealed class mafiyi : mafixh
{
    private static volatile mafixd properties;

    private bool isModified;

    private string rawXml = string.Empty;

    public mafiyi()
    {
        GetProperties();
    }

    protected internal override mafixd wxhhne => GetProperties();

    private static mafixd GetProperties()
    {
        if (mafiyi.properties == null)
        {
            mafixd collection = new mafixd();
            mafiyi.properties = collection;
        }
        return mafiyi.properties;
    }

    protected internal override bool xrhndz()
    {
        return this.isModified;
    }

    protected internal override void xrhnea()
    {
        this.isModified = false;
    }

    protected internal override void xrhndv(mafiwq parent)
    {
        // Resetting clears the stored XML as well as the modified flag.
        this.rawXml = string.Empty;
        this.isModified = false;
    }

    protected internal override void rvvpyc(XmlReader reader)
    {
        // The reader must advance onto an element node; otherwise it throws, passing the reader so
        // the error can carry its position.
        if (!reader.Read() || reader.NodeType != XmlNodeType.Element)
        {
            throw new ConfigurationErrorsException(mafiva.wengny, reader);
        }
        // ReadOuterXml captures the whole element, including its children, as one string.
        this.rawXml = reader.ReadOuterXml();
        this.isModified = true;
    }

    protected internal override string rvvpyd(mafiwq parentElement, string name, mafixf saveMode)
    {
        return this.rawXml;
    }
}
