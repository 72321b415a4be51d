/*
 * Wraps one native form-field annotation and reads or writes its "V" entry through the provider.
 * Load must run before Value is used, because both the getter and the setter go through Provider.
 * The getter decodes the value as UTF-16 and calls again with a larger buffer when the first one
 * is too small.
 */
using System;
using System.Collections.Generic;
using System.Text;
using IronPdf.Pdfium.Domain.Behavior;
using IronPdf.Pdfium.Domain.Native;

// ReSharper disable once CheckNamespace
namespace IronPdf.Pdfium.Domain.Forms
{
    internal class PdfiumFormField : INativeObject, IPdfiumVisitorAcceptor
    {
        public PdfiumFormField(IntPtr handle, IPdfiumForm form)
        {
            Handle = handle;
            Form = form ?? throw new ArgumentNullException("page");
        }

        public IntPtr? Handle { get; }

        public IPdfiumForm Form { get;  }

        private readonly Dictionary<string, object> dictionary = new Dictionary<string, object>();
        public IDictionary<string, object> Dictionary => dictionary;

        public INativeBindingProvider Provider { get; private set; }

        public string Value
        {
            get => LoadValue();
            set => SetValue(value);
        }

        private void SetValue(string value)
        {
            Provider.FPDFAnnot_SetStringValue(Handle.Value, "V", value);
        }

        public int Index { get; internal set; }

        private string LoadValue()
        {
            var vbuf = new byte[2048];

            var len = Provider.FPDFAnnot_GetStringValue(Handle.Value, "V", vbuf, (uint)vbuf.Length);
            // The returned length counts bytes including the two-byte terminator. For example, a
            // result of 3000 is larger than the 2048-byte buffer, so a second call is made with a
            // 3000-byte buffer.
            if (len > vbuf.Length)
            {
                vbuf = new byte[len];
                len = Provider.FPDFAnnot_GetStringValue(Handle.Value, "V", vbuf, (uint)vbuf.Length);
            }
            // Drops the two-byte terminator, and a length of 2 or less, meaning an empty value,
            // gives null.
            return len > 2 ? Encoding.Unicode.GetString(vbuf, 0, len - 2) : null;
        }

        public void Load(IPdfiumLoader loader)
        {
            Provider = loader.Provider;
        }

        public void Accept<TResult>(IPdfiumVisitor<TResult> visitor)
        {
            if (visitor != null)
            {
                visitor.Visit(this);
            }
        }
    }
}
