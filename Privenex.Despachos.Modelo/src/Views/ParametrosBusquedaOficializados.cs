/*
 * Search criteria for oficializado despachos, plus paging and a report type. Several filters come
 * in two forms: a list, such as ListaAduanas, and a single string, such as Aduanas. This class
 * does not relate or merge the two forms.
 */
using System.Collections.Generic;

namespace Privenex.Despachos.Modelo.Views
{
    public class ParametrosBusquedaOficializados
    {
        public List<string> ListaNroDespacho { get; set; }
        public string NroDespacho { get; set; }
        public string IdentificadorPropio { get; set; }
        public string NroReferenciaInterna { get; set; }
        public List<string> ListaAduanas { get; set; }
        public List<string> ListaImpoExpo { get; set; }
        public List<string> ListaDespachantes { get; set; }
        public string Aduanas { get; set; }
        public string ImpoExpo { get; set; }
        public string Despachantes { get; set; }
        public string DocumentoTransporte { get; set; }
        public List<string> ListaDestinaciones { get; set; }
        public List<string> ListaPaises { get; set; }
        public List<string> ListaViasTransporte { get; set; }
        public string Destinaciones { get; set; }
        public string Paises { get; set; }
        public string ViasTransporte { get; set; }
        public string MarcaBulto { get; set; }
        public string NroFactura { get; set; }
        /// <summary>
        /// The date bounds are strings, so their format is neither parsed nor checked here.
        /// </summary>
        public string FechaOficializacionDesde { get; set; }
        public string FechaOficializacionHasta { get; set; }
        public string FechaReadyDesde { get; set; }
        public string FechaReadyHasta { get; set; }
        public string DJAI { get; set; }
        /// <summary>
        /// Paging values are nullable. Nothing here supplies defaults or checks that they are
        /// positive.
        /// </summary>
        public int? TamanioPagina { get; set; }
        public int? Pagina { get; set; }
        public int? CantidadRegistros { get; set; }
        /// <summary>
        /// Two independent nullable flags, so both true, both false and both null can all be
        /// represented.
        /// </summary>
        public bool? Importaciones { get; set; }
        public bool? Exportaciones { get; set; }
        public int? CantidadDiasProximosVencimientoSuspensiva { get; set; }
        public string TipoReporte { get; set; }

        /// <summary>
        /// Creates every list, so filters can be added with Add without a null check. A caller can
        /// still assign null afterwards.
        /// </summary>
        public ParametrosBusquedaOficializados()
        {
            ListaNroDespacho = new List<string>();
            ListaDespachantes = new List<string>();
            ListaImpoExpo = new List<string>();
            ListaAduanas = new List<string>();
            ListaDestinaciones = new List<string>();
            ListaPaises = new List<string>();
            ListaViasTransporte = new List<string>();
        }
    }
}
