/*
 * Reads and writes XML reception records, per-file errors and the last reception time, all through
 * one context owned by each instance. Every write method only changes tracked entities. Nothing
 * reaches the database until GuardarCambios, so callers batch several calls and then save once.
 * Registering a file with AgregarInfoXml resolves any error recorded under the same file name. The
 * two paging methods count the filtered rows before slicing out a page of
 * ConstantesWebService.ElementosPorPagina items.
 */
using Privenex.LibWebServiceEvritra;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Privenex.LibWebServiceEvritra
{
    public class XmlDA : IDisposable
    {
        /// <summary>
        /// Lives as long as this object, which must be disposed to release it.
        /// </summary>
        readonly ContextoDbXml contexto;

        public XmlDA()
        {
            this.contexto = new ContextoDbXml();
        }

        public XmlDA(string connString)
        {
            this.contexto = new ContextoDbXml(connString);
        }

        public void AgregarInfoXml(InfoXML info)
        {
            this.contexto.InfosXml.Add(info);
            // Errors are matched by bare file name, so a PathXml of C:\in\a.xml resolves errors
            // whose NombreArchivo is "a.xml".
            var nombreArchivoABuscar = System.IO.Path.GetFileName(info.PathXml);
            List<ErrorXML> ErroresResueltos = this.contexto.ErroresXml.Where(e => e.NombreArchivo == nombreArchivoABuscar).ToList();
            foreach (var ErrorResuelto in ErroresResueltos)
            {
                ErrorResuelto.Activo = false;
                this.contexto.Entry<ErrorXML>(ErrorResuelto).State = EntityState.Modified;
            }
        }

        /// <summary>
        /// Keeps at most one error row per file name: an existing one is overwritten instead of a
        /// new row being added. An updated row is made active again.
        /// </summary>
        public void AgregarErrorXml(ErrorXML error)
        {
            var ErrorExistente = this.contexto.ErroresXml.FirstOrDefault(e => e.NombreArchivo == error.NombreArchivo);
            if (ErrorExistente == null)
            {
                this.contexto.ErroresXml.Add(error);
                return;
            }
            // NombreArchivo and Id are kept. FechaAlta takes the newest failure time, which moves
            // the row in ObtenerPaginaErroresXml's oldest-first order.
            ErrorExistente.Excepcion = error.Excepcion;
            ErrorExistente.StackTrace = error.StackTrace;
            ErrorExistente.Mensaje = error.Mensaje;
            ErrorExistente.FechaAlta = error.FechaAlta;
            ErrorExistente.Activo = true;
            this.contexto.Entry<ErrorXML>(ErrorExistente).State = EntityState.Modified;
        }

        public void MarcarInfoXmlProcesado(int idXml)
        {
            // An unknown id is ignored without error. The change is tracked on the loaded entity
            // and saved by GuardarCambios.
            var infoXml = this.contexto.InfosXml.FirstOrDefault(i => i.Id == idXml);
            if (infoXml != null)
            {
                infoXml.Pendiente = false;
            }
        }

        public bool HayErroresXml()
        {
            // Only active errors count, so errors resolved by AgregarInfoXml do not raise this.
            return this.contexto.ErroresXml.Any(e => e.Activo);
        }

        public Paginado<ErrorXML> ObtenerPaginaErroresXml(int Pagina)
        {
            var queryErrores = this.contexto.ErroresXml
                .Where(e => e.Activo);

            // Counted before paging, so the total covers every active error, not just this page.
            var totalErrores = queryErrores.Count();

            // Pagina is 1-based. With 20 per page, Pagina 2 skips 20 rows and returns rows 21 to
            // 40, oldest first.
            var ElementosPagina = queryErrores
                .OrderBy(e => e.FechaAlta)
                .Skip((Pagina - 1) * ConstantesWebService.ElementosPorPagina)
                .Take(ConstantesWebService.ElementosPorPagina)
                .ToList();

            return new Paginado<ErrorXML>
            {
                ElementosEnPagina = ElementosPagina,
                TotalElementos = totalErrores
            };
        }

        /// <summary>
        /// Filters combine with AND. A null or whitespace number skips its filter, and the others
        /// become substring matches.
        /// </summary>
        public Paginado<InfoXML> ObtenerPaginaInfoXml(int Pagina, bool SoloPendientes, string NroDocTransporte, string NroFactura)
        {
            var queryInfoXml = this.contexto.InfosXml.AsQueryable();
            if (SoloPendientes)
            {
                queryInfoXml = queryInfoXml.Where(i => i.Pendiente == true);
            }
            if (!string.IsNullOrWhiteSpace(NroDocTransporte))
            {
                queryInfoXml = queryInfoXml.Where(i => i.NroDocTransporte.Contains(NroDocTransporte));
            }
            if (!string.IsNullOrWhiteSpace(NroFactura))
            {
                queryInfoXml = queryInfoXml.Where(i => i.NroFactura.Contains(NroFactura));
            }

            // This counts rows after the filters and before paging. The page is then taken newest
            // first.
            var totalInfoXml = queryInfoXml.Count();
            var ElementosPagina = queryInfoXml.OrderByDescending(i => i.FechaAlta)
                .Skip((Pagina - 1) * ConstantesWebService.ElementosPorPagina)
                .Take(ConstantesWebService.ElementosPorPagina)
                .ToList();

            return new Paginado<InfoXML>()
            {
                ElementosEnPagina = ElementosPagina,
                TotalElementos = totalInfoXml
            };
        }

        public InfoXML ObtenerInfoXml(int id)
        {
            return this.contexto.InfosXml.FirstOrDefault(i => i.Id == id);
        }

        public void AgregarFechaRecepcionXml()
        {
            // Treats the first row as the single record and creates it on the first call. The time
            // is local and is stored only when GuardarCambios runs.
            var Registro = this.contexto.RegistrosAdvertencia.FirstOrDefault();
            if (Registro == null)
            {
                this.contexto.RegistrosAdvertencia.Add(new RegistroAdvertencia
                {
                    UltimaFechaRecepcionXml = System.DateTime.Now
                });
            }
            else
            {
                Registro.UltimaFechaRecepcionXml = System.DateTime.Now;
            }
        }

        public System.DateTime ObtenerUltimaFechaRecepcionXml()
        {
            var Registro = this.contexto.RegistrosAdvertencia.FirstOrDefault();
            if (Registro == null)
            {
                // MinValue means no reception has been recorded yet.
                return System.DateTime.MinValue;
            }
            return Registro.UltimaFechaRecepcionXml;
        }

        public void GuardarCambios()
        {
            // Commits everything the other methods changed since the last save, in one call.
            this.contexto.SaveChanges();
        }

        public void Dispose()
        {
            this.contexto.Dispose(); ;
        }
    }
}
