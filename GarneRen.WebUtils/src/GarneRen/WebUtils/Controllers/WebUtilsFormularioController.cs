/*
 * Builds one downloadable PDF from a list of forms. Each form's embedded RDLC report gets its
 * field values as report parameters and is rendered to PDF bytes, and all of these are merged in
 * list order. The merged bytes come back as Base64 inside a JSON download descriptor.
 */
using GarneRen.WebUtils.Entidades;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using GarneRen.WebUtils.Entidades.Enums;
using System.Web.Mvc;
using GarneRen.General;
using GarneRen.General.PDF;

namespace GarneRen.WebUtils.Controllers
{
    public class WebUtilsFormularioController : WebUtilsBaseUtilidadesController
    {
        public JsonResult DescargarFormulario(WebUtilsDescargaFormulario DescargaFormulario)
        {
            WebUtilsDescarga Descarga = new WebUtilsDescarga();

            List<byte[]> BytesArchivos = new List<byte[]>();
            foreach (WebUtilsFormulario Formulario in DescargaFormulario.Formularios)
            {
                ReportViewer Reporte = new ReportViewer();
                Reporte.DocumentMapWidth = 56;
                Reporte.LocalReport.ReportEmbeddedResource = Formulario.ReporteRDLC;

                foreach (WebUtilsCampoFormulario Campo in Formulario.Campos)
                {
                    // Mark fields set a parameter only when Valor is exactly "1", otherwise the
                    // parameter stays unset. For example, Valor "1" with a blank Marca prints "X".
                    if (Campo.Tipo == TipoCampoFormularioEnum.Marca)
                    {
                        if (Campo.Valor == "1")
                        {
                            if(Campo.Marca != null && Campo.Marca.Trim() != "")
                                AgregarParametro(Campo.NombreParametroReporte, Campo.Marca, Reporte);
                            else
                                AgregarParametro(Campo.NombreParametroReporte, "X", Reporte);
                        }
                    }
                    else
                    {
                        AgregarParametro(Campo.NombreParametroReporte, Campo.Valor, Reporte);
                    }
                }

                Reporte.RefreshReport();
                // Each form yields one byte array, added in the same order as Formularios, which
                // is the order UnirPDFS receives them.
                byte[] Archivo = Reporte.LocalReport.Render("PDF");

                BytesArchivos.Add(Archivo);
            }

            byte[] BytesUno = PDFUtils.UnirPDFS(BytesArchivos);

            Descarga.Existe = true;
            Descarga.NombreArchivoDescarga = DescargaFormulario.NombreReporte + ".pdf";
            Descarga.ArchivoBase64 = ConversionUtils.ConvertirDeBytesABase64(BytesUno);

            // The Base64 text is about a third larger than the raw bytes, so MaxJsonLength is
            // raised to the maximum. AllowGet lets the action answer GET requests.
            return new JsonResult() { Data = Descarga, MaxJsonLength = int.MaxValue, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
        }

        /// <summary>
        /// Sets a single parameter per call by wrapping it in a one-element array, so SetParameters
        /// runs once for every field.
        /// </summary>
        private void AgregarParametro(string NombreParametro, string Valor, ReportViewer Reporte)
        {
            ReportParameter Parametro = new ReportParameter();
            Parametro.Name = NombreParametro;
            Parametro.Values.Add(Valor);

            Parametro.Visible = true;

            ReportParameter[] Parametros = new ReportParameter[] { Parametro };

            Reporte.LocalReport.SetParameters(Parametros);
        }
    }
}
