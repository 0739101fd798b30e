/*
 * Searches a company folder's subitem collection in MongoDB and returns mapped results with a
 * count. Description searches go through a staged relevance cascade in
 * EjecutarBusquedaRelevanciaAsync, and their results are then ordered by relevance rank. Every
 * other search type builds one filter from the value, type and NCM list, sorts by the chosen
 * column and direction, and maps the documents by type. The configuration is loaded on each call
 * and is used both to open the connection and to name the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MongoDB.Bson;
using MongoDB.Driver;
using Privenex.ZaltanoMongo.DA.Configuration;
using Privenex.ZaltanoMongo.DA.Models;
using Privenex.ZaltanoMongo.DA.Resultados;
using static Privenex.ZaltanoMongo.DA.TipoBusquedaSubitems;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {

        #region BUSQUEDA general


 public async Task<(List<ResultadoBusquedaSubitem> Resultados, int CantidadTotal)> BuscarSubitemsAsync(string EmpresaId,
            string Carpeta, string ValorBusqueda, CancellationToken CancelToken,
            TipoBusquedaSubitems TipoBusqueda = Busqueda_Descripcion, IList<string> ncmsABuscar = null, OrdenBusquedaSubitems ColumnaOrden = OrdenBusquedaSubitems.Clasificacion, Ordenamiento Orden = Ordenamiento.Desc,
            int Desde = 0, int Hasta = -1)
        {

            // Returns early only when ValorBusqueda is empty and ncmsABuscar is a non-null empty
            // list. A null list makes the ?? yield false, so a null list with an empty value goes
            // on to the next check.
            if (string.IsNullOrEmpty(ValorBusqueda) && (!ncmsABuscar?.Any() ?? false)) return new(null, 0);

            // A description search cannot run without text, so an empty value returns no results
            // whatever NCM list is passed.
            if (string.IsNullOrEmpty(ValorBusqueda) && TipoBusqueda == Busqueda_Descripcion) return new(null, 0);

            
           var ConfiguracionZaltano = await AV_ObtenerConfiguracionZaltanoAsync();


            Privenex.ZaltanoMongo.DA.Mongo mongo = new(ConfiguracionZaltano);

            // The collection is located by company, folder and the shared subitem collection name,
            // within the configured database.
            var subitems = await mongo.AteraV_ObtenerCollectionAsync<Subitem>(EmpresaId, Carpeta , Constantes.ColecionSubitem, ConfiguracionZaltano.BaseDatosMongo);

           
            if (TipoBusqueda == Busqueda_Descripcion)
            {
                var resRelevancia = await EjecutarBusquedaRelevanciaAsync(subitems, EmpresaId, ValorBusqueda);

                // Rank table used for ordering. A key that is not in the table gets rank 0 and
                // therefore sorts ahead of Clasificacion.
                var types = new Dictionary<Relevancia, int>
            {
                { Relevancia.Clasificacion, 1 },
                { Relevancia.Oficial, 2 },
                { Relevancia.Sugerida, 3 },
                { Relevancia.Detalle, 4 },
                { Relevancia.Exacta, 5 }
            };

                // Entries whose dictionary has no key are dropped. The rest are sorted by
                // ascending rank, so an Oficial entry (2) comes before a Detalle entry (4), and
                // entries of equal rank keep their original order.
                resRelevancia = (from r in resRelevancia
                                 let dict = r.Dictionary // Obtenemos el diccionario del elemento actual
                                 let key = dict.Keys.FirstOrDefault() // Obtenemos la primera clave (si existe)
                                 where key != null // Verificamos que haya una clave
                                 let tipoRelevancia = types.ContainsKey(key) ? types[key] : 0 // Buscamos el tipo de relevancia
                                 orderby tipoRelevancia ascending // Aseguramos que ordene de menor a mayor
                                 select r).ToList();

                // The count is the length of the returned list itself, so the relevance path
                // applies no paging.
                return (resRelevancia, resRelevancia.Count());
            }

            // The fourth argument is false here, while the relevance stages pass true for their
            // code and second description searches.
            FilterDefinition<Subitem> filter = subitems.MongoBdFiltros<Subitem>(ValorBusqueda, TipoBusqueda.ToDescription(), ncmsABuscar, false);

            // The documents come back sorted by the column's description in the requested
            // direction.
            var SubitemsResultado = (await subitems.MongoBdGetAsync(CancelToken, ColumnaOrden.ToDescription(), Orden, filter))?.AsQueryable();

            // Search result
            var resultados = SubitemsResultado.MapearResultados(TipoBusqueda);

            // The count is taken from the mapped list, so it matches what is returned.
            return (resultados, resultados.Count());


        }
        #endregion

        #region Subfunciones

        /// <summary>
        /// Runs the stages in a fixed order and returns the first non-empty result, so a later
        /// stage only runs when every earlier one found nothing. When no stage matches, the method
        /// returns an empty list.
        /// </summary>
        private async Task<List<ResultadoBusquedaSubitem>> EjecutarBusquedaRelevanciaAsync(IMongoCollection<Subitem> subitems, string EmpresaId, string ValorBusqueda)
        {

            //LISTA
            if (ValorBusqueda.Contains("#"))
            {
                // A value containing '#' is treated as a list of internal codes, and only the
                // exact-match stage runs for it.
                var codigosInternos = ValorBusqueda.ExpresionALista();

                var filter = subitems.MongoBdFiltros<Subitem>("102_Exactas", Relevancia.Exacta.ToDescription());

                // The exact-match filter is ANDed with a membership test on CodigoInterno, so only
                // the listed codes can match.
                filter = filter & Builders<Subitem>.Filter.In("CodigoInterno", codigosInternos);

                // At most 1000 documents are kept, and the cap is applied after the full result
                // has been fetched.
                var subitemsExactos = (await subitems.MongoBdGetAsync(filter: filter))?.ToList()
                .Skip(0).Take(1000).AsQueryable();

                // Search result
                var resultadosExactos = subitemsExactos.MapearResultados(Relevancia.Exacta);

                return resultadosExactos;
            }




            // Sets the cutoff as Unix seconds two years before now, kept as a string. The code and
            // description stages parse it back with int.Parse.
            var fecha = DateTimeOffset.Now.AddYears(-2).ToUnixTimeSeconds().ToString();


            var fechaRO = new DateTimeOffset(new DateTime(2022, 12, 15)).ToUnixTimeSeconds();
            string EmpresaIdEc = $"210_0000000000201_9";
            // For this one company id, the rolling cutoff is replaced by the fixed timestamp
            // computed above.
            if (EmpresaIdEc == EmpresaId)
            {
                fecha = fechaRO.ToString();
            }



            var resultadosClasificacion = new List<ResultadoBusquedaSubitem>();

            #region 2era) Busqueda por clasificacion 
            // The classification stage runs for any value without a '#', with no date cutoff.
            var FiltroClasificacion = subitems.MongoBdFiltros<Subitem>(ValorBusqueda, Relevancia.Clasificacion.ToDescription());
            var subitemsClasificacion = (await subitems.MongoBdGetAsync(filter: FiltroClasificacion))?.ToList();

            subitemsClasificacion = subitemsClasificacion.Skip(0).Take(1000).ToList();

            resultadosClasificacion = subitemsClasificacion.MapearResultados(Relevancia.Clasificacion);

            if (resultadosClasificacion.Count() > 0)
                return resultadosClasificacion;
            #endregion




            #region 3ra) Busqueda por NCMs OFICIAL
            // Only a 16-character value is treated as a formatted code. Any other length skips the
            // Oficial, Sugerida and Detalle stages and goes straight to the description search.
            var TipoComparacion = ValorBusqueda.Length == 16 ? Busqueda_CodigoFormateado : Busqueda_CodigoBB;
            if (TipoComparacion == Busqueda_CodigoFormateado)
            {
                {
                    var filter = subitems
                    .MongoBdFiltros<Subitem>(ValorBusqueda, Relevancia.Oficial.ToDescription(), null, true);

                    // Keeps only subitems whose FechaUltimaEdicion is at or after the cutoff, and
                    // the next two stages apply the same bound.
                    filter = filter & Builders<Subitem>.Filter.Gte(x => x.FechaUltimaEdicion, int.Parse(fecha));

                    var SubitemsResultado = (await subitems.MongoBdGetAsync(filter: filter))?.ToList();

                    SubitemsResultado = SubitemsResultado.Skip(0).Take(1000).ToList();

                    var resultados = SubitemsResultado.MapearResultados(Relevancia.Oficial);

                    if (resultados.Count() > 0)
                        return resultados;

                }
                {
                    // Runs only when the Oficial stage returned nothing.
                    var filter = subitems
                    .MongoBdFiltros<Subitem>(ValorBusqueda, Relevancia.Sugerida.ToDescription(), null, true);

                    filter = filter & Builders<Subitem>.Filter.Gte(x => x.FechaUltimaEdicion, int.Parse(fecha));
                    var SubitemsResultado = (await subitems.MongoBdGetAsync(filter: filter))?.ToList();


                    SubitemsResultado = SubitemsResultado.Skip(0).Take(1000).ToList();
                    var resultados = SubitemsResultado.MapearResultados(Relevancia.Sugerida);

                    if (resultados.Count() > 0)
                        return resultados;
                }
                {
                    // Runs only when both the Oficial and Sugerida stages returned nothing.
                    var filter = subitems
                    .MongoBdFiltros<Subitem>(ValorBusqueda, Relevancia.Detalle.ToDescription(), null, true);

                    filter = filter & Builders<Subitem>.Filter.Gte(x => x.FechaUltimaEdicion, int.Parse(fecha));

                    var SubitemsResultado = (await subitems.MongoBdGetAsync(filter: filter))?.ToList();

                    SubitemsResultado = SubitemsResultado.Skip(0).Take(1000).ToList();

                    var resultados = SubitemsResultado.MapearResultados(Relevancia.Detalle);

                    if (resultados.Count() > 0)
                        return resultados;

                }

            }
            #endregion

  


            #region 4ta) Busqueda por original value
            {
                // The first description search passes no fourth argument. The 1000 cap is applied
                // after mapping instead of to the documents.
                var filter = subitems.MongoBdFiltros<Subitem>(ValorBusqueda, Busqueda_Descripcion);
                var SubitemsResultado = (await subitems.MongoBdGetAsync(filter: filter))?.ToList();

                SubitemsResultado = SubitemsResultado.ToList();

                var resultados = SubitemsResultado.MapearResultados(Busqueda_Descripcion);

                if (resultados.Count() > 0)
                    return resultados.Take(1000).ToList();
            }
            { 
            // Repeats the description search with the fourth argument set to true, only when the
            // previous one found nothing.
            var filter = subitems.MongoBdFiltros<Subitem>(ValorBusqueda, Busqueda_Descripcion, null, true);
                var SubitemsResultado = (await subitems.MongoBdGetAsync(filter: filter))?.ToList();

                SubitemsResultado = SubitemsResultado.ToList();

                var resultados = SubitemsResultado.MapearResultados(Busqueda_Descripcion);

                if (resultados.Count() > 0)
                    return resultados.Take(1000).ToList();
            }
            #endregion
            // Returns an empty list rather than null, so the caller's ordering and Count still
            // work.
            return new List<ResultadoBusquedaSubitem>();
        }


        #endregion

    }
}
