/*
 * Collects a page's widget annotations that have a known form-field type and wraps each one in a
 * PdfiumFormField. Fields stays empty until Load runs. Load takes the native provider from the
 * loader, scans the page's annotations by index, and then loads each collected field with the same
 * loader. Accept visits the form and then hands the visitor to every field, even when the visitor
 * is null.
 */
using System;
using System.Collections.Generic;
using IronPdf.Pdfium.Domain.Behavior;
using IronPdf.Pdfium.Domain.Native;

// ReSharper disable once CheckNamespace
namespace IronPdf.Pdfium.Domain.Forms
{
    internal class PdfiumForm : IPdfiumForm
    {
        // FPDF_ANNOT_WIDGET
        private const int Widget = 20;

        // FPDF_FORMFIELD_UNKNOWN
        private const int Unknown = 0;

        public PdfiumForm(IPdfiumPage page)
        {
            Page = page ?? throw new ArgumentNullException("page");
        }

        public IntPtr? Handle { get; private set; }

        private readonly List<PdfiumFormField> fields = new List<PdfiumFormField>();
        public IEnumerable<PdfiumFormField> Fields => fields;

        private readonly Dictionary<string, object> dictionary = new Dictionary<string, object>();
        public IDictionary<string, object> Dictionary => dictionary;

        public INativeBindingProvider Provider { get; private set; }

        public IPdfiumPage Page { get; }

        public void Accept<TResult>(IPdfiumVisitor<TResult> visitor)
        {
            if (visitor != null)
            {
                visitor.Visit(this);
            }

            foreach (var field in Fields)
            {
                field.Accept(visitor);
            }
        }

        public void Dispose()
        {
            // Only clears Handle; the field list and the collected annotation handles are left as
            // they are.
            Handle = null;
        }

        public void Load(IPdfiumLoader loader)
        {
            Provider = loader.Provider;

            // Page.Handle and Page.Document.Handle must already be set, because .Value throws when
            // they are null.
            var annotCount = Provider.FPDFPage_GetAnnotCount(Page.Handle.Value);
            var formType = Provider.FPDF_GetFormType(Page.Document.Handle.Value);

            for (int i = 0; i < annotCount; i++)
            {
                IntPtr annotation;
                int type;
                annotation = Provider.FPDFPage_GetAnnot(Page.Handle.Value, i);

                type = Provider.FPDFAnnot_GetSubtype(annotation);

                // Only widget annotations (subtype 20) can carry form fields, so every other
                // subtype is skipped.
                if (type != Widget) continue;

                var fieldType = Provider.FPDFAnnot_GetFormFieldType(Page.Document.FormEnvironmentHandle.Value, annotation);

                // Widgets with no recognised field type are skipped without renumbering, so Index
                // values can have gaps. For example, a field at annotation 3 keeps Index 3 even
                // when annotations 0–2 were skipped.
                if (fieldType == Unknown) continue;

                fields.Add(new PdfiumFormField(annotation, this)
                {
                    Index = i + 0
                });
            }

            // Fields are loaded only after the scan finishes, so each one gets the provider before
            // its Value is read.
            foreach (var field in fields)
            {
                field.Load(loader);
            }
        }
    }
}
