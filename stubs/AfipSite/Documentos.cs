// Stands in for the AFIP sites' generated files: the captcha image (PNG drawn with System.Drawing) and the receipt
// PDF (a one-page PDF 1.4 written by hand with the standard Helvetica font).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace AfipSiteStandIn
{
    public static class Documentos
    {
        public static byte[] ImagenCaptcha(string texto)
        {
            var azar = new Random();
            using (var bmp = new Bitmap(160, 50))
            using (var g = Graphics.FromImage(bmp))
            using (var fuente = new Font(FontFamily.GenericSansSerif, 22, FontStyle.Bold))
            using (var ms = new MemoryStream())
            {
                g.Clear(Color.WhiteSmoke);
                for (int i = 0; i < 6; i++)
                    g.DrawLine(Pens.Silver, azar.Next(160), azar.Next(50), azar.Next(160), azar.Next(50));
                g.DrawString(texto, fuente, Brushes.DarkBlue, 8, 8);
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        public static byte[] Pdf(IList<string> lineas)
        {
            var contenido = new StringBuilder("BT /F1 12 Tf 50 780 Td 16 TL\n");
            foreach (var l in lineas)
                contenido.Append("(" + l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
            contenido.Append("ET\n");
            var latin1 = Encoding.GetEncoding("ISO-8859-1");
            byte[] flujo = latin1.GetBytes(contenido.ToString());

            var objetos = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 5 0 R >> >> /Contents 4 0 R >>",
                null,
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            using (var ms = new MemoryStream())
            {
                Action<string> escribir = s => { var b = latin1.GetBytes(s); ms.Write(b, 0, b.Length); };
                escribir("%PDF-1.4\n");
                var posiciones = new List<long>();
                for (int i = 0; i < objetos.Length; i++)
                {
                    posiciones.Add(ms.Position);
                    escribir((i + 1) + " 0 obj\n");
                    if (objetos[i] != null) escribir(objetos[i] + "\n");
                    else
                    {
                        escribir("<< /Length " + flujo.Length + " >>\nstream\n");
                        ms.Write(flujo, 0, flujo.Length);
                        escribir("endstream\n");
                    }
                    escribir("endobj\n");
                }
                long xref = ms.Position;
                escribir("xref\n0 " + (objetos.Length + 1) + "\n0000000000 65535 f \n");
                foreach (var pos in posiciones) escribir(pos.ToString("D10") + " 00000 n \n");
                escribir("trailer\n<< /Size " + (objetos.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                return ms.ToArray();
            }
        }
    }
}
