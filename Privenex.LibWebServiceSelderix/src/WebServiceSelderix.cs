/*
 * Pulls pending XML messages from the SOAP queue service, draining the import queue first and then
 * the export queue until each returns its no-messages reply. Each message is parsed into an
 * InfoXML, written unchanged to the import or export folder named in app settings, and added to
 * one shared list that is returned. A message that fails parsing or writing is logged with its raw
 * text and skipped. CombinarEnCarpeta builds each file path and rejects names that resolve outside
 * the target folder. The list is not stored here; XmlDA.GuardarInfoXml takes such a list.
 */
using Privenex.LibWebServiceSelderix.com.selderix.ecomexqa;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Privenex.LibWebServiceSelderix
{

    public class WebServiceSelderix
    {
        public static IEnumerable<InfoXML> RecibirXml()
        {
            // Holds both import and export records, in dequeue order.
            var listaImpo = new List<InfoXML>();

            var pathArchivosXmlImpo = ConfigurationManager.AppSettings["PathArchivosXmlImpo"];
            var pathArchivosXmlExpo = ConfigurationManager.AppSettings["PathArchivosXmlExpo"];
            using (var cliente = new QueueWS())
            {
                // Replaces the URL from the generated settings with the UrlWebServiceGet app
                // setting.
                cliente.Url = ConfigurationManager.AppSettings["UrlWebServiceGet"];

                //impo
                while (true)
                {
                    // Times only the dequeue call. The elapsed minutes are logged only when a
                    // message arrived.
                    var sw = Stopwatch.StartNew();
                    var xmlImpo = cliente.dequeueXml("DOC_EMBARQUE_IMP_DRAVARIO");
                    sw.Stop();
                    // This is an exact string comparison: any other text, including an error
                    // reply, goes on to parsing and ends up in the catch.
                    if (xmlImpo == "<return>NO MESSAGES</return>")
                    {
                        break;
                    }
                    else
                    {
                        // Exceptions from dequeueXml are outside this try, so they propagate to
                        // the caller and no list is returned for that run.
                        try
                        {

                            Registro.log.Info("Recibio archivo de impo en " + sw.Elapsed.TotalMinutes.ToString("f2") + " minutos");

                            var xdocumento = XDocument.Parse(xmlImpo);
                            // Root/dados_embarque/aduana, documento, nr_despacho_documento, doc_id
                            // and doc_tipo are required. A missing one throws
                            // NullReferenceException, and the catch skips the message.
                            var documento = xdocumento.Root.Element("dados_embarque").Element("aduana");

                            var idDoc = documento.Element("documento").Value;
                            var nroFactura = documento.Element("nr_despacho_documento").Value;

                            // The file name is the document number without slashes plus the local
                            // date. For example, 123/45 becomes 12345_ followed by yyyyMMdd and
                            // .xml. A second document with that number on the same day overwrites
                            // the file.
                            var nombreArchivo = nroFactura.Replace("/", "") + "_" + DateTime.Now.ToString("yyyyMMdd") + ".xml";
                            var pathDestinoXml = CombinarEnCarpeta(pathArchivosXmlImpo, nombreArchivo);

                            //Selderix
                            var docIdSelderix = xdocumento.Root.Element("doc_id").Value;
                            var docTipoSelderix = xdocumento.Root.Element("doc_tipo").Value;

                            var infoXml = new InfoXML
                            {
                                IdDocumento = nroFactura,
                                FechaAlta = DateTime.Now,
                                PathXml = pathDestinoXml,
                                Pendiente = true,
                                Destinacion = idDoc,
                                DocIdSelderix = docIdSelderix,
                                DocTipoSelderix = docTipoSelderix
                            };

                            // Only SIMI documents get FobTotal, Via and Aduana. Any other value
                            // becomes ImpoDefinitivo, and FobTotal stays null.
                            if (idDoc == "SIMI")
                            {
                                infoXml.TipoXML = TipoXML.SIMI;

                                // Invariant culture makes the dot the decimal separator whatever
                                // the machine locale, so 1234.56 reads as 1234.56.
                                infoXml.FobTotal = decimal.Parse(documento.Element("suma_total_documento").Value, CultureInfo.InvariantCulture);

                                if (documento.Element("via_transporte_descripcion") != null)
                                {
                                    infoXml.Via = documento.Element("via_transporte_descripcion").Value;
                                }

                                if (documento.Element("aduana_llegada_codigo") != null)
                                {
                                    infoXml.Aduana = documento.Element("aduana_llegada_codigo").Value;
                                }
                            }
                            else
                            {
                                infoXml.TipoXML = TipoXML.ImpoDefinitivo;
                            }

                            var elementoEmbarque = xdocumento.Root.Element("dados_embarque").Element("embarque");
                            if (elementoEmbarque != null)
                            {
                                infoXml.Embarque = elementoEmbarque.Value;
                            }

                            // The file is written before the record is added, so a failed write
                            // leaves the message out of the returned list.
                            File.WriteAllText(pathDestinoXml, xmlImpo);

                            Registro.log.Debug("Agregando impo a colleccion");
                            listaImpo.Add(infoXml);

                        }
                        catch (Exception ex)
                        {
                            // Wraps the error and puts the raw XML in Data so the log keeps the
                            // message text; the loop then moves on to the next message.
                            var exx = new Exception("Error al procesar XML", ex);
                            exx.Data.Add("XML", xmlImpo);
                            Registro.log.Error("Error al procesar XML", exx);
                        }
                    }

                }

                //expo
                while (true)
                {
                    var sw = Stopwatch.StartNew();
                    var xmlExpo = cliente.dequeueXml("DOC_EMBARQUE_EXP_DRAVARIO");
                    sw.Stop();
                    if (xmlExpo == "<return>NO MESSAGES</return>")
                    {
                        break;
                    }
                    else
                    {
                        try
                        {

                            Registro.log.Info("Recibio archivo de expo en " + sw.Elapsed.TotalMinutes.ToString("f2") + " minutos");

                            var xdocumento = XDocument.Parse(xmlExpo);
                            // Export messages use a different layout: customs_document sits under
                            // the root, and the type is in doc_type instead of doc_tipo.
                            var documento = xdocumento.Root.Element("customs_document");

                            var nroFactura = documento.Element("customs_doc_shipping_number").Value;
                            var destinacion = documento.Element("customs_doc_type").Value;
                            // customs_doc_shipping_number, customs_doc_type and customs_doc_total
                            // are required. The total is parsed with invariant culture, like the
                            // SIMI total.
                            var fobTotal = decimal.Parse(documento.Element("customs_doc_total").Value, CultureInfo.InvariantCulture);

                            var nombreArchivo = nroFactura.Replace("/", "") + "_" + DateTime.Now.ToString("yyyyMMdd") + ".xml";
                            var pathDestinoXml = CombinarEnCarpeta(pathArchivosXmlExpo, nombreArchivo);

                            //Selderix
                            var docIdSelderix = xdocumento.Root.Element("doc_id").Value;
                            var docTipoSelderix = xdocumento.Root.Element("doc_type").Value;

                            var infoXml = new InfoXML
                            {
                                IdDocumento = nroFactura,
                                Destinacion = destinacion,
                                FobTotal = fobTotal,
                                TipoXML = TipoXML.Expo,
                                PathXml = pathDestinoXml,
                                Pendiente = true,
                                FechaAlta = DateTime.Now,
                                DocIdSelderix = docIdSelderix,
                                DocTipoSelderix = docTipoSelderix
                            };

                            // shipping_process and text_data are required, while the two text
                            // lookups below are optional.
                            var elementoDatos = documento.Element("shipping_process").Element("text_data");

                            // Takes the first text element whose type attribute matches. Each text
                            // checked before the match must carry a type attribute, or the lambda
                            // throws and the message is skipped.
                            var portoDestino = elementoDatos.Elements("text").FirstOrDefault(e => e.Attribute("type").Value == "PORTO_DESTINO");
                            if (portoDestino != null)
                            {
                                infoXml.PuertoDestino = portoDestino.Element("text_description").Value;
                            }

                            var viaTransporte = elementoDatos.Elements("text").FirstOrDefault(e => e.Attribute("type").Value == "VIA_TRANSPORTE");
                            if (viaTransporte != null)
                            {
                                infoXml.Via = viaTransporte.Element("text_description").Value;
                            }

                            File.WriteAllText(pathDestinoXml, xmlExpo);

                            Registro.log.Debug("Agregando expo a colleccion");
                            listaImpo.Add(infoXml);

                        }
                        catch (Exception ex)
                        {
                            var exx = new Exception("Error al procesar XML", ex);
                            exx.Data.Add("XML", xmlExpo);
                            Registro.log.Error("Error al procesar XML", exx);
                        }
                    }

                }
            }

            // Logs every document number, but only after both queues are empty.
            foreach (var info in listaImpo)
            {
                Registro.log.Info("Se recibio documento " + info.IdDocumento + " de Selderix");
            }

            return listaImpo;
        }

        /// <summary>
        /// Returns carpeta combined with nombreArchivo, and throws InvalidOperationException when
        /// the resolved full path is not inside carpeta.
        /// </summary>
        private static string CombinarEnCarpeta(string carpeta, string nombreArchivo)
        {
            var pathDestino = Path.Combine(carpeta, nombreArchivo);
            // An empty folder means the current directory. One trailing separator is forced so
            // that C:\xml does not also accept C:\xml2\.
            var carpetaCompleta = Path.GetFullPath(string.IsNullOrEmpty(carpeta) ? "." : carpeta)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // For example, a number ..\otro under C:\xml resolves to C:\otro_..., which fails this
            // case-insensitive prefix test. Only forward slashes are stripped earlier, so
            // backslashes reach this check.
            if (!Path.GetFullPath(pathDestino).StartsWith(carpetaCompleta, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("El nombre de archivo " + nombreArchivo + " queda fuera de la carpeta de destino");
            }
            return pathDestino;
        }
    }
}
