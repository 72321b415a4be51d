/*
 * Parses a FixedPage element into the fields inherited from fkgobd and writes them back as a
 * FixedPage element in the XPS namespace. xfdnvv reads the size, language and script attributes,
 * the resources and bleed box, the required scale under the page content, and each Roots child of
 * the page content, then caches the source element in bnurwr. xfdnvw returns that cache when
 * kyekry is set and otherwise rebuilds through ToXml.
 */
using System;
using System.Xml;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    internal sealed class XpsFixedPage : fkgobd
    {
        public override void xfdnvv(XmlElement xml)
        {
            fkgobg element;
            if (xml == null)
                throw new ArgumentNullException("xps");
            XmlNamespaceManager nmspaceMgr = new XmlNamespaceManager(xml.OwnerDocument.NameTable);
            nmspaceMgr.AddNamespace("d", "1056");
            nmspaceMgr.AddNamespace("x", "http://schemas.microsoft.com/xps/2005/06");
            kyeksb = fkgoci.nbitcl(xml, "Width", "1056");
            kyeksd = fkgoci.nbitcl(xml, "Height", "1056");
            kyekse = new fkgobf();
            XmlNode foInfo = xml.SelectSingleNode("x:FixedPage.Resources", nmspaceMgr);
            if(null != foInfo)
                kyekse.rttrbl(foInfo as XmlElement);

            kyeksa = fkgoci.nbitcl(xml, "Language", "1056");
            kyeksc = fkgoci.nbitcl(xml, "Script", "1056");
            kyekrz = new fkgobm();
            XmlNode bleed = xml.SelectSingleNode("x:FixedPage.BleedBox", nmspaceMgr);
            if (null != bleed)
                kyekrz.cycgwx(bleed as XmlElement);

            // The scale is read from the nested PageContent.Scale element; if it is missing, a
            // CryptographicException ends parsing with the attributes and resources already
            // assigned.
            XmlNode gNode = xml.SelectSingleNode("x:FixedPage.PageContent.Scale", nmspaceMgr);
            if (null == gNode)
                throw new CryptographicException(fkgnzs.awdfpu);
            kyeksg = new fkgoat();
            kyeksg.ysaxyw(gNode as XmlElement);

            XmlNode page = xml.SelectSingleNode("x:FixedPage.PageContent", nmspaceMgr);
            if (null != page)
            {
                // Each Roots child of the page content becomes an fkgobg appended to kyeksf in
                // document order.
                XmlNodeList fixedObjNodes = page.SelectNodes("x:Roots", nmspaceMgr);
                if (null != fixedObjNodes)
                {
                    foreach (XmlNode node in fixedObjNodes)  
                    {
                        element = new fkgobg();
                        element.ftbrfz(node as XmlElement);     
                        kyeksf.Add(element);
                    }
                }
            }
            // Caching the source here lets xfdnvw hand it back unchanged when kyekry is set.
            bnurwr = xml;
        }

        public override XmlElement xfdnvw()
        {
            if (kyekry)
                return bnurwr;

            // Each call builds into a new document with whitespace preserved; the returned root
            // belongs to it but is not appended, so callers must import it to use it elsewhere.
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            return ToXml(doc);
        }

        /// <summary>
        /// Attributes are written only for non-empty values; the children follow in the order
        /// resources, bleed box (only when kyekrz.kkgtmu is positive), scale, then page content.
        /// </summary>
        internal XmlElement ToXml(XmlDocument doc)
        {
            XmlElement pageObjElm = null;
            int fixedObjIndex = 0;
            XmlElement root = doc.CreateElement("FixedPage", "http://schemas.microsoft.com/xps/2005/06");
            if (false == string.IsNullOrEmpty(kyeksa))
                root.SetAttribute("xml:lang",kyeksa);

            if (false == string.IsNullOrEmpty(kyeksb))
                root.SetAttribute("Width", kyeksb);

            if (false == string.IsNullOrEmpty(kyeksc))
                root.SetAttribute("xml:space", kyeksc);

            if (false == string.IsNullOrEmpty(kyeksd))
                root.SetAttribute("Height", kyeksd);

            if (null != kyekse)
                root.AppendChild(kyekse.rttrbk(doc));

            if (kyekrz.kkgtmu > 0)
                root.AppendChild(kyekrz.cycgww(doc));

            // The scale is required on output as on input; without it writing throws.
            if (null == kyeksg)
                throw new CryptographicException(fkgnzs.awdfpu);
            root.AppendChild(kyeksg.ysaxyv(doc));

            // For example, two parsed Roots entries produce one FixedPage.PageContent element
            // holding two children in list order, and an empty list writes no PageContent element
            // at all.
            if (kyeksf.Count > 0)
            {
                pageObjElm = doc.CreateElement("FixedPage.PageContent", "http://schemas.microsoft.com/xps/2005/06");
                while(fixedObjIndex < kyeksf.Count)             
                {
                    fkgobg fixedObj = kyeksf.baqdkt(fixedObjIndex);
                    pageObjElm.AppendChild(fixedObj.ftbrfy(doc));

                    fixedObjIndex++;
                }

                root.AppendChild(pageObjElm);
            }

            return root;
        }
    }
}
