using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Xml;

namespace AlleNo.Extensions
{
    /// <summary>An ordered chain of XML transforms.</summary>
    internal sealed class TransformChain
    {
        /// <summary>The transforms in the chain.</summary>
        private ArrayList Transforms = new ArrayList();

        /// <summary>Add a transform to the end of the chain.</summary>
        /// <param name="transform">The transform to add. Null values are ignored.</param>
        public void Add(Transform transform)
        {
            if (transform != null)
                Transforms.Add(transform);
        }

        /// <summary>The number of transforms in the chain.</summary>
        public int Count
        {
            get { return Transforms.Count; }
        }

        /// <summary>Run the input through every transform and return the result as a stream.</summary>
        /// <param name="input">The input to transform.</param>
        /// <param name="type">The type of the input.</param>
        /// <param name="resolver">The XML resolver passed to each transform.</param>
        /// <param name="baseUri">The base URI passed to each transform.</param>
        /// <exception cref="CryptographicException">A transform can't accept the current value.</exception>
        internal Stream TransformToOctets(object input, Type type, XmlResolver resolver, string baseUri)
        {
            object result = input;
            // Transforms run in the order they were added. Each one receives the previous one's
            // output.
            foreach (Transform transform in this.Transforms)
            {
                // A null value skips the type check and is passed to the transform as it is, so
                // the transform must decide what a null input means.
                if (result == null || transform.AcceptsType(result.GetType()))
                {
                    transform.Resolver = resolver;
                    transform.BaseUri = baseUri;
                    transform.LoadInput(result);
                    result = transform.GetOutput();
                }
                else if (result is Stream)
                {
                    if (!transform.AcceptsType(typeof(XmlDocument)))
                        throw new CryptographicException(Resource.HttpClientFluent_UnableToCreateSerializer);

                    Stream stream = result as Stream;
                    XmlDocument document = new XmlDocument();
                    // Whitespace is kept so that the document holds the same text as the stream.
                    // Dropping it would change the bytes produced by later steps.
                    document.PreserveWhitespace = true;
                    XmlReader reader = XmlHelper.CreateReader(stream, resolver, baseUri);
                    document.Load(reader);
                    transform.LoadInput(document);
                    // The document is fully loaded by now, so the stream can be closed before
                    // taking the output. When this is the first step, the closed stream is the
                    // caller's own.
                    stream.Close();
                    result = transform.GetOutput();
                }
                else if (result is XmlNodeList)
                {
                    if (!transform.AcceptsType(typeof(Stream)))
                        throw new CryptographicException(Resource.HttpClientFluent_UnableToCreateSerializer);

                    MemoryStream stream = new MemoryStream(new XmlCanonicalizer((XmlNodeList)result, resolver, false).GetBytes());
                    transform.LoadInput(stream);
                    result = transform.GetOutput();
                    // The output is taken before closing, since the transform may still read the
                    // stream it loaded.
                    stream.Close();
                }
                else if (result is XmlDocument)
                {
                    if (!transform.AcceptsType(typeof(Stream)))
                        throw new CryptographicException(Resource.HttpClientFluent_UnableToCreateSerializer);

                    MemoryStream stream = new MemoryStream(new XmlCanonicalizer((XmlDocument)result, resolver).GetBytes());
                    transform.LoadInput(stream);
                    result = transform.GetOutput();
                    stream.Close();
                }
                else
                    throw new CryptographicException(Resource.HttpClientFluent_UnableToCreateSerializer);
            }

            // A stream result is returned as it is, so the caller gets the last transform's own
            // stream.
            if (result is Stream)
                return result as Stream;
            if (result is XmlNodeList)
                return new MemoryStream(new XmlCanonicalizer((XmlNodeList)result, resolver, false).GetBytes());
            if (result is XmlDocument)
                return new MemoryStream(new XmlCanonicalizer((XmlDocument)result, resolver).GetBytes());

            // Reached when the last output is not a stream, node list or document.
            throw new CryptographicException(Resource.HttpClientFluent_UnableToCreateSerializer);
        }

        /// <summary>Run a stream through every transform.</summary>
        /// <param name="stream">The input stream.</param>
        /// <param name="resolver">The XML resolver passed to each transform.</param>
        /// <param name="baseUri">The base URI passed to each transform.</param>
        internal Stream TransformToOctets(Stream stream, XmlResolver resolver, string baseUri)
        {
            return this.TransformToOctets(stream, typeof(Stream), resolver, baseUri);
        }

        /// <summary>Run an XML document through every transform.</summary>
        /// <param name="document">The XML document.</param>
        /// <param name="resolver">The XML resolver passed to each transform.</param>
        /// <param name="baseUri">The base URI passed to each transform.</param>
        internal Stream TransformToOctets(XmlDocument document, XmlResolver resolver, string baseUri)
        {
            return this.TransformToOctets(document, typeof(XmlDocument), resolver, baseUri);
        }

        /// <summary>Write the chain as an XML element.</summary>
        /// <param name="parent">The document that owns the new element.</param>
        /// <param name="root">The element namespace.</param>
        internal XmlElement GetXml(XmlDocument parent, string root)
        {
            XmlElement element = parent.CreateElement(Resource.HttpClientFluent_XmlSerializer_SerializerElementName, root);
            foreach (Transform transform in Transforms)
            {
                if (transform != null)
                {
                    XmlElement node = transform.GetXml(parent);
                    // A transform that writes no XML is left out of the element.
                    if (node != null)
                        element.AppendChild(node);
                }
            }
            return element;
        }

        /// <summary>Read the chain from an XML element.</summary>
        /// <param name="elementNode">The XML element.</param>
        /// <exception cref="ArgumentNullException">The <paramref name="elementNode"/> is null.</exception>
        /// <exception cref="CryptographicException">The element lists no transforms, or a transform isn't available.</exception>
        internal void LoadXml(XmlElement elementNode)
        {
            if (elementNode == null)
                throw new ArgumentNullException(Resource.Serialization_MissingRoot);

            XmlNamespaceManager nameSpaceManager = new XmlNamespaceManager(elementNode.OwnerDocument.NameTable);
            nameSpaceManager.AddNamespace(Resource.HttpClientFluent_Prefix, Resource.HttpClientFluent_Serializer_Namespace);

            XmlNodeList elements = elementNode.SelectNodes(Resource.HttpClientFluent_Serializer_Element, nameSpaceManager);
            // An element that lists no transforms is rejected.
            if (elements.Count == 0)
                throw new CryptographicException(Resource.Serialization_EmptySerializerList, Resource.Serialization_EmptySerializerListName);

            // The list is cleared only after the empty-list check, so that failure leaves the
            // existing chain unchanged. A failure later in the loop leaves only the transforms
            // read so far.
            this.Transforms.Clear();
            for (int index = 0; index < elements.Count; index++)
            {
                XmlElement xmlElement = (XmlElement)elements.Item(index);
                string algorithm = XmlHelper.GetAttribute(xmlElement, Resource.HttpClientFluent_Serializer_Algorithm, Resource.HttpClientFluent_Serializer_Namespace);
                // The name comes from the element's algorithm attribute. The result is null both
                // for an unknown name and for an object that isn't a Transform, and both cases are
                // rejected.
                Transform transform = CryptoConfig.CreateFromName(algorithm) as Transform;
                if (transform == null)
                    throw new CryptographicException(Resource.Serialization_XmlSerializerMissing);

                transform.LoadInnerXml(xmlElement.ChildNodes);
                this.Transforms.Add(transform);
            }
        }
    }
}
