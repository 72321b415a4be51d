/*
 * Saves a native document into a caller-supplied stream. The native save-as-copy call invokes
 * SaveBlockData once per chunk, and each chunk is copied into managed memory and written to the
 * stream in order. The saver owns the stream and disposes it on Dispose.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using IronPdf.Pdfium.Domain.Behavior;
using IronPdf.Pdfium.Domain.Native;
using IronPdf.Pdfium.Domain.Native.Marshaling;

namespace IronPdf.Pdfium.Domain.Saving
{
    internal class StreamPdfiumSaver: IPdfiumSaver
    {
        private readonly Stream stream;
        /// <summary>
        /// Kept in a field so the delegate stays referenced for as long as native code may call
        /// back into it.
        /// </summary>
        private PdfiumDelegates.FPDF_SaveBlockDelegate saveBlockData;

        public StreamPdfiumSaver(Stream stream)
        {
            // The default provider is created before the stream check and can be replaced through
            // the setter.
            Provider = new DefaultBindingProvider();

            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            this.stream = stream;
        }

        public INativeBindingProvider Provider
        {
            get; set;
        }

        public void SaveDocument(IPdfiumDocument document)
        {
            saveBlockData = SaveBlockData;
            // A full, non-incremental copy is written rather than appended changes.
            Provider.FPDF_SaveAsCopy(document.Handle.Value, FPDF_SAVE_FLAGS.NoIncremental, saveBlockData);
        }

        private int SaveBlockData(IntPtr fileWrite, IntPtr data, uint size)
        {
            var version = new FPDF_FILEWRITE();
            Marshal.PtrToStructure(fileWrite, version);
            var buffer = new byte[(int)size];

            // The native chunk is copied into a managed buffer because the stream can only write
            // from managed arrays.
            Marshal.Copy(data, buffer, 0, (int)size);
            stream.Write(buffer, 0, (int)size);

            // Returning the byte count gives a nonzero result for any non-empty block, which the
            // native writer takes as success.
            return (int)size;
        }

        public void SaveMetadata<TValue>(IPdfiumDocument document, string metaKey, TValue value)
        {
        }

        public void Dispose()
        {
            // Disposing the saver also closes the caller's stream.
            stream?.Dispose();
            this.saveBlockData = null;
        }
    }
}
