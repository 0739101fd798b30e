// Stand-in for the SIMI web service's PDF builder (not in the project): the whole annex form is the annex
// templates one after the other (II ... XVII, the page numbers agregarPaginas names); each requested annex is
// filled into it with privenex.simi.entidades' classes, and with cortarPaginas only the annexes' pages are kept.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using iText.Forms;
using privenex.simi.entidades;

namespace SimiService
{
    public class GeneradorPdf
    {
        private static readonly string[] Anexos = { "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X", "XI", "XII", "XIII", "XIV", "XV", "XVI", "XVII" };

        private readonly string carpetaPlantillas;

        public GeneradorPdf(string carpetaPlantillas)
        {
            this.carpetaPlantillas = carpetaPlantillas;
        }

        public byte[] Generar(IEnumerable<DatosWebService> datos, bool cortarPaginas)
        {
            List<Simi> anexos = datos.Select(CrearAnexo).ToList();

            var lleno = new MemoryStream();
            var pdf = new iText.Kernel.Pdf.PdfDocument(new iText.Kernel.Pdf.PdfReader(new MemoryStream(FormularioCompleto())), new iText.Kernel.Pdf.PdfWriter(lleno));
            var campos = PdfAcroForm.GetAcroForm(pdf, true).GetFormFields();
            foreach (Simi anexo in anexos)
            {
                anexo.setCampos(campos);
            }
            pdf.Close();
            if (!cortarPaginas)
            {
                return lleno.ToArray();
            }

            var paginas = new List<int>();
            foreach (Simi anexo in anexos)
            {
                anexo.agregarPaginas(paginas);
            }
            var cortado = new MemoryStream();
            var copia = new iTextSharp.text.pdf.PdfCopyFields(cortado);
            copia.AddDocument(new iTextSharp.text.pdf.PdfReader(lleno.ToArray()), paginas.Distinct().OrderBy(p => p).ToList());
            copia.Close();
            return cortado.ToArray();
        }

        private byte[] FormularioCompleto()
        {
            var salida = new MemoryStream();
            var copia = new iTextSharp.text.pdf.PdfCopyFields(salida);
            foreach (string archivo in Anexos.Select(a => NuevoAnexo(a).getArchivo()).Distinct())
            {
                copia.AddDocument(new iTextSharp.text.pdf.PdfReader(File.ReadAllBytes(Path.Combine(carpetaPlantillas, archivo))));
            }
            copia.Close();
            return salida.ToArray();
        }

        private static Simi NuevoAnexo(string anexo)
        {
            Type tipo = typeof(Simi).Assembly.GetType("privenex.simi.entidades.anexo" + anexo);
            if (tipo == null)
            {
                throw new Exception("El anexo " + anexo + " no es un anexo válido");
            }
            return (Simi)Activator.CreateInstance(tipo);
        }

        /// <summary>An annex object of the kind named by Anexo, with the data's same-named properties copied in.</summary>
        private static Simi CrearAnexo(DatosWebService datos)
        {
            Simi anexo = NuevoAnexo(datos.Anexo);
            anexo.Importador = datos.Importador;
            anexo.Exportador = datos.Exportador;
            foreach (var propiedad in anexo.GetType().GetProperties().Where(p => p.DeclaringType != typeof(Simi) && p.CanWrite))
            {
                var origen = typeof(DatosWebService).GetProperty(propiedad.Name);
                if (origen != null)
                {
                    propiedad.SetValue(anexo, origen.GetValue(datos));
                }
            }
            return anexo;
        }
    }
}
