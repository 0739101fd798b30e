/*
 * Configures a pie chart partial view. It sets size, titles, values as label-to-count pairs or as
 * a table, whether and where a reference table appears, column names and a description.
 */
using GarneRen.General;
using GarneRen.WebUtils.Entidades.Enums;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialWebUtilsGraficoTorta
    {
        /// <summary>
        /// Defaults give a 900 by 500 chart, column names Campo and Valor, an empty description and
        /// a new ID from IdentificacionUtils.GenerarIDJavascript. ValoresVisibles starts false,
        /// unlike the bar chart.
        /// </summary>
        public ParametrosVistaParcialWebUtilsGraficoTorta()
        {
            this.Ancho = 900;
            this.Alto = 500;
            this.TituloCampo = "Campo";
            this.TituloValorCampo = "Valor";
            this.TablaValores = new WebUtilsTablaGrafico();
            this.Valores = new Dictionary<string, int>();
            this.NombreColumnaCampo = "Campo";
            this.NombreColumnaValor = "Valor";
            this.Descripcion = "";
            this.ID = IdentificacionUtils.GenerarIDJavascript();
        }

        public string ID { get; set; }
        public int Ancho { get; set; }
        public int Alto { get; set; }
        public string Titulo { get; set; }
        public string TituloCampo { get; set; }
        public string TituloValorCampo { get; set; }
        public WebUtilsTablaGrafico TablaValores { get; set; }
        public Dictionary<string, int> Valores { get; set; }
        public bool ValoresVisibles { get; set; }
        public bool TresDimensiones { get; set; }
        public bool MostrarTablaReferencias { get; set; }
        /// <summary>
        /// Nullable, so it can hold null for no placement, whereas the bar chart's placement always
        /// holds an enum value.
        /// </summary>
        public UbicacionEnum? UbicacionTablaReferencias { get; set; }
        public string NombreColumnaCampo { get; set; }
        public string NombreColumnaValor { get; set; }
        public string Descripcion { get; set; }
    }
}
