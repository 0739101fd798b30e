/*
 * Reads historical dispatch records through a DespachosContext query filtered by broker CUIT list,
 * importer/exporter CUIT list and number prefix. Results are sorted by descending number, and a
 * Paginador both limits the rows returned and receives the total count.
 */
using System.Collections.Generic;
using System.Linq;
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Persistence;
using GarneRen.General.Entidades.Grilla;
using System;
namespace Privenex.Despachos.Datos.DA
{
    public static class DespachoHistoricoDA
    {
        /// <summary>
        /// An empty ImpoExpo list turns off the importer/exporter filter, and a null NroDespacho
        /// turns off the number filter. Despachantes has no such escape, so only brokers in the
        /// list can match.
        /// </summary>
        public static List<DespachoHistorico> Seleccionar(
            List<string> Despachantes = null,
            List<string> ImpoExpo = null,
            string NroDespacho = null,
            Paginador Paginador = null)
        {
            using (var db = new DespachosContext())
            {
                IQueryable<DespachoHistorico> consulta =
                    db.DespachosHistoricos.Where(
                        D =>
                            Despachantes.Contains(D.CuitDespachante) &&
                            (!ImpoExpo.Any() || ImpoExpo.Contains(D.CuitImpoExpo)) &&
                            (NroDespacho == null || D.NroDespacho.StartsWith(NroDespacho))
                    ).OrderByDescending(D => D.NroDespacho);

                if (Paginador != null)
                {
                    // The count is computed only when CantidadRegistros is null or 0, so a total
                    // set on an earlier page is reused as it is. It counts every filtered row,
                    // because it runs before Skip and Take.
                    if(Paginador.CantidadRegistros == null || Paginador.CantidadRegistros == 0)
                        Paginador.CantidadRegistros = consulta.Count();

                    // Pagina starts at 1. For example, Pagina 3 with TamañoPagina 20 skips 40 rows
                    // and takes rows 41 to 60.
                    consulta = consulta.Skip((Paginador.Pagina - 1) * Paginador.TamañoPagina).Take(Paginador.TamañoPagina);
                }

                return consulta.ToList();
            }
        }
    }
}
