// Stand-in for Microsoft.ReportViewer.WinForms (Microsoft.Reporting.WinForms): a local report whose Render("PDF")
// writes a plain PDF listing the parameters and, for each data source, one line per row with its public property
// values. The .rdlc layout is not interpreted.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode
    {
        Local,
        Remote
    }

    public class ReportViewer : UserControl
    {
        public ProcessingMode ProcessingMode { get; set; } = ProcessingMode.Local;
        public LocalReport LocalReport { get; } = new LocalReport();
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values.Add(value);
        }

        public string Name { get; set; }
        public List<string> Values { get; } = new List<string>();
    }

    public class LocalReport
    {
        private readonly List<ReportParameter> parametros = new List<ReportParameter>();

        public string ReportPath { get; set; }
        public string ReportEmbeddedResource { get; set; }
        public bool EnableExternalImages { get; set; }
        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        public void SetParameters(ReportParameter parameter) => SetParameters(new[] { parameter });

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (var p in parameters)
            {
                parametros.RemoveAll(x => x.Name == p.Name);
                parametros.Add(p);
            }
        }

        /// <summary>Renders the report; only "PDF" is supported.</summary>
        public byte[] Render(string format)
        {
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Formato de reporte no soportado: " + format);

            var lineas = new List<string> { Path.GetFileNameWithoutExtension(ReportPath ?? ReportEmbeddedResource ?? "Reporte") };
            foreach (var p in parametros) lineas.Add(p.Name + ": " + string.Join(", ", p.Values));
            foreach (var ds in DataSources)
            {
                lineas.Add("");
                lineas.Add(ds.Name);
                var filas = (ds.Value as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
                var propiedades = filas.Count > 0 ? TypeDescriptor.GetProperties(filas[0]).Cast<PropertyDescriptor>().ToList() : new List<PropertyDescriptor>();
                lineas.Add(string.Join(" | ", propiedades.Select(p => p.Name)));
                foreach (var fila in filas)
                    lineas.Add(string.Join(" | ", propiedades.Select(p => Convert.ToString(p.GetValue(fila), CultureInfo.CurrentCulture))));
            }
            return Pdf.Escribir(lineas);
        }
    }

    /// <summary>Minimal PDF writer: Courier 8pt, 60 lines per A4 landscape page.</summary>
    internal static class Pdf
    {
        public static byte[] Escribir(IList<string> lineas)
        {
            const int porPagina = 60;
            var paginas = new List<IList<string>>();
            for (int i = 0; i < Math.Max(1, lineas.Count); i += porPagina)
                paginas.Add(lineas.Skip(i).Take(porPagina).ToList());

            var objetos = new List<string>();
            // 1: catalog, 2: pages, 3: font, then page/content pairs
            objetos.Add("<< /Type /Catalog /Pages 2 0 R >>");
            var kids = string.Join(" ", paginas.Select((p, i) => (4 + i * 2) + " 0 R"));
            objetos.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + paginas.Count + " >>");
            objetos.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");
            foreach (var pagina in paginas)
            {
                var n = objetos.Count + 1;
                objetos.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 842 595] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (n + 1) + " 0 R >>");
                var sb = new StringBuilder("BT /F1 8 Tf 9 TL 30 565 Td\n");
                foreach (var linea in pagina) sb.Append('(').Append(Escapar(linea)).Append(") Tj T*\n");
                sb.Append("ET");
                var contenido = sb.ToString();
                objetos.Add("<< /Length " + Latin1.GetByteCount(contenido) + " >>\nstream\n" + contenido + "\nendstream");
            }

            using (var ms = new MemoryStream())
            {
                void Poner(string s) { var b = Latin1.GetBytes(s); ms.Write(b, 0, b.Length); }
                Poner("%PDF-1.4\n");
                var offsets = new List<long>();
                for (int i = 0; i < objetos.Count; i++)
                {
                    offsets.Add(ms.Position);
                    Poner((i + 1) + " 0 obj\n" + objetos[i] + "\nendobj\n");
                }
                var xref = ms.Position;
                Poner("xref\n0 " + (objetos.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var o in offsets) Poner(o.ToString("0000000000") + " 00000 n \n");
                Poner("trailer\n<< /Size " + (objetos.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                return ms.ToArray();
            }
        }

        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        private static string Escapar(string s)
        {
            var sb = new StringBuilder();
            foreach (var c in s ?? "")
            {
                if (c == '(' || c == ')' || c == '\\') sb.Append('\\').Append(c);
                else if (c > 255 || c < 32) sb.Append('?');
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
