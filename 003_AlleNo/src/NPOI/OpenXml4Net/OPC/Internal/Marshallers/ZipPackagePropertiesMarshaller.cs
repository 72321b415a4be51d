using System;
using NPOI.OpenXml4Net.Exceptions;
using System.IO;
using NPOI.OpenXml4Net.OPC.Internal.Unmarshallers;
using NPOI.OpenXml4Net;
using NPOI.OpenXml4Net.Openxml4j.Exceptions;
using System.Xml.Serialization;

namespace NPOI.OpenXml4Net.OPC.Internal.Marshallers
{
	/**
 * Manage zip-specific marshalling operations for a package parts.
 *
 */
	internal class ZipPackagePropertiesMarshaller : PackagePropertiesMarshaller
	{
		/**
		 * Save core properties part.
		 *
		 * @param out
		 *            the output stream destination for saving.
		 *
		 * @throws OpenXml4NetException
		 *             Throws if an internal exception is thrown.
		 */
		override public Boolean Marshall(PackagePart part, Stream out1)
		{
			// Any other stream type is rejected before an entry is created.
			if (!(out1 is ZipOutputStream))
			{
				throw new ArgumentException("'out' should be a ZipOutputStream instance.");
			}
			ZipOutputStream zos = (ZipOutputStream)out1;
			// Making the properties part
			ZipEntry ctPropsEntry = new ZipEntry(ZipHelper.GetZipItemNameFromOPCName(part.PartName.URI.ToString()));
			try
			{
				zos.PutNextEntry(ctPropsEntry);
				// The XML goes into the entry opened above, so that entry must be put first and
				// closed afterwards.
				StreamHelper.SaveXmlInStream(xmlDoc, out1);
				zos.CloseEntry();
				//Inform the package that there was no error
				base.Marshall(part, out1);
				return true;
			}
			catch (IOException ioe)
			{
				// Only IO failures propagate; any other failure is reported by returning false.
				throw new OpenXml4NetException(ioe.Message, ioe);
			}
			catch (Exception ioe)
			{
				return false;
			}
		}
	}
}
