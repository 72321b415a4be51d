/*
 * Wraps an XML whitespace node so it keeps the file name and line number it was created with, and
 * exposes both through the mafjdp interface. CloneNode carries both values over to the copy.
 */
namespace AlleNo.Extensions;

using System.Runtime.CompilerServices;
using System.Xml;

internal sealed class mafiya : XmlWhitespace, mafjdp
{
    private string fileName;
    private int lineNumber;

    public mafiya(string fileName, int lineNumber, string data, XmlDocument document)
        : base(data, document)
    {
        this.lineNumber = lineNumber;
        this.fileName = fileName;
    }

    int mafjdp.LineNumber => this.lineNumber;

    string mafjdp.yxqxyu => this.fileName;

    public override XmlNode CloneNode(bool deep)
    {
        XmlNode xmlNode = base.CloneNode(deep);
        mafiya clone = xmlNode as mafiya;
        if (clone != null)
        {
            // The base clone is only a mafiya if the owner document builds one; otherwise the copy
            // is returned unchanged.
            clone.lineNumber = this.lineNumber;
            clone.fileName = this.fileName;
        }
        return xmlNode;
    }
}
