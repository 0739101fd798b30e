// Stand-in for Microsoft.ReportViewer's ReportViewer/LocalReport/ReportParameter (namespace Microsoft.Reporting.WinForms)
// used on a web server: no control is created; LocalReport.Render("PDF") writes a one-page PDF with the report name
// and its parameters. The .rdlc layout is not interpreted.
using System;
using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer
    {
        public int DocumentMapWidth { get; set; }
        public LocalReport LocalReport { get; } = new LocalReport();

        public void RefreshReport()
        {
        }
    }

    public class ReportParameter
    {
        public string Name { get; set; }
        public List<string> Values { get; } = new List<string>();
        public bool Visible { get; set; } = true;
    }

    public class LocalReport
    {
        private readonly List<ReportParameter> _parametros = new List<ReportParameter>();

        public string ReportEmbeddedResource { get; set; }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                _parametros.RemoveAll(x => x.Name == p.Name);
                _parametros.Add(p);
            }
        }

        public byte[] Render(string format)
        {
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Formato de reporte no soportado: " + format);

            using (MemoryStream ms = new MemoryStream())
            {
                Document documento = new Document(PageSize.A4);
                PdfWriter.GetInstance(documento, ms);
                documento.Open();
                documento.Add(new Paragraph(ReportEmbeddedResource ?? "Reporte"));
                foreach (ReportParameter p in _parametros)
                    documento.Add(new Paragraph(p.Name + ": " + string.Join(", ", p.Values)));
                documento.Close();
                return ms.ToArray();
            }
        }
    }
}
