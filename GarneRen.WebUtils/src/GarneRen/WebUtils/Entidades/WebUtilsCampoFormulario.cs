using GarneRen.WebUtils.Entidades.Enums;

namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Campo de un formulario: posición y tamaño sobre la imagen, valor y parámetro del reporte que lo recibe.
    /// </summary>
    public class WebUtilsCampoFormulario
    {
        public string ID { get; set; }
        public TipoCampoFormularioEnum Tipo { get; set; }
        public string Valor { get; set; }
        public string Marca { get; set; }
        public string Agrupador { get; set; }
        public string NombreParametroReporte { get; set; }
        public int Top { get; set; }
        public int Left { get; set; }
        public int Ancho { get; set; }
        public int Alto { get; set; }
        public int TopMarca { get; set; }
        public int LeftMarca { get; set; }
        public int AnchoMarca { get; set; }
        public int AltoMarca { get; set; }
    }
}
