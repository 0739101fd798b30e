/*
 * Options for a line chart: size, titles, field and value captions, a dictionary from label to
 * integer value, a values table, display flags, reference table placement, column names, a
 * description, a hex line color and X-axis label rotation.
 */
using GarneRen.WebUtils.Entidades.Enums;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialWebUtilsGraficoLineas
    {
        public string ID { get; set; }
        public int Ancho { get; set; }
        public int Alto { get; set; }
        public string Titulo { get; set; }
        public string Subtitulo { get; set; }
        public WebUtilsTablaGrafico TablaValores { get; set; }
        public string TituloCampo { get; set; }
        public string TituloValorCampo { get; set; }
        public Dictionary<string, int> Valores { get; set; }
        public bool ValoresVisibles { get; set; }
        public bool TresDimensiones { get; set; }
        public bool MostrarTablaReferencias { get; set; }
        public UbicacionEnum UbicacionTablaReferencias { get; set; }
        public string NombreColumnaCampo { get; set; }
        public string NombreColumnaValor { get; set; }
        public string Descripcion { get; set; }
        public string ColorHexadecimal { get; set; }
        public bool RotarTextoEjeX { get; set; }

        /// <summary>
        /// Defaults give a 700 by 500 chart with visible values, an empty dictionary and table, and
        /// a blue line; TresDimensiones, MostrarTablaReferencias and RotarTextoEjeX stay false.
        /// </summary>
        public ParametrosVistaParcialWebUtilsGraficoLineas()
        {
            Ancho = 700;
            Alto = 500;
            TituloCampo = "Campo";
            TituloValorCampo = "Valor";
            Valores = new Dictionary<string, int>();
            ColorHexadecimal = "#4c8ce6";
            TablaValores = new WebUtilsTablaGrafico();
            ValoresVisibles = true;
        }
    }
}
