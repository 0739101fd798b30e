// Stand-in for iText 7's iText.Forms.PdfAcroForm and iText.Forms.Fields.PdfFormField (not served): the form
// fields of a document, filled through iTextSharp.LGPLv2.Core's AcroFields.
using System.Collections.Generic;
using iText.Forms.Fields;
using iText.Kernel.Pdf;

namespace iText.Forms
{
    public class PdfAcroForm
    {
        private readonly iTextSharp.text.pdf.AcroFields campos;

        private PdfAcroForm(iTextSharp.text.pdf.AcroFields campos)
        {
            this.campos = campos;
        }

        /// <summary>The document's form; null when it has none and createIfNotExist is false.</summary>
        public static PdfAcroForm GetAcroForm(PdfDocument document, bool createIfNotExist)
        {
            var campos = document.Stamper.AcroFields;
            if (campos.Fields.Count == 0 && !createIfNotExist)
            {
                return null;
            }
            return new PdfAcroForm(campos);
        }

        /// <summary>Every field by its fully qualified name.</summary>
        public IDictionary<string, PdfFormField> GetFormFields()
        {
            var resultado = new Dictionary<string, PdfFormField>();
            foreach (string nombre in campos.Fields.Keys)
            {
                resultado[nombre] = new PdfFormField(campos, nombre);
            }
            return resultado;
        }
    }
}

namespace iText.Forms.Fields
{
    public class PdfFormField
    {
        private readonly iTextSharp.text.pdf.AcroFields campos;
        private readonly string nombre;

        internal PdfFormField(iTextSharp.text.pdf.AcroFields campos, string nombre)
        {
            this.campos = campos;
            this.nombre = nombre;
        }

        /// <summary>Sets the field's value and regenerates its appearance.</summary>
        public PdfFormField SetValue(string value)
        {
            campos.SetField(nombre, value);
            return this;
        }
    }
}
