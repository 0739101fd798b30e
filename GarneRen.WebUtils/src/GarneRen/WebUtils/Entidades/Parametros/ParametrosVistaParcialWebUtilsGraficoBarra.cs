/*
 * Configures a bar chart partial view. It sets size, titles and the values to plot as
 * label-to-count pairs, plus a table form of the values, reference-table placement, bar color and
 * X-axis text rotation.
 */
using GarneRen.WebUtils.Entidades.Enums;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialWebUtilsGraficoBarra
    {
        /// <summary>
        /// Defaults give a 700 by 500 chart, titles Campo and Valor, color #4c8ce6, visible values
        /// and no data. Unlike the pie chart, the ID is not generated here and stays null until it
        /// is set.
        /// </summary>
        public ParametrosVistaParcialWebUtilsGraficoBarra()
        {            
            this.Ancho = 700;
            this.Alto = 500;
            this.TituloCampo = "Campo";
            this.TituloValorCampo = "Valor";
            this.Valores = new Dictionary<string, int>();
            this.ColorHexadecimal = "#4c8ce6";
            this.TablaValores = new WebUtilsTablaGrafico();
            this.ValoresVisibles = true;
        }

        public string ID { get; set; }
        public int Ancho { get; set; }
        public int Alto { get; set; }
        public string Titulo { get; set; }
        public string Subtitulo { get; set; }
        public WebUtilsTablaGrafico TablaValores { get; set; }
        public string TituloCampo { get; set; }
        public string TituloValorCampo { get; set; }
        /// <summary>
        /// Keys are labels and values are counts. A dictionary rejects a duplicate key, so each bar
        /// label can appear only once.
        /// </summary>
        public Dictionary<string, int> Valores { get; set; }
        public bool ValoresVisibles { get; set; }
        public bool TresDimensiones { get; set; }
        public bool MostrarTablaReferencias { get; set; }
        /// <summary>
        /// This is not nullable, so it holds the enum's zero value unless it is set.
        /// </summary>
        public UbicacionEnum UbicacionTablaReferencias { get; set; }
        public string NombreColumnaCampo { get; set; }
        public string NombreColumnaValor { get; set; }
        public string Descripcion { get; set; }
        public string ColorHexadecimal { get; set; }
        public bool RotarTextoEjeX { get; set; }
    }
}
