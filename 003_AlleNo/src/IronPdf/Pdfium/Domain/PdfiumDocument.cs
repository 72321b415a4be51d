/*
 * Holds one PDF opened through a pluggable loader. Load(loader) fills the document in order:
 * native handle and permissions, then the form environment, then pages, then metadata, then
 * bookmarks. The loader is kept so that Close can later unload the form environment and dispose
 * the loader. Save hands each metadata field to a saver and then the document itself. The stream
 * overloads wrap a stream in a stream loader or saver. Save(Stream) reuses the Provider set by the
 * last Load. Text, ToImages, Stamp and Accept each work by iterating over Pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using IronPdf.Pdfium.Domain.Behavior;
using IronPdf.Pdfium.Domain.Loading;
using IronPdf.Pdfium.Domain.Native;
using IronPdf.Pdfium.Domain.Native.Marshaling;
using IronPdf.Pdfium.Domain.Saving;
using IronSoftware.Drawing;

namespace IronPdf.Pdfium.Domain
{
    internal class PdfiumDocument : IPdfiumDocument, INativeObject, IDisposable, IPdfiumVisitorAcceptor
    {
        /// <summary>
        /// Set by Load and used again by Close, which unloads the form environment through it and
        /// then disposes it.
        /// </summary>
        private IPdfiumLoader loader;

        public PdfiumDocument()
        {
            // Starts as an empty array so Text, Close, Accept, ToImages and Stamp iterate over
            // nothing, rather than null, before any Load.
            Pages = new PdfiumPage[0];
        }

        public void Load(Stream stream, string password = null)
        {
            Load(new StreamPdfiumLoader(stream, password));
        }

        public void Save(Stream stream)
        {
            // Provider comes from the most recent Load and is null if Load was never called.
            Save(new StreamPdfiumSaver(stream) { Provider = Provider });
        }

        public IntPtr? Handle { get; private set; }

        public PdfAccessPermission Permissions { get; private set; }

        public IntPtr? FormEnvironmentHandle { get; private set; }

        public IEnumerable<IPdfiumBookmark> Bookmarks { get; private set; }

        public IEnumerable<IPdfiumPage> Pages { get; private set; }

        public IDictionary<string, object> Dictionary { get; private set; }

        public INativeBindingProvider Provider { get; private set; }

        public string Text => LoadText();

        public string Creator { get; set; }
        public string Title { get; set; }
        public string Author { get; set; }
        public string Subject { get; set; }
        public string Keywords { get; set; }
        public string Producer { get; set; }
        public DateTime? CreationDate { get; set; }
        public DateTime? ModificationDate { get; set; }

        private string LoadText()
        {
            // Page texts are joined by newlines: pages "a" and "b" give "a" + NewLine + "b", and
            // no pages give an empty string.
            return string.Join(Environment.NewLine, Pages.Select(x => x.Text));
        }

        public void Load(IPdfiumLoader loader)
        {
            this.loader = loader;

            // With a null loader every step yields a default: Handle null, Permissions
            // NotProtected, empty Pages and Bookmarks, null metadata.
            Provider = loader?.Provider;
                       
            var loadedDoc = loader?.LoadDocument();

            Handle = loadedDoc?.Item1;
            // Item1 of the loaded tuple is the native handle and Item2 the permissions; a null
            // tuple counts as NotProtected.
            Permissions = loadedDoc?.Item2 ?? PdfAccessPermission.NotProtected;

            // The loader receives this document with Handle and Permissions already set.
            FormEnvironmentHandle = loader?.LoadFormEnvironment(this);

            // Each Load replaces the dictionary with a new empty one before the pages are loaded.
            Dictionary = new Dictionary<string, object>();
            Pages = loader?.LoadPages(this) ?? new PdfiumPage[0];

            Creator = loader?.LoadMetadata<string>(this, Metadata.Creator);
            Title = loader?.LoadMetadata<string>(this, Metadata.Title);
            Author = loader?.LoadMetadata<string>(this, Metadata.Author);
            Subject = loader?.LoadMetadata<string>(this, Metadata.Subject);
            Keywords = loader?.LoadMetadata<string>(this, Metadata.Keywords);
            Producer = loader?.LoadMetadata<string>(this, Metadata.Producer);
            // The loader returns a plain DateTime, which is stored as a nullable value; only a
            // null loader gives null here.
            CreationDate = loader?.LoadMetadata<DateTime>(this, Metadata.CreationDate);
            ModificationDate = loader?.LoadMetadata<DateTime>(this, Metadata.ModificationDate);

            Bookmarks = loader?.LoadBookmarks(this) ?? new PdfiumBookmark[0];
        }

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// Only records that disposal happened; the native resources are released in Close.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        /// <summary>
        /// Releases in order: pages first, then the form environment, then the loader, and finally
        /// the handle is cleared.
        /// </summary>
        public void Close()
        {
            foreach (var page in Pages)
            {
                page.Dispose();
            }
            loader?.UnloadFormEnvironment(this);
            loader?.Dispose();

            Handle = null;
        }
        #endregion

        /// <summary>
        /// This code added to correctly implement the disposable pattern.
        /// </summary>
        public void Dispose()
        {
            Close();
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Accepts a visitor for the document and then for each of its pages
        /// </summary>
        public void Accept<TResult>(IPdfiumVisitor<TResult> visitor)
        {
            // A null visitor skips the document visit, but each page's Accept still receives it.
            if (visitor != null)
                visitor.Visit(this);

            // pages
            foreach (var item in Pages)
            {
                ((IPdfiumVisitorAcceptor)item).Accept(visitor);
            }
        }

        public void Save(IPdfiumSaver saver)
        {
            // A null saver writes nothing. Metadata goes out in the same order Load reads it, and
            // SaveDocument comes last.
            if (saver != null)
                saver.SaveMetadata(this, Metadata.Creator, Creator);
            if (saver != null)
                saver.SaveMetadata(this, Metadata.Title, Title);
            if (saver != null)
                saver.SaveMetadata(this, Metadata.Author, Author);
            if (saver != null)
                saver.SaveMetadata(this, Metadata.Subject, Subject);
            if (saver != null)
                saver.SaveMetadata(this, Metadata.Keywords, Keywords);
            if (saver != null)
                saver.SaveMetadata(this, Metadata.Producer, Producer);
            if (saver != null)
                saver.SaveMetadata(this, Metadata.CreationDate, CreationDate);
            if (saver != null)
                saver.SaveMetadata(this, Metadata.ModificationDate, ModificationDate);

            if (saver != null)
                saver.SaveDocument(this);
        }

        /// <summary>
        /// Exports PDF to a list of images
        /// </summary>
        /// <param name="dpi">Image resolution in dots per inch</param>
        public IEnumerable<AnyBitmap> ToImages(int dpi = 300)
        {
            var imagesList = new List<AnyBitmap>();

            foreach (var page in Pages)
            {
                // The same dpi is used for both axes. Pages that return no image are skipped, so
                // the list can be shorter than Pages.
                var image = page.ToImage(null, null, dpi, dpi);
                if (image != null)
                    imagesList.Add(image);
            }

            return imagesList;
        }

        public void Stamp(string text, Matrix matrix = null, Color color = new Color(), PdfiumFont font = null)
        {
            foreach (var page in Pages)
            {
                // The same text, matrix, color and font are applied to every page in turn.
                page.Stamp(text, matrix, color, font);
            }
        }
    }
}
