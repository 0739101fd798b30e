// Stand-in for iText 7's iText.Kernel.Pdf.PdfReader, PdfWriter and PdfDocument (not served): opens a PDF for
// stamping with iTextSharp.LGPLv2.Core's PdfReader and PdfStamper.
using System.IO;

namespace iText.Kernel.Pdf
{
    public class PdfReader
    {
        internal readonly byte[] Contenido;

        public PdfReader(string filename)
        {
            Contenido = File.ReadAllBytes(filename);
        }

        public PdfReader(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            stream.Dispose();
            Contenido = ms.ToArray();
        }
    }

    public class PdfWriter
    {
        internal readonly Stream Salida;

        public PdfWriter(string filename)
        {
            Salida = new FileStream(filename, FileMode.Create, FileAccess.Write);
        }

        public PdfWriter(Stream stream)
        {
            Salida = stream;
        }
    }

    /// <summary>A document read from a PdfReader and written, with its changes, to a PdfWriter on Close.</summary>
    public class PdfDocument
    {
        internal readonly iTextSharp.text.pdf.PdfStamper Stamper;

        public PdfDocument(PdfReader reader, PdfWriter writer)
        {
            Stamper = new iTextSharp.text.pdf.PdfStamper(new iTextSharp.text.pdf.PdfReader(reader.Contenido), writer.Salida);
        }

        public void Close()
        {
            Stamper.Close();
        }
    }
}
