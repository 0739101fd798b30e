/*
 * Data access over ContextoDbXml for stored XML records: saving a batch, marking one processed,
 * paged and date-range queries, and the last-reception time. One context lives as long as the
 * object and is disposed with it. Changes tracked by MarcarInfoXmlProcesado therefore stay pending
 * until GuardarCambios is called on the same instance.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Entity;

namespace Privenex.LibWebServiceSelderix
{
    public class XmlDA : IDisposable
    {
        private readonly ContextoDbXml contexto;

        public XmlDA()
        {
            // Uses the ContextoDbXml connection entry from config. Unlike the other constructor,
            // it leaves SQL logging off.
            contexto = new ContextoDbXml();
        }

        public XmlDA(string connString)
        {
            contexto = new ContextoDbXml(connString);
            // Sends every SQL command EF runs to the debug log.
            contexto.Database.Log = str => Registro.log.Debug(str);
        }

        /// <summary>
        /// In one transaction, deletes earlier rows with the same DocIdSelderix, inserts the new
        /// items and stamps the last-received time. An empty list still updates that time.
        /// </summary>
        public void GuardarInfoXml(IEnumerable<InfoXML> items)
        {
            using (var transx = contexto.Database.BeginTransaction())
            {
                // Two items sharing a DocIdSelderix are both inserted, because each one only
                // removes rows already in the database.
                foreach (var item in items)
                {
                    var itemsAnteriores = contexto.InfosXML.Where(i => i.DocIdSelderix == item.DocIdSelderix);
                    contexto.InfosXML.RemoveRange(itemsAnteriores);
                }

                // The deletes are flushed first, inside the transaction, before the new rows are
                // added.
                contexto.SaveChanges();

                contexto.InfosXML.AddRange(items);

                var regAdvertencia = contexto.RegistrosAdvertencia.FirstOrDefault();
                if (regAdvertencia == null)
                {
                    var nuevo = new RegistroAdvertencia
                    {
                        UltimaFechaRecepcionXml = DateTime.Now
                    };
                    contexto.RegistrosAdvertencia.Add(nuevo);
                }
                else
                {
                    regAdvertencia.UltimaFechaRecepcionXml = DateTime.Now;
                }

                contexto.SaveChanges();

                // If any step throws before Commit, disposing the transaction rolls all of it
                // back.
                transx.Commit();
            }
        }

        public void MarcarInfoXmlProcesado(DatosMarcarProcesado datos)
        {
            // An unknown id does nothing. Changes are only tracked, and GuardarCambios must be
            // called to write them.
            var item = contexto.InfosXML.FirstOrDefault(i => i.Id == datos.IdXml);
            if (item != null)
            {
                item.Pendiente = false;
                item.Usuario = datos.Usuario;
                item.NombreMaquina = datos.NombreMaquina;
            }
        }

        /// <summary>
        /// Filters combine with AND. NroFacturaSelderix matches any IdDocumento that contains it.
        /// </summary>
        public InfoXMLPaginado ObtenerPaginaInfoXml(int Pagina, bool SoloPendientes, TipoXML? Tipo, string NroFacturaSelderix)
        {
            var busqueda = contexto.InfosXML.AsQueryable();

            if (SoloPendientes)
            {
                busqueda = busqueda.Where(i => i.Pendiente);
            }

            if (Tipo.HasValue)
            {
                busqueda = busqueda.Where(i => i.TipoXML == Tipo);
            }

            if (!string.IsNullOrWhiteSpace(NroFacturaSelderix))
            {
                busqueda = busqueda.Where(i => i.IdDocumento.Contains(NroFacturaSelderix));
            }

            var total = busqueda.Count();
            // Pagina is 1-based: page 3 skips 40 rows and takes 20, newest FechaAlta first. The
            // total counts all filtered rows, not just the page.
            var elementos = busqueda.OrderByDescending(i => i.FechaAlta).Skip((Pagina - 1) * ConstantesWebService.ElementosPorPagina).Take(ConstantesWebService.ElementosPorPagina).ToList();
            return new InfoXMLPaginado
            {
                ElementosEnPagina = elementos,
                TotalElementos = total
            };
        }

        public InfoXML ObtenerInfoXml(int id)
        {
            return contexto.InfosXML.FirstOrDefault(i => i.Id == id);
        }

        public List<InfoXML> ObtenerInfosXmlPorFecha(DateTime desde, DateTime hasta)
        {
            // Half-open range: it includes desde and excludes hasta.
            return contexto.InfosXML.Where(i => i.FechaAlta >= desde && i.FechaAlta < hasta).ToList();
        }

        public DateTime ObtenerUltimaFechaRecepcionXml()
        {
            var regAdvertencia = contexto.RegistrosAdvertencia.FirstOrDefault();
            if (regAdvertencia == null)
            {
                // MinValue means nothing has been saved yet.
                return DateTime.MinValue;
            }
            else
            {
                return regAdvertencia.UltimaFechaRecepcionXml;
            }
        }

        public void GuardarCambios()
        {
            contexto.SaveChanges();
        }

        public void Dispose()
        {
            contexto.Dispose();
        }
    }
}
