/*
 * Turns a license XML string into ILicense objects and the signature data used to check them.
 * wgckkc parses the text, keeps the XDocument, and hands it to ReadLicenses. ReadLicenses builds
 * one XmlLicense per matching element, each filled by the Read* helpers, which ask the gfvfyk
 * factory from the constructor to create fields, features, restrictions and signature providers.
 * It then looks for a signature element under the root and reads it either as XML-DSig or through
 * a factory-made provider. The results stay in this instance's state and are exposed through
 * nrdirs, nrdirr, nrdirp and nrdirq.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Holds the results of the most recent wgckkc call. The license list is cleared on each call,
    /// but the signature provider and value are only replaced when a signature is actually found,
    /// so a document without one leaves the previous values in place.
    /// </summary>
    internal sealed class gfvfyl : gfvfwd
    {
        private ISignatureProvider signatureProvider;
        private gfvfyk licenseFactory;
        private List<ILicense> licenses;
        /// <summary>
        /// Raw signature bytes: either from the XML-DSig path or Base64-decoded from the value
        /// element; null until one of those paths sets it.
        /// </summary>
        private byte[] signatureValue;
        /// <summary>
        /// Assigned before the licenses are read, so after a parse that throws it still holds the
        /// newly loaded document.
        /// </summary>
        private XDocument licenseDocument;

        public ISignatureProvider nrdirp => signatureProvider;

        public byte[] nrdirq => signatureValue;

        public XDocument nrdirr => licenseDocument;

        /// <summary>
        /// The factory is mandatory because every field, feature, restriction and signature
        /// provider is created through it. The list is created once here and reused, so a reference
        /// taken from nrdirs sees the contents of later parses.
        /// </summary>
        public gfvfyl(gfvfyk factory)
        {
            if (factory == null)
            {
                throw new ArgumentNullException(gfvgif.fmuscf("€┼─Διορ" , 1363));
            }
            licenses = new List<ILicense>();
            licenseFactory = factory;
        }

        public IList<ILicense> nrdirs => licenses;

        /// <summary>
        /// Explicit interface member that exposes the same list as a plain enumerable.
        /// </summary>
        IEnumerable<ILicense> gfvfwd.nrdirt => licenses;

        /// <summary>
        /// Entry point; must run before the properties hold anything. A null argument throws before
        /// any state is touched.
        /// </summary>
        public void wgckkc(string licenseXml)
        {
            if (licenseXml == null)
            {
                throw new ArgumentNullException(gfvgif.fmuscf("­”Θξι°κ” η°¬’Ά―//°„ γβάεα·Ζ «¦¤°¸¸πκ³θκ” ²πλο³έ·’ ««¤ »¹µ" , 1478));
            }
            try
            {
                // With DTDs prohibited and no resolver, input containing a DTD fails to load
                // instead of expanding entities or fetching external resources. IgnoreWhitespace
                // drops whitespace-only nodes, so layout whitespace does not turn into text nodes.
                XmlReaderSettings settings = new XmlReaderSettings
                {
                    DtdProcessing = DtdProcessing.Prohibit,
                    XmlResolver = null,
                    IgnoreWhitespace = true
                };
                XDocument xDocument;
                using (XmlReader reader = XmlReader.Create(new StringReader(licenseXml), settings))
                {
                    xDocument = XDocument.Load(reader);
                }
                licenseDocument = xDocument;
                ReadLicenses(xDocument, licenseXml);
            }
            catch (Exception ex)
            {
                // Library exceptions such as TypeNotFound are rethrown with their stack intact.
                // Any other failure is passed to gfvfyw.ungwxm.qimgcl, and the result is thrown;
                // this covers XmlException from bad markup, FormatException from bad Base64 and
                // InvalidOperationException from unnamed fields or features.
                if (ex is BabelLicenseException)
                {
                    throw;
                }
                throw gfvfyw.ungwxm.qimgcl(ex);
            }
        }

        private void ReadLicenses(XDocument document, string licenseXml)
        {
            List<ILicense> licenses = this.licenses;
            // Cleared in place rather than replaced, so earlier holders of the list see only the
            // new licenses.
            licenses.Clear();
            // Descendants searches at any depth in document order, so license elements inside
            // wrappers are found too.
            IEnumerator<XElement> enumerator = document.Descendants( gfvgif.fmuscf("®π»»π¬οβξ¬¤¨¨¨¥π°´¤ϋ" , 1464)).GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    XElement current = enumerator.Current;
                    // Every license receives the complete original XML text, not just its own
                    // element.
                    XmlLicense item = ReadLicense(current, licenseXml);
                    this.licenses.Add(item);
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
            // Only direct children of the root are searched, so a signature nested deeper is
            // ignored and the method returns with signature state unchanged.
            XElement xElement = wgckjw(document.Root);
            if (xElement == null)
            {
                return;
            }
            // The element's namespace selects the path: the XML-DSig namespace goes to
            // XmlDigitalSignature, anything else to a factory-created provider.
            if (xElement.Name.NamespaceName == XmlDigitalSignature.XmlDSigNamespace)
            {
                ReadXmlSignature(document);
            }
            else
            {
                ReadSignature(xElement);
            }
        }

        /// <summary>
        /// Scalar values are read first, then the optional sections. Product and Licensee stay
        /// unset when their element is missing, and the collection readers append to the license's
        /// own collections.
        /// </summary>
        private XmlLicense ReadLicense(XElement element, string licenseXml)
        {
            XmlLicense xmlLicense = new XmlLicense(licenseXml);
            xmlLicense.Id = gfvfyd.hhcmbg(element, gfvgif.fmuscf("­®έηη­β¤²πι­¨  " , 1479));
            xmlLicense.Type = gfvfyd.hhcmbg(element, gfvgif.fmuscf("·®®η­βλμν³²δ" , 1480));
            xmlLicense.IssueDate = ReadDate(element, gfvgif.fmuscf("¯°βκ΅¯³²γ«" , 1481));
            xmlLicense.ExpireDate = ReadDate(element, gfvgif.fmuscf("«¬γ΅­°­ »»" , 1482));
            xmlLicense.SupportExpireDate = ReadDate(element, gfvgif.fmuscf("³δ»θζ¯«γ΅­°­ »»" , 1483));
            ReadProduct(element, xmlLicense);
            ReadLicensee(element, xmlLicense);
            // Passes the license's own collections, so the readers fill them directly.
            ReadAssemblies(element, xmlLicense.Assemblies);
            ReadRestrictions(element, xmlLicense.Restrictions);
            ReadFields(element, xmlLicense.Fields);
            ReadFeatures(element, xmlLicense.Features);
            ReadComponents(element, xmlLicense.Components);
            return xmlLicense;
        }

        /// <summary>
        /// Element returns only the first matching direct child, so any further licensee elements
        /// are ignored.
        /// </summary>
        private void ReadLicensee(XElement element, XmlLicense license)
        {
            XElement xElement = element.Element( gfvgif.fmuscf("°γδβκ°η βπ©¨¨®­­¨©³´³³³°­©λνπν" , 1484));
            XElement xElement2 = xElement;
            if (xElement2 == null)
            {
                return;
            }
            Licensee licensee = new Licensee();
            licensee.Id = gfvfyd.hhcmbg(xElement2, gfvgif.fmuscf("γ­µλ²²ληζληγληβθ" , 1485));
            licensee.Name = gfvfyd.hhcmbg(xElement2, gfvgif.fmuscf("βλλδ¬ηηλλ¦ ²πλο" , 1486));
            licensee.ContactInfo = gfvfyd.hhcmbg(xElement2, gfvgif.fmuscf("γ­ηλ¬·¬ν­¨¹¨´·±" , 1487));
            licensee.Company = gfvfyd.hhcmbg(xElement2, gfvgif.fmuscf("γ­ηλ¬·¬ν­¨¹¨´·±°­´²οβ" , 1488));
            licensee.Url = gfvfyd.hhcmbg(xElement2, gfvgif.fmuscf("·­¤·π­¨´¬¨°¤¬¤²³° ²γ³" , 1489));
            // Data is read through gfvfyd.hhcmbe, unlike the other properties, which use hhcmbg.
            licensee.Data = gfvfyd.hhcmbe(xElement2, gfvgif.fmuscf("γ οπλι° οπλιζγο" , 1490));
            license.Licensee = licensee;
        }

        private void ReadProduct(XElement element, XmlLicense license)
        {
            XElement xElement = element.Element( gfvgif.fmuscf("¤¬εϋΐΐΗ°¨·»­ γγ¬βδεγ!³΅γ·««°" , 1491));
            XElement xElement2 = xElement;
            if (xElement2 == null)
            {
                return;
            }
            Product product = new Product();
            product.Id = gfvfyd.hhcmbg(xElement2, gfvgif.fmuscf("®φυεηεμιους" , 1492));
            product.Name = gfvfyd.hhcmbg(xElement2, gfvgif.fmuscf("ησθζπφυεηεμιους" , 1493));
            product.Version = gfvfyd.hhcmbg(xElement2, gfvgif.fmuscf("ηλό®υ·­ α´¦¤«¤²³¨" , 1494));
            // Description goes through gfvfyd.hhcmbd rather than hhcmbg.
            product.Description = gfvfyd.hhcmbd(xElement2, gfvgif.fmuscf("τνφγοτ£¯¯¯·γϊ©­­·γοκυγ" , 1495));
            product.Url = gfvfyd.hhcmbg(xElement2, gfvgif.fmuscf("¨´²γ»âάγο°­© ²γ³" , 1496));
            product.Copyright = gfvfyd.hhcmbg(xElement2, gfvgif.fmuscf("¦·²»»ο°®²ιββγγ­®¨­³¤γ" , 1497));
            license.Product = product;
        }

        /// <summary>
        /// Thin wrapper so that all date reads go through gfvfyd.hhcmbh and yield a nullable
        /// DateTime.
        /// </summary>
        private DateTime? ReadDate(XElement element, string name)
        {
            return gfvfyd.hhcmbh(element, name);
        }

        /// <summary>
        /// Searches descendants at any depth below the license element. Each match yields four
        /// values, which gfvfza.ToString combines into one string for the collection.
        /// </summary>
        private void ReadAssemblies(XElement element, ICollection<string> assemblies)
        {
            gfvfza gfvfza = default(gfvfza);
            foreach (XElement item in element.Descendants( gfvgif.fmuscf("­οϋ­²¬­οϋ·©βφλττγγ³³δδ³γμ­π" , 1498)))
            {
                // A fresh instance per element keeps values from one assembly entry from carrying
                // over to the next.
                gfvfza = new gfvfza();
                gfvfza.moqqnk = gfvfyd.hhcmbg(item, gfvgif.fmuscf("«³­©έαγ­©Ύή­οΑΎή·γ" , 1499));
                gfvfza.moqqnl = gfvfyd.hhcmbg(item, gfvgif.fmuscf("¯²¬±γ· άΌ΄­±¦¤¬¸ΙίΖΖΒα" , 1500));
                gfvfza.moqqnj = gfvfyd.hhcmbg(item, gfvgif.fmuscf("°²¬³φγλτρπ·­ο­ι°" , 1501));
                gfvfza.moqqni = gfvfyd.hhcmbg(item, gfvgif.fmuscf("®µ°²¬³»²λτλβαλγ­όその¤³Η" , 1502));
                assemblies.Add(gfvfza.ToString());
            }
        }

        /// <summary>
        /// Every direct child of the container contributes its text. XElement.Value returns an
        /// empty string for an empty element, so such a child adds an empty entry.
        /// </summary>
        private void ReadComponents(XElement element, ICollection<string> components)
        {
            XElement xElement = element.Element( gfvgif.fmuscf("­±βλγ¯ζζ­πιογί´·ο" , 1503));
            XElement xElement2 = xElement;
            if (xElement2 != null)
            {
                IEnumerator<XElement> enumerator = xElement2.Elements().GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        XElement current = enumerator.Current;
                        if (current.Value != null)
                        {
                            components.Add(current.Value);
                        }
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Restrictions are found at any depth inside the container element. CreateRestriction
        /// throws on a missing type or an unknown restriction, so a single bad entry aborts the
        /// whole parse.
        /// </summary>
        private void ReadRestrictions(XElement element, ICollection<Restriction> restrictions)
        {
            XElement xElement = element.Element( gfvgif.fmuscf("­¤®δθθμ¨³·¤­φροζ" , 1504));
            XElement xElement2 = xElement;
            if (xElement2 != null)
            {
                IEnumerator<XElement> enumerator = xElement2.Descendants( gfvgif.fmuscf("¨­ο·²γν±όιε­ϊγφρςσρζζξ" , 1505)).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        XElement current = enumerator.Current;
                        Restriction restriction = CreateRestriction(current);
                        if (restriction == null)
                        {
                            continue;
                        }
                        // Id and ExpireDate are set after CreateRestriction has let the
                        // restriction read its own XML, so these values override anything that
                        // read assigned.
                        restriction.Id = gfvfyd.hhcmbg(current, gfvgif.fmuscf("­µ°²¬³»²λτλβαλγ­ή" , 1507));
                        restriction.ExpireDate = gfvfyd.hhcmbh(current, gfvgif.fmuscf("«¬γ΅­°­ ήήέ­ί«ί" , 1508));
                        restrictions.Add(restriction);
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Each direct child becomes a field. A child whose name value is null or empty stops the
        /// parse with InvalidOperationException, which wgckkc then wraps.
        /// </summary>
        private void ReadFields(XElement element, ICollection<Field> fields)
        {
            XElement xElement = element.Element( gfvgif.fmuscf("¬ογ²«φ·±®Ξ­ολοβ³Φ­®η­ο¬" , 1509));
            XElement xElement2 = xElement;
            if (xElement2 != null)
            {
                IEnumerator<XElement> enumerator = xElement2.Elements().GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        XElement current = enumerator.Current;
                        string text = gfvfyd.hhcmbg(current, gfvgif.fmuscf("³φ±¦φ«χφο¨§ϊλλν" , 1510));
                        if (string.IsNullOrEmpty(text))
                        {
                            throw new InvalidOperationException(gfvgif.fmuscf("¦ϊ¹¹­¬΄·¨¦¤°¦¤­­¬Κβ³­©»" , 1511));
                        }
                        Field item = licenseFactory.CreateField(text);
                        // The field's value is the element's concatenated text content.
                        item.Value = current.Value;
                        item.Id = gfvfyd.hhcmbg(current, gfvgif.fmuscf("«³­Ϊ­Άα­¨  π³·" , 1512));
                        fields.Add(item);
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as ReadFields: each direct child needs a non-empty name. The factory
        /// creates the feature from that name, and the optional data, key, expiry, description and
        /// id are then read from the element.
        /// </summary>
        private void ReadFeatures(XElement element, ICollection<Feature> features)
        {
            XElement xElement = element.Element( gfvgif.fmuscf("­³­©¬δγ®¨³¨βσγΦ­®η­ο¬" , 1513));
            XElement xElement2 = xElement;
            if (xElement2 != null)
            {
                IEnumerator<XElement> enumerator = xElement2.Elements().GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        XElement current = enumerator.Current;
                        string text = gfvfyd.hhcmbg(current, gfvgif.fmuscf("­ο¬¨ ¦ϊ¹¹­¬θξιι­απφξυς" , 1514));
                        if (string.IsNullOrEmpty(text))
                        {
                            throw new InvalidOperationException(gfvgif.fmuscf("­­¬¨¦¤°¦¤­­¬¨­απφξυςεþαρρπβ" , 1515));
                        }
                        Feature feature = licenseFactory.CreateFeature(text);
                        feature.Data = gfvfyd.hhcmbe(current, gfvgif.fmuscf("°γδβκ°· μκλ­­" , 1516));
                        feature.Key = gfvfyd.hhcmbe(current, gfvgif.fmuscf("®µ°²¬³²ίοεεοβζ­οεο" , 1517));
                        feature.ExpireDate = gfvfyd.hhcmbh(current, gfvgif.fmuscf("«¬γ΅­°­ ήήέί«²­­³άι­­" , 1518));
                        feature.Description = gfvfyd.hhcmbd(current, gfvgif.fmuscf("τνφγοτγμ­σττ­³­«­μ­οζ­οεο" , 1519));
                        feature.Id = gfvfyd.hhcmbg(current, gfvgif.fmuscf("µ²²ληζληγλ­έ²­­οϊ­­" , 1520));
                        features.Add(feature);
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }
                }
            }
        }

        private Restriction CreateRestriction(XElement element)
        {
            // The type attribute is looked up by a namespaced XName, so an attribute with the same
            // local name in no namespace is not found.
            XAttribute xAttribute = element.Attribute(XName.Get(gfvgif.fmuscf("°«­ολοβ³­ §¬γβ" , 1521), gfvgif.fmuscf("«¬γ·©¨«φ·±®ξ°" , 1522)));
            if (xAttribute == null)
            {
                throw new BabelLicenseException(LicenseStatus.TypeNotFound);
            }
            string value = xAttribute.Value;
            // The factory gets both the type value and the whole element serialized as text.
            Restriction restriction = licenseFactory.CreateRestriction(value, element.ToString());
            if (restriction == null)
            {
                throw new BabelLicenseException(string.Format(gfvgif.fmuscf("°νηε οπλι° οπλιζγο ³­³λζαεεο «»°»ο¦³­³λζαεε¬­©­³³« ²¦³­³λζαεε¬­©­³³°ζο μγ³λζγ ­γεο άνγ» γ οπλι°: {0}" , 1523), value));
            }
            // If the restriction does not implement ILicenseSerializable itself, gfvfym.xydvnx is
            // asked for one. Without either, the restriction is returned as the factory built it.
            ILicenseSerializable licenseSerializable = restriction as ILicenseSerializable;
            if (licenseSerializable == null)
            {
                licenseSerializable = gfvfym.xydvnx(restriction);
            }
            if (licenseSerializable == null)
            {
                return restriction;
            }
            // The restriction reads its own settings from a reader positioned over its element,
            // and the reader is disposed even if Read throws.
            XmlReader xmlReader = element.CreateReader();
            try
            {
                licenseSerializable.Read(xmlReader);
            }
            finally
            {
                if (xmlReader != null)
                {
                    ((IDisposable)xmlReader).Dispose();
                }
            }
            return restriction;
        }

        /// <summary>
        /// Looks for the signature child first under the name as given, then under the same local
        /// name in the XML-DSig namespace. Returns null for a null root or when neither is present.
        /// </summary>
        public static XElement wgckjw(XElement root)
        {
            if (root == null)
            {
                return null;
            }
            XElement xElement = root.Element( gfvgif.fmuscf("ζοζοοθ·ο­­¤η­µοφμπι­¼έ­ζγγ²»°­έο" , 1524));
            if (xElement != null)
            {
                return xElement;
            }
            return root.Element(XName.Get( gfvgif.fmuscf("ζοζοοθ·ο­­¤η­µοφμπι­¼έ­ζγγ²»°­έο" , 1524), XmlDigitalSignature.XmlDSigNamespace));
        }

        private void ReadXmlSignature(XDocument document)
        {
            // Reserializes the whole document to a string and hands it to CreateFromSignedXml,
            // which becomes both the provider and the source of the signature bytes.
            XmlDigitalSignature xmlDigitalSignature = XmlDigitalSignature.CreateFromSignedXml(document.ToString());
            signatureProvider = xmlDigitalSignature;
            signatureValue = xmlDigitalSignature.SignatureValue;
        }

        /// <summary>
        /// A missing provider element returns without touching signature state. A missing algorithm
        /// name raises BabelLicenseException, and an algorithm the factory cannot create raises
        /// NotSupportedException.
        /// </summary>
        private void ReadSignature(XElement signature)
        {
            XElement xElement = signature.Element( gfvgif.fmuscf("¬©°­φμπι­¨\"¤²³¥¨" , 1526));
            XElement xElement2 = xElement;
            if (xElement2 == null)
            {
                return;
            }
            string text = gfvfyd.hhcmbg(xElement2, gfvgif.fmuscf("­°·°΅¶­γιγένήδ­΅»°­γ©¬γ·" , 1527));
            if (text == null)
            {
                throw new BabelLicenseException(gfvgif.fmuscf("¯²¬±γ· άΌ΄­±¦¤¬¸΅ομπι άΌ΄­±¦¤¬¸γέμΆ¬­²­²­ί΅ ·φυγβγ¬¾" , 1528));
            }
            ISignatureProvider provider = CreateSignatureProvider(text);
            if (provider == null)
            {
                throw new NotSupportedException(string.Format(gfvgif.fmuscf("®µ°²¬³ ³αγέ°γαλμπ°εοπ­­° ςμΫ ·φυγβ§ή '{0}'" , 1529), text));
            }
            // Read before the provider is configured, but used only after it is stored. When the
            // value element is missing, the provider is still replaced while signatureValue keeps
            // its earlier content.
            XElement xElement3 = signature.Element( gfvgif.fmuscf("¨¶Ύλμιο·³Ύ» φ­Η" , 1530));
            // The reader spans the whole signature element, not just the provider child, so the
            // provider sees all of it.
            XmlReader xmlReader = signature.CreateReader();
            try
            {
                ReadSignatureProvider(provider, xmlReader);
            }
            finally
            {
                if (xmlReader != null)
                {
                    ((IDisposable)xmlReader).Dispose();
                }
            }
            signatureProvider = provider;
            if (xElement3 != null)
            {
                // The element text is Base64; malformed text throws FormatException, which wgckkc
                // wraps.
                signatureValue = Convert.FromBase64String(xElement3.Value);
            }
        }

        /// <summary>
        /// All provider creation goes through the factory; a null return is handled by the caller.
        /// </summary>
        private ISignatureProvider CreateSignatureProvider(string algorithm)
        {
            return licenseFactory.CreateSignatureProvider(algorithm);
        }

        /// <summary>
        /// Providers that do not implement ILicenseSerializable are used as created, without
        /// reading any settings from the XML.
        /// </summary>
        private static void ReadSignatureProvider(ISignatureProvider provider, XmlReader reader)
        {
            ILicenseSerializable licenseSerializable = provider as ILicenseSerializable;
            if (licenseSerializable != null)
            {
                licenseSerializable.Read(reader);
            }
        }
    }
}
