/*
 * Builds an indented JSON tree of pages, their forms and form fields as a visitor is driven over a
 * document. Each visit appends to, or looks up, the page entry in the "pages" array by position.
 * Form and field visits locate their page as Index - 1, so a page must be visited before its form,
 * and a form before its fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlleNo.Extensions;
using IronPdf.Pdfium.Domain.Behavior;
using IronPdf.Pdfium.Domain.Forms;

namespace IronPdf.Pdfium.Domain.Saving
{
    internal class JsonPdfiumVisitor : IPdfiumVisitor<string>

    {
        private JObject root = new JObject();

        /// <summary>
        /// Serialized afresh on every read, so it reflects all visits made so far.
        /// </summary>
        public string Result => root.ToString(Formatting.Indented, Array.Empty<JsonConverter>());

        public virtual void Visit(IPdfiumPage page)
        {
            ((JArray)root["pages"]).Add(JObject.FromObject(new
                           {
                               Index = page.Index,
                               Data = page.Dictionary,
                               Text = page.Text,
                               Width = page.Width,
                               Height = page.Height
                           }));
        }

        public override string ToString()
        {
            return Result;
        }

        public void Visit(PdfiumForm form)
        {
            // A form entry is written only when the form has at least one field.
            if (form != null && form.Fields.Any())
            {
                // Page Index is treated as 1-based: Index 1 maps to array slot 0.
                var page = (JObject)((JArray)root["pages"])[form.Page.Index - 1];
                var forms = JObject.FromObject(new
                                               {
                                                   Count = form.Fields.Count(),
                                                   Dictionary = form.Dictionary,
                                               });
                // Starts empty; each later field visit appends one entry here.
                forms.Add("fields", new JArray());
                page.Add("forms", forms);
            }
        }

        public void Visit(PdfiumFormField field)
        {
            // Finds the page through the field's form and appends to that page's forms.fields
            // array.
            var page = (JObject)((JArray)root["pages"])[field.Form.Page.Index - 1];
            ((JArray)((JObject)page["forms"])["fields"]).Add(JObject.FromObject(new
                                                                   {
                                                                       Index = field.Index,
                                                                       Data = field.Dictionary,
                                                                       Value = field.Value,
                                                                   }));
        }
    }
}
