/*
 * Describes one search field of a linked grid. It holds the field type, the value or date bounds
 * entered, the columns searched, the match mode and whether the field is required. Subclasses add
 * inputs for a date range, Select2 or text.
 */
using GarneRen.WebUtils.Entidades.Enums;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.GrillaEnlazada
{
    public class WebUtilsCampoBusquedaGrilla
    {
        /// <summary>
        /// Defaults are no columns, match mode Contiene and spaces allowed. ValoresPosibles stays
        /// null until it is set.
        /// </summary>
        public WebUtilsCampoBusquedaGrilla()
        {
            this.Columnas = new List<string>();
            this.TipoBusqueda = TipoBusquedaCampoEnum.Contiene;
            this.PermitirEspacios = true;
        }

        public string ID { get; set; }
        public TipoCampoBusquedaGrillaEnum Tipo { get; set; }
        public string Valor { get; set; }
        public string ValorFechaDesde { get; set; }
        public string ValorFechaHasta { get; set; }
        public List<string> Columnas { get; set; }
        public bool Obligatorio { get; set; }
        public TipoBusquedaCampoEnum TipoBusqueda { get; set; }
        public List<string> ValoresPosibles { get; set; }
        public bool Identificador { get; set; }
        public string TipoBusquedaGrilla { get; set; }
        public bool PermitirEspacios { get; set; }
        public int TablaID { get; set; }
    }
}
