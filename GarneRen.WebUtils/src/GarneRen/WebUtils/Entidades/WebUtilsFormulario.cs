using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Formulario impreso: reporte RDLC, imagen de fondo y campos.
    /// </summary>
    public class WebUtilsFormulario
    {
        public string ReporteRDLC { get; set; }
        public string RutaImagen { get; set; }
        public List<WebUtilsCampoFormulario> Campos { get; set; }

        public WebUtilsFormulario()
        {
            Campos = new List<WebUtilsCampoFormulario>();
        }
    }
}
