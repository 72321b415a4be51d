/*
 * Defines a configuration element with three string properties: name, connectionString and
 * providerName. Each property is backed by a static descriptor registered once in the static
 * constructor into one shared collection, which wxhhne returns. The accessors read and write
 * values through the base indexer, keyed by those descriptors. ToString returns the connection
 * string.
 */
namespace AlleNo.Extensions;

using System.ComponentModel;
using System.Runtime.CompilerServices;

internal sealed class mafiyb : mafiwq
{
    /// <summary>
    /// The name descriptor carries both joigfb and joigfc flags, and the connection string
    /// descriptor carries only joigfb.
    /// </summary>
    private static readonly mafixb nameProperty = new mafixb("name", typeof(string), (object)null, (TypeConverter)null, mafixb.pneank, mafixe.joigfb | mafixe.joigfc);

    private static readonly mafixb connectionStringProperty = new mafixb("connectionString", typeof(string), "", mafixe.joigfb);

    private static readonly mafixb providerNameProperty = new mafixb("providerName", typeof(string), (object)string.Empty, default(mafixe));

    private static readonly mafixd properties;

    static mafiyb()
    {
        properties = new mafixd();
        // All three descriptors must be registered here, because the base indexer looks values up
        // against the collection that wxhhne returns.
        properties.qbwdom(nameProperty);
        properties.qbwdom(connectionStringProperty);
        properties.qbwdom(providerNameProperty);
    }

    public mafiyb()
    {
    }

    public mafiyb(string name, string connectionString)
        : this()
    {
        this.Name = name;
        this.lylwge = connectionString;
    }

    public mafiyb(string name, string connectionString, string providerName)
        : this()
    {
        this.Name = name;
        this.lylwge = connectionString;
        this.lylwgf = providerName;
    }

    /// <summary>
    /// Used as the element's key when it is stored in a mafiyc collection.
    /// </summary>
    internal string lylwgd => this.Name;

    [mafixc("name", yqbjdm = mafixe.joigfb | mafixe.joigfc, yqbjdl = "")]
    public string Name
    {
        get
        {
            return (string)base[mafiyb.nameProperty];
        }
        set
        {
            base[mafiyb.nameProperty] = value;
        }
    }

    [mafixc("connectionString", yqbjdm = mafixe.joigfb, yqbjdl = "")]
    public string lylwge
    {
        get
        {
            return (string)base[mafiyb.connectionStringProperty];
        }
        set
        {
            base[mafiyb.connectionStringProperty] = value;
        }
    }

    [mafixc("providerName", yqbjdl = "System.Data.SqlClient")]
    public string lylwgf
    {
        get
        {
            return (string)base[mafiyb.providerNameProperty];
        }
        set
        {
            base[mafiyb.providerNameProperty] = value;
        }
    }

    protected internal override mafixd wxhhne => mafiyb.properties;

    public override string ToString()
    {
        return this.lylwge;
    }
}
