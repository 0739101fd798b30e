/*
 * Carries filter and paging input for the guarantee search, which lines up with the columns of
 * GarantiaViewLista. Most filters come both as one string and as a list, and each date range is a
 * Desde/Hasta pair of strings.
 */
using System.Collections.Generic;

namespace Privenex.Despachos.Modelo.View
{
    public class ParametrosBusquedaGarantias
    {
        public string NroDespacho { get; set; }

        public List<string> ListaNroDespacho { get; set; }

        public string ImpoExpo { get; set; }
        public List<string> ListaImpoExpo { get; set; }

        public string Despachantes { get; set; }
        public List<string> ListaDespachantes { get; set; }

        /// <summary>
        /// These dates are strings, so parsing and format are left to whoever reads them, and an
        /// unset bound is simply null.
        /// </summary>
        public string FechaOficializacionDesde { get; set; }
        public string FechaOficializacionHasta { get; set; }

        public string FechaCreacionDesde { get; set; }
        public string FechaCreacionHasta { get; set; }

        public string FechaEstadoDesde { get; set; }
        public string FechaEstadoHasta { get; set; }
        public string Aduanas { get; set; }
        public List<string> ListaAduanas { get; set; }
        public string Estados { get; set; }
        public List<string> ListaEstados { get; set; }
        public string Tipos { get; set; }
        public List<string> ListaTipos { get; set; }
        public string Motivos { get; set; }
        public List<string> ListaMotivos { get; set; }
        public string Clases { get; set; }
        public List<string> ListaClases { get; set; }
        public string Garante { get; set; }
        public string DocRefUno { get; set; }
        public string NumeroPoliza { get; set; }

        public int? TamanioPagina { get; set; }
        public int? Pagina { get; set; }
        public int? CantidadRegistros { get; set; }
        /// <summary>
        /// The constructor creates only ListaImpoExpo and ListaDespachantes. The other lists, such
        /// as ListaAduanas or ListaEstados, stay null until a caller assigns them.
        /// </summary>
        public ParametrosBusquedaGarantias()
        {
            ListaImpoExpo = new List<string>();
            ListaDespachantes = new List<string>();
        }
    }
}
