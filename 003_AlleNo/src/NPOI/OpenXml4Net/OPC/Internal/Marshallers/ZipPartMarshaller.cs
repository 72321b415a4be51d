/*
 * Writes one package part into a zip output stream as its own entry, copying the part's input
 * stream in buffered chunks, then saves the part's relationships as a separate entry. Any stream
 * that is not a ZipOutputStream is logged and rejected with an exception.
 */
using System;
using NPOI.OpenXml4Net.Exceptions;
using System.IO;
using NPOI.Util;

namespace NPOI.OpenXml4Net.OPC.Internal.Marshallers
{
	/**
 * Manage the Zip-specific part marshalling operations.
 *
 */
	internal class ZipPartMarshaller : PartMarshaller
	{
		private static POILogger logger = POILogFactory.GetLogger(typeof(ZipPartMarshaller));

		/**
		 * Marshall a part.
		 *
		 * @see org.apache.poi.openxml4j.opc.marshall.PartMarshaller#marshall(org.apache.poi.openxml4j.opc.PackagePart,
		 *      java.io.OutputStream)
		 */
		public bool Marshall(PackagePart part, Stream os)
		{
			Stream ins;
			Byte[] buff;

			if (!(os is ZipOutputStream))
			{
				logger.Log(POILogger.ERROR, "Zip entry stream is not supported : " + os.GetType().Name);
				throw new OpenXml4NetException("Use ZipFlushable Package instance");
			}
			// An empty part named "\\" writes nothing and counts as success; other empty parts
			// still get an empty entry.
			if (part.Size == 0)
			{

				if (part.PartName.Name.Equals("\\"))
					return true;
			}

			ZipOutputStream zos = (ZipOutputStream)os;
			ZipEntry partEntry = new ZipEntry(ZipHelper
					.GetZipItemNameFromOPCName(part.PartName.URI.OriginalString));
			try
			{
				zos.PutNextEntry(partEntry);
				Int32 resultPartSize = 0, read = 0;
				ins = part.GetInputStream();
				buff = new Byte[ZipHelper.READ_WRITE_FILE_BUFFER_SIZE];
				// Read returning 0 ends the copy; each chunk is written with its actual length.
				while ((read = ins.Read(buff, 0, buff.Length)) != 0)
				{
					zos.Write(buff, 0, read);
					resultPartSize += read;
				}
				zos.CloseEntry();
			}
			catch (IOException e)
			{

				// On an IO failure the method returns false and the relationships are not written.
				logger.Log(POILogger.ERROR, "Cannot create zip entry " +
						(part.PartName == null ? null : part.PartName.ToString()), e);
				return false;
			}
			// Saving relationships
			if (part.HasRelationships)
			{
				PackagePartName relationshipPartName = PackagingUriHelper
						.GetRelationshipPartName(part.PartName);
				MarshallRelationshipPart(part.Relationships, relationshipPartName,
						zos);
			}
			return true;
		}
	}
}
