/*
 * Builds the XML documents that report a dispatch's dates back to Selderix. For imports, the
 * chosen dates are first written onto the stored carátula and saved, and then one
 * informacoes_despacho document is returned. For exports, one document is produced per
 * SelderixExpo row and nothing is saved. Both start from the carátula loaded by its interno. In
 * both, each date goes in a data element under datas, and each date element is added only when its
 * value is present. Export documents can also carry a CANAL complement, mapped from a one-letter
 * code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Privenex.LibProcesoSelderix.Entidades;

namespace Privenex.LibProcesoSelderix
{
    public class XMLFechas
    {
        /// <summary>
        /// Either date may be null; a null date is still written to the carátula, overwriting any
        /// previous value, but is left out of the XML.
        /// </summary>
        public static XDocument GenerarArchivoDevolucionFechasImpo(string interno, DateTime? fechaLiberacion, DateTime? fechaEntrega)
		{
			using (ProcesoSelderixDA da = new ProcesoSelderixDA())
			{
				CaratulaSelderix caratula = da.SeleccionarCaratula(interno);

				caratula.FechaEntregaImpo = fechaEntrega;
				caratula.FechaLiberacionImpo = fechaLiberacion;
				// The save happens before any XML is built, so the new dates are stored even if
				// building the document later throws.
				da.ModificarCaratula(caratula);
				da.GuardarCambios();

				// Throws if the carátula has no SelderixImpo rows; the value is not used
				// afterwards.
				var primerSelderixImpo = caratula.SelderixImpo.First();

				// Element order here fixes the output order: importador, embarque, doc_id,
				// doc_tipo, then datas.
				XElement root = new XElement("informacoes_despacho");

				XElement importador = new XElement("importador");

				importador.AgregarElemento("division", "ARG");
				importador.AgregarElemento("cod_emp", "SELDERIX ARGENTINA");
				importador.AgregarElemento("empresa_tp_documento", "CUIT");
				importador.AgregarElemento("empresa_nr_documento", "30000000001");

				root.Add(importador);
				root.AgregarElemento("embarque", caratula.ReferenciaSelderix);
				root.AgregarElemento("doc_id", caratula.DocIdIC);
				root.AgregarElemento("doc_tipo", caratula.DocTypeIC);

				XElement datas = new XElement("datas");
				XElement data = new XElement("data");

				// datas has no parent yet, so the element object itself is attached and the data
				// elements added below still show up inside it.
				root.Add(datas);

				data = new XElement("data");
				// EMBARQUE and CHEGADA are always sent with an empty value; only RECEBTO and CI
				// depend on the arguments.
				data.AgregarElemento("codigo", "EMBARQUE");
                data.AgregarElemento("valor", "");
				datas.Add(data);

                data = new XElement("data");
                data.AgregarElemento("codigo", "CHEGADA");
                data.AgregarElemento("valor", "");
                datas.Add(data);

                //Estas fechas pueden venir null
                if (fechaEntrega.HasValue)
                {
                    data = new XElement("data");
                    data.AgregarElemento("codigo", "RECEBTO");
                    data.AgregarElemento("valor", fechaEntrega);
                    datas.Add(data);
                }

                if (fechaLiberacion.HasValue)
                {
                    data = new XElement("data");
                    data.AgregarElemento("codigo", "CI");
                    data.AgregarElemento("valor", fechaLiberacion);
                    datas.Add(data);
                }

                return new XDocument(root);
            }
        }

        /// <summary>
        /// Maps a one-letter channel code to the name Selderix expects. The match is
        /// case-sensitive, so "r", null or any other code logs a message and returns an empty
        /// string.
        /// </summary>
        private static string ObtenerCanalSelderix(string canal)
        {
            switch (canal)
            {
                case "R": return "CANAL_ROJO";
                case "N": return "CANAL_NARANJA";
                case "A": return "CANAL_AMARELO";
                case "V": return "CANAL_VERDE";
                default: Logs.logger.Info("Canal " + canal + " desconocido, no se va a enviar"); return "";
            }
        }

        /// <summary>
        /// Returns one document per SelderixExpo row, all sharing the same dates and channel; a
        /// carátula with no rows gives an empty list.
        /// </summary>
        public static List<XDocument> GenerarArchivosDevolucionFechasExpo(string interno, DateTime fechaOfic, DateTime? fechaLiberacion, string canal, DateTime? fechaCanal)
        {
            // Each returned document is independent; the carátula is only read here, and the
            // database is not changed.
            using (ProcesoSelderixDA da = new ProcesoSelderixDA())
            {
                CaratulaSelderix caratula = da.SeleccionarCaratula(interno);
                List<XDocument> documents = new List<XDocument>();
                // Only the doc_id and doc_type of each row vary between documents; the dates and
                // channel are the same in all of them.
                foreach (var selderixExpo in caratula.SelderixExpo)
                {
                    XElement root = new XElement("informacoes_despacho");

                    XElement exporter = new XElement("exporter");

                    exporter.AgregarElemento("division", "ARG");
                    exporter.AgregarElemento("company_code", "SELDERIX ARGENTINA");
                    exporter.AgregarElemento("company_doc_type", "CUIT");
                    exporter.AgregarElemento("company_doc_number", "30000000001");

                    root.Add(exporter);

                    root.AgregarElemento("doc_id", selderixExpo.doc_id);
                    root.AgregarElemento("doc_type", selderixExpo.doc_type);

                    // datas is filled first and attached afterwards. Its children keep this order:
                    // DATA_CANAL, FECHA_LIB_ADUA, then FECHA_OFICIALIZACION, which is always
                    // present.
                    XElement datas = new XElement("datas");
                    XElement data;

                    //La fecha de cambio de canal puede venir null
                    if (fechaCanal.HasValue)
                    {
                        data = new XElement("data");
                        data.AgregarElemento("codigo", "DATA_CANAL");
                        data.AgregarElemento("valor", fechaCanal);
                        datas.Add(data);
                    }

                    //La fecha de liberación puede venir null
                    if (fechaLiberacion.HasValue)
                    {
                        data = new XElement("data");
                        data.AgregarElemento("codigo", "FECHA_LIB_ADUA");
                        data.AgregarElemento("valor", fechaLiberacion);
                        datas.Add(data);
                    }

                    //La fecha de oficialización seguro que no va a ser null
                    data = new XElement("data");
                    data.AgregarElemento("codigo", "FECHA_OFICIALIZACION");
                    data.AgregarElemento("valor", fechaOfic);
                    datas.Add(data);

                    root.Add(datas);

                    // The mapping runs once per row, so an unknown code is logged once for every
                    // document.
                    var canalSelderix = ObtenerCanalSelderix(canal);

                    // An empty result from the mapping omits the whole complementos block; for
                    // example, canal "V" adds CANAL_VERDE, while canal "X" adds nothing.
                    if(!string.IsNullOrWhiteSpace(canalSelderix))
                    {
                        var complementos = new XElement("complementos");
                        var complemento = new XElement("complemento");

                        complemento.AgregarElemento("codigo", "CANAL");
                        complemento.AgregarElemento("valor", canalSelderix);

                        complementos.Add(complemento);
                        root.Add(complementos);
                    }

                    var document = new XDocument(root);

                    documents.Add(document);
                }
                return documents;
            }
        }
    }
}
