using System;
using System.Reflection;
using System.Xml;

namespace AlleNo.Extensions;

/// <summary>
/// Keeps the name, assembly and type of an object plus its child nodes, and round-trips them
/// through an XML element.
/// </summary>
internal sealed class DynamicXmlSerializer
{
    /// <summary>
    ///     An internal instance of <see cref="System.Type" /> property name.
    /// </summary>
    private string? _type;

    /// <inheritdoc cref="System.Reflection.Assembly" />
    private string? _assembly;

    /// <inheritdoc cref="System.Reflection.MemberInfo.Name" />
    private string? _name;

    /// <summary>
    ///     The child nodes of the serialized object.
    /// </summary>
    private SerializationInfoEnumerator? _elements;

    private XmlElement? _serializedObject;

    /// <summary>
    ///     Initializes a new instance of <see cref="DynamicXmlSerializer" /> class.
    /// </summary>
    public DynamicXmlSerializer()
    {
        _serializedObject = default!;
        _elements         = new SerializationInfoEnumerator();
    }

    private bool HasSerializedObject => _serializedObject != null;

    /// <summary>
    ///     Returns the serialized object as an XML element.
    /// </summary>
    /// <returns>
    ///     The element that was set, or a newly built one.
    /// </returns>
    public XmlElement GetSerializedObject()
    {
        // Once an element has been set, that same element is returned unchanged, so later edits to
        // the fields do not show here.
        if (HasSerializedObject)
            return _serializedObject!;

        var doc = new XmlDocument { PreserveWhitespace = true };
        // The new document has no prior content, so the returned element belongs to a document
        // that no caller holds.
        return GetSerializedObject( doc );
    }

    /// <summary>
    ///     Builds the serialized object as an XML element of the given document.
    /// </summary>
    /// <param name="document"> Instance of <see cref="XmlDocument" />. </param>
    /// <returns>
    ///     A new <see cref="XmlElement" /> holding the serialized object.
    /// </returns>
    internal XmlElement GetSerializedObject(
        XmlDocument document
    )
    {
        var root = document!.CreateElement(
                                           Constants.SerializedObjectRootName,
                                           Constants.SerializedObjectNamespace
                                          );

        // name
        if (!string.IsNullOrEmpty( _name )) root.SetAttribute( Constants.SerializedObjectAttributeName, _name );

        // assembly
        if (!string.IsNullOrEmpty( _assembly ))
            root.SetAttribute( Constants.SerializedObjectAttributeAssembly, _assembly );

        // type
        if (!string.IsNullOrEmpty( _type )) root.SetAttribute( Constants.SerializedObjectAttributeType, _type );

        // elements
        if (_elements != null)
            foreach (XmlNode node in _elements)
                root.AppendChild( document!.ImportNode( node, true ) );

        return root;
    }

    /// <summary>
    ///     An inverse implementation of <see cref="GetSerializedObject()" /> method.
    /// </summary>
    /// <param name="data"></param>
    public void SetSerializedObject(
        XmlElement data
    )
    {
        if (data is null)
            throw new ArgumentNullException( nameof(data) );

        // A missing attribute is read as an empty string, not null.
        var name = data.XGetValueOrDefault(
                                           Constants.SerializedObjectAttributeName, string.Empty
                                          );
        _name = name;

        var assembly = data.XGetValueOrDefault(
                                               Constants.SerializedObjectAttributeAssembly, string.Empty
                                              );
        _assembly = assembly;

        var type = data.XGetValueOrDefault(
                                           Constants.SerializedObjectAttributeType,      string.Empty
                                          );
        _type = type;

        // Child nodes are appended to whatever the enumerator already holds, so calling this twice
        // adds both sets.
        foreach (XmlNode item in data.ChildNodes) _elements!.Add( item );

        // Storing the element makes GetSerializedObject() return it as read, instead of building a
        // new one.
        _serializedObject = data;
    }
}
